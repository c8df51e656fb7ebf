// Stand-in for the ad service (Heyzap): no ad network is reached; a blank interstitial is always there and closes at once.
using UnityEngine;

public class Custom_Heyzap : MonoBehaviour
{
    static Custom_Heyzap m_instance;
    /// <summary>Made on demand: GameData.Awake calls it before any other Awake may have run.</summary>
    public static Custom_Heyzap instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new GameObject("Custom_Heyzap").AddComponent<Custom_Heyzap>();
            }
            return m_instance;
        }
    }

    /// <summary>No banner is ever loaded from a network, so this stays false.</summary>
    public static bool isBannerLoaded;
    bool isVideoFetched;

    public void CustomAwake()
    {
        Debug.Log("Ad service started (stand-in)");
    }

    public bool isHeyZapInterstitalAvaialble()
    {
        return true;
    }

    public void ShowHeyZapInterstital()
    {
        Debug.Log("Showing a blank interstitial (stand-in)");
        GameLogic._instance.Heyzap_Showing_Interstital();
        GameLogic._instance.Delay_show_InterstitialFinished();
    }

    public void fetchHeyZapRewardedVideo()
    {
        isVideoFetched = true;
    }

    public bool isHeyZapRewardedVideoAvaialble()
    {
        return isVideoFetched;
    }

    public void ShowHeyZapBanner()
    {
        Debug.Log("Showing a blank banner (stand-in)");
    }

    public void HideHeyZapBanner()
    {
    }
}
