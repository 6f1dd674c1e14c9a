/*
 * Drives the main and settings menu captions from the "Language" preference and lets the settings
 * buttons change that preference. Unlike the other language scripts, it reads the key again and
 * rewrites all fifteen labels every frame in Update. A choice made through LanguageTurkish or
 * LanguageEnglish therefore shows up on the next frame without reloading the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuLanguage : MonoBehaviour
{
    private int LanguageInt;

    public Text TextPlay;

    public Text TextSettings;

    public Text TextExit;

    public Text TextSound;

    public Text TextGraphics;

    public Text TextControl;

    public Text TextLanguage;

    public Text TextSoundOpen;

    public Text TextSoundClose;

    public Text TextGraphicsLow;

    public Text TextGraphicsHigh;

    public Text TextControlSteering;

    public Text TextControlButton;

    public Text TextLanguageTurkish;

    public Text TextLanguageEnglish;

    private void Update()
    {
        // GetInt returns 0 for a missing key, so Turkish is the starting language; values other
        // than 0 and 1 leave the labels as they were.
        LanguageInt = PlayerPrefs.GetInt("Language");

        if (LanguageInt == 0)
        {
            TextPlay.text = "Oyna";

            TextSettings.text = "Ayarlar";

            TextExit.text = "Çıkış";

            TextSound.text = "Müzik";

            TextGraphics.text = "Grafik";

            TextControl.text = " Kontrol";

            TextLanguage.text = "Dil";

            TextSoundOpen.text = "Aç";

            TextSoundClose.text = "Kapat";

            TextGraphicsLow.text = "Düşük";

            TextGraphicsHigh.text = "Yüksek";

            TextControlSteering.text = "Direksiyon";

            TextControlButton.text = "Tuşlar";

            TextLanguageTurkish.text = "Türkçe";

            TextLanguageEnglish.text = "İngilizce";
        }

        else if (LanguageInt == 1)
        {
            TextPlay.text = "Play";

            TextSettings.text = "Settings";

            TextExit.text = "Exit";

            TextSound.text = "Music";

            TextGraphics.text = "Graphics";

            TextControl.text = "Control";

            TextLanguage.text = "Language";

            TextSoundOpen.text = "Open";

            TextSoundClose.text = "Close";

            TextGraphicsLow.text = "Low";

            TextGraphicsHigh.text = "High";

            TextControlSteering.text = "Steering";

            TextControlButton.text = "Button";

            TextLanguageTurkish.text = "Turkish";

            TextLanguageEnglish.text = "English";
        }
        

    }

    /// <summary>
    /// Called by the settings menu's Turkish button. The menu follows in the next frame.
    /// </summary>
    public void LanguageTurkish()
    {
        PlayerPrefs.SetInt("Language", 0);
    }

    /// <summary>
    /// Called by the settings menu's English button.
    /// </summary>
    public void LanguageEnglish()
    {
        // Like the Turkish button, this only stores the value. Update applies the English captions
        // on the next frame, and scripts that read the key in Start pick it up when they next
        // start.
        PlayerPrefs.SetInt("Language", 1);
    }

}
