/*
 * Runs one persistent game controller that picks and applies graphics quality from device specs,
 * loads saved settings into the NGUI menus, starts and resets each round, and restores the menu on
 * game over with ad, banner and reward handling. Most state lives in static GameData fields:
 * Update advances the ad and floor timers during play, and StartGame, ResetGame and GameOver set
 * and read those fields. A round begins with StartGame, which calls ResetGame and schedules menu
 * cleanup through Invoke, and ends with GameOver, which decides whether an interstitial or a
 * banner is shown. The ad callbacks mute or unmute audio, grant coins and reset the ad counters.
 */
using UnityEngine;

public class GameLogic : MonoBehaviour
{
   /*
    * GameLogic script initiates the game and keeps checking the game state when required executing the required
    * functions associated with the specific instance.
    */
    public static float bonus_Time = 6;
    /// <summary>
    /// Static, so other scripts share it; it starts at 3, grows by frame time while a round runs,
    /// and ResetGame sets it back to 3.
    /// </summary>
    public static float floor_Timer = 3f;
    float _hotSpot_Timer;
    int _hotSpotIndex;
    Material hotsportMat;
    /// <summary>
    /// Score shown on the game-over label; Update moves it toward GameData.currentScore and
    /// ResetGame zeroes it.
    /// </summary>
    public static float tempScore;
    float move_Timer;
    public static bool isPinkProgress;
    /// <summary>
    /// Index of the visible background in bgSet.bg; it is static, so it carries over between
    /// rounds, and ChangeBG advances it.
    /// </summary>
    public static int bgCount=0;
    static GameLogic m_instance;
    public static int SectionIndex;
    /// <summary>
    /// Lazy accessor: if no instance has registered, it builds a GameObject with this component.
    /// AddComponent runs Awake before it returns, so Awake has already registered the new object
    /// and the getter stores that same object.
    /// </summary>
    public static GameLogic _instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new GameObject("GameLogic").AddComponent<GameLogic>();
            }
            return m_instance;
        }
    }

    /// <summary>
    /// The first instance wins and survives scene loads; any later copy destroys its own
    /// GameObject, so only one controller keeps running.
    /// </summary>
    void Awake()
    {
        if (m_instance == null)
        {
            m_instance = this;
        }
        else if (m_instance != this)
        {
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);
    }

    void Start()
    {
        Application.targetFrameRate = 60;
        // Needs NGUI_Manager._instance and its _3d references to exist by the time Start runs.
        hotsportMat = NGUI_Manager._instance._3d.hotspotMat;
    }

    void Update()
    {
        if (tempScore != GameData.currentScore)
        {
            // Mathf.Lerp clamps its factor to 1, and Time.deltaTime * 10000 is about 167 at 60
            // fps, so tempScore reaches the current score in a single frame; CeilToInt then gives
            // the whole number shown.
            tempScore = Mathf.Lerp(tempScore, GameData.currentScore, Time.deltaTime * 10000);
            NGUI_Manager._instance.gameover.score.text = Mathf.CeilToInt(tempScore).ToString();
        }

        // ADTimer and floor_Timer advance only while a round runs; GameOver compares ADTimer with
        // ADSeconds, and the ad callbacks reset it.
        if (GameData.isStarted)
        {
            GameData.ADTimer += Time.deltaTime;
            floor_Timer += Time.deltaTime;
        }
    }

    public void SetiOSQuality()
    {
    }
    /// <summary>
    /// Chooses GameData.CustomQualityLevel from the screen's longer side, the CPU core count and
    /// the memory size, then applies it through MyCustomQualitySet. Later checks override earlier
    /// ones: first the width bands, then the weak-device floor, then the strong-device ceiling, and
    /// the player's low setting wins over all of them. A width at or above android_Limit3 leaves
    /// the previous value in place unless a later check sets one.
    /// </summary>
    public void SetAndroidQuality()
    {
        // Max takes the longer side, so orientation makes no difference.
        int width = Screen.width;
        int height = Screen.height;

        width = Mathf.Max(width, height);

        if (width < GameData.android_Limit1)
        {
            Debug.Log("Inside Limite " + GameData.android_Limit1);
            GameData.CustomQualityLevel = GameData.android_Limit1_CAP;
        }
        else if (width < GameData.android_Limit2)
        {
            Debug.Log("Inside Limite " + GameData.android_Limit2);
            GameData.CustomQualityLevel = GameData.android_Limit2_CAP;
        }
        else if (width < GameData.android_Limit3)
        {
            Debug.Log("Inside Limite " + GameData.android_Limit3);
            GameData.CustomQualityLevel = GameData.android_Limit3_CAP;
        }


        // Devices with two or fewer cores or at most 800 MB of memory get the lowest cap and lose
        // the quality button, so the player cannot raise it.
        if (SystemInfo.processorCount <= 2 || SystemInfo.systemMemorySize <= 800)
        {
            GameData.CustomQualityLevel = GameData.android_LowestCap;
            NGUITools.SetActiveSelf(NGUI_Manager._instance.optimization.GraphicsQualityButton, false);
        }

        Debug.Log("Memory size is " + SystemInfo.systemMemorySize);
        Debug.Log("PCount is " + SystemInfo.processorCount);
        Debug.Log("width is " + width);       

        // Example: 8 cores, 3000 MB and a 1920-pixel long side land here and get
        // android_Limit3_CAP, even if an earlier branch picked a lower value.
        if (SystemInfo.processorCount >= 4 && SystemInfo.systemMemorySize >= 1500 && width > 1600)
        {
            GameData.CustomQualityLevel = GameData.android_Limit3_CAP;
            NGUITools.SetActiveSelf(NGUI_Manager._instance.optimization.GraphicsQualityButton, false);
        }
        
        // GraphicsSetting 0 is the low choice (SetData ticks the Low checkmark for it) and
        // overrides every check above.
        if(GameData.GraphicsSetting == 0)
        {
            GameData.CustomQualityLevel = GameData.android_LowestCap;  
        }

        MyCustomQualitySet(false);
    }
    void dealyDisable()
    {
        NGUI_Manager._instance.optimization.ParticleSetup.gameObject.SetActive(false);
    }
   
    /// <summary>
    /// Applies the current CustomQualityLevel without the menu side effects: the quality button
    /// stays visible, CustomQualityLevel is not rewritten, and the camera keeps its full culling
    /// mask.
    /// </summary>
    public void ApplyTestQualitySet()
    {
        MyCustomQualitySet(true);
    }

    /// <summary>
    /// Maps CustomQualityLevel to a Unity quality level by integer division by 15 (0→0, 15→1, 30→2,
    /// 45→3, 60→4), then swaps textures and toggles scene objects for that level. On the normal
    /// path CustomQualityLevel is rewritten to 60 or 15 after the level is set, so the sampling
    /// flags below read the rewritten value, not the one that chose the level.
    /// </summary>
    void MyCustomQualitySet(bool isTestQuality)
    {
        int index = GameData.CustomQualityLevel / 15;
        // The true argument tells Unity to apply expensive changes, such as anti-aliasing, at
        // once.
        QualitySettings.SetQualityLevel(index, true);


        if (isTestQuality == false)
        {
            // When the device checks lead to level 3, the quality button is hidden.
            if ((GameData.CustomQualityLevel / 15) == 3)
            {
                NGUITools.SetActiveSelf(NGUI_Manager._instance.optimization.GraphicsQualityButton, false);
            }
        }

        // Example: a starting value of 45 selects level 3; with GraphicsSetting 1 it becomes 60,
        // so the level-3 camera branch below turns on ultra sampling.
        if (isTestQuality == false)
        {
            if (GameData.GraphicsSetting == 1)
            {
                GameData.CustomQualityLevel = 60;
            }
            else
            {
                GameData.CustomQualityLevel = 15;
            }
        }

        // On the normal path the value here is 60 or 15, so the cover shows only on the test path
        // or later in the level-0 camera branch.
        if (GameData.CustomQualityLevel == 0)
        {
            NGUITools.SetActiveSelf(NGUI_Manager._instance.optimization.AA_CoverObject, true);
            NGUITools.SetActiveSelf(NGUI_Manager._instance._3d.BGParticle_, false);
        }
        else
        {
            NGUITools.SetActiveSelf(NGUI_Manager._instance.optimization.AA_CoverObject, false);
            NGUITools.SetActiveSelf(NGUI_Manager._instance._3d.BGParticle_, true);
        }

        // Each call first restores the three materials to their base textures, so the per-level
        // swaps below never pile up across calls.
        NGUI_Manager._instance.optimization.BoardMat.SetTexture("_MainTex", NGUI_Manager._instance.optimization.BoardMat_Temp.mainTexture);
        NGUI_Manager._instance.optimization.AscendingLowQuality.SetTexture("_MainTex", NGUI_Manager._instance.optimization.AscendingLowQuality_Temp.mainTexture);
        NGUI_Manager._instance.optimization.AscendingHighQuality.SetTexture("_MainTex", NGUI_Manager._instance.optimization.AscendingHighQuality_Temp.mainTexture);

        // Level 0 uses the board's alpha texture, levels 2 and 3 the high ascending alpha texture,
        // and level 4 the low one; levels 1 and 2 also hide TSDiableRending.
        if (QualitySettings.GetQualityLevel() == 0)
        {
            NGUI_Manager._instance.optimization.BoardMat.SetTexture("_MainTex", NGUI_Manager._instance.optimization.BoardMat_Alpha.mainTexture);
        }
        else if (QualitySettings.GetQualityLevel() == 1)
        {
            NGUITools.SetActiveSelf(NGUI_Manager._instance._3d.TSDiableRending, false);       
        }
        else if (QualitySettings.GetQualityLevel() == 2)
        {         
            NGUI_Manager._instance.optimization.AscendingHighQuality.SetTexture("_MainTex", NGUI_Manager._instance.optimization.AscendingHighQuality_Alpha.mainTexture);
            NGUITools.SetActiveSelf(NGUI_Manager._instance._3d.TSDiableRending, false);
        
        }
        else if (QualitySettings.GetQualityLevel() == 3)
        {
           
            NGUI_Manager._instance.optimization.AscendingHighQuality.SetTexture("_MainTex", NGUI_Manager._instance.optimization.AscendingHighQuality_Alpha.mainTexture);
        }
        else if (QualitySettings.GetQualityLevel() == 4)
        {
            
            NGUI_Manager._instance.optimization.AscendingLowQuality.SetTexture("_MainTex", NGUI_Manager._instance.optimization.AscendingLowQuality_alpha.mainTexture);
         
        }

        {
            // The main camera must carry an SSsettings component; its two flags are set only for
            // levels above 0.
            Camera _cam = NGUI_Manager._instance.gameplay.Maincam;
            SSsettings sampling = _cam.GetComponent<SSsettings>();
            // Layers 0–14 (32767 = 2^15 − 1); off the test path, level 0 below narrows it to 30 and 31.
            _cam.cullingMask = 32767;
            if (isTestQuality == false)
            {
                if (QualitySettings.GetQualityLevel() == 0)
                {
                    // Level 0 renders only layers 30 and 31, stops BehaviorTree and forces
                    // CustomQualityLevel back to 0, overwriting the 60 or 15 set above.
                    _cam.cullingMask = (1 << 30) | (1 << 31);
                    BehaviorTree._allow = false;

                    GameData.CustomQualityLevel = 0;
                    NGUITools.SetActiveSelf(NGUI_Manager._instance.optimization.AA_CoverObject, true);
                    
                    NGUI_Manager._instance._3d.BGParticle_.SetActive(false);


                }
                else
                {
                    // At most one flag can be true: 60 gives ultra sampling, 30 gives super
                    // sampling, and any other value leaves both off. After the normal-path
                    // rewrite, this means ultra sampling exactly when GraphicsSetting is 1.
                    sampling.m_UltraSampling = GameData.CustomQualityLevel == 60;
                    sampling.m_SuperSampling = GameData.CustomQualityLevel == 30;

                    // Levels 1 and 2 keep the platform's vertex gradient and the low particles and
                    // differ only in which texture object shows. Level 3 and above turn the
                    // gradient off, set the hotspot material to black and use the dynamic object;
                    // only levels 4 and up use the high background particles.
                    if (QualitySettings.GetQualityLevel() == 1)
                    {
                        BehaviorTree._allow = true;
                        NGUI_Manager._instance._3d.Platform_.GetComponent<GradientVerts>().isApply = true;
                        NGUI_Manager._instance._3d.VSLow_Particle.SetActive(true);
                        NGUI_Manager._instance._3d.VSLow_TextureTemp.SetActive(true);
                        NGUI_Manager._instance._3d.VSHigh_TextureTemp.SetActive(false);
                        NGUI_Manager._instance._3d.VSLow_dynamic.SetActive(false);
                        NGUI_Manager._instance._3d.BGParticle_Low.SetActive(true);
                         NGUI_Manager._instance._3d.BGParticle_high.SetActive(false);
                    }
                    else if (QualitySettings.GetQualityLevel() == 2)
                    {
                        BehaviorTree._allow = true;
                        NGUI_Manager._instance._3d.Platform_.GetComponent<GradientVerts>().isApply = true;
                        NGUI_Manager._instance._3d.VSLow_Particle.SetActive(true);
                        NGUI_Manager._instance._3d.VSLow_TextureTemp.SetActive(false);
                        NGUI_Manager._instance._3d.VSHigh_TextureTemp.SetActive(true);
                        NGUI_Manager._instance._3d.VSLow_dynamic.SetActive(false);
                         NGUI_Manager._instance._3d.BGParticle_Low.SetActive(true);
                        NGUI_Manager._instance._3d.BGParticle_high.SetActive(false);
                    }
                    else if (QualitySettings.GetQualityLevel() == 3)
                    {
                        BehaviorTree._allow = true;
                        NGUI_Manager._instance._3d.Platform_.GetComponent<GradientVerts>().isApply = false;
                        NGUI_Manager._instance._3d.hotspotMat.color = Color.black;
                        NGUI_Manager._instance._3d.VSLow_Particle.SetActive(false);
                        NGUI_Manager._instance._3d.VSLow_TextureTemp.SetActive(false);
                        NGUI_Manager._instance._3d.VSHigh_TextureTemp.SetActive(false);
                        NGUI_Manager._instance._3d.VSLow_dynamic.SetActive(true);
                        NGUI_Manager._instance._3d.BGParticle_Low.SetActive(true);
                        NGUI_Manager._instance._3d.BGParticle_high.SetActive(false);
                    }
                    else
                    {
                        BehaviorTree._allow = true;
                        NGUI_Manager._instance._3d.Platform_.GetComponent<GradientVerts>().isApply = false;
                        NGUI_Manager._instance._3d.hotspotMat.color = Color.black;
                        NGUI_Manager._instance._3d.VSLow_Particle.SetActive(false);
                        NGUI_Manager._instance._3d.VSLow_TextureTemp.SetActive(false);
                        NGUI_Manager._instance._3d.VSHigh_TextureTemp.SetActive(false);
                        NGUI_Manager._instance._3d.VSLow_dynamic.SetActive(true);
                        NGUI_Manager._instance._3d.BGParticle_Low.SetActive(false);
                        NGUI_Manager._instance._3d.BGParticle_high.SetActive(true);
                    }
                }       
        }
        }
    }

    /// <summary>
    /// Maps the aspect (height / width) linearly to an orthographic size: 1.77 gives 19.5 and 1.33
    /// gives about 16, since 1.77 − 1.33 = 0.44 is one full step of −3.5. Nothing clamps the
    /// result, so a taller 2.16 screen gives about 22.6 and a wider screen drops below 16.
    /// </summary>
    void SetCameraSize()
    {
        float minI=16;
        float maxI = 19.5f;
        // Multiplying by 1f keeps the division in floating point; integer division would truncate
        // the ratio.
        float aspect = Screen.height / (Screen.width * 1f);
        Debug.Log("aspect is " +aspect);
        float value =maxI + (1.77f - aspect)/ 0.44f * (minI - maxI);
        NGUI_Manager._instance.gameplay.Maincam.orthographicSize = value;
    }

    /// <summary>
    /// Copies the saved settings from GameData into runtime flags and into the settings and
    /// gameplay UI; MusicChange and SoundChange run only after their flags are set.
    /// </summary>
    public void SetData()
    {
        if (GameData.MusicSetting == 1)
        {
            GameData.isMusic = true;
            NGUITools.SetActiveSelf(NGUI_Manager._instance.setting.MusicOn, true);
            NGUITools.SetActiveSelf(NGUI_Manager._instance.setting.MusicOff, false);
        }
        else
        {
            GameData.isMusic = false;
            NGUITools.SetActiveSelf(NGUI_Manager._instance.setting.MusicOn, false);
            NGUITools.SetActiveSelf(NGUI_Manager._instance.setting.MusicOff, true);
        }
        AudioManager._instance.MusicChange();


        if (GameData.SoundSetting == 1)
        {
            GameData.isSound = true;
            NGUITools.SetActiveSelf(NGUI_Manager._instance.setting.soundOn, true);
            NGUITools.SetActiveSelf(NGUI_Manager._instance.setting.soundOff, false);
        }
        else
        {
            GameData.isSound = false;
            NGUITools.SetActiveSelf(NGUI_Manager._instance.setting.soundOn, false);
            NGUITools.SetActiveSelf(NGUI_Manager._instance.setting.soundOff, true);
        }
        AudioManager._instance.SoundChange();

        if (GameData.Ach_Premium == 1)
        {
            NGUITools.SetActiveSelf(NGUI_Manager._instance.setting.RemoveAd, false);
        }

        // Coin totals above 500000 are reset to 0 and saved at once.
        if (GameData.coinCount > 500000)
        {
            GameData.coinCount = 0;
            GameData.Write_Achievement_Data();
        }

        NGUI_Manager._instance.gameplay.coin.text = GameData.coinCount.ToString();

        // Must run before the HighScore label is built, because that label reads scoretoBeat.
        GetScoretoBeat();

        NGUI_Manager._instance.gameover.HighScore.text = NGUI_Manager._instance.gameover.bestscore_Label.text + " " + GameData.scoretoBeat.ToString();

        NGUI_Manager._instance.gameplay.earn_Rewardlbl1.text = "+" + GameData.Set_RewardPoint.ToString();
        NGUI_Manager._instance.gameplay.earn_Rewardlbl2.text = "+" + GameData.Set_RewardPoint.ToString();
        NGUI_Manager._instance.gameplay.gift_Rewardlbl1.text = "+" + GameData.Set_PrizePoint.ToString();      

        if (GameData.GraphicsSetting == 0)
        {
            NGUITools.SetActiveSelf(NGUI_Manager._instance.optimization.GQ_DefaultCheckmark, false);
            NGUITools.SetActiveSelf(NGUI_Manager._instance.optimization.GQ_LowCheckmark, true);
        }
        else
        {
            NGUITools.SetActiveSelf(NGUI_Manager._instance.optimization.GQ_DefaultCheckmark, true);
            NGUITools.SetActiveSelf(NGUI_Manager._instance.optimization.GQ_LowCheckmark, false);
        }

    }

    /// <summary>
    /// Stores the current score as the high score without comparing, so call it only when the new
    /// score is higher.
    /// </summary>
    public void SaveHighScore()
    {
        GameData.normalHighScore = GameData.currentScore;
        GameData.WriteFastData();
    }

    /// <summary>
    /// Counts the play, chooses the tutorial or gameplay window, sets the round flags and runs
    /// ResetGame, then schedules menu cleanup.
    /// </summary>
    public void StartGame()
    {
        GameData.isTutorial = false;
        AudioManager.coinClipCount = 0;
        GameData.overallPlay_Count++;
        GameData.TutorialCount = 15;
       GameData.Write_Achievement_Data();
        // overallPlay_Count is incremented before this test, so the tutorial label shows on plays
        // 1, 2 and 3 only.
        if (GameData.overallPlay_Count < 4)
        {
            NGUITools.SetActiveSelf(NGUI_Manager._instance.gameplay.lblTutorial.gameObject, true);
        }

        
                
                        if (GameData.TutorialCount == 0)
                        {
                            NGUITools.SetActiveSelf(NGUI_Manager._instance.gameplay.coinDispaly,false);
                            NGUITools.SetActiveSelf(NGUI_Manager._instance.gameover.score.gameObject, false);
                            GameData.isTutorial = true;
                            GameData.TutorialCount++;
                            GameData.Write_Achievement_Data();
                        }
                        else
                        {
                            NGUITools.SetActiveSelf(NGUI_Manager._instance.gameplay.coinDispaly, true);
                            NGUITools.SetActiveSelf(NGUI_Manager._instance.gameover.score.gameObject, true);
                            GameData.isTutorial = false;
                        }   
    
        if (GameData.isTutorial)
        {
            NGUITools.SetActiveSelf(NGUI_Manager._instance.tutorial.checkmark, false);
            NGUITools.SetActiveSelf(NGUI_Manager._instance.tutorial.window, true);
            NGUITools.SetActiveSelf(NGUI_Manager._instance.windows.gameplay_Window, false);
        }
        else
        {
            NGUITools.SetActiveSelf(NGUI_Manager._instance.windows.gameplay_Window, true);
        }
        
        // The player tween speed and the music pitch return to their base values at every start.
        Player.tweenDuration = 0.108f;
        AudioManager._instance.Background_AudioSource.pitch = 1f;

        if (GameData.isTutorial)
        {
            Player.tweenDuration = 0.108f;
            AudioManager._instance.Background_AudioSource.pitch = 1f;
            NGUITools.SetActiveSelf(NGUI_Manager._instance.tutorial.window, true);
        }
 
        // isStarted is set before ResetGame, so Update counts ADTimer and floor_Timer from this
        // frame on.
        GameData.isStarted = true;
        Player.isPlayerTweenAvaialbe = false;
        NGUITools.SetActiveSelf(NGUI_Manager._instance.previewCharacters.window, false);
        NGUI_Manager._instance.mainMenu.overLayTweenAlpha.PlayForward();
        NGUI_Manager._instance.gameplay.bestScoreParentTweenPos.PlayForward();      

        ResetGame();
        // Both calls run on a later frame, after ResetGame has started the round. Invoke finds
        // methods by their exact names, so renaming either method silently stops these calls.
        Invoke("DisableMenuCameras", 0.01f);
        Invoke("HideExtraButtons", 0.01f);
        GameData.currentScreen = GameData.CurrentScreen.GamePlay;
    }

    public void Character_ForceExit()
    {
        Characters_cls.instance.ForceExit();
    }

    public void GetScoretoBeat()
    {
        GameData.scoretoBeat = GameData.normalHighScore;
    }

    /// <summary>
    /// GameOver calls this through Invoke a moment later, so isReadytoplay stays false for at least
    /// one frame after a game over.
    /// </summary>
    void ResetReadytoPlay()
    {
        GameData.isReadytoplay = true;
    }

    public void DisableMenuCameras()
    {
        NGUI_Manager._instance.cameras.NGUI_PreviewCam.enabled = false;
        NGUI_Manager._instance.cameras.NGUI_3dCam.enabled = false;
    }

    /// <summary>
    /// Toggles between swipe and button input. Swipe mode disables the left and right button
    /// colliders so touches cannot hit them; button mode enables them again.
    /// </summary>
    public void SwtichControls()
    {
        if (GameData.isSwipeMode)
        {
            GameData.isSwipeMode = false;
            NGUI_Manager._instance.gameplay.LeftbtnCol.GetComponent<BoxCollider>().enabled = true;
            NGUI_Manager._instance.gameplay.RightbtnCol.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            GameData.isSwipeMode = true;
            NGUI_Manager._instance.gameplay.LeftbtnCol.GetComponent<BoxCollider>().enabled = false;
            NGUI_Manager._instance.gameplay.RightbtnCol.GetComponent<BoxCollider>().enabled = false;
        }

        Debug.Log("Swipe contorls is " + GameData.isSwipeMode);

    }

    public void HideExtraButtons()
    {
        NGUITools.SetActiveSelf(NGUI_Manager._instance.gameplay.VideoEarnButton, false);
        NGUITools.SetActiveSelf(NGUI_Manager._instance.gameplay.RewardButton, false);
        NGUITools.SetActiveSelf(NGUI_Manager._instance.gameplay.CharacterUnlockButton, false);
        NGUITools.SetActiveSelf(NGUI_Manager._instance.gameplay.PrizeBtn, false);
        NGUITools.SetActiveSelf(NGUI_Manager._instance.gameplay.PrizeEarnBtn, false);
    }

    /// <summary>
    /// GameOver runs this one second after the round ends; Resources.UnloadUnusedAssets works
    /// asynchronously and frees assets that nothing references.
    /// </summary>
    void DealyReleseResource()
    {
        Resources.UnloadUnusedAssets();
    }

    public void GenerateSection()
    {

    }

    /// <summary>
    /// Zeroes the round's score and counters, restores floor_Timer to its starting 3 and the score
    /// target to the stored high score, then starts the player tween and HoleManager.
    /// GameData.ResetGameData runs after the individual fields are cleared.
    /// </summary>
    public void ResetGame()
    {
        tempScore = 0;
        GameData.flatCount = 0;

        GameData.flooringCubeIndex = -10;
        GameData.cubeMoveCount = 0;
        floor_Timer = 3;
        GameData.currentScore = 0;
        NGUI_Manager._instance.gameplay.score.text = GameData.currentScore.ToString();
        GameData.ResetGameData();
        GameData.isScoreBeat = false;
        GameData.scoretoBeat = GameData.normalHighScore;
        HoleManager._instance._player.PlayinitialTween();
        HoleManager._instance.StartGame();
        if (!GameData.isTutorial && GameData.overallPlay_Count > 1)
        {
        }

        NGUI_Manager._instance.previewCharacters.window.SetActive(false);
    }

    /// <summary>
    /// Cycles bgCount through bgSet.bg and shows only that entry: with three backgrounds the order
    /// is 0 → 1 → 2 → 0. bg needs at least one entry, because bg[bgCount] is read after the wrap.
    /// </summary>
    public void ChangeBG()
    {
        bgCount++;
        if (bgCount == NGUI_Manager._instance.bgSet.bg.Length)
        {
            bgCount = 0;
        }

        for (int i = 0; i < NGUI_Manager._instance.bgSet.bg.Length; i++)
        {
            NGUITools.SetActiveSelf(NGUI_Manager._instance.bgSet.bg[i], false);
        }

        NGUITools.SetActiveSelf(NGUI_Manager._instance.bgSet.bg[bgCount], true);
    }
    
    /// <summary>
    /// Ends a tutorial round without GameOver: clears both start flags and returns to the main menu
    /// through NGUI_Manager.
    /// </summary>
    public void TutorialFinished()
    {  
        GameData.isinitStarted = false;
        GameData.isStarted = false;
        NGUI_Manager._instance.NonGamePlay_MainMenu_info_exit_Click();
        NGUITools.SetActiveSelf(NGUI_Manager._instance.tutorial.window, false);
        NGUITools.SetActiveSelf(NGUI_Manager._instance.tutorial.LeftIndiation, false);
        NGUITools.SetActiveSelf(NGUI_Manager._instance.tutorial.RightIndication, false);
    }

    /// <summary>
    /// Undoes StartGame: shows the next background, turns the menu cameras back on, updates the
    /// counters, saves, and decides on an interstitial and a banner. Several steps run later
    /// through Invoke: asset unloading after 1 s, ready-to-play after 0.001 s and the menu tweens
    /// after 0.5 s.
    /// </summary>
    public void GameOver()
    {
        ChangeBG();
       
        NGUI_Manager._instance.cameras.NGUI_PreviewCam.enabled = true;
        NGUI_Manager._instance.cameras.NGUI_3dCam.enabled = true;
        
        Debug.Log("Gameover Called");
        Invoke("DealyReleseResource", 1f);
 
        NGUI_Manager._instance.gameover.bestscore_Label.color = new Color32(255, 255, 255, 147);
        NGUI_Manager._instance.gameover.HighScore.color = new Color32(255, 255, 255, 255);
        NGUI_Manager._instance.gameplay.bestScoreParentTweenPos.PlayReverse();
        // Random.Range with int bounds excludes the upper bound, so one of shapeColors[0] to
        // shapeColors[3] is picked.
        NGUI_Manager._instance._3d.platfromMat.color = GameData.shapeColors[UnityEngine.Random.Range(0, 4)];
        NGUI_Manager._instance.mainMenu.overLayTweenAlpha.PlayReverse();
        Characters_cls.instance.CheckForUnlock();

        GameData.currentScreen = GameData.CurrentScreen.MainMenu;
        GameData.isReadytoplay = false;
        Invoke("ResetReadytoPlay", 0.001f);
        GameData.Write_Achievement_Data();
        GameData.gameover_Count++;
        GameData.video_Count++;
        GameData.prize_Count++;
        NGUITools.SetActiveSelf(NGUI_Manager._instance.gameplay.RewardButton, false);

        NGUI_Manager._instance.ResetNotification();

        // Clearing isStarted stops ADTimer and floor_Timer in Update and lets the prize and reward
        // methods below accept calls.
        GameData.isinitStarted = false;
        GameData.isStarted = false;


        if (GameData.isScoreBeat)
        {
            AudioManager._instance.Play_Effect_NewRecord();
        }

        // With a network connection and no rewarded video loaded, one is fetched now so it can be
        // ready for the menu.
        if ((Application.internetReachability != NetworkReachability.NotReachable) && (Custom_Heyzap.instance.isHeyZapRewardedVideoAvaialble() == false))
        {
            Custom_Heyzap.instance.fetchHeyZapRewardedVideo();
        }
        DelayNGUIGameover();

        bool isShow = false;
        // Counter_AD counts game overs since the last interstitial or reward;
        // Heyzap_Showing_Interstital and HeyZap_GiveReward reset it.
        GameData.Counter_AD++;
      
        // ADMethod 1 is time based: the whole seconds of play since the last ad must exceed
        // ADSeconds. Any other value is count based: Counter_AD must reach ADCount, so with
        // ADCount 3 an ad shows on the third game over after a reset. Both ways need a loaded
        // interstitial and no premium purchase.
        if (GameData.ADMethod == 1)
        {
         
            if (((int)GameData.ADTimer > GameData.ADSeconds) && Custom_Heyzap.instance.isHeyZapInterstitalAvaialble() == true && GameData.Ach_Premium != 1)
            {
                isShow = true;
                Invoke("ShowDealyAd", 0.01f);
            }
        }
        else
        {
            if (GameData.Counter_AD >= GameData.ADCount && Custom_Heyzap.instance.isHeyZapInterstitalAvaialble() == true && GameData.Ach_Premium != 1)
            {
                isShow = true;
                Invoke("ShowDealyAd", 0.01f);
            }
        }

        Invoke("MenuiTween", 0.5f);

        // The banner runs on the first game over and, while no banner is loaded, on game overs 7,
        // 13, 19 and so on. Premium players and ADBanner 0 return here, and this is the method's
        // last step.
        if ((GameData.gameover_Count % 6 == 1 && !Custom_Heyzap.isBannerLoaded && GameData.gameover_Count > 2) || GameData.gameover_Count == 1)
        {
            if (GameData.Ach_Premium == 1 || GameData.ADBanner == 0)
                return;
            Custom_Heyzap.instance.HideHeyZapBanner();
            Custom_Heyzap.instance.ShowHeyZapBanner();            
        }


    }

    void DelayNGUIGameover()
    {
        NGUI_Manager._instance.GameOver();
    }

    void ExtraButtoniTween()
    {
        NGUI_Manager._instance.intitialExtraButtonTween();
    }

    void MenuiTween()
    {
        NGUI_Manager._instance.mainMenu.BottomMenuTween.PlayReverse();
        NGUI_Manager._instance.mainMenu.TopMenuTween.PlayReverse();
        NGUI_Manager._instance.mainMenu.CharacterMenuTween.PlayReverse();
    }

    /// <summary>
    /// Shows the preview with only the character that FindRandomCharacter returned, which must be a
    /// valid index into previewCharacters.characters, then hides the unlock button and plays the
    /// reward effect.
    /// </summary>
    public void GiveUnlockRandom()
    {
        AudioManager._instance.Play_Effect_NewCharEffect();
        int finalChracter = Characters_cls.instance.FindRandomCharacter();
        NGUI_Manager._instance.previewCharacters.window.SetActive(true);
        for (int i = 0; i < NGUI_Manager._instance.previewCharacters.characters.Length; i++)
        {
            NGUI_Manager._instance.previewCharacters.characters[i].SetActive(false);
        }

        NGUI_Manager._instance.previewCharacters.characters[finalChracter].SetActive(true);
        NGUITools.SetActiveSelf(NGUI_Manager._instance.gameplay.CharacterUnlockButton, false);
        NGUI_Manager._instance.gameplay.characterbtnTweenScale.enabled = true;
        NGUITools.SetActiveSelf(NGUI_Manager._instance.gameplay.characterBtnEffetobject, true);
        NGUI_Manager._instance._3d.RewardParticleSys.gameObject.SetActive(true);
        NGUI_Manager._instance._3d.RewardParticleSys.transform.position = new Vector3(0.1f, 5f, 0);
        NGUI_Manager._instance._3d.RewardParticleSys.Play(true);
    }

    /// <summary>
    /// Ignored while a round runs; otherwise it resets prize_Count, pays coins, saves and updates
    /// the coin label.
    /// </summary>
    public void GivePrize()
    {
        if (GameData.isStarted)
            return;

        GameData.prize_Count = 0;
        // The first prize (SurPrizeGift 0) pays Set_SurPrizePoint unless that equals 72. That case
        // and every later prize pay currentPrice, because SurPrizeGift is set to 1 right after.
        if (GameData.SurPrizeGift == 0 && GameData.Set_SurPrizePoint != 72)
        {
            GameData.coinCount = GameData.coinCount + GameData.Set_SurPrizePoint;
        }
        else
        {
            GameData.coinCount = GameData.coinCount + GameData.currentPrice;            
        }
        GameData.SurPrizeGift = 1;

        Characters_cls.instance.CheckForUnlock();
        GameData.Write_Achievement_Data();
        NGUI_Manager._instance.gameplay.coin.text = GameData.coinCount.ToString();
        NGUI_Manager._instance.gameplay.coinTween.ResetToBeginning();
        NGUI_Manager._instance.gameplay.coinTween.PlayForward();
        NGUITools.SetActiveSelf(NGUI_Manager._instance.gameplay.PrizeBtn, false);
        // If an unlock is available, the unlock button appears; otherwise the particle effect
        // plays and PrizeEarnBtn appears.
        if (Characters_cls.instance.isUnlockAvailable() == true)
        {
            AudioManager._instance.Play_Effect_ReceivePing();
            NGUITools.SetActiveSelf(NGUI_Manager._instance.gameplay.CharacterUnlockButton, true);
        }
        else
        {
            AudioManager._instance.Play_Effect_VideoSuccess();
            NGUI_Manager._instance._3d.RewardParticleSysCharacter.gameObject.SetActive(true);
            NGUI_Manager._instance._3d.RewardParticleSysCharacter.transform.position = new Vector3(0.1f, 5f, 0);
            NGUI_Manager._instance._3d.RewardParticleSysCharacter.Play(true);

            NGUITools.SetActiveSelf(NGUI_Manager._instance.gameplay.PrizeEarnBtn, true);
        }

        
    }

    /// <summary>
    /// Pays Set_RewardPoint for a watched rewarded video and resets both interstitial counters, so
    /// a reward also delays the next interstitial; it does nothing during a round.
    /// </summary>
    public void HeyZap_GiveReward()
    {
        if (GameData.isStarted)
            return;

        AudioManager._instance.UnMuteAllClip();
        GameData.Counter_AD = 0;
        GameData.ADTimer = 0;
        GameData.coinCount = GameData.coinCount + GameData.Set_RewardPoint;

        Characters_cls.instance.CheckForUnlock();
        GameData.Write_Achievement_Data();
        NGUI_Manager._instance.gameplay.coin.text = GameData.coinCount.ToString();
        NGUI_Manager._instance.gameplay.coinTween.ResetToBeginning();
        NGUI_Manager._instance.gameplay.coinTween.PlayForward();
        NGUITools.SetActiveSelf(NGUI_Manager._instance.gameplay.VideoEarnButton, false);
        if (Characters_cls.instance.isUnlockAvailable() == true)
        {
            AudioManager._instance.Play_Effect_ReceivePing();
            NGUITools.SetActiveSelf(NGUI_Manager._instance.gameplay.CharacterUnlockButton, true);
        }
        else
        {
            AudioManager._instance.Play_Effect_VideoSuccess();
            NGUI_Manager._instance._3d.RewardParticleSysCharacter.gameObject.SetActive(true);
            NGUI_Manager._instance._3d.RewardParticleSysCharacter.transform.position = new Vector3(0.1f, 5f, 0);
            NGUI_Manager._instance._3d.RewardParticleSysCharacter.Play(true);

            NGUITools.SetActiveSelf(NGUI_Manager._instance.gameplay.RewardButton, true);
        }
      
       
    }

    /// <summary>
    /// Delays HeyZap_InterstitialFinished by 0.1 s through Invoke.
    /// </summary>
    public void Delay_show_InterstitialFinished()
    {
        Invoke("HeyZap_InterstitialFinished", 0.1f);
    }

    public void HeyZap_InterstitialFinished()
    {
        // With isExtratoShow the menu tween waits 1 s and the extra-button tween 0.02 s; otherwise
        // the extra buttons are hidden and both tweens run at once.
        if (GameData.isExtratoShow == true)
        {
            AudioManager._instance.Play_Effect_ReceivePing();
            Invoke("MenuiTween", 1);
            Invoke("ExtraButtoniTween", 0.02f);
        }
        else
        {
            HideExtraButtons();
            MenuiTween();
            ExtraButtoniTween();
        }
    }

    public void HeyZap_VideoStarted()
    {
    }

    public void HeyZap_VideoStopped()
    {
        NGUITools.SetActiveSelf(NGUI_Manager._instance.gameplay.VideoEarnButton, false);
        AudioManager._instance.UnMuteAllClip();
    }

    /// <summary>
    /// Muting comes in pairs: audio start mutes all clips, and audio finish, video stop and reward
    /// unmute them.
    /// </summary>
    public void HeyZap_AudioStarted()
    {
        AudioManager._instance.MuteAllClip();
    }

    public void HeyZap_AudioFinished()
    {
        AudioManager._instance.UnMuteAllClip();
    }

    public void Heyzap_Showing_Interstital()
    {
        GameData.Counter_AD = 0;
        GameData.ADTimer = 0;
    }

    /// <summary>
    /// Premium is checked again here because the ad is shown on a later frame than GameOver's test.
    /// </summary>
    public void ShowDealyAd()
    {
        if (GameData.Ach_Premium == 1)
            return;
        Custom_Heyzap.instance.ShowHeyZapInterstital();    
    }

}
