// Stand-in for the Unity engine (it does not run here): values, statics, camera, audio and
// animator, with only the members that src/ and the other stand-ins call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static float Distance(Vector3 a, Vector3 b) =>
            (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float distance = Distance(current, target);
            if (distance <= maxDistanceDelta)
                return target;
            float k = maxDistanceDelta / distance;
            return new Vector3(current.x + (target.x - current.x) * k, current.y + (target.y - current.y) * k, current.z + (target.z - current.z) * k);
        }

        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red => new Color(1, 0, 0);
        public static Color white => new Color(1, 1, 1);
        public static bool operator ==(Color x, Color y) => x.Equals(y);
        public static bool operator !=(Color x, Color y) => !x.Equals(y);
        public override bool Equals(object other) => other is Color c && c.r == r && c.g == g && c.b == b && c.a == a;
        public override int GetHashCode() => (r, g, b, a).GetHashCode();
        public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        /// <summary>
        /// Unlike Unity, which takes the first enabled camera, this does not check the Camera's
        /// enabled flag.
        /// </summary>
        public static Camera main => EngineHost.objects.FirstOrDefault(o => o.tag == "MainCamera" && o.activeInHierarchy)?.GetComponent<Camera>();
    }

    public class Canvas : Behaviour { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;
        /// <summary>Seconds of the clip played; Play restarts it.</summary>
        public float time;

        public void Play() { time = 0; isPlaying = true; }
        public void Pause() { isPlaying = false; }
        public void UnPause() { isPlaying = true; }

        private void Update()
        {
            if (isPlaying)
                time += Time.unscaledDeltaTime;
        }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime, unscaledDeltaTime;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool GetKeyUp(KeyCode key) => EngineHost.released.Contains(key);
    }

    public enum RuntimePlatform { LinuxPlayer, Android }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static RuntimePlatform platform;
        public static NetworkReachability internetReachability;
        public static string bundleIdentifier = "com.example.shooter";
        private static int loadedLevel;

        /// <summary>The levels of this stand-in's build are named by their build index.</summary>
        public static string loadedLevelName => loadedLevel.ToString();

        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            EngineHost.LoadLevel(index);
        }

        /// <summary>
        /// Unlike Unity, which loads a scene by name, the name must be a build index in digits, or
        /// int.Parse throws.
        /// </summary>
        public static void LoadLevel(string name) => LoadLevel(int.Parse(name));

        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        public static int GetInt(string key) => prefs.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static void SetInt(string key, int value) { prefs[key] = value; }
        public static float GetFloat(string key) => prefs.TryGetValue(key, out object v) && v is float f ? f : 0f;
        public static void SetFloat(string key, float value) { prefs[key] = value; }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
        public static int Clamp(int value, int min, int max) => value < min ? min : value > max ? max : value;
        public static float Floor(float f) => (float)Math.Floor(f);
        public static float Round(float f) => (float)Math.Round(f);
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class Animator : Behaviour
    {
        private string state = "";

        /// <summary>
        /// Both arguments are ignored, whereas Unity's Animator stores the layer's weight.
        /// </summary>
        public void SetLayerWeight(int layerIndex, float weight) { }
        /// <summary>
        /// The new state is reported at once and the layer index is ignored, while Unity shows the
        /// new state only after the animator's next update.
        /// </summary>
        public void Play(string stateName) { state = stateName; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(state);
    }

    public struct AnimatorStateInfo
    {
        private readonly string state;
        public AnimatorStateInfo(string state) { this.state = state; }
        /// <summary>
        /// Only the bare state name matches here; Unity also accepts the layer-qualified name.
        /// </summary>
        public bool IsName(string name) => name == state;
        public override string ToString() => state;
    }
}
