/*
 * Localizes the mode-selection screen (the racing, drift and city buttons, a back button and the
 * drift purchase prompt). It reads the "Language" preference in Start and writes the Turkish (0)
 * or English (1) strings into the assigned Text fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameModeLanguage : MonoBehaviour
{
    private int Language;

    public Text TextRacingMode;

    public Text TextDriftMode;

    public Text TextCityMode;

    public Text TextBack;

    /// <summary>
    ///Drift Text
    /// </summary>
    
    public Text DriftAcceptString;
    public Text DriftAcceptYes;
    public Text DriftAcceptNo;
    public Text DriftAcceptNoMoney;

    void Start()
    {
        // The key is read only here, so a language changed later takes effect only when this
        // component starts again. Every Text field must be assigned in the scene, or the
        // assignments below throw.
        Language = PlayerPrefs.GetInt("Language");

        if (Language == 0)
        {
            TextRacingMode.text = "Yarış Modu";

            TextDriftMode.text = "Drift Modu";

            DriftAcceptString.text = "Bu öğeği almak istiyor musunuz?";
            DriftAcceptYes.text = "Evet";
            DriftAcceptNo.text = "Hayır";
            DriftAcceptNoMoney.text = "Yeterli paranız yok!";

            TextCityMode.text = "Şehir Modu";

            TextBack.text = "Geri";
        }

        if (Language == 1)
        {
            TextRacingMode.text = "Racing Mode";

            TextDriftMode.text = "Drift Mode";

            DriftAcceptString.text = "Do you want to take this item?";
            DriftAcceptYes.text = "Yes";
            DriftAcceptNo.text = "No";
            DriftAcceptNoMoney.text = "You not have money!";

            TextCityMode.text = "City Mode";

            TextBack.text = "Back";
        }
    }
}
