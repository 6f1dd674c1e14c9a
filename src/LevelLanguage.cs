/*
 * Localizes the weather selection screen: four weather names, a back button and the level purchase
 * prompt. They are set once in Start from the "Language" preference, 0 for Turkish and 1 for
 * English.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelLanguage : MonoBehaviour
{
    private int Language;

    /// <summary>
    ///Hava Adları
    /// </summary>
    
    public Text Sunny;
    public Text Rainy;
    public Text Sunset;
    public Text Snowy;

    public Text TextBack;

    /// <summary>
    ///Level Accept
    /// </summary>
    public Text LevelAcceptString;
    public Text LevelAcceptYes;
    public Text LevelAcceptNo;
    public Text LevelAcceptNoMoney;

    void Start()
    {
        // An unsaved key returns 0, so Turkish is shown by default. This value is not read again,
        // so a language change applies only when the component starts again.
        Language = PlayerPrefs.GetInt("Language");

        if (Language == 0)
        {
            Sunny.text = "Güneşli";

            Rainy.text = "Yağmurlu";

            Sunset.text = "Gün Batımı";

            Snowy.text = "Karlı";
                         
            LevelAcceptString.text = "Bu öğeği almak istiyor musunuz?";
            LevelAcceptYes.text = "Evet";
            LevelAcceptNo.text = "Hayır";
            LevelAcceptNoMoney.text = "Yeterli paranız yok!";

            TextBack.text = "Geri";
        }

        // Any value other than 0 or 1 skips both blocks and keeps the captions authored in the
        // scene.
        if (Language == 1)
        {
            Sunny.text = "Sunny";

            Rainy.text = "Rainy";

            Sunset.text = "Sunset";

            Snowy.text = "Snowy";
                         
            LevelAcceptString.text = "Do you want to take this item?";
            LevelAcceptYes.text = "Yes";
            LevelAcceptNo.text = "No";
            LevelAcceptNoMoney.text = "You not have money!";

            TextBack.text = "Back";
        }
    }
}
