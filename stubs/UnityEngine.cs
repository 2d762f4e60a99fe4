// Stand-in for the Unity engine (UnityEngine, the Unity 4.x scripting API), which does not run here.
// Written from how the game's scripts call it: only those members, doing their work as Unity does.
// PlayerLoop and the members marked "host" are not Unity's: they are what the host program uses
// to run frames, hand over the user's input and read what the frame drew.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static void Destroy(Object obj, float t = 0f)
        {
            // Only a GameObject can be destroyed here: a component throws InvalidCastException in
            // this cast, unlike Unity, which destroys that component alone.
            GameObject target = (GameObject)obj;
            float due = Time.time + t;
            float earlier;
            if (!PlayerLoop.dying.TryGetValue(target, out earlier) || due < earlier)
            {
                PlayerLoop.dying[target] = due;
            }
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            foreach (Component component in source.components.Skip(1))
            {
                // Components are shallow copies, so a field that points at the source's objects
                // still points there, unlike Unity, which repoints references inside the copied
                // object to the copy.
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public override string ToString()
        {
            return this.name;
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            this.activeSelf = true;
            this.transform = (Transform)this.AddComponent(typeof(Transform));
            foreach (Type type in components)
            {
                this.AddComponent(type);
            }
            PlayerLoop.objects.Add(this);
        }

        public bool activeSelf { get; private set; }

        public GameObject gameObject
        {
            get { return this; }
        }

        public static GameObject Find(string name)
        {
            return PlayerLoop.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
        }

        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            this.components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return this.components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return this.components.OfType<T>().ToArray();
        }

        public Component GetComponent(string type)
        {
            return this.components.FirstOrDefault(c => c.GetType().Name == type);
        }

        public void SetActive(bool value)
        {
            this.activeSelf = value;
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour behaviour in this.components.OfType<MonoBehaviour>().ToList())
            {
                // A method that no component has is skipped silently, unlike Unity, which logs an
                // error when SendMessage finds no receiver.
                PlayerLoop.Call(behaviour, methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return this.gameObject.transform; }
        }

        public Animation animation
        {
            get { return this.GetComponent<Animation>(); }
        }

        public AudioSource audio
        {
            get { return this.GetComponent<AudioSource>(); }
        }

        public T GetComponent<T>()
        {
            return this.gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = worldPosition - this.position;
            if (d.magnitude == 0f)
            {
                return;
            }
            double flat = Math.Sqrt(d.x * d.x + d.z * d.z);
            this.rotation = Quaternion.Euler((float)(-Math.Atan2(d.y, flat) * 180.0 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180.0 / Math.PI), 0f);
        }

        public void Rotate(Vector3 eulerAngles)
        {
            Vector3 e = this.rotation.eulerAngles + eulerAngles;
            this.rotation = Quaternion.Euler(e.x, e.y, e.z);
        }
    }

    public struct Vector3
    {
        public static readonly Vector3 up = new Vector3(0f, 1f, 0f);
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude
        {
            get { return (float)Math.Sqrt(this.x * this.x + this.y * this.y + this.z * this.z); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (a - b).magnitude;
        }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 d = target - current;
            float distance = d.magnitude;
            if (distance <= maxDistanceDelta || distance == 0f)
            {
                return target;
            }
            return current + d * (maxDistanceDelta / distance);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", this.x, this.y, this.z);
        }
    }

    // Held as its Euler angles in degrees: LookAt and Rotate about one axis are all that the scripts ask of it.
    public struct Quaternion
    {
        public static readonly Quaternion identity = new Quaternion();
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { eulerAngles = new Vector3(Quaternion.Wrap(x), Quaternion.Wrap(y), Quaternion.Wrap(z)) };
        }

        private static float Wrap(float angle)
        {
            angle %= 360f;
            return angle < 0f ? angle + 360f : angle;
        }
    }

    // Holds the translation and scale of TRS: the scripts' GUI matrices never rotate.
    public struct Matrix4x4
    {
        public static readonly Matrix4x4 identity = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(1f, 1f, 1f));
        internal Vector3 position;
        internal Vector3 scale;

        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            return new Matrix4x4 { position = pos, scale = s };
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector3 point)
        {
            return point.x >= this.x && point.x < this.x + this.width && point.y >= this.y && point.y < this.y + this.height;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "(x:{0:0.##}, y:{1:0.##}, width:{2:0.##}, height:{3:0.##})", this.x, this.y, this.width, this.height);
        }
    }

    public static class Mathf
    {
        public static int RoundToInt(float f)
        {
            return (int)Math.Round(f);
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1f;
        public static float time;
    }

    public static class Debug
    {
        internal static HashSet<string> lastFrame = new HashSet<string>();
        internal static HashSet<string> thisFrame = new HashSet<string>();

        // A line that the frame before also logged is collapsed, as the console does.
        public static void Log(object message)
        {
            string line = message.ToString();
            if (!PlayerLoop.running || !Debug.lastFrame.Contains(line))
            {
                Console.WriteLine(line);
            }
            if (PlayerLoop.running)
            {
                Debug.thisFrame.Add(line);
            }
        }
    }

    public class GUIStyle
    {
        public string name { get; set; }
    }

    public class Texture2D : Object
    {
    }

    public static class GUI
    {
        public static Matrix4x4 matrix = Matrix4x4.identity;
        public static Vector3? click;
        public static List<string> drawn = new List<string>();

        public static void Box(Rect position, string text, GUIStyle style)
        {
            GUI.Draw("Box", position, text, style.name);
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            GUI.Draw("Button", position, text, style.name);
            if (GUI.click == null)
            {
                return false;
            }
            Vector3 p = GUI.click.Value - GUI.matrix.position;
            return position.Contains(new Vector3(p.x / GUI.matrix.scale.x, p.y / GUI.matrix.scale.y, 0f));
        }

        public static void DrawTexture(Rect position, Texture2D image)
        {
            GUI.Draw("DrawTexture", position, null, image.name);
        }

        private static void Draw(string kind, Rect r, string text, string style)
        {
            Matrix4x4 m = GUI.matrix;
            Rect screen = new Rect(r.x * m.scale.x + m.position.x, r.y * m.scale.y + m.position.y, r.width * m.scale.x, r.height * m.scale.y);
            GUI.drawn.Add(kind + " " + screen + (text == null ? string.Empty : " \"" + text + "\"") + " " + style);
        }
    }

    public static class Screen
    {
        public static int width;
        public static int height;
    }

    public static class Application
    {
        public static int loadedLevel;
        public static object levelToLoad;
        public static bool quitting;

        public static void Quit()
        {
            // Only raises a flag, unlike Unity, which shuts the player down; the host's Frame
            // exits on it after the frame ends.
            Application.quitting = true;
        }

        public static void LoadLevel(int index)
        {
            Application.levelToLoad = index;
        }

        public static void LoadLevel(string name)
        {
            Application.levelToLoad = name;
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for this run, unlike Unity, which saves them between runs.
        /// </summary>
        private static Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            object value;
            return PlayerPrefs.values.TryGetValue(key, out value) && value is int ? (int)value : 0;
        }

        public static void SetInt(string key, int value)
        {
            PlayerPrefs.values[key] = value;
        }

        public static string GetString(string key)
        {
            object value;
            return PlayerPrefs.values.TryGetValue(key, out value) && value is string ? (string)value : string.Empty;
        }

        public static void SetString(string key, string value)
        {
            PlayerPrefs.values[key] = value;
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                // Only the object's active state and tag are checked, unlike Unity, which also
                // needs the Camera component itself to be enabled.
                GameObject camera = PlayerLoop.objects.FirstOrDefault(o => o.activeSelf && o.tag == "MainCamera");
                return camera == null ? null : camera.GetComponent<Camera>();
            }
        }
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
    }

    public class Animation : Behaviour
    {
        public string playing;

        public void Play(string animation)
        {
            // Only the clip name is recorded and nothing is returned, unlike Unity, whose Play
            // animates the clip and returns whether it started.
            this.playing = animation;
        }
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public struct RaycastHit
    {
        public Vector3 point;
    }

    public static class Resources
    {
        public static Dictionary<string, Object> assets = new Dictionary<string, Object>();

        public static Object Load(string path, Type systemTypeInstance)
        {
            Object asset;
            // The type argument is ignored and a path is looked up only among assets the host
            // registered, unlike Unity, which loads from Resources folders and filters by type.
            Resources.assets.TryGetValue(path, out asset);
            return asset;
        }
    }

    public static class Input
    {
        public static HashSet<string> down = new HashSet<string>();

        public static bool GetButtonDown(string buttonName)
        {
            return Input.down.Contains(buttonName);
        }
    }

    // Not Unity's: the player loop, and the scene's objects that it runs.
    public static class PlayerLoop
    {
        public static List<GameObject> objects = new List<GameObject>();
        internal static Dictionary<GameObject, float> dying = new Dictionary<GameObject, float>();
        internal static bool running;
        private static HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>();
        private static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        // One frame of step seconds times Time.timeScale; then the click and the buttons are spent.
        public static void Frame(float step)
        {
            PlayerLoop.running = true;
            Time.deltaTime = step * Time.timeScale;
            GUI.drawn.Clear();
            foreach (MonoBehaviour b in PlayerLoop.Behaviours().Where(b => PlayerLoop.awoken.Add(b)))
            {
                // Awake waits for the next Frame here, while Unity calls it as soon as the object
                // is loaded or created.
                PlayerLoop.Call(b, "Awake");
            }
            foreach (MonoBehaviour b in PlayerLoop.Behaviours().Where(b => b.enabled && PlayerLoop.started.Add(b)))
            {
                PlayerLoop.Call(b, "Start");
            }
            foreach (MonoBehaviour b in PlayerLoop.Behaviours().Where(b => b.enabled))
            {
                PlayerLoop.Call(b, "Update");
            }
            foreach (MonoBehaviour b in PlayerLoop.Behaviours().Where(b => b.enabled))
            {
                GUI.matrix = Matrix4x4.identity;
                // OnGUI runs once a frame here, unlike Unity, which calls it at least twice a
                // frame, for layout and for repaint, plus once per input event.
                PlayerLoop.Call(b, "OnGUI");
            }
            Time.time += Time.deltaTime;
            foreach (GameObject dead in PlayerLoop.dying.Where(d => d.Value <= Time.time).Select(d => d.Key).ToList())
            {
                PlayerLoop.objects.Remove(dead);
                PlayerLoop.dying.Remove(dead);
            }
            GUI.click = null;
            Input.down.Clear();
            Debug.lastFrame = Debug.thisFrame;
            Debug.thisFrame = new HashSet<string>();
            PlayerLoop.running = false;
        }

        internal static void Call(MonoBehaviour behaviour, string method, params object[] args)
        {
            MethodInfo m = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null)
            {
                m.Invoke(behaviour, args);
            }
        }

        private static IEnumerable<MonoBehaviour> Behaviours()
        {
            return PlayerLoop.objects.ToList().Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>().ToList());
        }
    }
}
