/*
 * Drives the game's scripts through the engine in stubs/UnityEngine: each test builds screens with
 * Scene.Build, plays frames with Host.Frame and asserts on texts, PlayerPrefs, the loaded scene
 * name, time scale and GameObject state. The constructor wipes the engine and saved prefs, so
 * every test starts with no objects and no keys. Whether a press takes effect immediately or only
 * on the next frame matters here, so each assertion follows the exact number of frames the script
 * needs.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    /// <summary>
    /// The menu's fifteen texts in the order of its public Text fields; the leading space in "
    /// Kontrol" is part of the expected text.
    /// </summary>
    static readonly string[] MenuTurkish = { "Oyna", "Ayarlar", "Çıkış", "Müzik", "Grafik", " Kontrol", "Dil", "Aç", "Kapat", "Düşük", "Yüksek", "Direksiyon", "Tuşlar", "Türkçe", "İngilizce" };

    static readonly string[] MenuEnglish = { "Play", "Settings", "Exit", "Music", "Graphics", "Control", "Language", "Open", "Close", "Low", "High", "Steering", "Button", "Turkish", "English" };

    /// <summary>
    /// xUnit makes a new instance for each test, so this runs before each one; Host.Reset keeps
    /// PlayerPrefs, hence the separate DeleteAll.
    /// </summary>
    public JobTests()
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
    }

    static void Play(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            Host.Frame();
        }
    }

    static MonoBehaviour[] Screens()
    {
        // One of each screen other than the menu, in a fixed order that the per-index expectations
        // at 731 and 732 rely on.
        return new MonoBehaviour[] { Scene.Build<BuyLanguage>("Buy"), Scene.Build<GameModeLanguage>("GameMode"), Scene.Build<GarageLanguage>("Garage"), Scene.Build<InGameLanguage>("InGame"), Scene.Build<LevelLanguage>("Level"), Scene.Build<RacingModeLanguage>("RacingMode") };
    }

    [Fact]
    public void MenuLanguageButtonsSwitchTheMenuInTheNextFrameAndLaterScreens()
    {
        MenuLanguage menu = Scene.Build<MenuLanguage>("Menu");
        Host.Frame();
        Assert.Equal(MenuTurkish, Scene.Texts(menu));

        // The switch shows only after the next frame.
        menu.LanguageEnglish();
        Host.Frame();
        Assert.Equal(MenuEnglish, Scene.Texts(menu));
        // Built after the switch, the garage picks up English at its Start, so the menu's choice
        // outlasts the menu's own frame.
        GarageLanguage garage = Scene.Build<GarageLanguage>("Garage");
        Host.Frame();
        Assert.Equal("Paint", garage.ButtonPaint.text);

        menu.LanguageTurkish();
        Host.Frame();
        Assert.Equal(MenuTurkish, Scene.Texts(menu));
    }

    [Fact]
    public void OtherScreensSetTheirTextsOnceAtStart()
    {
        // Language 1 gives English and 0 Turkish; the English batch starts in the first frame and
        // keeps its texts through the second frame, after the key has been set to 0.
        PlayerPrefs.SetInt("Language", 1);
        MonoBehaviour[] english = Screens();
        Host.Frame();
        PlayerPrefs.SetInt("Language", 0);
        MonoBehaviour[] turkish = Screens();
        Host.Frame();

        Assert.Equal(new[] { "Buy", "Racing Mode", "Paint", "Tour", "Sunny", "Lawn" }, english.Select(s => Scene.Texts(s)[0]));
        Assert.Equal(new[] { "Satın Al", "Yarış Modu", "Boyalar", "Tur", "Güneşli", "Yeşil Vadi" }, turkish.Select(s => Scene.Texts(s)[0]));
        // No Text field on any screen is left at its empty default.
        Assert.DoesNotContain("", english.Concat(turkish).SelectMany(Scene.Texts));
    }

    [Fact]
    public void LanguageOtherThanZeroOrOneLeavesTheTexts()
    {
        // A value of 2 matches neither language, so every text keeps the Text default "".
        PlayerPrefs.SetInt("Language", 2);
        MonoBehaviour[] screens = Screens().Append(Scene.Build<MenuLanguage>("Menu")).ToArray();
        Play(2);
        Assert.All(screens.SelectMany(Scene.Texts), text => Assert.Equal("", text));
    }

    static UpgradeSystem BuildUpgrade(string car)
    {
        // Each car gets its own keys, so two upgrades in one test do not share levels.
        UpgradeSystem upgrade = Scene.Build<UpgradeSystem>(car);
        upgrade.UpAccelString = car + "Accel";
        upgrade.UpSpeedString = car + "Speed";
        return upgrade;
    }

    [Fact]
    public void UpgradeBuysTheNextLevelOnlyWhenMoneyCoversItsPrice()
    {
        PlayerPrefs.SetInt("Money", 2500);
        UpgradeSystem upgrade = BuildUpgrade("Car0");
        Host.Frame();
        // 2500 - 1000 leaves 1500, and the next price shown is $1200.
        upgrade.UpgradeAccel();
        Host.Frame();
        Assert.Equal(new[] { 1, 1500 }, new[] { PlayerPrefs.GetInt("Car0Accel"), PlayerPrefs.GetInt("Money") });
        Assert.Equal("$1200", upgrade.AccelMoney.text);
        // The slider is checked one frame later than the level and the price.
        Host.Frame();
        Assert.Equal(1, upgrade.SliderAccel.value);

        upgrade.UpgradeAccel();
        Host.Frame();
        // After the second acceleration level, 1500 - 1200 leaves 300, below the 1000 the first
        // speed level costs, so this purchase is refused.
        upgrade.UpgradeSpeed();
        Host.Frame();
        Assert.Equal(new[] { 2, 0, 300 }, new[] { PlayerPrefs.GetInt("Car0Accel"), PlayerPrefs.GetInt("Car0Speed"), PlayerPrefs.GetInt("Money") });
        Assert.Equal(new[] { "$1800", "$1000" }, new[] { upgrade.AccelMoney.text, upgrade.SpeedMoney.text });

        // The refused request is dropped, not kept for when money comes.
        PlayerPrefs.SetInt("Money", 5000);
        Host.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("Car0Speed"));
    }

    [Fact]
    public void UpgradeToLevelFiveCostsEightThousandThenShowsNoPriceAndLocks()
    {
        // 16000 is exactly enough for five levels of both: Money ends at 0, so five levels cost
        // 8000 each.
        PlayerPrefs.SetInt("Money", 16000);
        UpgradeSystem upgrade = BuildUpgrade("Car0");
        Host.Frame();
        for (int i = 0; i < 5; i++)
        {
            // The button stays interactable before every purchase up to the fifth.
            Assert.True(upgrade.ImageAccel.GetComponent<Button>().interactable);
            upgrade.UpgradeAccel();
            Host.Frame();
            upgrade.UpgradeSpeed();
            Host.Frame();
        }
        Assert.Equal(new[] { 5, 5, 0 }, new[] { PlayerPrefs.GetInt("Car0Accel"), PlayerPrefs.GetInt("Car0Speed"), PlayerPrefs.GetInt("Money") });
        Assert.Equal(new[] { "-----", "-----" }, new[] { upgrade.AccelMoney.text, upgrade.SpeedMoney.text });
        // At level 5 the price reads "-----", the image turns red and its Button stops responding.
        Assert.Equal(new[] { Color.red, Color.red }, new[] { upgrade.ImageAccel.color, upgrade.ImageSpeed.color });
        Assert.False(upgrade.ImageAccel.GetComponent<Button>().interactable);
        Assert.False(upgrade.ImageSpeed.GetComponent<Button>().interactable);
        Host.Frame();
        Assert.Equal(5, upgrade.SliderSpeed.value);

        // Money is refilled to show that a press at level 5 takes nothing.
        PlayerPrefs.SetInt("Money", 5000);
        upgrade.UpgradeAccel();
        Host.Frame();
        Assert.Equal(new[] { 5, 5000 }, new[] { PlayerPrefs.GetInt("Car0Accel"), PlayerPrefs.GetInt("Money") });
    }

    [Fact]
    public void UpgradeResetSwitchesRewriteTheLevels()
    {
        UpgradeSystem reset = BuildUpgrade("Car0");
        // UpgradeReset writes levels 1 and 2 at the first frame; ResetInitial writes InitialAccel
        // and InitialSpeed, here 3 and 4.
        reset.UpgradeReset = true;
        UpgradeSystem initial = BuildUpgrade("Car1");
        initial.ResetInitial = true;
        initial.InitialAccel = 3;
        initial.InitialSpeed = 4;
        PlayerPrefs.SetInt("Money", 5000);
        Host.Frame();
        Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { PlayerPrefs.GetInt("Car0Accel"), PlayerPrefs.GetInt("Car0Speed"), PlayerPrefs.GetInt("Car1Accel"), PlayerPrefs.GetInt("Car1Speed") });

        // While ResetInitial is set, a purchase is undone back to the initial level.
        initial.UpgradeAccel();
        Host.Frame();
        Assert.Equal(3, PlayerPrefs.GetInt("Car1Accel"));
    }

    [Fact]
    public void WheelChoiceShowsOnAllFourWheels()
    {
        WheelSelectSystem wheels = Scene.Build<WheelSelectSystem>("Wheels");
        wheels.WheelString = "Car0Wheel";
        wheels.Wheel = Enumerable.Range(0, 4).Select(i => new GameObject("Wheel" + i)).ToArray();
        Array.ForEach(wheels.Wheel, w => w.AddComponent<Renderer>());
        wheels.Wheels = Enumerable.Range(0, 7).Select(i => new Texture { name = "Jant" + i }).ToArray();
        // The texture each of the four wheels shows.
        Texture[] Shown() => wheels.Wheel.Select(w => w.GetComponent<Renderer>().material.mainTexture).ToArray();

        Action[] buttons = { wheels.ColorBody0, wheels.ColorBody1, wheels.ColorBody2, wheels.ColorBody3, wheels.ColorBody4, wheels.ColorBody5, wheels.ColorBody6 };
        // Counting down from 6 makes the first choice differ from the 0 that a missing key reads
        // as.
        for (int i = 6; i >= 0; i--)
        {
            buttons[i]();
            Host.Frame();
            Assert.Equal(i, PlayerPrefs.GetInt("Car0Wheel"));
            Assert.All(Shown(), t => Assert.Same(wheels.Wheels[i], t));
        }

        wheels.ColorBody4();
        // Saved index 7 lies outside the seven textures; two frames later the wheels still show
        // texture 4.
        PlayerPrefs.SetInt("Car0Wheel", 7);
        Play(2);
        Assert.All(Shown(), t => Assert.Same(wheels.Wheels[4], t));

        // With ResetWheel set, any button ends at wheel 0, whatever its own index.
        wheels.ResetWheel = true;
        wheels.ColorBody5();
        Host.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("Car0Wheel"));
        Assert.All(Shown(), t => Assert.Same(wheels.Wheels[0], t));
    }

    [Fact]
    public void SpoilerChoiceShowsExactlyThatSpoiler()
    {
        SpoilerSelectSystem spoilers = Scene.Build<SpoilerSelectSystem>("Spoilers");
        spoilers.SpoilerString = "Car0Spoiler";
        spoilers.Spoilers = Enumerable.Range(0, 7).Select(i => new GameObject("Spoiler" + i)).ToArray();
        // The indices of the spoilers that are active.
        int[] Active() => Enumerable.Range(0, 7).Where(i => spoilers.Spoilers[i].activeSelf).ToArray();

        Action[] buttons = { spoilers.SpoilerBody0, spoilers.SpoilerBody1, spoilers.SpoilerBody2, spoilers.SpoilerBody3, spoilers.SpoilerBody4, spoilers.SpoilerBody5, spoilers.SpoilerBody6 };
        for (int i = 6; i >= 0; i--)
        {
            buttons[i]();
            Host.Frame();
            Assert.Equal(i, PlayerPrefs.GetInt("Car0Spoiler"));
            Assert.Equal(new[] { i }, Active());
        }

        spoilers.SpoilerBody4();
        // Saved index -1 is out of range; spoiler 4 stays the only active one.
        PlayerPrefs.SetInt("Car0Spoiler", -1);
        Play(2);
        Assert.Equal(new[] { 4 }, Active());

        spoilers.ResetSpoiler = true;
        spoilers.SpoilerBody5();
        Host.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("Car0Spoiler"));
        Assert.Equal(new[] { 0 }, Active());
    }

    [Theory]
    [InlineData("LoadLevelMenu", "Menu")]
    [InlineData("LoadLevelGarage", "Garage0")]
    [InlineData("LoadLevelGarage1", "Garage1")]
    [InlineData("LoadLevelGarage2", "Garage2")]
    [InlineData("LoadLevelSunny", "Sunny")]
    [InlineData("LoadLevelRainy", "Rainy")]
    [InlineData("LoadLevelSunSet", "SunSet")]
    [InlineData("LoadLevelSnowy", "Snowy")]
    public void SceneButtonLoadsItsSceneAndResumesTheGame(string button, string scene)
    {
        Scene.PlaceLoadingPrefab();
        LoadedLevelJava buttons = Scene.Build<LoadedLevelJava>("Buttons");
        Time.timeScale = 0;
        AudioListener.pause = true;
        // The first press resumes time and sound, whatever state the pause left them in.
        typeof(LoadedLevelJava).GetMethod(button).Invoke(buttons, null);
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause);
        Time.timeScale = 0;
        // A second press while a load is already pending does nothing, so timeScale stays 0.
        typeof(LoadedLevelJava).GetMethod(button).Invoke(buttons, null);
        Assert.Equal(0, Time.timeScale);
        Time.timeScale = 1;
        // Sixty frames cover both the fade and the switch.
        Play(60);
        Assert.Equal(scene, Application.loadedLevelName);
    }

    [Fact]
    public void SceneButtonsActOnlyOnceAndExitQuits()
    {
        Scene.PlaceLoadingPrefab();
        LoadedLevelJava buttons = Scene.Build<LoadedLevelJava>("Buttons");
        buttons.LoadLevelRainy();
        Time.timeScale = 0;
        // Ignored, because Rainy is already loading: timeScale stays 0.
        buttons.LoadLevelSnowy();
        Assert.Equal(0, Time.timeScale);

        bool quit = false;
        Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        buttons.Exit();
        // The handler is removed because the quitting event is static and would otherwise fire in
        // later tests.
        Application.quitting -= onQuit;
        Assert.True(quit);

        Time.timeScale = 1;
        Play(60);
        Assert.Equal("Rainy", Application.loadedLevelName);
    }

    [Fact]
    public void LoadingScreenFadesInHoldsTheSwitchUntilOpaqueThenHides()
    {
        LoadingEkrani prefab = Scene.PlaceLoadingPrefab();
        // LevelYukle copies the prefab into the scene, so the screen that is found is a new
        // instance, not the prefab itself.
        LoadingEkrani.LevelYukle("Garage0");
        LoadingEkrani screen = Scene.Find<LoadingEkrani>().Single();
        Assert.NotSame(prefab, screen);

        // One 0.4 s frame: the load is held at 0.9 progress while activation waits, and panel and
        // text are both at half alpha.
        Host.Frame(0.4f);
        Assert.Equal("Yukleniyor %090", screen.yazi.text);
        Assert.Equal(0.5f, screen.panel.color.a, 3);
        Assert.Equal(0.5f, screen.yazi.color.a, 3);
        // Until the panel is opaque, the scene never switches.
        for (int i = 0; i < 60 && screen.panel.color.a < 1; i++)
        {
            Assert.Equal("", Application.loadedLevelName);
            Host.Frame();
        }
        Assert.Equal("", Application.loadedLevelName);
        // Advance runs at the start of a frame, so the switch that was allowed in the frame that
        // reached full opacity lands in this next frame; the screen then shows 100 and hides.
        Host.Frame();
        Assert.Equal("Garage0", Application.loadedLevelName);
        Assert.Equal("Yukleniyor %100", screen.yazi.text);
        Assert.False(screen.gameObject.activeSelf);

        // Kept across the switch, the one screen serves the next load, fading in from transparent again.
        LoadingEkrani.LevelYukle("Sunny");
        // No new copy is made; the kept screen is reused.
        Assert.Same(screen, Scene.Find<LoadingEkrani>().Single());
        Host.Frame(0.4f);
        Assert.Equal(0.5f, screen.panel.color.a, 3);
        // While the screen fades in again, the old scene stays loaded.
        Assert.Equal("Garage0", Application.loadedLevelName);
        Play(60);
        Assert.Equal("Sunny", Application.loadedLevelName);
    }

    [Fact]
    public void AnimationButtonsPlayAndStopTheClip()
    {
        GameObject car = new GameObject("Car");
        UnityEngine.Animation engine = car.AddComponent<UnityEngine.Animation>();
        // Both components sit on one GameObject, so the buttons can reach the engine's clip
        // component.
        Animation buttons = car.AddComponent<Animation>();
        buttons.Animationplaying();
        Assert.True(engine.IsPlaying("Animisim"));
        buttons.Animationstoping();
        Assert.False(engine.IsPlaying("Animisim"));
    }
}
