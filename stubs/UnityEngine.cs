// Stand-in for the Unity engine: just the members the scripts call, with the console as its screen.
using System;
using System.Collections.Generic;
using System.Linq;
namespace UnityEngine {
    public class Object {
        public static List<Component> all = new();
        public static void DontDestroyOnLoad(GameObject target) => target.kept = true;
        /// <summary>
        /// Removal happens at once here, whereas Unity destroys objects at the end of the current
        /// frame.
        /// </summary>
        public static void Destroy(GameObject target) => all.RemoveAll(c => c.gameObject == target);
        public static T FindObjectOfType<T>() => all.OfType<T>().FirstOrDefault();
    }
    public class GameObject : Object {
        public string name, tag;
        public bool kept;
        public GameObject(string name) => this.name = name;
        public T AddComponent<T>() where T : Component, new() {
            var component = new T { gameObject = this };
            all.Add(component);
            component.SendMessage("Awake");
            component.SendMessage("OnEnable");
            return component;
        }
        public T GetComponent<T>() => all.Where(c => c.gameObject == this).OfType<T>().FirstOrDefault();
        public void SetActive(bool value) => Console.WriteLine($"{name} {(value ? "shown" : "hidden")}");
        public static GameObject FindGameObjectWithTag(string tag) => all.FirstOrDefault(c => c.gameObject.tag == tag)?.gameObject;
    }
    public class Component : Object {
        public GameObject gameObject;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        /// <summary>
        /// Only this component's public methods are reached, and a missing one is silently skipped;
        /// Unity's SendMessage reaches every script on the GameObject, private methods too, and
        /// logs an error when none receives it.
        /// </summary>
        public void SendMessage(string methodName) => GetType().GetMethod(methodName)?.Invoke(this, null);
    }
    public class MonoBehaviour : Component { }
    public class AudioSource : Component {
        public bool mute { get; set { field = value; Console.WriteLine(value ? "audio muted" : "audio unmuted"); } }
        public float volume;
        public void Play() => Console.WriteLine("audio plays");
    }
    public static class Application {
        public static int targetFrameRate;
        public static void Quit() => Environment.Exit(0);
    }
    public static class Time { public static float deltaTime; }
}
namespace UnityEngine.Events { }
namespace UnityEngine.UI {
    public class Text : Component {
        public string text { set => Console.WriteLine(value); }
    }
    public class Toggle : Component { public bool isOn; }
}
namespace UnityEngine.EventSystems {
    public class EventSystem {
        public static EventSystem current = new();
        public GameObject currentSelectedGameObject;
    }
}
namespace UnityEngine.SceneManagement {
    public enum LoadSceneMode { Single }
    public struct Scene { public string name; }
    public static class SceneManager {
        public static Action<string> build;
        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        static Scene active;
        public static Scene GetActiveScene() => active;
        public static void LoadScene(string sceneName) {
            Object.all.RemoveAll(c => !c.gameObject.kept);
            active = new Scene { name = sceneName };
            Console.WriteLine($"scene {sceneName}");
            build(sceneName);
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }
    }
}
