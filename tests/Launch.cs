using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the example as a user would. Each test starts as a fresh launch: PlayerPrefs cleared,
/// the engine emptied and the game's static fields back to their first values.
/// </summary>
public static class Launch
{
    static readonly StringWriter output = new StringWriter();

    /// <summary>A fresh launch; stored progress, if given, is written before the game starts.</summary>
    public static void Fresh(Action stored = null)
    {
        PlayerPrefs.DeleteAll();
        Relaunch(stored);
    }

    /// <summary>A new launch that keeps PlayerPrefs; the action runs just before the game starts.</summary>
    public static void Relaunch(Action before = null)
    {
        PanelManager.IsMainMenu = true;
        PanelManager.totalTimePopUps = 1;
        PanelManager._b_CanShowPopUp = false;
        SetStatic(typeof(PanelManager), "isConstantShow", true);
        SetStatic(typeof(PanelManager), "isSplashShown", false);
        gunCustom._st_previousDestination = string.Empty;
        exit.instanc = null;
        ConsoliAds.Instance = null;
        AdsManager.instance = null;
        before?.Invoke();
        Console.SetOut(output);
        Commands.Start();
    }

    static void SetStatic(Type type, string name, object value)
    {
        type.GetField(name, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    public static string Do(params string[] commands)
    {
        output.GetStringBuilder().Clear();
        foreach (string command in commands) Commands.Run(command);
        return output.ToString();
    }

    /// <summary>A fresh launch, through the consent (Yes), into the main menu.</summary>
    public static void ToMenu()
    {
        Fresh();
        Do("wait 4.2", "click Yes");
    }

    /// <summary>A fresh launch with level N unlocked, played from the level screen up to its in-game panel.</summary>
    public static void ToLevel(int n)
    {
        Fresh(() => playerUtilityStore.SetUnlockedLevelNo(n));
        Do("wait 4.2", "click Yes", "click Levels", "click Level" + n, "click PlayLevel", "wait 3.2", "click OK");
    }

    public static GameObject Find(string name) { return GameObject.Find(name); }
    public static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }
    public static bool Active(string name) { return GameObject.Find(name) != null; }
    public static string Text(string name) { return Get<Text>(name).text; }
    public static string Scene { get { return SceneManager.GetActiveScene().name; } }
    public static gunCustom Game { get { return UnityEngine.Object.FindObjectOfType<gunCustom>(); } }
}
