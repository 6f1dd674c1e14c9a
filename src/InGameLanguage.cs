/*
 * Localizes the race HUD labels for lap and position, the pause menu and the race-finish panel. On
 * Start it reads the "Language" preference and writes either the Turkish (0) or English (1)
 * captions into the assigned Text components; other values change nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class InGameLanguage : MonoBehaviour
{
    private int Language;

    /// <summary>
    ///Barida olanlar
    /// </summary>
    public Text TextTour;

    public Text TextPosition;

    public Text TextLastTour;

    /// <summary>
    ///PauseMenü
    /// </summary>
    public Text TextPause;

    public Text TextPauseResume;

    public Text TextPauseRestart;

    public Text TextPauseGarage;

    /// <summary>
    ///Finish
    /// </summary>
    public Text TextFinish;

    public Text TextFinishResume;

    public Text TextFinishRestart;

    public Text TextFinishMenu;

    public Text TextFinishResult;

    public Text TextFinishGain;



    void Start()
    {
        // The key is read once per start of this component, so a language chosen elsewhere appears
        // only when the component starts again, for example on the next scene load.
        Language = PlayerPrefs.GetInt("Language");

        if (Language == 0)
        {
            TextTour.text = "Tur";

            TextPosition.text = "Posizyon";

            TextLastTour.text = "Son Tur";

            TextPause.text = "Oyun Durduruldu";

            TextPauseResume.text = "Devam Et";

            TextPauseRestart.text = "Tekrar Başlat";

            TextPauseGarage.text = "Garaja Git";

            TextFinish.text = "Yaris Tamamlandi";

            TextFinishResume.text = "Devam Et";

            TextFinishRestart.text = "Tekrar Başlat";

            TextFinishMenu.text = "Ana Menü";

            TextFinishResult.text = "Sonuç :";

            TextFinishGain.text = "Kazanç :";
        }

        if (Language == 1)
        {
            TextTour.text = "Tour";

            TextPosition.text = "Position";

            TextLastTour.text = "Last Tour";

            TextPause.text = "Game Paused";

            TextPauseResume.text = "Resume";

            TextPauseRestart.text = "Restart";

            TextPauseGarage.text = "Garage";

            TextFinish.text = "Race Finished";

            // The finish panel's resume button reads "Devam Et" in Turkish but "Next" in English,
            // while the pause resume button reads "Resume"; each string is set independently.
            TextFinishResume.text = "Next";

            TextFinishRestart.text = "Restart";

            TextFinishMenu.text = "Main Menu";

            TextFinishResult.text = "Result :";

            TextFinishGain.text = "Gain :";
        }
    }
}
