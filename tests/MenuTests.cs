/*
 * Drives the menu scene through the static Launch helpers: each test starts with Fresh, Relaunch,
 * ToMenu or ToLevel, then passes scripted steps (waits, clicks, keys, aims) to Do and checks panel
 * visibility, loaded scene, stored progress and the text Do returns, which these tests read as a
 * log of side effects such as ad, billing and link calls. Some setups take a lambda that seeds
 * PanelManager statics or PlayerPrefs before the scene runs. Waits are chosen just past each timed
 * step, so each one moves the flow forward by exactly one panel.
 */
using System.Linq;
using GSSAndroidInApp;
using UnityEngine;
using Xunit;
using static Launch;

public class MenuTests
{
    [Fact]
    public void StartUpGoesFromSplashThroughLoadingToConsentThenMenu()
    {
        Fresh();
        Assert.True(Active("SplashPanel"));
        Assert.True(Get<AudioSource>("MenuMusic").isPlaying);
        // Each 2.1 second wait moves exactly one panel along, splash to loading to consent; the
        // main menu stays hidden until consent is answered.
        Do("wait 2.1");
        Assert.True(Active("LoadingPanel"));
        Do("wait 2.1");
        Assert.True(Active("ConsentPanel"));
        Assert.False(Active("MainMenuPanel"));
        Do("click Yes");
        Assert.True(Active("MainMenuPanel"));
        Assert.True(Get<EasyTween>("Play").IsOpen);
    }

    [Fact]
    public void PopUpCountPicksRateAndUnlockPanels()
    {
        // With a pop-up count of 4 on a first launch, the rate panel shows first and the
        // unlock-everything panel replaces it one timed step later.
        Fresh(() => PanelManager.totalTimePopUps = 4);
        Assert.True(Active("RatePanel"));
        Do("wait 2.1");
        Assert.True(Active("UnlockEverythingPanel"));

        // Later in the session: the main menu at once, and an unlock pop-up on an even count.
        Relaunch(() => { PanelManager.totalTimePopUps = 2; SetSessionSeen(); });
        Assert.False(Active("SplashPanel"));
        Assert.False(Active("RatePanel"));
        Assert.True(Active("MainMenuPanel"));

        // With IsMainMenu cleared, the count of 6 leads to the unlock offer and then to gun
        // selection rather than the main menu.
        Relaunch(() => { PanelManager.totalTimePopUps = 6; PanelManager.IsMainMenu = false; SetSessionSeen(); });
        Assert.True(Active("UnlockOfferPanel"));
        Do("wait 2.1");
        Assert.True(Active("GunSelectionPanel"));
    }

    /// <summary>
    /// Marks the splash as already shown through reflection, because both fields are private
    /// statics; SetValue takes null as its target for a static field, and a renamed field makes
    /// GetField return null so the call throws.
    /// </summary>
    static void SetSessionSeen()
    {
        typeof(PanelManager).GetField("isSplashShown", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, true);
        typeof(PanelManager).GetField("isConstantShow", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, false);
    }

    [Fact]
    public void ConsentYesStartsAdsWithConsent()
    {
        Fresh();
        // Two 2.1 second steps make the 4.2 wait, which reaches the consent panel before Yes is
        // clicked.
        string said = Do("wait 4.2", "click Yes");
        Assert.Contains("ConsoliAds: initialize, consent True", said);
        Assert.Contains("AdsManager: ads started, consent True", said);
        Assert.Contains("Firebase: UserConsent YesClicked ConsentScript", said);
        Assert.False(Active("ConsentPanel"));
        Assert.True(ConsentScript.getuserconsent());
    }

    [Fact]
    public void ConsentAnswersAreRememberedButDeclineIsAskedAgain()
    {
        Fresh();
        Assert.True(ConsentScript.showConsent());
        Assert.False(ConsentScript.getuserconsent());

        // Decline is not remembered, so a relaunch shows the consent panel again, whereas No is
        // stored and later launches skip the panel and start ads with consent false.
        Do("wait 4.2", "click Decline");
        Relaunch();
        Do("wait 4.4");
        Assert.True(Active("ConsentPanel"));

        Do("click No");
        Relaunch();
        string said = Do("wait 4.4");
        Assert.False(Active("ConsentPanel"));
        Assert.True(Active("MainMenuPanel"));
        Assert.Contains("ConsoliAds: initialize, consent False", said);

        Fresh();
        // Opening the privacy link alone is enough to make showConsent report false afterwards.
        said = Do("wait 4.2", "click PrivacyLink");
        Assert.Contains("OpenURL: https://privacy.example/policy", said);
        Assert.False(ConsentScript.showConsent());

        // When the other-scene flag is set, the consent panel still appears but ads are not
        // initialised, and the flag is reset to 0 so later launches run normally.
        Fresh(() => PlayerPrefs.SetInt("Coming_From_OtherScene", 1));
        said = Do("wait 4.4");
        Assert.True(Active("ConsentPanel"));
        Assert.DoesNotContain("ConsoliAds: initialize", said);
        Assert.Equal(0, PlayerPrefs.GetInt("Coming_From_OtherScene"));
    }

    [Fact]
    public void MenuButtonsOpenScreensLinksAndTheExitPrompt()
    {
        ToMenu();
        Assert.Contains("OpenURL: https://play.google.com/store/apps/details", Do("click Rate"));
        Assert.Contains("OpenURL: https://play.google.com/store/apps/dev", Do("click MoreGames"));
        Assert.Contains("OpenURL: https://privacy.example/policy", Do("click Privacy"));
        Do("click Exit");
        Assert.True(Active("ExitPanel"));
        Do("click ExitNo");
        Assert.False(Active("ExitPanel"));
        // Escape opens the same exit prompt as the Exit button, and ExitYes both logs the quit
        // call and sets the Quit flag.
        Do("key Escape");
        Assert.True(Active("ExitPanel"));
        Assert.Contains("Application.Quit", Do("click ExitYes"));
        Assert.True(Commands.Quit);

        Do("click Begin");
        Assert.True(Active("GunSelectionPanel"));
        ToMenu();
        Do("click Play");
        Assert.True(Active("LevelScreenPanel"));
    }

    [Fact]
    public void OneExitObjectStaysAcrossSceneLoads()
    {
        ToMenu();
        GameObject first = exit.instanc;
        // Playing a level, pausing and choosing the main menu reloads the splash scene, where
        // exactly one exit object must remain and it must be the same instance kept across the
        // load.
        Do("click Levels", "click PlayLevel", "wait 3.2", "click OK", "click Pause", "click MainMenu", "wait 0.1");
        Assert.Equal("splash", Scene);
        Assert.Single(Object.FindObjectsOfType<exit>());
        Assert.Same(first, exit.instanc);
    }

    [Fact]
    public void LevelScreenLocksAndLoadsLevels()
    {
        // With 3 levels unlocked, Level3 is playable and Level4 is disabled with its lock shown;
        // the description starts on the first level and changes when Level2 is picked, which
        // PlayLevel then loads as Level_2.
        Fresh(() => playerUtilityStore.SetUnlockedLevelNo(3));
        Do("wait 4.2", "click Yes", "click Levels");
        Assert.True(Get<UnityEngine.UI.Button>("Level3").interactable);
        Assert.False(Get<UnityEngine.UI.Button>("Level4").interactable);
        Assert.True(Active("Lock4"));
        Assert.False(Active("Lock3"));
        Assert.StartsWith("Two criminals are escaping", Text("Description"));
        Do("click Level2");
        Assert.StartsWith("The robbery is in progress", Text("Description"));
        Do("click PlayLevel");
        Assert.Equal("Level_2", Scene);
    }

    [Fact]
    public void StartMissionShowsAnAdAndLoadsTheFirstLevelAfterThreeSeconds()
    {
        ToMenu();
        Assert.Contains("ConsoliAds: interstitial 2", Do("click Begin", "click StartMission"));
        Assert.True(Active("LoadingPanel"));
        // The level loads between 2.8 and 3.0 seconds after the mission starts, while the splash
        // scene is still loaded at 2.8.
        Do("wait 2.8");
        Assert.Equal("splash", Scene);
        Do("wait 0.2");
        Assert.Equal("Level_1", Scene);
    }

    [Fact]
    public void StoreGrantsCoinsOnlyWhenPaid()
    {
        ToMenu();
        Assert.Contains("Billing: coins_1000 not paid", Do("click Begin", "click BuyCoins1000"));
        Assert.Equal(0, playerUtilityStore.GetTotalCoinsYouHave());
        // A purchase only reports not paid until the pending payment is completed, and only then
        // are the 1000 coins added; TestCoins adds another 1000, giving 2000.
        AndroidInAppPurchases.PayPendingPurchaseInTest();
        Assert.Equal(1000, playerUtilityStore.GetTotalCoinsYouHave());
        Assert.Equal("1000", Text("GunCoins"));
        Do("click TestCoins");
        Assert.Equal("2000", Text("GunCoins"));
    }

    [Fact]
    public void EachPaidStoreItemIsGranted()
    {
        ToMenu();
        Do("click Begin", "click BuyAllLevels");
        AndroidInAppPurchases.PayPendingPurchaseInTest();
        Assert.Equal(10, playerUtilityStore.GetUnlockedLevelNo());
        Assert.True(Object.FindObjectOfType<buttonManager>()._go_levelsButton[9].GetComponent<UnityEngine.UI.Button>().interactable);
        Do("click BuyAllGuns");
        AndroidInAppPurchases.PayPendingPurchaseInTest();
        Assert.Equal(1, playerUtilityStore.GetUnlockedGun_8());
        Do("click BuyRemoveAds");
        AndroidInAppPurchases.PayPendingPurchaseInTest();
        Assert.Equal(1, PlayerPrefs.GetInt("ShowAds"));
        // Starting from 0 coins, the three packs add 2000 + 5000 + 10000 = 17000.
        foreach (string pack in new[] { "2000", "5000", "10000" })
        {
            Do("click BuyCoins" + pack);
            AndroidInAppPurchases.PayPendingPurchaseInTest();
        }
        Assert.Equal(17000, playerUtilityStore.GetTotalCoinsYouHave());

        ToMenu();
        // The combined purchase sets DidBoth, unlocks the first gun, keeps all 10 levels open, and
        // the menu coin label then reads 10000.
        Object.FindObjectOfType<PurchaseCoins>().BothUnlock();
        AndroidInAppPurchases.PayPendingPurchaseInTest();
        Assert.Equal(1, PlayerPrefs.GetInt("DidBoth"));
        Assert.Equal(1, playerUtilityStore.GetUnlockedGun_1());
        Assert.Equal(10, playerUtilityStore.GetUnlockedLevelNo());
        Assert.Equal("10000", Text("MenuCoins"));
    }

    [Fact]
    public void RewardedVideoPopUpAndItsReward()
    {
        ToMenu();
        Do("click WatchVideo");
        Assert.True(Active("RewardVideoPanel"));
        Do("click ClosePopup");
        Assert.False(Active("RewardVideoPanel"));
        // With no rewarded video ready, the pop-up closes and a not-available notice shows, then
        // hides again within 1.1 seconds.
        string said = Do("click WatchVideo", "click WatchAd");
        Assert.Contains("no rewarded option in game yet", said);
        Assert.True(Active("VideoNotAvailable"));
        Assert.False(Active("RewardVideoPanel"));
        Do("wait 1.1");
        Assert.False(Active("VideoNotAvailable"));
    }

    [Fact]
    public void BackFromALevelToTheMenuOrTheGuns()
    {
        // Leaving a level through the pause menu sets the pop-up count to 2 and shows the
        // unlock-everything panel before the main menu, while finishing a level with Next sets it
        // to 3 and leads to gun selection without the splash.
        ToLevel(1);
        Do("click Pause", "click MainMenu");
        Assert.Equal("splash", Scene);
        Assert.True(Active("LoadingPanel"));
        Assert.Equal(2, PanelManager.totalTimePopUps);
        Assert.True(Active("UnlockEverythingPanel"));
        Do("wait 2.1");
        Assert.True(Active("MainMenuPanel"));

        Do("click Levels", "click PlayLevel", "wait 3.2", "click OK", "aim Enemy1Head", "click Shoot", "wait 6", "click Next");
        Assert.Equal("splash", Scene);
        Assert.Equal(3, PanelManager.totalTimePopUps);
        Assert.False(Active("SplashPanel"));
        Do("wait 2.1");
        Assert.True(Active("GunSelectionPanel"));
    }
}
