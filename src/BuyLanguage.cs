/*
 * Sets the captions of a buy button and its purchase-confirmation prompt to Turkish or English
 * once, when the component starts, from the integer saved under the "Language" preference key.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyLanguage : MonoBehaviour
{
    private int Language;

    /// <summary>
    ///Buy Button
    /// </summary>
    public Text TextBuy;

    /// <summary>
    ///Buy Accept
    /// </summary>
    public Text BuyAcceptString;
    public Text BuyAcceptYes;
    public Text BuyAcceptNo;
    public Text BuyAcceptNoMoney;

    void Start()
    {
        // A missing key reads as 0, so Turkish is the default; values other than 0 and 1 match
        // neither block and leave the captions as authored in the scene.
        Language = PlayerPrefs.GetInt("Language");

        if (Language == 0)
        {
            TextBuy.text = "Satın Al";

            BuyAcceptString.text = "Bu öğeği almak istiyor musunuz?";
            BuyAcceptYes.text = "Evet";
            BuyAcceptNo.text = "Hayır";
            BuyAcceptNoMoney.text = "Yeterli paranız yok!";
        }

        if (Language == 1)
        {
            TextBuy.text = "Buy";

            BuyAcceptString.text = "Do you want to take this item?";
            BuyAcceptYes.text = "Yes";
            BuyAcceptNo.text = "No";
            BuyAcceptNoMoney.text = "You not have money!";
        }

    }

}
