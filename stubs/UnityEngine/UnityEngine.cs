// Stand-in for the Unity engine: only the members that the game's scripts and its host call.
// It draws and sounds nothing; the host sets Time.deltaTime and calls Update through SendMessage.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

    public class Object {
        public string name;
    }

    public class Component : Object {
        public GameObject gameObject;

        public T GetComponent<T> () where T : Component {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component {
    }

    public class GameObject : Object {
        public bool activeSelf = true;
        private List<Component> components = new List<Component>();

        public GameObject (string name) {
            this.name = name;
        }

        public void SetActive (bool value) {
            activeSelf = value;
        }

        /// <summary>
        /// Adds the component and calls its Awake at once, as the engine does.
        /// </summary>
        public T AddComponent<T> () where T : Component, new() {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            Call(component, "Awake");
            return component;
        }

        public T GetComponent<T> () where T : Component {
            foreach (Component component in components) {
                if (component is T found) return found;
            }
            return null;
        }

        /// <summary>
        /// Calls the named method on every component of this object that has it.
        /// </summary>
        public void SendMessage (string methodName) {
            foreach (Component component in components) {
                Call(component, methodName);
            }
        }

        private static void Call (Component component, string methodName) {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new System.Type[0], null);
            if (method != null) method.Invoke(component, null);
        }
    }

    public class Sprite : Object {
    }

    /// <summary>
    /// A placeholder clip: no sound data, only the length that the host sets.
    /// </summary>
    public class AudioClip : Object {
        public float length;
    }

    /// <summary>
    /// A clip played without loop ends once its length has passed in frames.
    /// </summary>
    public class AudioSource : Component {
        public AudioClip clip;
        public bool loop;
        public bool isPlaying;
        private float time;

        public void Play () {
            time = 0;
            isPlaying = true;
        }

        public void Stop () {
            isPlaying = false;
        }

        void Update () {
            time += Time.deltaTime;
            if (isPlaying && !loop && time >= clip.length) isPlaying = false;
        }
    }

    /// <summary>
    /// Keeps the name of the clip that it last played.
    /// </summary>
    public class Animation : Component {
        public string lastPlayed;

        public void Play (string animation) {
            lastPlayed = animation;
        }
    }

    public static class Time {
        public static float deltaTime;
    }

    public static class Random {
        private static System.Random random = new System.Random();

        /// <summary>
        /// Both bounds are inclusive.
        /// </summary>
        public static float Range (float min, float max) {
            return (float)(min + (max - min) * random.Next(int.MaxValue) / (int.MaxValue - 1.0));
        }

        /// <summary>
        /// The upper bound is excluded.
        /// </summary>
        public static int Range (int min, int max) {
            return random.Next(min, max);
        }
    }
}
