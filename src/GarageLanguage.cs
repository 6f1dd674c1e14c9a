/*
 * Translates the garage screen's captions: the paint, wheel and spoiler tabs, the play and back
 * buttons, the acceleration and speed labels, and three purchase prompts for color, wheel and
 * spoiler. Start reads the "Language" preference once and fills every Text with the Turkish set
 * for 0 or the English set for 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class GarageLanguage : MonoBehaviour
{
    /// <summary>
    /// Holds the value of the "Language" key; 0 selects Turkish and 1 selects English.
    /// </summary>
    private int Language;

    /// <summary>
    ///Top buttons
    /// </summary>
    [Header("Top Buttons")]
    public Text ButtonPaint;

    public Text ButtonWheel;

    public Text ButtonSpoiler;

    /// <summary>
    ///Lower Buttons
    /// </summary>
    [Header("Lower Buttons")]
    public Text ButtonPlay;

    public Text ButtonBack;

    /// <summary>
    ///Featurestext
    /// </summary>
    [Header("Features")]
    public Text FeaturesAccel;

    public Text FeaturesSpeed;

    /// <summary>
    ///Dont have money text
    /// </summary>
    [Header("Color Accept")]
    public Text ColorAcceptString;
    public Text ColorAcceptYes;
    public Text ColorAcceptNo;
    public Text ColorAcceptNoMoney;

    [Header("Wheel Accept")]
    public Text WheelAcceptString;
    public Text WheelAcceptYes;
    public Text WheelAcceptNo;
    public Text WheelAcceptNoMoney;

    [Header("Spoiler Accept")]
    public Text SpoilerAcceptString;
    public Text SpoilerAcceptYes;
    public Text SpoilerAcceptNo;
    public Text SpoilerAcceptNoMoney;

    void Start()
    {
        // GetInt yields 0 when the key was never saved, so a first run shows Turkish; any value
        // other than 0 or 1 matches neither block and leaves the scene's default captions.
        Language = PlayerPrefs.GetInt("Language");

        if (Language == 0)
        {
            ButtonPaint.text = "Boyalar";

            ButtonWheel.text = "Jantlar";

            ButtonSpoiler.text = "Rüzgarlık";

            ButtonPlay.text = "İleri";

            ButtonBack.text = "Geri";

            FeaturesAccel.text = "Hızlanma";

            FeaturesSpeed.text = "Hız";

            // The three prompts use the same four strings, so a wording change must be copied to
            // each group here and in the matching English block below.
            ColorAcceptString.text = "Bu öğeği almak istiyor musunuz?";
            ColorAcceptYes.text = "Evet";
            ColorAcceptNo.text = "Hayır";
            ColorAcceptNoMoney.text = "Yeterli paranız yok!";

            WheelAcceptString.text = "Bu öğeği almak istiyor musunuz?";
            WheelAcceptYes.text = "Evet";
            WheelAcceptNo.text = "Hayır";
            WheelAcceptNoMoney.text = "Yeterli paranız yok!";

            SpoilerAcceptString.text = "Bu öğeği almak istiyor musunuz?";
            SpoilerAcceptYes.text = "Evet";
            SpoilerAcceptNo.text = "Hayır";
            SpoilerAcceptNoMoney.text = "Yeterli paranız yok!";
        }

        // These are separate ifs rather than else-if, but both test the same value, so at most one
        // block runs.
        if (Language == 1)
        {
            ButtonPaint.text = "Paint";

            ButtonWheel.text = "Wheel";

            ButtonSpoiler.text = "Spoiler";

            ButtonPlay.text = "Next";
    
            ButtonBack.text = "Back";

            FeaturesAccel.text = "Acceleration";

            FeaturesSpeed.text = "Speed";

            ColorAcceptString.text = "Do you want to take this item?";
            ColorAcceptYes.text = "Yes";
            ColorAcceptNo.text = "No";
            ColorAcceptNoMoney.text = "You not have money!";

            WheelAcceptString.text = "Do you want to take this item?";
            WheelAcceptYes.text = "Yes";
            WheelAcceptNo.text = "No";
            WheelAcceptNoMoney.text = "You not have money!";

            SpoilerAcceptString.text = "Do you want to take this item?";
            SpoilerAcceptYes.text = "Yes";
            SpoilerAcceptNo.text = "No";
            SpoilerAcceptNoMoney.text = "You not have money!";
        }

    }
}
