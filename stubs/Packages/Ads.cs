// Stand-ins for the ad services ConsoliAds and AdsManager: no ads are shown; each logs what it
// was asked. Both are kept across scene loads and reachable through their static instance.
using UnityEngine;

public class ConsoliAds : MonoBehaviour
{
    public static ConsoliAds Instance;

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    public void initialize(bool userConsent)
    {
        Debug.Log("ConsoliAds: initialize, consent " + userConsent);
    }

    public void ShowInterstitial(int sceneIndex)
    {
        Debug.Log("ConsoliAds: interstitial " + sceneIndex);
    }
}

public class AdsManager : MonoBehaviour
{
    public static AdsManager instance;
    public bool bannerShowing;

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    public void AllAdsInit(bool userConsent)
    {
        Debug.Log("AdsManager: ads started, consent " + userConsent);
    }

    public void ShowAdmobBannerLarge()
    {
        bannerShowing = true;
        Debug.Log("AdsManager: large banner shown");
    }

    public void hidebannerLarge()
    {
        bannerShowing = false;
        Debug.Log("AdsManager: large banner hidden");
    }
}
