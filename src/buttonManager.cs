using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Analytics;
using UnityEngine.Advertisements;
using Firebase.Analytics;
using Firebase;
#if UNITY_ANDROID
#endif

public class buttonManager : MonoBehaviour
{
    PanelManager _panelManager;

    public GameObject _go_fadepanel;

    string ButtonText;

    public Text _txt_totalcoins1;
    public Text _txt_totalcoins2;
    public Text _txt_totalcoins3;

    public GameObject[] _go_animationbuttons;

    public GameObject[] _go_levelsButton;
    public GameObject[] _go_levelInnerImage;

    public GameObject loadingPanel;

    public Text _t_descriptions;

    string _str_CurrentLevelName;
    string L_1_description = "Kill 1 Velociraptor";
    string L_2_description = "The robbery is in progress\nin a shop and two criminal\nare protecting their partners,\nShoot them.";
    string L_3_description = "Two criminals are escaping\nafter their partners got killed.\nStop them.";
    string L_4_description = "The criminal is snatching the\nbusiness man and trying to kill \nhim, Shoot the Criminal.";
    string L_5_description = "The cops are trying to resolve\na hostage situation. Assist them\nin taking out the criminal.";
    string L_6_description = "There is the drug dealing near\nthe park and dealers will\nexchange the bag, identify\nand kill them.";
    string L_7_description = "Suicide bomber will try to enter\nin the park and kill the maximum\ncitizen, stop him.";
    string L_8_description = "Three criminals are firing in the\npark and killing the citizen,\nKill them.";
    string L_9_description = "Two criminals are going for\nmeeting and we need to\nstop them.";
    string L_10_description = "The criminals are saving their\ngang leader and watching out\nfor any threat to them,\nkill them.";



    private void Start()
    {
        _panelManager = FindObjectOfType<PanelManager>();

        StartCoroutine(panelFaddingie());

        calculateLockedAndUnlockedScene();

        if (SceneManager.GetActiveScene().name == "splash")
        {
            UpdateTotalCoins();

        }


    }

    public void TestingPurchasedCoins()
    {
        playerUtilityStore.SetTotalCoinsYouHave((playerUtilityStore.GetTotalCoinsYouHave()) + 1000);

        UpdateTotalCoins();
    }

    public void UpdateTotalCoins()
    {
        _txt_totalcoins1.text = playerUtilityStore.GetTotalCoinsYouHave().ToString();
        _txt_totalcoins2.text = playerUtilityStore.GetTotalCoinsYouHave().ToString();
        _txt_totalcoins3.text = playerUtilityStore.GetTotalCoinsYouHave().ToString();
    }

    public void StartMission()
    {
        Debug.Log("YAHA AD LAGEGA");
        ConsoliAds.Instance.ShowInterstitial(2);
        Debug.Log("play");
        Analytics.CustomEvent("Play");

        StartCoroutine("waitForLoad");

    }

    IEnumerator waitForLoad()
    {

        loadingPanel.SetActive(true);
        yield return new WaitForSeconds(3);

        SceneManager.LoadScene(1);

    }

    public void localExitCall()
    {
        FindObjectOfType<exit>().ExitCall();
    }

    public void Play_From_levelScreen_btn()
    {
        Time.timeScale = 1;
        if (_str_CurrentLevelName == "l1")
        {
            SceneManager.LoadScene("Level_1");

        }
        else if (_str_CurrentLevelName == "l2")
        {
            SceneManager.LoadScene("Level_2");

        }
        else if (_str_CurrentLevelName == "l3")
        {
            SceneManager.LoadScene("Level_3");

        }
        else if (_str_CurrentLevelName == "l4")
        {
            SceneManager.LoadScene("Level_4");

        }
        else if (_str_CurrentLevelName == "l5")
        {
            SceneManager.LoadScene("Level_5");

        }
        else if (_str_CurrentLevelName == "l6")
        {
            SceneManager.LoadScene("Level_6");

        }
        else if (_str_CurrentLevelName == "l7")
        {
            SceneManager.LoadScene("Level_7");

        }
        else if (_str_CurrentLevelName == "l8")
        {
            SceneManager.LoadScene("Level_8");

        }
        else if (_str_CurrentLevelName == "l9")
        {
            SceneManager.LoadScene("Level_9");

        }
        else if (_str_CurrentLevelName == "l10")
        {
            SceneManager.LoadScene("Level_10");

        }
        Debug.Log("ADS : analytics");


    }

    public void UnlockedLevelPurchased()
    {
        playerUtilityStore.SetUnlockedLevelNo(_go_levelsButton.Length);
        calculateLockedAndUnlockedScene();
    }

    public void calculateLockedAndUnlockedScene()
    {
        for (int i = 0; i < _go_levelsButton.Length; i++)
        {
            _go_levelsButton[i].GetComponent<Button>().interactable = false;
            _go_levelInnerImage[i].SetActive(true);
        }


        int UnlockedLevels = playerUtilityStore.GetUnlockedLevelNo();

        for (int i = 0; i < UnlockedLevels; i++)
        {
            _go_levelsButton[i].GetComponent<Button>().interactable = true;
            _go_levelInnerImage[i].SetActive(false);

        }


        if (SceneManager.GetActiveScene().name == "splash")
            byDefaultMaxLevelSet();


    }

    void byDefaultMaxLevelSet()
    {
        int givenNo = playerUtilityStore.GetUnlockedLevelNo();
        Debug.Log("given no : " + givenNo);
        playerUtilityStore.SetCurrentSelectedLevelNo(givenNo);
        if (givenNo == 10)
        {
            Btn_Level_10();
        }
        else if (givenNo == 9)
        {
            Btn_Level_9();
        }
        else if (givenNo == 8)
        {
            Btn_Level_8();
        }
        else if (givenNo == 7)
        {
            Btn_Level_7();
        }
        else if (givenNo == 6)
        {
            Btn_Level_6();
        }
        else if (givenNo == 5)
        {
            Btn_Level_5();
        }
        else if (givenNo == 4)
        {
            Btn_Level_4();
        }
        else if (givenNo == 3)
        {
            Btn_Level_3();
        }
        else if (givenNo == 2)
        {
            Btn_Level_2();
        }
        else
        {
            Btn_Level_1();
        }
            
        
    }

    public void ButtonLevelSelect(int _level)
    {
        playerUtilityStore.SetCurrentSelectedLevelNo(_level);

        SetInnerLevelimages(_level);

    }

    public void Btn_Level_1()
    {
        _t_descriptions.text = L_1_description;
        _str_CurrentLevelName = "l1";
        SetInnerLevelimages(1);
    }

    public void Btn_Level_2()
    {
        _t_descriptions.text = L_2_description;
        _str_CurrentLevelName = "l2";
        SetInnerLevelimages(2);
    }

    public void Btn_Level_3()
    {
        _t_descriptions.text = L_3_description;
        _str_CurrentLevelName = "l3";
        SetInnerLevelimages(3);
    }

    public void Btn_Level_4()
    {
        _t_descriptions.text = L_4_description;
        _str_CurrentLevelName = "l4";
        SetInnerLevelimages(4);
    }

    public void Btn_Level_5()
    {
        _t_descriptions.text = L_5_description;
        _str_CurrentLevelName = "l5";
        SetInnerLevelimages(5);
    }

    public void Btn_Level_6()
    {
        _t_descriptions.text = L_6_description;
        _str_CurrentLevelName = "l6";
        SetInnerLevelimages(6);
    }

    public void Btn_Level_7()
    {
        _t_descriptions.text = L_7_description;
        _str_CurrentLevelName = "l7";
        SetInnerLevelimages(7);
    }

    public void Btn_Level_8()
    {
        _t_descriptions.text = L_8_description;
        _str_CurrentLevelName = "l8";
        SetInnerLevelimages(8);
    }

    public void Btn_Level_9()
    {
        _t_descriptions.text = L_9_description;
        _str_CurrentLevelName = "l9";
        SetInnerLevelimages(9);
    }

    public void Btn_Level_10()
    {
        _t_descriptions.text = L_10_description;
        _str_CurrentLevelName = "l10";
        SetInnerLevelimages(10);
    }

    public void Begin()
    {

        StartCoroutine("btnmainmenuanimationie", "begin");
    }

    public void play()
    {

        StartCoroutine("btnmainmenuanimationie", "play");

    }



    public void Rate()
    {

        StartCoroutine("btnmainmenuanimationie", "rate");
        Debug.Log("rate");

    }

    public void MoreGames()
    {

        StartCoroutine("btnmainmenuanimationie", "moregames");

        Debug.Log("more games");
    }







    public void levelScreen()
    {

        StartCoroutine("btnmainmenuanimationie", "levelscreen");



    }






    public void PanelFadding()
    {
        _go_fadepanel.SetActive(true);
        _go_fadepanel.GetComponent<EasyTween>().OpenCloseObjectAnimation();
    }

    public void gettingallbuttonsforanimations()
    {
        for (int i = 0; i < _go_animationbuttons.Length; i++)
        {
            _go_animationbuttons[i].GetComponent<EasyTween>().OpenCloseObjectAnimation();
        }
    }


    IEnumerator panelFaddingie()
    {
        PanelFadding();
        yield return new WaitForSeconds(2);
        _go_fadepanel.SetActive(false);
    }

    IEnumerator btnmainmenuanimationie(string currnetPressedButton)
    {
        _go_fadepanel.SetActive(false);

        if (currnetPressedButton == "levelscreen")
        {
            _panelManager.OpenLevelScreen();


        }
        else if (currnetPressedButton == "play")
        {
            _panelManager.OpenLevelScreen();

        }

        else if (currnetPressedButton == "rate")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
        }
        else if (currnetPressedButton == "moregames")
        {
            Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en");
        }
        else if (currnetPressedButton == "begin")
        {
            _panelManager.OpenGunSelection();
        }


        yield return new WaitForSeconds(0f);


    }




    public void SetInnerLevelimages(int givenNo)
    {

        for (int i = 0; i < _go_levelInnerImage.Length; i++)
        {

        }
    }

    public void RewardComplete()
    {
        Debug.Log("no rewarded option in game yet");
    }

}
