// Stand-in for the Unity engine: time, scenes, saved settings, input, logging, gizmos and the plain components the game's scripts use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
    public static class Time {
        public static float timeScale = 1f;
        /// <summary>The frame's real length times timeScale.</summary>
        public static float deltaTime { get; internal set; }
    }

    public class AsyncOperation {
        internal int sceneIndex;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
        /// <summary>While false, progress holds at 0.9 and the scene waits.</summary>
        public bool allowSceneActivation = true;
    }

    public static class Application {
        public static int loadedLevel => EngineHost.activeScene;
        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);

        public static AsyncOperation LoadLevelAsync(string name) {
            AsyncOperation operation = new AsyncOperation { sceneIndex = EngineHost.SceneIndex(name) };
            if (operation.sceneIndex >= 0) EngineHost.loads.Add(operation);
            return operation;
        }

        /// <summary>
        /// Only prints the address; Unity opens it in the browser.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("Open URL: " + url);

        public static void Quit() {
            Console.WriteLine("Application.Quit");
            EngineHost.quit = true;
        }
    }

    /// <summary>Kept in the file the host names, one key a line, so progress survives a restart.</summary>
    public static class PlayerPrefs {
        internal static readonly SortedDictionary<string, string> values = new SortedDictionary<string, string>();
        static string file;

        internal static void Open(string path) {
            file = path;
            values.Clear();
            if (path != null && File.Exists(path))
                foreach (string line in File.ReadAllLines(path).Where(l => l.Contains('=')))
                    values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
        }

        /// <summary>
        /// Each change rewrites the whole file at once, whereas Unity writes only on
        /// PlayerPrefs.Save or on quit.
        /// </summary>
        static void Set(string key, string value) {
            values[key] = value;
            if (file != null) File.WriteAllLines(file, values.Select(kv => kv.Key + "=" + kv.Value));
        }

        public static int GetInt(string key, int defaultValue = 0) =>
            values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : defaultValue;
        public static void SetInt(string key, int value) => Set(key, value.ToString());
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out string v) ? v : defaultValue;
        public static void SetString(string key, string value) => Set(key, value);
        public static bool HasKey(string key) => values.ContainsKey(key);
    }

    /// <summary>
    /// Only None and R exist here; Unity defines many keys, with R at the same value.
    /// </summary>
    public enum KeyCode { None = 0, R = 114 }

    public static class Input {
        internal static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();
        public static bool GetKeyUp(KeyCode key) => released.Contains(key);
    }

    public static class Debug {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public static class Gizmos {
        public static Color color = Color.white;
        public static Matrix4x4 matrix = Matrix4x4.identity;
        public static void DrawCube(Vector3 center, Vector3 size) =>
            Debug.Log("Gizmos.DrawCube at " + matrix.MultiplyPoint(center) + " size " + size + " " + color);
        public static void DrawSphere(Vector3 center, float radius) =>
            Debug.Log("Gizmos.DrawSphere at " + matrix.MultiplyPoint(center) + " radius " + radius + " " + color);
    }

    public static class AudioListener {
        public static float volume = 1f;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour {
        /// <summary>
        /// Prints the clip's name and plays nothing.
        /// </summary>
        public void PlayOneShot(AudioClip clip) => Debug.Log("Sound: " + clip.name);
    }

    public class ScriptableObject : Object { }
    public class Texture : Object { }
    public class Texture2D : Texture { }

    public class Material : Object {
        public Color color = Color.white;
        public Texture mainTexture;
        public override string ToString() => color + " " + (mainTexture ? mainTexture.name : "no texture");
    }

    public class Renderer : Component {
        public Material material = new Material();
    }

    public class Rigidbody : Component {
        public bool isKinematic;
    }

    public class Collider : Behaviour { }

    public class BoxCollider : Collider {
        public Vector3 size = Vector3.one;
    }

    public class Collision {
        public GameObject gameObject { get; }
        public Collision(GameObject gameObject) { this.gameObject = gameObject; }
    }

    public class Animator : Behaviour {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
        public override string ToString() => string.Join(", ", bools.Select(kv => kv.Key + "=" + kv.Value));
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class AddComponentMenu : Attribute {
        public AddComponentMenu(string menuName) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }
}

namespace UnityEngine.SceneManagement {
    public struct Scene {
        public int buildIndex { get; internal set; }
        public string name { get; internal set; }
    }

    public static class SceneManager {
        public static Scene GetActiveScene() =>
            new Scene { buildIndex = EngineHost.activeScene, name = EngineHost.scenes[EngineHost.activeScene].name };

        public static void LoadScene(string sceneName) => LoadScene(EngineHost.SceneIndex(sceneName));

        /// <summary>The load happens at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex) {
            // An index outside the list is ignored without any message, whereas Unity logs an
            // error.
            if (sceneBuildIndex >= 0 && sceneBuildIndex < EngineHost.scenes.Count) EngineHost.sceneToLoad = sceneBuildIndex;
        }
    }
}

namespace UnityEngine.UI {
    [RequireComponent(typeof(RectTransform))]
    public class Graphic : MonoBehaviour { }

    public class Image : Graphic { }

    public class Text : Graphic {
        public string text = "";
    }

    public class Slider : MonoBehaviour {
        public float value;
    }

    public class Button : MonoBehaviour {
        public bool interactable = true;
    }
}

namespace UnityEngine.EventSystems {
    public class PointerEventData { }
}
