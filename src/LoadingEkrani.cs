/*
 * Shows a fading overlay while a scene loads in the background. LevelYukle builds one overlay from
 * the "LoadingEkrani" resource on first use and keeps it across scene changes. It then resets the
 * overlay's alpha and starts an async load with activation held back. Update fades in the panel
 * and text each frame, lets the scene activate once the panel is opaque, and hides the overlay
 * when loading completes.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingEkrani : MonoBehaviour
{
    private static LoadingEkrani instance;

    public RawImage panel;

    public Text yazi;

    public float animasyonHizi = 1.25f;

    private AsyncOperation loadingIslemi;

    public static void LevelYukle(string levelAdi)
    {
        if (instance == null)
        {
            instance = Instantiate(Resources.Load<GameObject>("LoadingEkrani")).GetComponent<LoadingEkrani>();
            DontDestroyOnLoad(instance.gameObject);
        }
        instance.gameObject.SetActive(true);
        // Awake runs once, so each load starts the fade from transparent here.
        instance.Awake();
        instance.loadingIslemi = Application.LoadLevelAsync(levelAdi);
        instance.loadingIslemi.allowSceneActivation = false;
    }

    public void Awake()
    {
        Color panelRengi = panel.color;
        panelRengi.a = 0;
        panel.color = panelRengi;
        Color yaziRengi = yazi.color;
        yaziRengi.a = 0;
        yazi.color = yaziRengi;
    }

    public void Update()
    {
        // Progress 0.9 prints "Yukleniyor %090", and Unity holds progress at 0.9 until activation
        // is allowed.
        yazi.text = "Yukleniyor %" + (loadingIslemi.progress * 100).ToString("000");
        if (loadingIslemi.isDone)
        {
            gameObject.SetActive(false);
        }
        else
        {
            Color panelRengi = panel.color;
            // At the default speed of 1.25, full opacity takes 0.8 seconds of scaled time.
            panelRengi.a += animasyonHizi * Time.deltaTime;
            panel.color = panelRengi;
            Color yaziRengi = yazi.color;
            yaziRengi.a += animasyonHizi * Time.deltaTime;
            yazi.color = yaziRengi;
            if (panel.color.a >= 1)
            {
                loadingIslemi.allowSceneActivation = true;
            }
        }
    }
}
