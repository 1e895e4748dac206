// Stand-in for the Unity engine: the player loop, as the engine runs it, for the host (the start
// and the tests). Time is kept in double and frames last 1/32 s, so due times fall on frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal class Pending
        {
            public double due;
            public bool realtime;
            public Object owner;
            public string name;
            public Action action;
        }

        public const double FrameLength = 1 / 32.0;
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Pending> pending = new List<Pending>();
        internal static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();
        internal static double time, realtime;

        /// <summary>Builds the level of the given build index; set by the host.</summary>
        public static Action<int> Loader;

        public static void Reset()
        {
            Clear();
            time = realtime = 0;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            PlayerPrefs.prefs.Clear();
            released.Clear();
            Application.platform = RuntimePlatform.LinuxPlayer;
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        }

        public static void Release(KeyCode key) => released.Add(key);

        public static void Run(double seconds)
        {
            for (int i = 0; i < Math.Round(seconds / FrameLength); i++)
                Frame();
        }

        public static void Frame()
        {
            realtime += FrameLength;
            Time.unscaledDeltaTime = (float)FrameLength;
            Time.deltaTime = (float)FrameLength * Time.timeScale;
            time += Time.deltaTime;
            // Awake waits for the next Frame here, while Unity calls it as soon as the behaviour
            // is added to an active object.
            foreach (Behaviour b in Behaviours().Where(b => !b.awoken))
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            foreach (Behaviour b in Behaviours().Where(b => b.enabled && !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (Behaviour b in Behaviours().Where(b => b.enabled && b.started))
                Call(b, "Update");
            foreach (Pending p in pending.Where(p => p.due <= (p.realtime ? realtime : time)).OrderBy(p => p.owner == null).ToList())
            {
                pending.Remove(p);
                if (p.owner == null || p.owner)
                    p.action();
            }
            released.Clear();
        }

        internal static void LoadLevel(int index)
        {
            // The old objects are destroyed and the new level is built within this call, while
            // Unity finishes a level load on a later frame.
            Clear();
            Loader(index);
        }

        internal static void Schedule(Object owner, string name, double delay, bool realtime, Action action) =>
            pending.Add(new Pending { owner = owner, name = name, realtime = realtime, action = action, due = delay + (realtime ? EngineHost.realtime : time) });

        internal static void Call(Component target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (target && m != null)
                m.Invoke(target, m.GetParameters().Length == 0 ? null : args);
        }

        internal static void Kill(Object obj)
        {
            obj.destroyed = true;
            if (obj is Component c)
                c.gameObject.components.Remove(c);
            if (obj is GameObject o)
            {
                objects.Remove(o);
                foreach (Object child in o.components.Concat<Object>(o.transform.children.Select(t => t.gameObject)).ToList())
                    Kill(child);
            }
        }

        private static void Clear()
        {
            foreach (GameObject o in objects.ToList())
                Kill(o);
            pending.Clear();
        }

        private static List<Behaviour> Behaviours() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Behaviour>()).ToList();
    }
}
