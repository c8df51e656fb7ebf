using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test loads the scene the example builds, from cleared prefs and the game's static fields
/// as they were before any test, and runs frames through the engine stand-in.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Writable statics of the game's namespace-less types with the values the first Boot found,
    /// before any scene was built. Consts and readonly fields are skipped, as they cannot be
    /// written back.
    /// </summary>
    static Dictionary<FieldInfo, object> pristine;
    static StringWriter log;
    static NGUI_Manager UI { get { return NGUI_Manager._instance; } }

    /// <summary>
    /// clearPrefs false keeps the saved file, so a test can save, boot again and check what
    /// start-up reads back. Statics and device values are set before Scene.Build so the new scene
    /// starts from them.
    /// </summary>
    static void Boot(bool clearPrefs = true)
    {
        Engine.Clear();
        if (clearPrefs) PlayerPrefs.DeleteAll();
        // ??= snapshots only on the first call, so later tests restore values from before any test
        // ran. Open generic definitions and names containing '<' are skipped, as open generics'
        // statics cannot be read without type arguments.
        pristine ??= typeof(GameData).Assembly.GetTypes()
            .Where(t => t.Namespace == null && !t.IsGenericTypeDefinition && !t.Name.Contains('<'))
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(f => !f.IsLiteral && !f.IsInitOnly)
            .ToDictionary(f => f, f => f.GetValue(null));
        foreach (var field in pristine) field.Key.SetValue(null, field.Value);
        // Fixed at 4 cores and 4096 MB so start-up quality choices do not follow the machine
        // running the tests.
        SystemInfo.processorCount = 4;
        SystemInfo.systemMemorySize = 4096;
        // One writer per Boot takes both output and error, so each log holds only this test's run.
        log = new StringWriter();
        Console.SetOut(log);
        Console.SetError(log);
        Scene.Build();
        // 0.1 s of frames lets start-up work, such as applying saved prefs to the labels, finish
        // before the test looks.
        Scene.Run(0.1f);
    }

    /// <summary>
    /// Invokes a GameLogic handler by name as SendMessage does; the string must equal the method's
    /// name exactly.
    /// </summary>
    static void Tap(string method) { GameObject.Find("GameLogic").SendMessage(method); }

    static void LoadSettings(string text)
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, text);
        Custom_ID.SettingPath_Android = "file://" + path;
        GameObject.Find("GameData").GetComponent<GameData>().StartCoroutine("LoadSetting");
        Scene.Run(0.1f);
    }

    static Enemy[] Sets() { return HoleManager._instance.EnemyPoolParent.GetComponentsInChildren<Enemy>(); }

    [Fact]
    public void StartUpAppliesSavedProgressAndSettings()
    {
        Boot();
        GameData.coinCount = 40;
        GameData.normalHighScore = 12;
        // 0 is Off for music and Low for graphics, as the checkmarks asserted below show.
        GameData.MusicSetting = 0;
        GameData.GraphicsSetting = 0;
        GameData.Write_Achievement_Data();
        // The first boot gave the save a scene; this one keeps prefs, so everything below must
        // come from reading them back.
        Boot(clearPrefs: false);

        Assert.Equal("40", UI.gameplay.coin.text);
        Assert.Equal(" 12", UI.gameover.HighScore.text);
        Assert.Equal("+20", UI.gameplay.earn_Rewardlbl1.text);
        Assert.Equal("+5", UI.gameplay.gift_Rewardlbl1.text);
        Assert.True(UI.setting.MusicOff.activeSelf && !UI.setting.MusicOn.activeSelf && UI.setting.soundOn.activeSelf);
        Assert.True(AudioManager._instance.Background_AudioSource.mute);
        Assert.True(UI.optimization.GQ_LowCheckmark.activeSelf && !UI.optimization.GQ_DefaultCheckmark.activeSelf);
        Assert.Equal(0, QualitySettings.GetQualityLevel());
        Assert.Contains("Ad service started", log.ToString());
    }

    [Fact]
    public void SettingsRefreshReadsSavesAndAppliesTheFile()
    {
        Boot();
        // Each entry is a name, a '-' line and a value; the five lines after Banner's '-' are
        // expected to form one banner.
        LoadSettings("Set_RewardPoint\n-\n30\nSet_Speed1\n-\n120\nLinkTestTemp\n-\nsome link\n" +
            "Banner\n-\nimage\nredirect\n3\nbundle\n1\n-\n-\n-\nADCount\n-\n4\n");

        Assert.Equal("+30", UI.gameplay.earn_Rewardlbl1.text);
        Assert.Equal("some link", GameData.LinkTestTemp);
        Assert.Equal(4, PlayerPrefs.GetInt("ADCount", 0));
        Assert.Equal(new[] { "image", "redirect", "3", "bundle", "1" }, CustomCrossPromo.instance.banners.Single());
        // Zeroing the fields and reading back proves the refresh saved the new values, not only
        // set them.
        GameData.Set_RewardPoint = 0;
        GameData.Set_Speed1 = 0;
        GameData.Read_Achievement_Data();
        Assert.Equal(30, GameData.Set_RewardPoint);
        Assert.Equal(120, GameData.Set_Speed1);
    }

    [Fact]
    public void SettingsValueThatIsNotANumberEndsTheRefreshBeforeItSaves()
    {
        Boot();
        // 'six' fails to parse, and the 30 read before it is neither saved nor shown; 20 is what
        // start-up saved.
        LoadSettings("Set_RewardPoint\n-\n30\nADCount\n-\nsix\n");

        Assert.Equal(20, EncryptedPlayerPrefs.GetInt("Set_RewardPoint", 0));
        Assert.Equal("+20", UI.gameplay.earn_Rewardlbl1.text);
        Assert.Contains("FormatException", log.ToString());
    }

    [Fact]
    public void ProgressStorageRoundTripsClearsAndRejectsTamperedValues()
    {
        Boot();
        GameData.normalHighScore = 40;
        GameData.coinCount = 7;
        GameData.Set_PrizeCount = 9;
        GameData.Write_Achievement_Data();
        // Write_Achievement_Data stores these counts three above their value: 40 as 43 and 7 as
        // 10.
        Assert.Equal(43, PlayerPrefs.GetInt("normalHighScore", 0));
        Assert.Equal(10, PlayerPrefs.GetInt("coinCount", 0));
        // WriteFastData alone must carry the new 8 into the reload, while the other two come from
        // the full write.
        GameData.coinCount = 8;
        GameData.WriteFastData();
        GameData.Read_Achievement_Data();
        Assert.Equal((40, 8, 9), (GameData.normalHighScore, GameData.coinCount, GameData.Set_PrizeCount));

        // A value written straight into PlayerPrefs, not through GameData, is expected to read
        // back as 0 coins.
        PlayerPrefs.SetInt("coinCount", 1003);
        GameData.Read_Achievement_Data();
        Assert.Equal(0, GameData.coinCount);

        GameData.Clear_Achievement_Data();
        GameData.Read_Achievement_Data();
        Assert.Equal((0, 25), (GameData.normalHighScore, GameData.Set_PrizeCount));
    }

    [Fact]
    public void StartGameOpensARoundWithFourFreshEnemySets()
    {
        Boot();
        GameData.normalHighScore = 9;
        Tap("StartGame");

        Assert.Equal(1, GameData.overallPlay_Count);
        Assert.True(GameData.isStarted && UI.gameplay.lblTutorial.gameObject.activeSelf && UI.windows.gameplay_Window.activeSelf);
        Assert.Equal((0, 9, "0"), (GameData.currentScore, GameData.scoretoBeat, UI.gameplay.score.text));
        Assert.False(Player.isPlayerTweenAvaialbe);
        Assert.True(UI.cameras.NGUI_3dCam.enabled);
        Enemy[] sets = Sets();
        Assert.Equal(4, sets.Length);
        // Set i lies between 250 + 350·i and 279 + 350·i: set 0 at 250 to 279, set 3 at 1300 to
        // 1329.
        for (int i = 0; i < 4; i++)
            Assert.InRange(sets[i].transform.localPosition.y, 250 + i * 350, 279 + i * 350);

        // After 0.2 s the opening tween is done: the player may move and both NGUI cameras are
        // off.
        Scene.Run(0.2f);
        Assert.True(Player.isPlayerTweenAvaialbe);
        Assert.False(UI.cameras.NGUI_3dCam.enabled || UI.cameras.NGUI_PreviewCam.enabled);
        Assert.False(UI.gameplay.PrizeBtn.activeSelf);

        // With the tutorial hidden and play count 3, a new start adds four sets beside the old
        // four; a frame later only four remain.
        UI.gameplay.lblTutorial.gameObject.SetActive(false);
        GameData.overallPlay_Count = 3;
        Tap("StartGame");
        Assert.Equal(8, Sets().Length);
        Scene.Run(0.02f);
        Assert.Equal(4, Sets().Length);
        Assert.False(UI.gameplay.lblTutorial.gameObject.activeSelf);
    }

    [Fact]
    public void GenerateNewSetContinuesTheStack()
    {
        Boot();
        Tap("StartGame");
        HoleManager._instance.GenerateNewSet();

        // The added set is named 4 and keeps the spacing: 250 + 4·350 = 1650, up to 1679.
        Enemy added = Sets().Single(s => s.gameObject.name == "4");
        Assert.InRange(added.transform.localPosition.y, 1650, 1679);
    }

    [Fact]
    public void GameOverBringsTheMenuBackAndCountsTheRound()
    {
        Boot();
        Tap("StartGame");
        Scene.Run(0.1f);
        GameData.isScoreBeat = true;
        (GameData.prize_Count, GameData.video_Count) = (24, 4);
        Custom_Heyzap.instance.fetchHeyZapRewardedVideo();
        Tap("GameOver");
        Scene.Run(1f);

        Assert.True(UI.bgSet.bg[1].activeSelf && !UI.bgSet.bg[0].activeSelf);
        Assert.Contains(UI._3d.platfromMat.color, GameData.shapeColors);
        Assert.True(UI.cameras.NGUI_3dCam.enabled && UI.cameras.NGUI_PreviewCam.enabled);
        Assert.Equal((1, 0, 25), (GameData.gameover_Count, GameData.video_Count, GameData.prize_Count));
        Assert.True(UI.gameplay.PrizeBtn.activeSelf && UI.gameplay.VideoEarnButton.activeSelf && GameData.isExtratoShow);
        Assert.False(UI.gameplay.CharacterUnlockButton.activeSelf);
        Assert.False(UI.windows.gameplay_Window.activeSelf || GameData.isStarted);
        Assert.Same(AudioManager._instance.NewRecordClip, AudioManager._instance.Effect_AudioSource.lastOneShot);
        Assert.Contains("Gameover Called", log.ToString());
    }

    [Fact]
    public void InterstitialComesByCountOrByTimeAndNeverForPremium()
    {
        Boot();
        // Sets the ad mode and counters, ends a round and reports whether an interstitial was
        // logged and Counter_AD went back to 0.
        bool Shows(int method, int counter, float timer, int premium)
        {
            (GameData.ADMethod, GameData.Counter_AD, GameData.ADTimer, GameData.Ach_Premium) = (method, counter, timer, premium);
            Tap("GameOver");
            Scene.Run(0.2f);
            return log.ToString().Contains("interstitial") && GameData.Counter_AD == 0;
        }

        // Mode 0 shows with Counter_AD at 5 but not 4; mode 1 at ADTimer 46 but not 45.9;
        // Ach_Premium 1 blocks both.
        Assert.True(Shows(0, 5, 0, 0));
        Boot();
        Assert.False(Shows(0, 4, 0, 0));
        Boot();
        Assert.True(Shows(1, 0, 46, 0));
        Boot();
        Assert.False(Shows(1, 0, 45.9f, 0));
        Boot();
        Assert.False(Shows(0, 5, 0, 1));
    }

    [Fact]
    public void BannerShowsOnGameOversOneSevenAndThirteenOnly()
    {
        Boot();
        List<int> shown = new List<int>();
        // Only the log text this game over added is searched, sliced from the length before the
        // tap.
        for (int i = 1; i <= 13; i++)
        {
            int before = log.ToString().Length;
            Tap("GameOver");
            if (log.ToString().Substring(before).Contains("banner")) shown.Add(i);
        }
        // Game overs 1, 7 and 13 show it: the first and then every sixth.
        Assert.Equal(new[] { 1, 7, 13 }, shown);

        Boot();
        GameData.Ach_Premium = 1;
        Tap("GameOver");
        Assert.DoesNotContain("banner", log.ToString());
    }

    [Fact]
    public void AdEventsResetCountersShowExtrasAndMuteSound()
    {
        Boot();
        (GameData.Counter_AD, GameData.ADTimer) = (3, 10);
        // An interstitial starting resets both the count and the timer.
        Tap("Heyzap_Showing_Interstital");
        Assert.Equal((0, 0f), (GameData.Counter_AD, GameData.ADTimer));

        // Known tween ends make the positions after 2.2 s show both tweens ran: 100 up, and -100
        // at the menu's from value.
        UI.gameplay.extraButtonsTween.to = new Vector3(0, 100, 0);
        UI.mainMenu.BottomMenuTween.from = new Vector3(0, -100, 0);
        UI.gameplay.VideoEarnButton.SetActive(true);
        GameData.isExtratoShow = true;
        Tap("HeyZap_InterstitialFinished");
        Scene.Run(2.2f);
        Assert.Equal(100, UI.gameplay.extraButtonsTween.transform.localPosition.y);
        Assert.Equal(-100, UI.mainMenu.BottomMenuTween.transform.localPosition.y);
        Assert.True(UI.gameplay.VideoEarnButton.activeSelf);
        Assert.Same(AudioManager._instance.ReceivePingClip, AudioManager._instance.Effect_AudioSource.lastOneShot);

        // Without isExtratoShow the finished interstitial hides the video button.
        GameData.isExtratoShow = false;
        Tap("HeyZap_InterstitialFinished");
        Assert.False(UI.gameplay.VideoEarnButton.activeSelf);

        // Ad audio mutes both sources and its end unmutes them; a stopped video also unmutes and
        // hides the video button.
        Tap("HeyZap_AudioStarted");
        Assert.True(AudioManager._instance.Background_AudioSource.mute && AudioManager._instance.Effect_AudioSource.mute);
        Tap("HeyZap_AudioFinished");
        Assert.False(AudioManager._instance.Background_AudioSource.mute || AudioManager._instance.Effect_AudioSource.mute);
        UI.gameplay.VideoEarnButton.SetActive(true);
        Tap("HeyZap_AudioStarted");
        Tap("HeyZap_VideoStopped");
        Assert.False(UI.gameplay.VideoEarnButton.activeSelf || AudioManager._instance.Effect_AudioSource.mute);
    }

    [Fact]
    public void PrizePaysTheSurpriseFirstThenThePriceAndWaitsForTheRoundToEnd()
    {
        Boot();
        Tap("HideExtraButtons");
        GameData.prize_Count = 30;
        // From 0 coins with prize_Count 30 the first prize pays 50, clears the count and shows the
        // prize-earn button.
        Tap("GivePrize");
        Assert.Equal((50, 0, "50"), (GameData.coinCount, GameData.prize_Count, UI.gameplay.coin.text));
        Assert.True(UI.gameplay.PrizeEarnBtn.activeSelf && !UI.gameplay.CharacterUnlockButton.activeSelf);

        // The next prize pays 5: 96 becomes 101, past the 100 an unlock costs, so the unlock
        // button appears.
        GameData.coinCount = 96;
        Tap("GivePrize");
        Assert.Equal(101, GameData.coinCount);
        Assert.True(UI.gameplay.CharacterUnlockButton.activeSelf);

        GameData.isStarted = true;
        Tap("GivePrize");
        Assert.Equal(101, GameData.coinCount);
    }

    [Fact]
    public void VideoRewardPaysAndRestartsTheAdCounters()
    {
        Boot();
        Tap("HideExtraButtons");
        (GameData.Counter_AD, GameData.ADTimer) = (3, 5);
        Tap("HeyZap_GiveReward");

        Assert.Equal((20, "20", 0, 0f), (GameData.coinCount, UI.gameplay.coin.text, GameData.Counter_AD, GameData.ADTimer));
        Assert.True(UI.gameplay.RewardButton.activeSelf);
        // Saved three above the 20 shown, like the other stored counts.
        Assert.Equal(23, EncryptedPlayerPrefs.GetInt("coinCount", 0));
    }

    [Fact]
    public void CharacterUnlockShowsARandomLockedCharacterForItsPrice()
    {
        Boot();
        // 150 coins buy one unlock at 100, leaving 50.
        GameData.coinCount = 150;
        Characters_cls.instance.CheckForUnlock();
        Tap("GiveUnlockRandom");

        // Exactly one of characters 1 to 3 is shown, and the same index is saved as Character<n> =
        // 1.
        int shown = Array.FindIndex(UI.previewCharacters.characters, c => c.activeSelf);
        Assert.InRange(shown, 1, 3);
        Assert.Single(UI.previewCharacters.characters, c => c.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Character" + shown, 0));
        Assert.Equal((50, "50"), (GameData.coinCount, UI.gameplay.coin.text));
        Assert.True(UI.previewCharacters.window.activeSelf && UI._3d.RewardParticleSys.isPlaying);
        Assert.False(Characters_cls.instance.isUnlockAvailable());

        Tap("Character_ForceExit");
        Assert.False(UI.previewCharacters.window.activeSelf);
        Assert.Equal(GameData.CurrentScreen.MainMenu, GameData.currentScreen);
    }

    [Fact]
    public void TestQualitySetAppliesLevelMaterialsParticlesAndCamera()
    {
        Boot();
        // A custom level of 30 is expected to give quality 2 and the temp board texture; level 0
        // gives quality 0 and the alpha one.
        GameData.CustomQualityLevel = 30;
        GameLogic._instance.ApplyTestQualitySet();
        Assert.Equal(2, QualitySettings.GetQualityLevel());
        Assert.True(!UI.optimization.AA_CoverObject.activeSelf && UI._3d.BGParticle_.activeSelf && !UI._3d.TSDiableRending.activeSelf);
        Assert.Same(UI.optimization.BoardMat_Temp.mainTexture, UI.optimization.BoardMat.mainTexture);
        Assert.Same(UI.optimization.AscendingHighQuality_Alpha.mainTexture, UI.optimization.AscendingHighQuality.mainTexture);

        GameData.CustomQualityLevel = 0;
        GameLogic._instance.ApplyTestQualitySet();
        Assert.Equal(0, QualitySettings.GetQualityLevel());
        Assert.True(UI.optimization.AA_CoverObject.activeSelf && !UI._3d.BGParticle_.activeSelf);
        Assert.Same(UI.optimization.BoardMat_Alpha.mainTexture, UI.optimization.BoardMat.mainTexture);
        // The mask 32767 has layers 0 to 14 on.
        Assert.Equal(32767, UI.gameplay.Maincam.cullingMask);
    }

    [Fact]
    public void AndroidQualityFollowsScreenCoresMemoryAndTheLowSetting()
    {
        Boot();
        (GameData.android_Limit1_CAP, GameData.android_Limit2_CAP, GameData.android_Limit3_CAP, GameData.android_LowestCap) = (15, 30, 45, 0);
        // Sets screen, cores, memory and graphics setting, runs SetAndroidQuality and returns the
        // level it chose.
        int Level(int width, int height, int cores, int memory, int setting = 1)
        {
            Screen.SetResolution(width, height, true);
            (SystemInfo.processorCount, SystemInfo.systemMemorySize, GameData.GraphicsSetting) = (cores, memory, setting);
            GameLogic._instance.SetAndroidQuality();
            return QualitySettings.GetQualityLevel();
        }

        UI.optimization.GraphicsQualityButton.SetActive(true);
        // Screens 800x480, 720x1280 and 1080x1920 give levels 1, 2 and 3; the quality button stays
        // shown at 1 and is hidden by 3.
        Assert.Equal(1, Level(800, 480, 3, 1000));
        Assert.True(UI.optimization.GraphicsQualityButton.activeSelf);
        Assert.Equal(32767, UI.gameplay.Maincam.cullingMask);
        Assert.Equal(2, Level(720, 1280, 3, 1000));
        Assert.Equal(3, Level(1080, 1920, 3, 1000));
        Assert.False(UI.optimization.GraphicsQualityButton.activeSelf);
        // Above every limit the level before stays: 60, from the Default setting.
        Assert.Equal(4, Level(1440, 2560, 3, 1000));
        // At 1440x2560 with 4 cores, 1500 MB gives 3 and 1499 MB gives 4.
        Assert.Equal(3, Level(1440, 2560, 4, 1500));
        Assert.Equal(4, Level(1440, 2560, 4, 1499));
        // 2 cores give 0 even with 4096 MB, leaving only layers 30 and 31 visible; 8 cores with
        // 800 MB also give 0.
        Assert.Equal(0, Level(1080, 1920, 2, 4096));
        Assert.Equal((1 << 30) | (1 << 31), UI.gameplay.Maincam.cullingMask);
        Assert.Equal(0, Level(1080, 1920, 8, 800));
        Assert.Equal(0, Level(1440, 2560, 4, 1500, setting: 0));
    }

    [Fact]
    public void SwitchControlsTogglesTheButtonColliders()
    {
        Boot();
        // Each tap flips isSwipeMode; swipe mode disables both button colliders and leaving it
        // enables them again.
        Tap("SwtichControls");
        Assert.True(GameData.isSwipeMode);
        Assert.False(UI.gameplay.LeftbtnCol.GetComponent<BoxCollider>().enabled || UI.gameplay.RightbtnCol.GetComponent<BoxCollider>().enabled);
        Tap("SwtichControls");
        Assert.False(GameData.isSwipeMode);
        Assert.True(UI.gameplay.LeftbtnCol.GetComponent<BoxCollider>().enabled && UI.gameplay.RightbtnCol.GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void TutorialFinishedClosesTheTutorialAndReturnsToTheMenu()
    {
        Boot();
        (GameData.isStarted, GameData.currentScreen) = (true, GameData.CurrentScreen.GamePlay);
        Tap("TutorialFinished");

        Assert.False(GameData.isStarted || UI.tutorial.window.activeSelf || UI.tutorial.LeftIndiation.activeSelf || UI.tutorial.RightIndication.activeSelf);
        Assert.Equal(GameData.CurrentScreen.MainMenu, GameData.currentScreen);
    }

    [Fact]
    public void BestScoreIsSavedAndBecomesTheScoreToBeat()
    {
        Boot();
        GameData.currentScore = 33;
        // SaveHighScore runs first so GetScoretoBeat finds 33; the stored value is three above,
        // 36.
        Tap("SaveHighScore");
        Tap("GetScoretoBeat");

        Assert.Equal((33, 33), (GameData.normalHighScore, GameData.scoretoBeat));
        Assert.Equal(36, EncryptedPlayerPrefs.GetInt("normalHighScore", 0));
    }

    [Fact]
    public void ScoreLabelFollowsTheScore()
    {
        Boot();
        GameData.currentScore = 12;
        Scene.Run(0.02f);
        Assert.Equal("12", UI.gameover.score.text);
    }

    [Fact]
    public void PlatformGradientColoursTheMeshAtQualityOne()
    {
        Boot();
        GradientVerts gradient = UI._3d.Platform_.GetComponent<GradientVerts>();
        // Only the top downRight corner turns black; the lower cap is expected to give quality 1,
        // where the gradient is applied.
        gradient.top.downRight = Color.black;
        GameData.android_Limit3_CAP = 15;
        GameLogic._instance.SetAndroidQuality();
        Scene.Run(0.02f);

        Color[] colors = UI._3d.Platform_.GetComponent<MeshFilter>().mesh.colors;
        Assert.Equal(Color.black, colors[4]);
        Assert.All(colors.Where((c, i) => i != 4), c => Assert.Equal(Color.white, c));
    }

    [Fact]
    public void GradientTextureFillsItsQuadWithThePresetOfTheRedChannel()
    {
        Boot();
        Gradient_UI_Texture texture = new GameObject("gradient").AddComponent<Gradient_UI_Texture>();
        // A red of 1 selects a preset, yet with no main texture the widget makes no vertices.
        texture.color = new Color32(1, 255, 255, 255);
        Scene.Run(0.02f);
        Assert.Equal(0, texture.verts.size);

        // With a 256x256 texture it fills one quad: the upper preset on the first two vertices,
        // the bottom one on the last two.
        texture.mainTexture = new Texture2D(256, 256);
        Scene.Run(0.02f);
        Assert.Equal(4, texture.verts.size);
        Color32 upper = new Color32(9, 167, 220, 255), bottom = new Color32(21, 200, 180, 255);
        Assert.Equal(new[] { upper, upper, bottom, bottom }, texture.cols.buffer.Take(texture.cols.size));

        // No preset: white above, black below, though the widget's own white is also in the list.
        texture.color = Color.white;
        Scene.Run(0.02f);
        Assert.Equal(new Color32[] { Color.white, Color.white, Color.black, Color.black }, texture.cols.buffer.Take(texture.cols.size));
    }

    [Fact]
    public void VertUpdateColoursEveryVertex()
    {
        Boot();
        GameObject ring = new GameObject("ring");
        // Eight vertices and no colours; one frame gives all eight black.
        ring.AddComponent<MeshFilter>().mesh = new Mesh { vertices = new Vector3[8] };
        ring.AddComponent<vertUpdate>().newColor = Color.black;
        Scene.Run(0.02f);
        Assert.Equal(Enumerable.Repeat(Color.black, 8), ring.GetComponent<MeshFilter>().mesh.colors);
    }

    [Fact]
    public void RingEditorSwapsItsRingForTheUpdatedOne()
    {
        Boot();
        GameObject parent = new GameObject("rings");
        RingEditor editor = new GameObject("ring3").AddComponent<RingEditor>();
        editor.transform.parent = parent.transform;
        editor.transform.localPosition = new Vector3(1, 2, 3);
        editor.updatedRing = new GameObject("newRing");
        editor.updatedRing.AddComponent<MeshFilter>();
        // isDo makes the editor replace itself within a frame: it is destroyed and the new ring
        // takes its name and place.
        editor.isDo = true;
        Scene.Run(0.02f);

        Assert.True(editor == null);
        MeshFilter swapped = parent.GetComponentsInChildren<MeshFilter>().Single();
        Assert.Equal(("ring3", 2f), (swapped.gameObject.name, swapped.transform.localPosition.y));
    }
}
