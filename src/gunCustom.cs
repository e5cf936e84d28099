/*
 * Runs the HUD and outcome of one shooting level. Start shows the briefing, resets the kill and
 * shot counters, starts the countdown, places the player and turns on the equipped gun. Shots
 * counted in ShowRemainingBullets, kills reported through SetNoOfEnimiesKilledThisLevel, the
 * countdown and the health drain each lead to one of two endings: OpenLevelCompletedScreen, which
 * pays the win amount and unlocks the next level, or LevelFailed. Most panel methods set all eight
 * panel fields at once and leave one on. The failure paths check the completion panel first, so a
 * finished level is not also failed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;

public class gunCustom : MonoBehaviour {

	public Gun _gun;
	public AS_ActionCamera _AS_ActionCamera;
    public Enemy _Enemy;
    public LevelManager _levelManager;
    public buttonManager _buttonManager;
    public PedestrianObject _pedestrainObject;
    public SoundManager _soundManager;
    

    public Slider _sli_zoominglsider;
	public GameObject _go_Crosshiar;
	public GameObject _go_Scope;
	public GameObject _panelInGame;
	public GameObject _panelPaused;
	public GameObject _panelbrief;
	public GameObject _panellevelcomplete;
	public GameObject _panellevelfailed;
	public GameObject _panellevelscreen;
	public GameObject _panelFade;
	public GameObject _panelmainmenu;

    /// <summary>
    /// Once true, a running DecreaseHealth does not schedule its next round. It is set when the
    /// kill target is reached and when the last bullet is fired.
    /// </summary>
    public bool _b_stopDecreaseHealthRoutine;

	/// <summary>
	/// Static, so the value MainMenu_Btn writes here outlives the splash scene load that follows
	/// it.
	/// </summary>
	public static string _st_previousDestination = string.Empty;

    public Button _btn_OkBriefButton;
    public Button _btn_shootButton;


    public Text _t_Timmer;
    /// <summary>
    /// Seconds left, seeded from _f_ThisLevelgivenTime in Start and lowered by one each second in
    /// ShowRemainingTime.
    /// </summary>
    float _f_remainingTime;

    public int EnimiesKilledThisLevel;

    public float _f_ThisLevelgivenTime;

    /// <summary>
    /// A float, compared against the int kill count in SetNoOfEnimiesKilledThisLevel.
    /// </summary>
    public float _f_NoOfEnimiesToKillThisLevel;

    public int _i_availableBullets;
    /// <summary>
    /// Increments after each display, so it holds the count the next ShowRemainingBullets call will
    /// show. Start sets it to 0, the first call shows 0 and leaves 1, and the next call shows 1.
    /// </summary>
    public int _i_ShootedBullets;
    public Text _t_availableAndShootBullets;
    public Image _img_RemainingBullets;
    public Image _img_healthBar;
    /// <summary>
    /// Health starts at 100. A lerp factor of 1 makes the health bar jump straight to the new
    /// value.
    /// </summary>
    float _f_currentHealth, _f_totalhealth = 100, fillamountTime = 1;

    public Text _t_YouKilledCivilian;



    public GameObject[] _go_GunMeshes;

     public GameObject[] _go_playerPosition;

     public GameObject _Player;

    public GameObject _fpsmain;
    public FPSController _fpsController;


        public int _i_WinAmount;
    public Text _txtWinAmountText;


    public Animator healthImage;
    /// <summary>
    /// Lets the health drain call LevelFailed only once, however many drain rounds follow.
    /// </summary>
    bool isDead = false;

    void Start() {


        // Static flag on PanelManager, set on every level start.
        PanelManager._b_CanShowPopUp = true;

        _f_currentHealth = _f_totalhealth;

        this._Enemy = GameObject.FindObjectOfType<Enemy>();
        this._pedestrainObject = GameObject.FindObjectOfType<PedestrianObject>();
        this._go_Scope.SetActive(false);
        this._go_Crosshiar.SetActive(true);

        OpenBriefSection();

        // Must be set before ShowRemainingTime starts, because the first tick subtracts from this
        // value one second later.
        _f_remainingTime = _f_ThisLevelgivenTime;
        StartCoroutine(ShowRemainingTime());

        EnimiesKilledThisLevel = 0;

        _i_ShootedBullets = 0;
        ShowRemainingBullets();

        FindAllTheClosestEnemies();
        PlayStartingSound();
        OpenGunMeshAccordingly();
        SetPlayerPositionAccToLevelNo();

        Analytics.CustomEvent("Level Start : "+_levelManager._i_CurrentLevelNo);
    }

    public void OffIngameUIOnShooting()
    {
        _panelInGame.SetActive(false);
    }

    public void OpeningIngamePanelAgain()
    {
        _panelInGame.SetActive(true);
    }

    public void SetPlayerPositionAccToLevelNo()
    {
        // Uses the level number as an index into the spawn markers, so level 3 reads element 3 and
        // the array needs an entry at every level number. Only the marker's yaw is copied, which
        // keeps the player upright.
        _Player.transform.position = _go_playerPosition[_levelManager._i_CurrentLevelNo].transform.position;
        _Player.transform.eulerAngles = new Vector3(0, _go_playerPosition[_levelManager._i_CurrentLevelNo].transform.eulerAngles.y, 0);
    }


    /// <summary>
    /// Turns every gun mesh off, then turns on the one whose index is the stored equipped gun ID.
    /// That ID must be a valid index into _go_GunMeshes.
    /// </summary>
    public void OpenGunMeshAccordingly()
    {
        for (int i = 0;i<_go_GunMeshes.Length;i++)
        {
            _go_GunMeshes[i].SetActive(false);
        }
        _go_GunMeshes[playerUtilityStore.GetCurrentEquipedGunID()].SetActive(true);

        Debug.Log("gun ki id ye hai : "+playerUtilityStore.GetCurrentEquipedGunID());

        SetYourGunPropertiesAndParameters(playerUtilityStore.GetCurrentEquipedGunID());
    }

    public void SetYourGunPropertiesAndParameters(int GunID)
    {
        _sli_zoominglsider.minValue = 0;
        // Gives each gun ID one more zoom step than the last. For example, ID 2 allows slider
        // values 0 to 3, and 0 means no scope in SliderZooming.
        _sli_zoominglsider.maxValue = GunID+1;
    }

    public void PlayStartingSound()
    {
        _soundManager.S_StopMainMenuBG();
        _soundManager.S_PlayGamePlayBG();
    }

        public void StartDecreasingHwealthNow()
    {
        // This starts a fresh DecreaseHealth chain on every call, and Update calls it each time A
        // goes down.
        StartCoroutine("DecreaseHealth");
         }

     /// <summary>
     /// Each round removes a random 50 to 99 points, because the int overload of Random.Range
     /// excludes its maximum. From full health, two rounds always reach zero or below: 100 − 50 −
     /// 50 = 0. The bar is set to the new ratio, so 100 falling to 30 shows 0.3.
     /// </summary>
     IEnumerator DecreaseHealth()
    {
        float previousValue = _f_currentHealth;


        _f_currentHealth -= Random.Range(50, 100);

        _img_healthBar.fillAmount = Mathf.Lerp(previousValue / _f_totalhealth, _f_currentHealth / _f_totalhealth, fillamountTime);

        if (_f_currentHealth <= 0 && !isDead)
        {
            LevelFailed();
            isDead = true;
            StopCoroutine("DecreaseHealth");
        }

        healthImage.enabled = true;
        healthImage.Play("playerHealthAnim");

        // After 5 seconds the coroutine starts itself again, so health keeps falling every 5
        // seconds until the stop flag is set.
        yield return new WaitForSeconds(5);

            if (!_b_stopDecreaseHealthRoutine)
            {
                 StartCoroutine("DecreaseHealth");
            }
        
        
    }

    /// <summary>
    /// Filled from the objects tagged Enemy, and found again on every distance check so that
    /// destroyed enemies drop out.
    /// </summary>
    GameObject[] Enemies;

    public void FindAllTheClosestEnemies()
    {
         Enemies = GameObject.FindGameObjectsWithTag("Enemy");
    }

    /// <summary>
    /// Measures the distance from the given bullet position to each tagged enemy and logs it.
    /// </summary>
    public void CalculateEnemiesDistances(Vector3 bulletPosition)
    {
       
        FindAllTheClosestEnemies();

        for (int i =0;i< Enemies.Length;i++)
        {
            float distance = Vector3.Distance(Enemies[i].transform.position, bulletPosition);
            
             Debug.Log("Distance b/w bullet and enemy is : " + distance);

            if (distance <= 5)
            {



            }
        }
        

    }


    public void SetNoOfEnimiesKilledThisLevel(int no)
    {
        EnimiesKilledThisLevel = no;

        // With a target of 3, reporting 3 ends the level. The health drain is stopped, and the
        // completion screen opens 2 seconds later through Invoke by method name, so renaming
        // OpenLevelCompletedScreen silently breaks this.
        if (EnimiesKilledThisLevel >= _f_NoOfEnimiesToKillThisLevel)
        {
            Debug.Log("Level completed");
            _b_stopDecreaseHealthRoutine = true;
            StopCoroutine("DecreaseHealth");
            Invoke("OpenLevelCompletedScreen", 2);
        }

        
    }

    public int GetNoOfEnimiesKilledThisLevel()
    {
        return EnimiesKilledThisLevel;
    }

    

    public void OpenBriefSection()
    {
        _panelInGame.SetActive(false);
        _panelPaused.SetActive(false);
        _panelbrief.SetActive(true);
        _panellevelcomplete.SetActive(false);
        _panellevelfailed.SetActive(false);
        _panellevelscreen.SetActive(false);
        _panelFade.SetActive(false);
        _panelmainmenu.SetActive(false);

        // The OK button stays hidden until OpenOkBtnsOfBrief is called.
        _btn_OkBriefButton.gameObject.SetActive(false);
    }

    public void OpenOkBtnsOfBrief()
    {
        _btn_OkBriefButton.gameObject.SetActive(true);
    }

    public void OpenInGamePanel()
    {
        // Returns at once if the in-game panel is already showing.
        if (!_panelInGame.activeSelf)
        {
            _panelInGame.SetActive(true);
            _panelPaused.SetActive(false);
            _panelbrief.SetActive(false);
            _panellevelcomplete.SetActive(false);
            _panellevelfailed.SetActive(false);
            _panellevelscreen.SetActive(false);
            _panelFade.SetActive(false);
            _panelmainmenu.SetActive(false);
        }
    }


    IEnumerator ShowRemainingTime()
    {
        
        // The loop runs until the failed panel is active. When the time reaches zero, LevelFailed
        // usually opens that panel, and the next check ends the loop. WaitForSeconds uses scaled
        // time, so a pause with timeScale 0 freezes the countdown.
        while(!_panellevelfailed.activeSelf )
        {
            yield return new WaitForSeconds(1);
            _f_remainingTime--;

            if(_f_remainingTime <= 0)
            {
                Debug.Log("finished the game");
                LevelFailed();
            }

            // For example, 125 seconds shows "02 : 05".
            string minutes = Mathf.Floor(_f_remainingTime / 60).ToString("00");
            string seconds = (_f_remainingTime % 60).ToString("00");
            _t_Timmer.text = minutes + " : " + seconds;

        }
    }






     public void ShowRemainingBullets()
    {
        _t_availableAndShootBullets.text = _i_ShootedBullets + "/" + _i_availableBullets;
        // A fixed 8 is treated as a full bar, so 8 available with 3 shot gives 5/8 = 0.625.
        _img_RemainingBullets.fillAmount = (_i_availableBullets - _i_ShootedBullets) / 8f;

        // Once every bullet is used, shooting is disabled and the level's result is settled after
        // a delay.
        if (_i_ShootedBullets >= _i_availableBullets )
        {
            _btn_shootButton.interactable = false;
            StartCoroutine(waitTillResultOfBullet());
            Debug.Log("Level failed run");
            _b_stopDecreaseHealthRoutine = true;
        }

        _i_ShootedBullets++;
    }

    /// <summary>
    /// Waits 2.5 seconds, then fails the level unless the completion panel is up. Completion opens
    /// 2 seconds after the final kill is reported, so a final kill reported within about half a
    /// second of the last shot still wins.
    /// </summary>
    IEnumerator waitTillResultOfBullet()
    {
            yield return new WaitForSeconds(2.5f);

            if(!_panellevelcomplete.activeSelf){
                 LevelFailed();
                 StopCoroutine(waitTillResultOfBullet());
            }
    }

    


    void Update()
    {
        // Pressing A starts a round of health loss.
        if (Input.GetKeyDown(KeyCode.A))
        {
            StartDecreasingHwealthNow();
        }
    }

    public void btn_zoom()
    {
    }

    public void SliderZooming()
    {
        // The slider value is cut to an int. Zero shows the crosshair and turns off gun zoom. Any
        // other value shows the scope and is passed to the gun as the zoom index.
        if ((int)_sli_zoominglsider.value == 0)
        {
            _go_Scope.SetActive(false);
            _go_Crosshiar.SetActive(true);
            _gun.CustomZoom(false);
        }
        else
        {
            _gun.CustomZoom(true);
            _sli_zoominglsider.enabled = true;

            _go_Scope.SetActive(true);
            _go_Crosshiar.SetActive(false);
        }
        _gun.IndexZoom = (int)_sli_zoominglsider.value;
    }

        public void LevelFailed()
    {

        // Does nothing once the completion panel is showing, so a late timer or health failure
        // cannot replace a win.
        if (!_panellevelcomplete.activeSelf)
        {
            _t_YouKilledCivilian.enabled = false;
            _panelInGame.SetActive(false);
            _panelPaused.SetActive(false);
            _panelbrief.SetActive(false);
            _panellevelcomplete.SetActive(false);
            _panellevelfailed.SetActive(true);
            _panellevelscreen.SetActive(false);
            _panelFade.SetActive(false);
            _panelmainmenu.SetActive(false);

            _soundManager.S_StopGamePlayBG();

            if (ConsoliAds.Instance)
            {
                ConsoliAds.Instance.ShowInterstitial(5);
            }
            // The ShowAds preference defaults to 0 when the key is missing, so the large banner is
            // shown unless that preference has been set to another value.
            if (PlayerPrefs.GetInt("ShowAds", 0) == 0)
            {
                AdsManager.instance.ShowAdmobBannerLarge();
            }
            Analytics.CustomEvent("Level Failed : " + _levelManager._i_CurrentLevelNo);
        }

        

    }

    /// <summary>
    /// Any argument selects this variant. It shows the civilian message and, through
    /// SomeLateFalseUI, hides the in-game panel and pauses the music one second later.
    /// </summary>
    public void LevelFailed(bool _b_civilianKilled)
    {
        if (!_panellevelcomplete.activeSelf)
        {
            _t_YouKilledCivilian.enabled = true;

            _panelInGame.SetActive(false);
            _panelPaused.SetActive(false);
            _panelbrief.SetActive(false);
            _panellevelcomplete.SetActive(false);
            _panellevelfailed.SetActive(true);
            _panellevelscreen.SetActive(false);
            _panelFade.SetActive(false);
            _panelmainmenu.SetActive(false);

            _soundManager.S_StopGamePlayBG();
            Debug.LogError("ADS : unity ads and admob");
            SomeLateFalseUI();
        }


    }

    public void PanelIngameTRUEWhileShooting()
    {

        _panelInGame.SetActive(true);
        _soundManager.S_UnPauedIngameMusic();

    }

    public void PanelIngameFALSEWhileShooting()
    {


        _panelInGame.SetActive(false);
        _soundManager.S_PauedIngameMusic();

    }

    public void SomeLateFalseUI()
    {

 
        // Calls by method name with Invoke, so the target must keep its current name.
        Invoke("PanelIngameFALSEWhileShooting", 1);
       
    } 

    public void Paused_Btn()
    {
        if (ConsoliAds.Instance)
        {
            ConsoliAds.Instance.ShowInterstitial(3);
        }
        if (PlayerPrefs.GetInt("ShowAds", 0) == 0)

        {
            AdsManager.instance.ShowAdmobBannerLarge();
        }
        _panelInGame.SetActive(false);
        _panelPaused.SetActive(true);
        _panelbrief.SetActive(false);
        _panellevelcomplete.SetActive(false);
        _panellevelfailed.SetActive(false);
        _panellevelscreen.SetActive(false);
        _panelFade.SetActive(false);
        _panelmainmenu.SetActive(false);
        _soundManager.S_StopGamePlayBG();

        // Freezes scaled time, which also stops the countdown and the Invoke delays. Resume_btn
        // and MainMenu_Btn set it back to 1.
        Time.timeScale = 0;
        // Toggles rather than sets the flag, so Paused_Btn and Resume_btn must be called in pairs
        // to keep it in step.
        _AS_ActionCamera.HaveAnotherTimeSytem = !_AS_ActionCamera.HaveAnotherTimeSytem;
    }

    public void ClosedbuttonInLevelScreen()
    {
        _panelInGame.SetActive(false);
        _panelPaused.SetActive(true);
        _panelbrief.SetActive(false);
        _panellevelcomplete.SetActive(false);
        _panellevelfailed.SetActive(false);
        _panellevelscreen.SetActive(false);
        _panelFade.SetActive(false);
        _panelmainmenu.SetActive(false);
    }

    public void Resume_btn()
    {
        _panelInGame.SetActive(true);
        _panelPaused.SetActive(false);
        _panelbrief.SetActive(false);
        _panellevelcomplete.SetActive(false);
        _panellevelfailed.SetActive(false);
        _panellevelscreen.SetActive(false);
        _panelFade.SetActive(false);
        _panelmainmenu.SetActive(false);
        _soundManager.S_PlayGamePlayBG();

        Time.timeScale = 1;
        _AS_ActionCamera.HaveAnotherTimeSytem = !_AS_ActionCamera.HaveAnotherTimeSytem;

        if (PlayerPrefs.GetInt("ShowAds", 0) == 0)

        {
            AdsManager.instance.hidebannerLarge();
        }


    }

    public void OpenLevelSelection_btn()
    {

        _panelInGame.SetActive(false);
        _panelPaused.SetActive(false);
        _panelbrief.SetActive(false);
        _panellevelcomplete.SetActive(false);
        _panellevelfailed.SetActive(false);
        _panellevelscreen.SetActive(true);
        _panelFade.SetActive(false);
        _panelmainmenu.SetActive(false);

    }

    /// <summary>
    /// Unlike OpenLevelSelection_btn, this also swaps the gameplay music for the main-menu music.
    /// </summary>
    public void LevelSelection_btn()
    {
       
        _panelInGame.SetActive(false);
        _panelPaused.SetActive(false);
        _panelbrief.SetActive(false);
        _panellevelcomplete.SetActive(false);
        _panellevelfailed.SetActive(false);
        _panellevelscreen.SetActive(true);
        _panelFade.SetActive(false);
        _panelmainmenu.SetActive(false);

        _soundManager.S_StopGamePlayBG();
        _soundManager.S_PlayMainMenuBG();

        Debug.LogError("ADS : Shoe Unity ads(video)/admob");
    }

    public void OpenLevelCompletedScreen()
    {

        // Pushes the countdown 1000 seconds further. ShowRemainingTime keeps running while the
        // failed panel is hidden, so without this it could still reach zero after a win.
        _f_remainingTime = _f_remainingTime + 1000;


        _panelInGame.SetActive(false);
        _panelPaused.SetActive(false);
        _panelbrief.SetActive(false);
        _panellevelcomplete.SetActive(true);
        _panellevelfailed.SetActive(false);
        _panellevelscreen.SetActive(false);
        _panelFade.SetActive(false);
        _panelmainmenu.SetActive(false);

        _soundManager.S_StopGamePlayBG();

        _txtWinAmountText.text = _i_WinAmount.ToString();

        // Credits the win amount to the stored coin total on top of the existing balance.
        playerUtilityStore.SetTotalCoinsYouHave(playerUtilityStore.GetTotalCoinsYouHave()+_i_WinAmount);
        if (ConsoliAds.Instance)
        {
            ConsoliAds.Instance.ShowInterstitial(4);
        }
        if (PlayerPrefs.GetInt("ShowAds", 0) == 0)
        {
            AdsManager.instance.ShowAdmobBannerLarge();
        }
        Analytics.CustomEvent("Level Completed : " + _levelManager._i_CurrentLevelNo);

        // Unlocks only when this level is the highest one unlocked. With 3 unlocked, finishing
        // level 3 stores 4, while replaying level 2 changes nothing. The level buttons are then
        // refreshed through buttonManager.
        if(playerUtilityStore.GetUnlockedLevelNo() <= _levelManager._i_CurrentLevelNo)
        {
            // The unlock count stops growing at level 10, the last level.
            if(_levelManager._i_CurrentLevelNo != 10)
            playerUtilityStore.SetUnlockedLevelNo(_levelManager._i_CurrentLevelNo+1);

            _buttonManager.calculateLockedAndUnlockedScene();
        }

        
        

    }

   

    public void MainMenu_Btn()
    {
        _panelInGame.SetActive(false);
        _panelPaused.SetActive(false);
        _panelbrief.SetActive(false);
        _panellevelcomplete.SetActive(false);
        _panellevelfailed.SetActive(false);
        _panellevelscreen.SetActive(false);
        _panelFade.SetActive(false);
        _panelmainmenu.SetActive(true);
        _soundManager.S_StopGamePlayBG();
        _soundManager.S_PlayMainMenuBG();
        _st_previousDestination = "MainMenu";
        // Restores normal time, because arriving here from the pause panel would otherwise leave
        // the next scene frozen.
        Time.timeScale = 1;
        PanelManager.totalTimePopUps++;
        PanelManager.IsMainMenu = true;
        if (PlayerPrefs.GetInt("ShowAds", 0) == 0)
        {
            AdsManager.instance.hidebannerLarge();
        }
        SceneManager.LoadScene("splash");
	}

	public void NextBtn()
	{		
		if (PlayerPrefs.GetInt("ShowAds", 0) == 0)
		{
			AdsManager.instance.hidebannerLarge();
		}
        PanelManager.IsMainMenu = false;
        PanelManager.totalTimePopUps++;
		// Build index 0 is loaded here, while Restart reloads the current level.
		SceneManager.LoadScene(0);
    }

	public void Restart_Btn()
	{
		// The level number is used directly as the scene build index, so level scenes must sit at
		// indexes matching their numbers.
		int currentLevelindex = _levelManager._i_CurrentLevelNo;
		if (PlayerPrefs.GetInt("ShowAds", 0) == 0)
		{
			AdsManager.instance.hidebannerLarge();
		}
		Time.timeScale = 1;
		SceneManager.LoadScene(currentLevelindex);
	}
}
