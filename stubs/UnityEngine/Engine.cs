// Stand-in for the Unity engine: the player loop, scenes, time, input, the camera, saved settings,
// sound and the log. A host registers what each scene holds, then runs frames, holds keys and clicks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float frameTime = 0.02f;
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static List<GameObject> objects = new List<GameObject>();
        internal static string sceneName = "";
        internal static bool clicked;
        static string pendingScene;
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static IEnumerable<GameObject> Objects => objects;

        // Forgets every scene, object, held key and saved setting.
        public static void Reset()
        {
            objects = new List<GameObject>();
            scenes.Clear();
            keys.Clear();
            sceneName = "";
            pendingScene = null;
            PlayerPrefs.strings.Clear();
            PlayerPrefs.ints.Clear();
            Physics.Forget();
        }

        public static void AddScene(string name, Action build) => scenes[name] = build;

        // Keeps an object out of the scene, to be copied by Instantiate.
        public static GameObject Prefab(GameObject obj)
        {
            Remove(obj);
            return obj;
        }

        internal static void Remove(GameObject obj)
        {
            foreach (Transform part in obj.GetComponentsInChildren<Transform>())
            {
                objects.Remove(part.gameObject);
            }
        }

        internal static void LoadScene(string name)
        {
            string known = scenes.Keys.FirstOrDefault(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase));
            if (known == null)
            {
                Console.WriteLine($"error: no scene named '{name}'");
            }
            else
            {
                pendingScene = known;
            }
        }

        // One frame of 0.02 s.
        public static void Frame()
        {
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started && Live(b)))
            {
                behaviour.started = true;
                Call(behaviour, "Start", null);
            }
            // FixedUpdate runs exactly once per frame here, unlike Unity, which runs it as many
            // times as fixed steps fit into the frame's time.
            Broadcast("FixedUpdate");
            Physics.Step();
            if (clicked && Camera.main != null && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out RaycastHit hit, 1000))
            {
                Send(hit.collider.gameObject, "OnMouseDown", null);
            }
            Broadcast("Update");
            Broadcast("LateUpdate");
            if (pendingScene != null)
            {
                sceneName = pendingScene;
                pendingScene = null;
                foreach (GameObject gone in objects.Where(o => !o.kept).ToList())
                {
                    Send(gone, "OnDestroy", null);
                }
                objects = objects.Where(o => o.kept).ToList();
                Physics.Forget();
                Console.WriteLine("loaded scene " + sceneName);
                scenes[sceneName]();
            }
        }

        // A click of the left mouse button at a screen point, in the next frame.
        public static void Click(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            clicked = true;
            Frame();
            clicked = false;
        }

        // Checked as each is called, since an earlier script may have turned it off.
        static bool Live(MonoBehaviour behaviour) => behaviour.enabled && behaviour.gameObject.activeInHierarchy;

        static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void Broadcast(string message)
        {
            foreach (MonoBehaviour behaviour in Behaviours().Where(Live))
            {
                Call(behaviour, message, null);
            }
        }

        internal static void Send(GameObject target, string message, object argument)
        {
            foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().ToList())
            {
                Call(behaviour, message, argument);
            }
        }

        static void Call(MonoBehaviour behaviour, string message, object argument)
        {
            Type type = behaviour.GetType();
            if (!methods.TryGetValue((type, message), out MethodInfo method))
            {
                method = methods[(type, message)] = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            try
            {
                method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { argument }, null);
            }
            catch (Exception e)
            {
                // As in Unity, a script's exception is logged and the frame goes on.
                Console.WriteLine($"error: {e.GetType().Name} in {type.Name}.{message}: {e.Message}");
            }
        }
    }

    public static class Time
    {
        /// <summary>
        /// Always 0.02 s, the fixed frame length, unlike Unity, where deltaTime is the measured
        /// time of the last frame.
        /// </summary>
        public static float deltaTime => Engine.frameTime;
        public static float smoothDeltaTime => Engine.frameTime;
    }

    /// <summary>
    /// Only these three keys exist, unlike Unity's KeyCode, which lists every key.
    /// </summary>
    public enum KeyCode { A, D, Space }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKey(KeyCode key) => Engine.keys.Contains(key);

        public static bool GetMouseButtonDown(int button) => button == 0 && Engine.clicked;
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// The Camera of the first active object that has one, whatever its tag or enabled flag,
        /// unlike Unity, which returns the first enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main => Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        // Looks straight down: screen point (x, y) gives a ray down from the camera's height above world (x, z).
        public Ray ScreenPointToRay(Vector3 position) => new Ray(new Vector3(position.x, transform.position.y, position.y), Vector3.down);
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, string> strings = new Dictionary<string, string>();
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static string GetString(string key) => strings.GetValueOrDefault(key, "");
        public static void SetString(string key, string value) => strings[key] = value;
        public static int GetInt(string key) => ints.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// Prints the clip's name and ignores position and volume, unlike Unity, which plays the
        /// clip from a temporary source at that point.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1) => Console.WriteLine("sound " + clip.name);
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine("log " + message);
    }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(string name);

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene(Engine.sceneName);

        // Takes effect at the end of the frame.
        public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);
    }
}
