// The host: does Unity's part for the game's scripts on the stand-in engine. It loads scene 0, then reads
// the user's actions from standard input, one a line, and prints what the game shows (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        // Invariant culture makes float.Parse in "click", and every number printed, use a dot as
        // the decimal point on any machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // A fixed 1920x1200 screen keeps anything laid out from Screen the same on every run.
        Screen.width = 1920;
        Screen.height = 1200;
        Scenes.Load(0);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // A missing word gives IndexOutOfRangeException, a bad number or an unknown action
            // FormatException, and a bare "collide" an ArgumentException from a negative Substring
            // length; each one prints "unknown action".
            try
            {
                // The whole line goes along too, since object names such as "Pause & Quit" hold
                // spaces.
                Program.Act(line.Split(' '), line);
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
            {
                Console.WriteLine("unknown action: " + line);
            }
        }
    }

    private static void Act(string[] words, string line)
    {
        string rest = line.Substring(words[0].Length).Trim();
        switch (words[0])
        {
            case "load":
                Scenes.Load(int.Parse(words[1]));
                break;
            case "frames":
                // Each Frame clears GUI.drawn first, so only the GUI calls of the last frame get
                // printed.
                for (int i = int.Parse(words[1]); i > 0; i--)
                {
                    Program.Frame();
                }
                foreach (string drawn in GUI.drawn)
                {
                    Console.WriteLine(drawn);
                }
                break;
            case "click":
                // Screen pixels; the click holds until the end of the next frame, which clears it.
                GUI.click = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0f);
                break;
            case "fire":
                // Held down for the next frame only; Frame empties Input.down after it.
                Input.down.Add("Fire1");
                break;
            case "hit":
                Program.Use(rest, o => new AS_Bullet().Strike(o));
                break;
            case "collide":
                // The last word is the striker's tag: "collide movement4-1 bullet" strikes
                // movement4-1 with an object tagged bullet that is not in the scene.
                string tag = words[words.Length - 1];
                GameObject striker = Scenes.Prefab(tag);
                striker.tag = tag;
                Program.Use(rest.Substring(0, rest.Length - tag.Length).Trim(), o => o.SendMessage("OnCollisionEnter", new Collision { gameObject = striker }));
                break;
            case "pref":
                // Stored as a string, so PlayerPrefs.GetInt reads 0 for it; words after the value
                // are dropped.
                PlayerPrefs.SetString(words[1], words[2]);
                break;
            case "show":
                if (rest.Length > 0)
                {
                    Program.Use(rest, Program.Show);
                    break;
                }
                // With no name, lists each active object with its position, its yaw in degrees and
                // its playing clip, if it has an Animation.
                foreach (GameObject o in PlayerLoop.objects.Where(o => o.activeSelf))
                {
                    Animation animation = o.GetComponent<Animation>();
                    Console.WriteLine(o.name + " " + o.transform.position + " " + Program.Text(o.transform.rotation.eulerAngles.y) + (animation == null ? string.Empty : " " + animation.playing));
                }
                break;
            default:
                throw new FormatException();
        }
    }

    // A frame of 0.1 s, then the scene load or the quit that it asked for.
    private static void Frame()
    {
        PlayerLoop.Frame(0.1f);
        // Cleared before loading so that a request is acted on once; it holds an index or a scene
        // name that is looked up in Scenes.names.
        object level = Application.levelToLoad;
        Application.levelToLoad = null;
        if (level != null)
        {
            Scenes.Load(level is int ? (int)level : Array.IndexOf(Scenes.names, level));
        }
        if (Application.quitting)
        {
            Console.WriteLine("quit");
            Environment.Exit(0);
        }
    }

    private static void Use(string name, Action<GameObject> action)
    {
        // Finds only an active object, the first of that name in scene order.
        GameObject o = GameObject.Find(name);
        if (o == null)
        {
            Console.WriteLine("no object " + name);
            return;
        }
        action(o);
    }

    private static void Show(GameObject o)
    {
        foreach (Behaviour c in o.GetComponents<Behaviour>())
        {
            // Static fields are listed too, so flags such as FPSInputController.isshoot show;
            // properties are not listed.
            foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
            {
                Console.WriteLine(c.GetType().Name + "." + field.Name + " = " + Program.Text(field.GetValue(c)));
            }
        }
    }

    private static string Text(object value)
    {
        GUIStyle style = value as GUIStyle;
        // Floats get at most two decimals, 12.3456 giving 12.35; a GUIStyle prints its name.
        return value == null ? "null" : style != null ? style.name : value is float ? ((float)value).ToString("0.##") : value.ToString();
    }
}
