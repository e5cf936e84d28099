// The typed commands of the start, one a line, one frame after each:
//   click NAME | slide NAME VALUE | key KEY | aim NAME | move NAME X Y Z | wait SECONDS | show [NAME] | quit
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Commands
{
    /// <summary>
    /// Checked by the input loop before each read. It mirrors the host's quit flag, which the quit
    /// command sets.
    /// </summary>
    public static bool Quit { get { return EngineHost.QuitRequested; } }

    /// <summary>Registers the scenes in build order, creates the ad services once and loads the menu scene.</summary>
    public static void Start()
    {
        EngineHost.Reset();
        // Scenes must be registered before anything loads one by name.
        Scenes.Register();
        new GameObject("ConsoliAds", typeof(ConsoliAds));
        new GameObject("AdsManager", typeof(AdsManager));
        SceneManager.LoadScene("splash");
        // The load is built during the first frame and the splash scene's scripts start in the
        // second, as Run also assumes after a load.
        EngineHost.Frame();
        EngineHost.Frame();
    }

    public static void Run(string line)
    {
        // Runs of spaces collapse, so "click  Play" and "click Play" are the same. A blank line
        // gives no words and runs no frame.
        string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        // Everything after the command word is rejoined with single spaces, so names that contain
        // spaces, such as "CH FILE 2 Bobmer", still work.
        string rest = string.Join(" ", words.Skip(1));
        switch (words[0])
        {
            case "click": Click(rest); break;
            // The value is the last word and the name is everything between. For example, "slide
            // Zoom 0.5" gives name Zoom and value 0.5. A missing value makes Number throw.
            case "slide": Slide(string.Join(" ", words.Skip(1).Take(words.Length - 2)), Number(words.Last())); break;
            // Key names match the KeyCode enum ignoring case; an unknown name makes Enum.Parse
            // throw.
            case "key": EngineHost.HoldKey((KeyCode)Enum.Parse(typeof(KeyCode), rest, true)); break;
            case "aim": Aim(rest); break;
            case "move": Move(words); break;
            case "wait": EngineHost.Run(Number(rest)); break;
            case "show": if (rest == "") Show(); else ShowOne(rest); break;
            // Quit and the usage line return before the frame step, so neither advances the game.
            case "quit": EngineHost.QuitRequested = true; return;
            default: Console.WriteLine("commands: click NAME, slide NAME VALUE, key KEY, aim NAME, move NAME X Y Z, wait SECONDS, show [NAME], quit"); return;
        }
        // The load counter is sampled before the frame, so a load started by the command's
        // handlers, or by scripts during that frame, is noticed.
        int loads = EngineHost.SceneLoads;
        EngineHost.Frame();
        // A scene loaded in that frame starts in the next one.
        if (EngineHost.SceneLoads != loads) EngineHost.Frame();
    }

    /// <summary>
    /// Invariant culture makes a decimal point parse whatever the machine's locale; a word that is
    /// not a number throws.
    /// </summary>
    static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

    static GameObject Find(string name)
    {
        // GameObject.Find sees only active objects. Of several same-named buttons in different
        // panels, only the one in an active panel is reached.
        GameObject found = GameObject.Find(name);
        if (!found) Console.WriteLine("nothing active is named " + name);
        return found;
    }

    static void Click(string name)
    {
        Button button = Find(name)?.GetComponent<Button>();
        if (button == null) return;
        // A button that exists but is disabled or not interactable is reported instead of invoked,
        // as a player could not press it.
        if (!button.interactable || !button.enabled) Console.WriteLine(name + " is not clickable");
        else button.onClick.Invoke();
    }

    static void Slide(string name, float value)
    {
        Slider slider = Find(name)?.GetComponent<Slider>();
        // Setting value through the property raises onValueChanged, so listeners such as the zoom
        // handler run.
        if (slider != null) slider.value = value;
    }

    /// <summary>Turns the player camera and the gun at the object.</summary>
    static void Aim(string name)
    {
        GameObject target = Find(name);
        if (!target) return;
        // The camera and gun are looked up on each call, since a level load replaces them.
        GameObject.Find("FPSCamera").transform.LookAt(target.transform);
        UnityEngine.Object.FindObjectOfType<Gun>().transform.LookAt(target.transform);
    }

    /// <summary>Stands in for animation root motion: puts the object at that world position.</summary>
    static void Move(string[] words)
    {
        // The last three words are x, y and z, and the name is what lies between. For example,
        // "move Enemy1 25 0 10" puts Enemy1 at (25, 0, 10).
        GameObject target = Find(string.Join(" ", words.Skip(1).Take(words.Length - 4)));
        if (target) target.transform.position = new Vector3(Number(words[words.Length - 3]), Number(words[words.Length - 2]), Number(words[words.Length - 1]));
    }

    static void Show()
    {
        // Taken from the host's full object list and filtered to objects active in the hierarchy,
        // so children of hidden panels are left out.
        var live = EngineHost.Objects.Where(o => o.activeInHierarchy).ToList();
        Console.WriteLine("scene: " + SceneManager.GetActiveScene().name + ", time scale: " + Time.timeScale);
        // Panels are recognised only by the Panel suffix of their name.
        Console.WriteLine("panels: " + string.Join(", ", live.Where(o => o.name.EndsWith("Panel")).Select(o => o.name)));
        Console.WriteLine("buttons: " + string.Join(", ", live.Where(o => o.GetComponent<Button>() != null && o.GetComponent<Button>().interactable).Select(o => o.name)));
        // Text is listed only if enabled and non-empty, with line breaks flattened so each entry
        // stays on one line.
        foreach (Text t in live.Select(o => o.GetComponent<Text>()).Where(t => t != null && t.enabled && t.text != ""))
            Console.WriteLine("  " + t.name + ": " + t.text.Replace("\n", " "));
        Console.WriteLine("sounds: " + string.Join(", ", live.Where(o => o.GetComponent<AudioSource>() != null && o.GetComponent<AudioSource>().isPlaying).Select(o => o.name)));
    }

    /// <summary>One object as a screen would show it: the active one of that name, else an inactive one.</summary>
    static void ShowOne(string name)
    {
        // Falls back to the host's list, which includes inactive objects, so a hidden panel or
        // prefab can be inspected.
        GameObject o = GameObject.Find(name) ?? EngineHost.Objects.FirstOrDefault(g => g.name == name);
        if (!o) { Console.WriteLine("nothing is named " + name); return; }
        Console.WriteLine(name + ": " + (o.activeInHierarchy ? "active" : "inactive") + ", at " + o.transform.position + ", turned " + o.transform.eulerAngles);
        // Only direct children whose own active flag is set, even when the parent itself is
        // hidden.
        var children = EngineHost.Objects.Where(g => g.transform.parent == o.transform && g.activeSelf).Select(g => g.name).ToList();
        if (children.Count > 0) Console.WriteLine("children: " + string.Join(", ", children));
        Camera camera = o.GetComponent<Camera>();
        if (camera) Console.WriteLine("camera: " + (camera.enabled ? "on" : "off") + ", field of view " + camera.fieldOfView);
        Image image = o.GetComponent<Image>();
        if (image) Console.WriteLine("image: fill " + image.fillAmount);
        Slider slider = o.GetComponent<Slider>();
        if (slider) Console.WriteLine("slider: " + slider.value + " of " + slider.minValue + ".." + slider.maxValue);
        Animator animator = o.GetComponent<Animator>();
        if (animator) Console.WriteLine("animator: state " + (animator.CurrentState ?? "none") + ", speed " + animator.speed + ", set: " + string.Join(", ", animator.SetBools));
        EasyTween easy = o.GetComponent<EasyTween>();
        if (easy) Console.WriteLine("tween: " + (easy.IsOpen ? "open" : "closed") + ", duration " + easy.Duration);
        TweenPosition tween = o.GetComponent<TweenPosition>();
        if (tween) Console.WriteLine("tween: " + (tween.enabled ? "on" : "off"));
        AudioSource sound = o.GetComponent<AudioSource>();
        if (sound) Console.WriteLine("sound: " + (sound.isPlaying ? "playing" : "stopped"));
    }
}
