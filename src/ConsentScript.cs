/*
 * Runs a consent dialog for ads and analytics, keeping its state in PlayerPrefs. The "showConsent"
 * key records whether the dialog has been answered, and "setConsent" stores the choice (1 yes, 0
 * no). On start, if no answer is stored, the dialog is shown; otherwise the ad SDKs are
 * initialized with the stored choice and the main menu is enabled. The dialog's buttons store the
 * answer and initialize the ad SDKs.
 */
using UnityEngine;
using UnityEngine.UI;
using Firebase.Analytics;

public class ConsentScript : MonoBehaviour
{
    public string PrivacyLink;
    public GameObject dialog; 
    public GameObject MainMenu;

    void Start()
    {
        Debug.Log(PlayerPrefs.GetInt("Coming_From_OtherScene"));
        // A "Coming_From_OtherScene" value of 1 skips all consent handling for this start only,
        // because the flag is then reset to 0.
        if (PlayerPrefs.GetInt("Coming_From_OtherScene", 0) == 0)//if 0 comming from main scene
        {
            Debug.Log(PlayerPrefs.GetInt("Coming_From_OtherScene", 0));
            // When the dialog is shown, MainMenu is not activated here; the buttons only hide the
            // dialog.
            dialog.SetActive(showConsent());

            if (!showConsent())
            {
                if (PlayerPrefs.GetInt("setConsent", 0) == 1)
                {
                    ConsoliAds.Instance.initialize(true);
                    Debug.Log("Consent Given as True");
                }
                else
                {
                    AdsManager.instance.AllAdsInit(false);
                    ConsoliAds.Instance.initialize(false);
                    Debug.Log("Consent Given as False");
                }
                MainMenu.SetActive(true);
            }
            Debug.Log("Initailizing start called...");
        }
        if (PlayerPrefs.GetInt("Coming_From_OtherScene", 0) == 1)
        {
            PlayerPrefs.SetInt("Coming_From_OtherScene", 0);
        }
        FirebaseAnalytics.SetAnalyticsCollectionEnabled(true);
    }

    /// <summary>
    /// Marks the dialog as answered without writing "setConsent", so later starts read the default
    /// 0 and initialize with consent false.
    /// </summary>
    public void openPrivacyPolicy()
    {
        PlayerPrefs.SetInt("showConsent", 1);
        Application.OpenURL(PrivacyLink);
    }
    public void ShowConsentDialog()
    {
        dialog.SetActive(true);
    }

    public void Yes()
    {
        dialog.SetActive(false);
        PlayerPrefs.SetInt("showConsent", 1);
        PlayerPrefs.SetInt("setConsent", 1);
        AdsManager.instance.AllAdsInit(true);
        Time.timeScale = 1f;
        Debug.Log("Consent: Yes pressed Consent Given " + PlayerPrefs.GetInt("setConsent", 0));
        ConsoliAds.Instance.initialize(true);

        FirebaseAnalytics.LogEvent("UserConsent", "YesClicked", "ConsentScript");
    }
    public void No()
    {
        dialog.SetActive(false);
        PlayerPrefs.SetInt("showConsent", 1);
        PlayerPrefs.SetInt("setConsent", 0);
        Debug.Log("Consent: No pressed Consent Given " + PlayerPrefs.GetInt("setConsent", 0));
        Time.timeScale = 1f;
        AdsManager.instance.AllAdsInit(false);
        ConsoliAds.Instance.initialize(false);
        Debug.Log("Enabling data collection.");
        FirebaseAnalytics.LogEvent("UserConsent", "NoClicked", "ConsentScript");
    }
    /// <summary>
    /// Unlike No, this leaves "showConsent" unset, so the dialog appears again on the next start.
    /// </summary>
    public void Decline()
    {
        dialog.SetActive(false);
        PlayerPrefs.SetInt("setConsent", 0);
        Debug.Log("Consent: Decline pressed Consent Given " + PlayerPrefs.GetInt("setConsent", 0));
        AdsManager.instance.AllAdsInit(false);
        Time.timeScale = 1f;
        ConsoliAds.Instance.initialize(false);

    }

    /// <summary>
    /// True until any handler writes "showConsent" as nonzero.
    /// </summary>
    public static bool showConsent()
    {
        if (PlayerPrefs.GetInt("showConsent", 0) == 0)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Any nonzero "setConsent" counts as consent; a missing key reads as 0, which means no
    /// consent.
    /// </summary>
    public static bool getuserconsent()
    {
        if (PlayerPrefs.GetInt("setConsent", 0) == 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Clears the skip flag so the next launch runs the consent check.
    /// </summary>
    private void OnApplicationQuit()
    {
        if (PlayerPrefs.GetInt("Coming_From_OtherScene", 0) == 1)
        {
            PlayerPrefs.SetInt("Coming_From_OtherScene", 0);
        }
    }
}
