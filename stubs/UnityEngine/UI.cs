// Stand-in for Unity's UI (UnityEngine.UI), events (UnityEngine.Events), scenes
// (UnityEngine.SceneManagement), analytics (UnityEngine.Analytics) and ads result
// (UnityEngine.Advertisements): state only, nothing is drawn; analytics events are logged.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void Invoke() { foreach (UnityAction l in listeners.ToArray()) l(); }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> l in listeners.ToArray()) l(arg0); }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public float fillAmount = 1;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public UnityEvent onClick = new UnityEvent();
    }

    /// <summary>The value stays within min and max; a change fires onValueChanged.</summary>
    public class Slider : Behaviour
    {
        float min, max = 1, current;
        public UnityEvent<float> onValueChanged = new UnityEvent<float>();

        public float minValue { get { return min; } set { min = value; this.value = current; } }
        public float maxValue { get { return max; } set { max = value; this.value = current; } }
        public float value
        {
            get { return current; }
            set
            {
                float v = Mathf.Clamp(value, min, max);
                if (v == current) return;
                current = v;
                onValueChanged.Invoke(v);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    /// <summary>A load takes effect at the end of the frame: the scene's objects go, but those
    /// kept with DontDestroyOnLoad, and the new scene is built through what the host registered.</summary>
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            int index = EngineHost.sceneNames.IndexOf(sceneName);
            if (index < 0) throw new ArgumentException("Scene '" + sceneName + "' is not in the build");
            EngineHost.LoadScene(index);
        }

        public static void LoadScene(int sceneBuildIndex) { EngineHost.LoadScene(sceneBuildIndex); }

        public static Scene GetActiveScene() { return new Scene { name = EngineHost.activeScene }; }
    }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName) { Console.WriteLine("Analytics: " + customEventName); }
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }
}
