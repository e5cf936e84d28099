// Stand-in for Unity's Camera, Animator, Animation and AudioSource: they keep their state and
// draw or sound nothing. An Animator plays one state at a time on scaled time and fires the
// events the host gave that state once while it plays.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
    }

    public class Animator : Behaviour
    {
        public float speed = 1;
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly List<(string state, float time, Action action)> events = new List<(string, float, Action)>();
        readonly HashSet<int> fired = new HashSet<int>();
        float stateTime;

        public string CurrentState { get; private set; }

        public void Play(string stateName)
        {
            CurrentState = stateName;
            stateTime = 0;
            fired.Clear();
        }

        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }

        /// <summary>Host API: the names of the bools set true, for showing them.</summary>
        public IEnumerable<string> SetBools { get { return bools.Where(b => b.Value).Select(b => b.Key); } }

        /// <summary>Host API: an animation event at that time of the state.</summary>
        public void AddEvent(string state, float time, Action action) { events.Add((state, time, action)); }

        internal void Tick()
        {
            if (CurrentState == null) return;
            stateTime += Time.deltaTime * speed;
            for (int i = 0; i < events.Count; i++)
                if (events[i].state == CurrentState && stateTime >= events[i].time && fired.Add(i))
                    events[i].action();
        }

        internal override void Cloned() { bools = new Dictionary<string, bool>(bools); }
    }

    public class Animation : Behaviour
    {
        public void Play(string animation) { }
    }

    public class AudioSource : Behaviour
    {
        bool paused;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; paused = false; }
        public void Stop() { isPlaying = false; paused = false; }
        public void Pause() { if (isPlaying) { isPlaying = false; paused = true; } }
        public void UnPause() { if (paused) { isPlaying = true; paused = false; } }
    }
}
