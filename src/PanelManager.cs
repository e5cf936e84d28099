/*
 * Chooses which menu panel is visible when the scene starts. Either the loading screen opens at
 * once (when gunCustom marks "MainMenu" as the previous destination) or the splash or menu setup
 * runs first, followed by the loading screen after _f_SplashStay seconds. The loading screen then
 * leads to the main menu after _f_loadingStay seconds, or straight to gun selection, depending on
 * the static IsMainMenu. Static flags keep their values across scene reloads in the same run, so
 * the splash and the consent panel each appear only once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class PanelManager : MonoBehaviour
{
    private buttonManager _buttonmanager;
    public GameObject _go_panel_Splash;
    public GameObject _go_loadingScreen;
    public GameObject _go_panel_MainMenu;
    public GameObject _go_panel_levelScreen;
    public GameObject _go_panel_GunSelection;
    public GameObject _go_panel_UnlockEverythingPopup;
    public GameObject _go_panel_UnlockEverythingPopupOffer;
    public GameObject _go_panel_Concent;
    public GameObject _go_panel_RatePanel;
    public static bool IsMainMenu = true;
    /// <summary>
    /// Stays true until the first main menu opening, which shows the consent panel in place of the
    /// main menu panel.
    /// </summary>
    private static bool isConstantShow = true;
    /// <summary>
    /// Never changed here; it only gates popups. At 4 both the rate panel and the unlock popup
    /// qualify, at 6 only the unlock popup, and at the initial 1 neither.
    /// </summary>
    public static int totalTimePopUps = 1;
    public float _f_SplashStay;
    public float _f_loadingStay;
    public static bool _b_CanShowPopUp;
    /// <summary>
    /// Static, so the splash panel is shown on the first Start only.
    /// </summary>
    private static bool isSplashShown;

    // Start is called before the first frame update
    void Start()
    {
        _buttonmanager = FindObjectOfType<buttonManager>();
        // Clearing the marker after use means the next Start takes the splash/menu path unless
        // something sets the marker again.
        if (gunCustom._st_previousDestination == "MainMenu")
        {
            OpenLoadingScreen();
            gunCustom._st_previousDestination = string.Empty;
        }
        else
        {
            PanelsSetActivations();
            // The loading screen opens after _f_SplashStay seconds even when the splash was
            // skipped on this pass.
            StartCoroutine(LoadingScreen());
        }
        // Every fourth count value (4, 8, 12…) shows the rate panel, whichever path was taken
        // above.
        if(totalTimePopUps%4 == 0)
        {
            _go_panel_RatePanel.SetActive(true);
        }
    }
    public void PanelsSetActivations()
    {
        // The first call only shows the splash and hides both menus. Later calls open the main
        // menu or gun selection immediately, depending on IsMainMenu.
        if (!isSplashShown)
        {
            _go_panel_Splash.SetActive(true);
            isSplashShown = true;
            _go_panel_MainMenu.SetActive(false);
            _go_panel_GunSelection.SetActive(false);
        }
        else if (IsMainMenu)
        {
            OpenMainMenu();
            if (totalTimePopUps % 2 == 0)
            {
                _go_panel_UnlockEverythingPopup.SetActive(true);
            }
        }
        else
        {
            if (totalTimePopUps % 2 == 0)
            {
                _go_panel_UnlockEverythingPopupOffer.SetActive(true);
            }
            Debug.Log("open Guns");
            OpenGunSelection();
        }
        _go_panel_levelScreen.SetActive(false);
        _go_loadingScreen.SetActive(false);
        _go_panel_UnlockEverythingPopup.SetActive(false);
        _go_panel_UnlockEverythingPopup.SetActive(false);
    }

    public void OpenMainMenu()
    {
        if (PlayerPrefs.GetInt("DidBoth", 0) == 0 && _b_CanShowPopUp)
        {

        }

        _go_loadingScreen.SetActive(false);
        _go_panel_Splash.SetActive(false);
        // Shows the consent panel once per run. Every later call shows the main menu panel.
        if (isConstantShow)
        {
            isConstantShow = false;
            _go_panel_Concent.SetActive(true);

        }
        else
        {
            _go_panel_MainMenu.SetActive(true);
        }



        _go_panel_levelScreen.SetActive(false);
        _go_panel_GunSelection.SetActive(false);
        // Runs after the panels are switched, so buttonManager sees the main menu state.
        _buttonmanager.gettingallbuttonsforanimations();
        // Sends a Unity Analytics custom event each time the main menu opens.
        Analytics.CustomEvent("Main Menu");
    }
    public void OpenGunSelection()
    {
        _go_loadingScreen.SetActive(false);
        _go_panel_Splash.SetActive(false);
        _go_panel_MainMenu.SetActive(false);
        _go_panel_levelScreen.SetActive(false);
        _go_panel_GunSelection.SetActive(true);
    }
    public void OpenLevelScreen()
    {
        _go_loadingScreen.SetActive(false);
        _go_panel_Splash.SetActive(false);
        _go_panel_MainMenu.SetActive(false);
        _go_panel_levelScreen.SetActive(true);
        _go_panel_GunSelection.SetActive(false);
    }
    public void OpenLoadingScreen()
    {
        _go_loadingScreen.SetActive(true);
        _go_panel_Splash.SetActive(false);
        _go_panel_MainMenu.SetActive(false);
        _go_panel_levelScreen.SetActive(false);
        _go_panel_GunSelection.SetActive(false);
        // The main menu waits out the loading delay in mainmenuie, while gun selection replaces
        // the loading screen in the same call.
        if (IsMainMenu)
        {
            StartCoroutine(mainmenuie());
            if(totalTimePopUps % 2 == 0)
            {
                _go_panel_UnlockEverythingPopup.SetActive(true);
            }
        }
        else
        {
            if (totalTimePopUps % 2 == 0)
            {
                _go_panel_UnlockEverythingPopupOffer.SetActive(true);
            }
            Debug.Log("open Guns");
            OpenGunSelection();
        }      
    }

    IEnumerator mainmenuie()
    {
        // WaitForSeconds uses scaled time, so a timeScale of 0 holds the loading screen until time
        // resumes.
        yield return new WaitForSeconds(_f_loadingStay);
        OpenMainMenu();
    }

    IEnumerator LoadingScreen()
    {
        yield return new WaitForSeconds(_f_SplashStay);
        OpenLoadingScreen();

    }

}
