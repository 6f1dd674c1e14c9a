// The start: does what the Unity editor and the scenes do for the game's scripts, on the stand-in
// engine in stubs/UnityEngine. It builds each screen, plays frames, presses the buttons a player
// presses and prints what the player sees.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        // Application.Quit only raises the quitting event, so this handler is what ends the
        // process; Environment.Exit stops the run inside the Exit press at the end of Main.
        Application.quitting += () =>
        {
            Console.WriteLine("Application.Quit: the run ends.");
            Environment.Exit(0);
        };
        // Money is saved before any screen is built, so the upgrade screen sees 2500 when it
        // starts: the two acceleration upgrades below cost 1000 and 1200 and leave 300, too little
        // for the first speed level at 1000.
        PlayerPrefs.SetInt("Money", 2500); // the saved game
        // Load() expects exactly one LoadingEkrani in the scene, and one appears only after a
        // scene button starts a load from this prefab, so the prefab must be placed before the
        // first such press.
        Scene.PlaceLoadingPrefab();

        Console.WriteLine("== Menu");
        MenuLanguage menu = Scene.Build<MenuLanguage>("MenuLanguage");
        LoadedLevelJava buttons = Scene.Build<LoadedLevelJava>("Buttons");
        // The first frame sends Awake, Start and Update to the new screens, so their texts are set
        // before they are printed.
        Host.Frame();
        Print(menu);
        // The menu shows the new language only after a frame, which Press plays.
        Press("Settings: English", menu.LanguageEnglish);
        Print(menu);
        // No frames here: Load() plays them until the loading screen hides.
        Press("Play: the garage", buttons.LoadLevelGarage, 0);
        Load();

        // loadedLevelName changes only when Application.Advance switches the scene, at the start
        // of a frame.
        Console.WriteLine("== " + Application.loadedLevelName);
        GarageLanguage garage = Scene.Build<GarageLanguage>("GarageLanguage");
        BuyLanguage buy = Scene.Build<BuyLanguage>("BuyLanguage");
        UpgradeSystem upgrade = Scene.Build<UpgradeSystem>("UpgradeSystem");
        // These keys name the PlayerPrefs entries the upgrade reads and writes; they are set
        // before the next frame so Start already sees them.
        upgrade.UpAccelString = "Car0Accel";
        upgrade.UpSpeedString = "Car0Speed";
        WheelSelectSystem wheels = Scene.Build<WheelSelectSystem>("WheelSelectSystem");
        wheels.WheelString = "Car0Wheel";
        // Four wheels, each with a Renderer, and seven textures, one for each of ColorBody0 to
        // ColorBody6.
        wheels.Wheel = Enumerable.Range(0, 4).Select(i => new GameObject("Wheel" + i)).ToArray();
        Array.ForEach(wheels.Wheel, wheel => wheel.AddComponent<Renderer>());
        wheels.Wheels = Enumerable.Range(0, 7).Select(i => new Texture { name = "Jant" + i }).ToArray();
        SpoilerSelectSystem spoilers = Scene.Build<SpoilerSelectSystem>("SpoilerSelectSystem");
        spoilers.SpoilerString = "Car0Spoiler";
        spoilers.Spoilers = Enumerable.Range(0, 7).Select(i => new GameObject("Spoiler" + i)).ToArray();
        // A single frame starts every garage part built above.
        Host.Frame();
        Print(garage);
        Print(buy);
        Print(upgrade);
        Press("Upgrade acceleration", upgrade.UpgradeAccel);
        Print(upgrade);
        Press("Upgrade acceleration", upgrade.UpgradeAccel);
        Print(upgrade);
        // Refused: only 300 is left, and the first speed level costs 1000.
        Press("Upgrade speed", upgrade.UpgradeSpeed);
        Print(upgrade);
        Press("Wheel 3", wheels.ColorBody3);
        // Wheel 3 shows texture Jant3 on all four wheels.
        Console.WriteLine("  wheels: " + string.Join(", ", wheels.Wheel.Select(w => w.GetComponent<Renderer>().material.mainTexture.name)));
        Press("Spoiler 2", spoilers.SpoilerBody2);
        Console.WriteLine("  active spoiler: " + string.Join(", ", spoilers.Spoilers.Where(s => s.activeSelf).Select(s => s.name)));

        Console.WriteLine("== Game mode, racing mode and level screens");
        GameModeLanguage gameMode = Scene.Build<GameModeLanguage>("GameModeLanguage");
        RacingModeLanguage racingMode = Scene.Build<RacingModeLanguage>("RacingModeLanguage");
        LevelLanguage level = Scene.Build<LevelLanguage>("LevelLanguage");
        LoadedLevelJava levelButtons = Scene.Build<LoadedLevelJava>("LevelButtons");
        Host.Frame();
        Print(gameMode);
        Print(racingMode);
        Print(level);
        Press("Sunny", levelButtons.LoadLevelSunny, 0);
        Load();

        Console.WriteLine("== " + Application.loadedLevelName);
        InGameLanguage inGame = Scene.Build<InGameLanguage>("InGameLanguage");
        LoadedLevelJava raceButtons = Scene.Build<LoadedLevelJava>("PauseButtons");
        GameObject car = new GameObject("Car");
        // The game's Animation and the engine's UnityEngine.Animation sit on the same car; the
        // prints ask the engine component whether the clip is playing.
        UnityEngine.Animation clips = car.AddComponent<UnityEngine.Animation>();
        Animation animation = car.AddComponent<Animation>();
        Host.Frame();
        Print(inGame);
        Press("Animation play", animation.Animationplaying);
        Console.WriteLine("  Animisim playing: " + clips.IsPlaying("Animisim"));
        Press("Animation stop", animation.Animationstoping);
        Console.WriteLine("  Animisim playing: " + clips.IsPlaying("Animisim"));
        // Paused as a pause menu would be; the Garage press sets timeScale back to 1 and unpauses
        // the sound, as the next print shows.
        Time.timeScale = 0;
        AudioListener.pause = true;
        Console.WriteLine("  paused: timeScale " + Time.timeScale + ", sound paused " + AudioListener.pause);
        Press("Garage", raceButtons.LoadLevelGarage, 0);
        Console.WriteLine("  timeScale " + Time.timeScale + ", sound paused " + AudioListener.pause);
        Load();

        Console.WriteLine("== " + Application.loadedLevelName);
        // A fresh Buttons object is built because the menu's one was destroyed when the first
        // scene switched, as it was not kept.
        Press("Exit", Scene.Build<LoadedLevelJava>("Buttons").Exit, 0);
    }

    /// <summary>
    /// Two frames by default, enough for a screen to show the change; scene buttons pass 0 and
    /// leave the frames to Load().
    /// </summary>
    static void Press(string button, Action onClick, int frames = 2)
    {
        Console.WriteLine("> " + button);
        onClick();
        for (int i = 0; i < frames; i++)
        {
            Host.Frame();
        }
    }

    static void Print(MonoBehaviour screen)
    {
        // Scene.Texts gives the screen's public Text fields in their declaration order.
        Console.WriteLine("  " + screen.GetType().Name + ": " + string.Join(" | ", Scene.Texts(screen)));
    }

    static void Print(UpgradeSystem upgrade)
    {
        Console.WriteLine("  acceleration " + PlayerPrefs.GetInt(upgrade.UpAccelString) + " (next " + upgrade.AccelMoney.text + ", slider " + upgrade.SliderAccel.value + "), speed "
            + PlayerPrefs.GetInt(upgrade.UpSpeedString) + " (next " + upgrade.SpeedMoney.text + ", slider " + upgrade.SliderSpeed.value + "), Money " + PlayerPrefs.GetInt("Money"));
    }

    /// <summary>
    /// Plays frames while the loading screen shows, printing its text as it fades in.
    /// </summary>
    static void Load()
    {
        // Single throws if the scene holds no LoadingEkrani or more than one.
        LoadingEkrani screen = Scene.Find<LoadingEkrani>().Single();
        // At most 600 frames, ten seconds at 1/60 s each; the loop ends once the screen hides
        // itself after the switch.
        for (int frame = 0; frame < 600 && screen.gameObject.activeSelf; frame++)
        {
            Host.Frame();
            // Prints every fifteenth frame, plus the frame on which the screen has just hidden.
            if (frame % 15 == 0 || !screen.gameObject.activeSelf)
            {
                Console.WriteLine("  " + screen.yazi.text + ", panel alpha " + screen.panel.color.a.ToString("0.00") + ", scene '" + Application.loadedLevelName + "'");
            }
        }
    }
}
