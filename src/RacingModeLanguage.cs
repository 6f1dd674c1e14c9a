/*
 * Localizes the race-track selection screen: six track names, a back button and the Rainy purchase
 * prompt. They are filled in Start from the "Language" preference with the Turkish strings for 0
 * or the English strings for 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class RacingModeLanguage : MonoBehaviour
{
    private int Language;

    /// <summary>
    ///Racing Pisti Adları
    /// </summary>
    public Text LawnText;

    public Text SnowyText;

    public Text RainyText;

    public Text DesertText;

    public Text AutumnText;
    
    public Text NightSnowText;

    public Text TextBack;

    /// <summary>
    ///Rainy Text
    /// </summary>
    public Text RainyAcceptString;
    public Text RainyAcceptYes;
    public Text RainyAcceptNo;
    public Text RainyAcceptNoMoney;

    void Start()
    {
        // The key is read once. A missing key gives 0 and therefore Turkish, and values other than
        // 0 or 1 leave the scene's original captions.
        Language = PlayerPrefs.GetInt("Language");

        if (Language == 0)
        {
            LawnText.text = "Yeşil Vadi";

            SnowyText.text = "Karlı";

            RainyText.text = "Yağmurlu";
            
            DesertText.text = "Çöl";

            AutumnText.text = "Sonbahar";
            
            NightSnowText.text = "Gece Karlı";

            // These prompt strings match those in the other screens' language scripts, so a
            // wording change has to be repeated in each of them.
            RainyAcceptString.text = "Bu öğeği almak istiyor musunuz?";
            RainyAcceptYes.text = "Evet";
            RainyAcceptNo.text = "Hayır";
            RainyAcceptNoMoney.text = "Yeterli paranız yok!";

            TextBack.text = "Geri";

        }

        if (Language == 1)
        {
            LawnText.text = "Lawn";

            SnowyText.text = "Snowy";

            RainyText.text = "Rainy";

            DesertText.text = "Desert";

            AutumnText.text = "Autumn";
            
            NightSnowText.text = "Night Snowy";

            RainyAcceptString.text = "Do you want to take this item?";
            RainyAcceptYes.text = "Yes";
            RainyAcceptNo.text = "No";
            RainyAcceptNoMoney.text = "You not have money!";

            TextBack.text = "Back";
        }

    }

}
