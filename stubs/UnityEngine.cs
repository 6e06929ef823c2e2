// Stand-in for Unity: only the members that the scripts call.
global using Vector3 = System.Numerics.Vector3;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
    public static class Vector3Extensions {
        extension (Vector3) {
            public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
                float distance = Vector3.Distance (current, target);
                return distance <= maxDistanceDelta ? target : current + (target - current) * (maxDistanceDelta / distance);
            }
        }
    }

    public class GameObject {
        static List<GameObject> all = new ();
        List<Component> components = new ();
        public string tag;
        public Transform transform;

        public GameObject () {
            all.Add (this);
            transform = AddComponent<Transform> ();
        }

        public static GameObject FindGameObjectWithTag (string tag) => all.Find (o => o.tag == tag);
        public bool CompareTag (string tag) => this.tag == tag;
        public T GetComponent<T> () where T : Component => components.Find (c => c is T) as T;

        public T AddComponent<T> () where T : Component, new () {
            T component = new T { gameObject = this };
            components.Add (component);
            return component;
        }

        public void SendMessage (string methodName, object value = null) {
            foreach (Component component in components) {
                // Only non-public instance methods are found, and a name with no method is skipped
                // silently, whereas Unity also calls public ones and by default logs an error when
                // no component has the method.
                component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (component, value == null ? null : new[] { value });
            }
        }
    }

    public class Component {
        public GameObject gameObject;
        public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
    }

    public class MonoBehaviour : Component { }
    public class Transform : Component { public Vector3 position; }
    public class Rigidbody : Component { public bool isKinematic; }
    public class Collider : Component { public bool enabled = true; }
    public class Collision { public GameObject gameObject; }
    public class AudioClip { public string name; }

    public class AudioSource : Component {
        public float volume = 1;
        public void PlayOneShot (AudioClip clip, float volumeScale) => Console.WriteLine ($"PlayOneShot {clip.name} at volume {volume * volumeScale}");
    }

    public struct Color {
        public float a;
        public static Color black => new Color { a = 1 };
        public static Color clear => new Color ();
        public static Color Lerp (Color from, Color to, float t) => new Color { a = Mathf.Lerp (from.a, to.a, t) };
    }

    public static class Mathf {
        public static float Lerp (float from, float to, float t) => from + (to - from) * Math.Clamp (t, 0, 1);
    }

    public static class Time { public static float deltaTime; }
    public enum CursorLockMode { None, Confined }

    public static class Cursor { public static CursorLockMode lockState; public static bool visible; }

    public static class Application {
        /// <summary>
        /// This stub only prints a line, while Unity closes the player.
        /// </summary>
        public static void Quit () => Console.WriteLine ("Application.Quit");
    }
}

namespace UnityEngine.UI {
    public class Image : Component { public Color color; }
}

namespace UnityEngine.SceneManagement {
    public static class SceneManager {
        public static int loadedScene;

        public static void LoadScene (int sceneBuildIndex) {
            Console.WriteLine ($"SceneManager.LoadScene {sceneBuildIndex}");
            // The index is stored at once here, while Unity finishes the load on the following
            // frame.
            loadedScene = sceneBuildIndex;
        }
    }
}
