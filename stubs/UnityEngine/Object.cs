// Stand-in for the Unity engine (it does not run here): objects, components and behaviours,
// with only the members that src/ and the other stand-ins call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object obj) => !(obj is null) && !obj.destroyed;

        public static void Destroy(Object obj, float t = 0f) => EngineHost.Schedule(null, null, t, false, () => EngineHost.Kill(obj));

        public override string ToString() => name;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool awoken, started;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) => EngineHost.Schedule(this, methodName, time, false, () => EngineHost.Call(this, methodName));

        public void CancelInvoke(string methodName) => EngineHost.pending.RemoveAll(p => p.owner == this && p.name == methodName);

        public void StartCoroutine(IEnumerator routine)
        {
            if (!routine.MoveNext())
                return;
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            // Any yielded value other than WaitForSeconds, a nested IEnumerator included, counts
            // as a zero wait and can resume within the same frame's pending pass, while Unity
            // waits a frame after yield null and runs a nested coroutine to its end first.
            EngineHost.Schedule(this, null, wait == null ? 0 : wait.seconds, wait != null && wait.realtime, () => StartCoroutine(routine));
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        internal bool realtime;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForSecondsRealtime : WaitForSeconds
    {
        public WaitForSecondsRealtime(float time) : base(time) { realtime = true; }
    }

    public class GameObject : Object
    {
        public string tag;
        public int layer;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        private bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            EngineHost.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only the flag changes: unlike Unity, no OnEnable or OnDisable is called.
        /// </summary>
        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T[] GetComponentsInChildren<T>(bool includeInactive) => Subtree(includeInactive).SelectMany(o => o.components.OfType<T>()).ToArray();

        private IEnumerable<GameObject> Subtree(bool includeInactive) =>
            new[] { this }.Concat(transform.children.Select(c => c.gameObject).Where(o => includeInactive || o.active).SelectMany(o => o.Subtree(includeInactive)));

        public static GameObject Find(string name) => EngineHost.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
                EngineHost.Call(behaviour, methodName, value);
        }
    }

    public class Transform : Component, IEnumerable
    {
        public Vector3 position;
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Transform FindChild(string name) => children.FirstOrDefault(c => c.name == name);

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }
}
