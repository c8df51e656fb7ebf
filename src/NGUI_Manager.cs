/*
 * Gathers the scene's UI and 3D references into Serializable groups, one public field per group.
 * The _instance getter makes a manager on demand if none has woken, and Awake keeps the first and
 * destroys any later copy. The methods show, hide or tween what those groups reference. They also
 * update a few GameData flags and counters, reading thresholds from GameData and the unlock flag
 * that Characters_cls caches. ResetNotification picks which extra buttons appear,
 * intitialExtraButtonTween replays their slide-in, and GameOver and
 * NonGamePlay_MainMenu_info_exit_Click close the round or return to the menu.
 */
using UnityEngine;

/// <summary>
/// Holds the scene's UI and 3D references in groups, one per screen or purpose, and runs the UI
/// steps GameLogic hands it: game over, the extra buttons, back to the main menu.
/// </summary>
public class NGUI_Manager : MonoBehaviour
{
    static NGUI_Manager m_instance;
    public static NGUI_Manager _instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new GameObject("NGUI_Manager").AddComponent<NGUI_Manager>();
            }
            return m_instance;
        }
    }

    /// <summary>
    /// The Serializable mark matters. AddComponent creates each group that is still null because of
    /// it, and Scene.Fill descends into a marked group to give its null fields placeholders named
    /// like "gameplay.score".
    /// </summary>
    [System.Serializable]
    public class _3D
    {
        public GameObject Platform_;
        public Material hotspotMat;
        public Material platfromMat;
        public GameObject BGParticle_;
        public GameObject BGParticle_Low;
        public GameObject BGParticle_high;
        public GameObject TSDiableRending;
        public GameObject VSLow_Particle;
        public GameObject VSLow_TextureTemp;
        public GameObject VSHigh_TextureTemp;
        public GameObject VSLow_dynamic;
        public ParticleSystem RewardParticleSys;
        public ParticleSystem RewardParticleSysCharacter;
    }

    [System.Serializable]
    public class Gameplay
    {
        public Camera Maincam;
        public GameObject LeftbtnCol;
        public GameObject RightbtnCol;
        public UILabel score;
        public UILabel coin;
        public UILabel earn_Rewardlbl1;
        public UILabel earn_Rewardlbl2;
        public UILabel gift_Rewardlbl1;
        public UILabel lblTutorial;
        public GameObject coinDispaly;
        public GameObject VideoEarnButton;
        public GameObject RewardButton;
        public GameObject CharacterUnlockButton;
        public GameObject PrizeBtn;
        public GameObject PrizeEarnBtn;
        public GameObject characterBtnEffetobject;
        public TweenPosition bestScoreParentTweenPos;
        public TweenScale characterbtnTweenScale;
        public TweenScale coinTween;
        public TweenPosition extraButtonsTween;
    }

    [System.Serializable]
    public class Gameover
    {
        public UILabel score;
        public UILabel HighScore;
        public UILabel bestscore_Label;
    }

    [System.Serializable]
    public class Setting
    {
        public GameObject MusicOn;
        public GameObject MusicOff;
        public GameObject soundOn;
        public GameObject soundOff;
        public GameObject RemoveAd;
    }

    [System.Serializable]
    public class Optimization
    {
        public GameObject GraphicsQualityButton;
        public GameObject AA_CoverObject;
        public GameObject GQ_DefaultCheckmark;
        public GameObject GQ_LowCheckmark;
        public ParticleSystem ParticleSetup;
        public Material BoardMat;
        public Material BoardMat_Temp;
        public Material BoardMat_Alpha;
        public Material AscendingLowQuality;
        public Material AscendingLowQuality_Temp;
        public Material AscendingLowQuality_alpha;
        public Material AscendingHighQuality;
        public Material AscendingHighQuality_Temp;
        public Material AscendingHighQuality_Alpha;
    }

    [System.Serializable]
    public class MainMenu
    {
        public TweenAlpha overLayTweenAlpha;
        public TweenPosition BottomMenuTween;
        public TweenPosition TopMenuTween;
        public TweenPosition CharacterMenuTween;
    }

    [System.Serializable]
    public class Tutorial
    {
        public GameObject window;
        public GameObject LeftIndiation;
        public GameObject RightIndication;
        public GameObject checkmark;
    }

    [System.Serializable]
    public class Windows
    {
        public GameObject gameplay_Window;
    }

    [System.Serializable]
    public class PreviewCharacters
    {
        public GameObject window;
        /// <summary>
        /// The array length is the number of characters. Characters_cls.LockedCharacters checks
        /// indexes 1 to Length minus 1 only, so the character at index 0 is never locked.
        /// </summary>
        public GameObject[] characters;
    }

    [System.Serializable]
    public class Cameras
    {
        public Camera NGUI_PreviewCam;
        public Camera NGUI_3dCam;
    }

    [System.Serializable]
    public class BgSet
    {
        public GameObject[] bg;
    }

    public _3D _3d;
    public Gameplay gameplay;
    public Gameover gameover;
    public Setting setting;
    public Optimization optimization;
    public MainMenu mainMenu;
    public Tutorial tutorial;
    public Windows windows;
    public PreviewCharacters previewCharacters;
    public Cameras cameras;
    public BgSet bgSet;

    /// <summary>
    /// Each manager here follows the same single-instance rule as AudioManager.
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

    /// <summary>Closes the gameplay window that GameLogic.StartGame opened.</summary>
    public void GameOver()
    {
        NGUITools.SetActiveSelf(windows.gameplay_Window, false);
    }

    /// <summary>
    /// Shows the extra buttons this round earned, and sets isExtratoShow when it shows any.
    /// </summary>
    public void ResetNotification()
    {
        // The prize count is only compared here and not reset. The button therefore appears again
        // on every call until something else lowers prize_Count.
        if (GameData.prize_Count >= GameData.Set_PrizeCount)
        {
            NGUITools.SetActiveSelf(gameplay.PrizeBtn, true);
            GameData.isExtratoShow = true;
        }
        // The video check runs only once the count passes, because && stops early. The count
        // returns to 0 only when the button is shown. With ADVideoCount at 3 and no video ready,
        // counts 3, 4 and 5 all pass the first test, and the button shows on the first call where
        // a video is ready.
        if (GameData.video_Count >= GameData.ADVideoCount && Custom_Heyzap.instance.isHeyZapRewardedVideoAvaialble())
        {
            GameData.video_Count = 0;
            NGUITools.SetActiveSelf(gameplay.VideoEarnButton, true);
            GameData.isExtratoShow = true;
        }
        // isUnlockAvailable returns the flag cached by the last Characters_cls.CheckForUnlock.
        // Coins gained or spent since then are not seen here until that check runs again.
        if (Characters_cls.instance.isUnlockAvailable())
        {
            NGUITools.SetActiveSelf(gameplay.CharacterUnlockButton, true);
            GameData.isExtratoShow = true;
        }
    }

    public void intitialExtraButtonTween()
    {
        // The reset sends the tween back to its start. Without it, a tween that already reached
        // its end would stay there when played forward again.
        gameplay.extraButtonsTween.ResetToBeginning();
        gameplay.extraButtonsTween.PlayForward();
    }

    /// <summary>Back to the main menu, its three tweens played back as GameLogic's MenuiTween does.</summary>
    public void NonGamePlay_MainMenu_info_exit_Click()
    {
        // The screen state changes first, and the three menu tweens then play back together toward
        // their from positions.
        GameData.currentScreen = GameData.CurrentScreen.MainMenu;
        mainMenu.BottomMenuTween.PlayReverse();
        mainMenu.TopMenuTween.PlayReverse();
        mainMenu.CharacterMenuTween.PlayReverse();
    }
}
