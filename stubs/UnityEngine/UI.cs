// Stand-in for the Unity engine's UI, navigation and scene-management parts (the engine does
// not run here), with only the members that src/ and the other stand-ins call.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Image : Behaviour
    {
        public float fillAmount = 1f;
        public Color color = Color.white;
    }

    public class GraphicRaycaster : Behaviour { }

    public class Slider : Behaviour
    {
        public class SliderEvent
        {
            private readonly List<Action<float>> listeners = new List<Action<float>>();
            public void AddListener(Action<float> call) => listeners.Add(call);
            internal void Invoke(float value) => listeners.ForEach(l => l(value));
        }

        public readonly SliderEvent onValueChanged = new SliderEvent();
        private float current;

        public float value
        {
            get { return current; }
            set
            {
                if (value == current)
                    return;
                current = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}

namespace UnityEngine.AI
{
    /// <summary>Moves its object straight toward the destination every frame until stopped.</summary>
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        private bool moving, stopped;
        private Vector3 target;

        public Vector3 destination
        {
            get { return target; }
            set { target = value; moving = true; }
        }

        public void Stop() { stopped = true; }

        private void Update()
        {
            if (moving && !stopped)
                transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
        }
    }
}

// Only named by a using directive; a namespace needs a type to reach another assembly.
namespace UnityEngine.SceneManagement { internal static class SceneManager { } }
