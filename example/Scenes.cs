// The game's scenes, built in code as the scene files would hold them.
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// The order is the scene index; the host turns a name given to Application.LoadLevel into its
    /// place here.
    /// </summary>
    public static readonly string[] names = { "MainMenu", "Selection", "Level1", "Level2", "Level3", "LevelEnd", "Level5" };
    /// <summary>
    /// The next free slot of the Rect layout that Add hands out; reset on each load.
    /// </summary>
    private static int spot;

    public static void Load(int index)
    {
        Console.WriteLine("scene " + index + " " + Scenes.names[index]);
        PlayerLoop.objects.Clear();
        Application.loadedLevel = index;
        Scenes.spot = 0;
        if (index == 0)
        {
            GameObject panel = Scenes.Add("mainMenu");
            panel.SetActive(false);
            quitCode dialog = Scenes.Add("quitCode", typeof(quitCode)).GetComponent<quitCode>();
            dialog.quit = dialog.gameObject;
            dialog.mainMenu = panel;
            Scenes.Add("AdmobVNTISObject", typeof(AdmobVNTIS));
            Scenes.Add("AdmobVNTISInterstitialObject", typeof(AdmobVNTIS_Interstitial));
        }
        else if (index == 1)
        {
            Scenes.Add("selection", typeof(selection), typeof(AudioSource));
        }
        else
        {
            // Index 2 gets 12 targets, 3 gets 15, and each other index, 4 to 6, gets 17.
            Scenes.Level(index == 2 ? 12 : index == 3 ? 15 : 17);
        }
    }

    // An asset: not in the scene until it is copied in.
    public static GameObject Prefab(string name)
    {
        GameObject prefab = new GameObject(name);
        // The constructor puts every object in the scene list, so it is taken out again here; Find
        // and frames then never see it.
        PlayerLoop.objects.Remove(prefab);
        return prefab;
    }

    private static void Level(int targets)
    {
        GameObject player = Scenes.Add("Player", typeof(playerhealth1), typeof(FPSInputController));
        Scenes.Add("GameMaster", typeof(GameMaster)).GetComponent<GameMaster>().healthR.width = 100f;
        GameObject scorer = Scenes.Add("Score", typeof(score));
        scorer.GetComponent<score>().player = player;
        Scenes.Add("Main Camera", typeof(Camera), typeof(AudioSource)).tag = "MainCamera";
        Scenes.Add("Pause & Quit", typeof(PauseGame));
        Scenes.Add("PictureHit", typeof(PictureHit));
        Scenes.Add("Health", typeof(health));
        Scenes.Add("CF-FPP", typeof(TouchController));
        Scenes.Add("Time", typeof(GameTime));
        for (int i = 1; i <= targets; i++)
        {
            // Targets stand 6 apart: i = 1 gives x = -48, i = 9 gives 0, i = 17 gives 48.
            float x = (i - 9) * 6f;
            // Every fourth target is a tank at z 60 whose point is 3 less in z and 2 up; the
            // others are marines at z 40, movement6 when i % 4 is 3 (3, 7, 11) and movement4
            // otherwise.
            if (i % 4 == 0)
            {
                tank1 tank = Scenes.Add("tank1-" + i, typeof(tank1), typeof(tank1hit)).GetComponent<tank1>();
                tank.transform.position = new Vector3(x, 0f, 60f);
                tank.point = Scenes.Add("tank1-" + i + " point");
                tank.point.transform.position = new Vector3(x, 2f, 57f);
                tank.bullet = Scenes.Prefab("bullet");
            }
            else
            {
                Scenes.Marine((i % 4 == 3 ? "movement6-" : "movement4-") + i, new Vector3(x, 0f, 40f)).scorer = scorer;
            }
        }
        // This marine stands off the row, at x 70, and gets no scorer.
        Scenes.Marine("movement5", new Vector3(70f, 0f, 40f));
        Scenes.Add("spawn", typeof(spawn)).transform.position = new Vector3(-20f, 0f, 20f);
        // Registered so that Resources.Load with this path finds the Marine prefab.
        Resources.assets["_prefabs/Marine"] = Scenes.Prefab("Marine");
        Scenes.Add("rotate", typeof(rotate));
        Scenes.Add("oncollision", typeof(oncollision)).transform.position = new Vector3(10f, 0f, 10f);
    }

    // A marine of the script that its name begins with, with its hit handler, an Animation, three
    // waypoints to patrol from where it stands and a fourth, its firing spot, near the player.
    private static dynamic Marine(string name, Vector3 at)
    {
        // The script is the part of the name before '-', found in the game's assembly, as is its
        // hit handler, named after the script plus "hit".
        Type type = typeof(score).Assembly.GetType(name.Split('-')[0]);
        GameObject marine = Scenes.Add(name, type, type.Assembly.GetType(type.Name + "hit"), typeof(Animation));
        marine.transform.position = at;
        // For a marine at (-48, 0, 40) these are (-48, 0, 30), (-43, 0, 35), (-48, 0, 40) and
        // (-24, 0, 10).
        Vector3[] points = { at + new Vector3(0f, 0f, -10f), at + new Vector3(5f, 0f, -5f), at, new Vector3(at.x / 2f, 0f, 10f) };
        Component script = marine.GetComponent(type.Name);
        for (int k = 0; k < 4; k++)
        {
            GameObject point = Scenes.Add(name + " point" + (k + 1));
            point.transform.position = points[k];
            // The script must have public fields point1 to point4; otherwise GetField gives null
            // and the call throws.
            type.GetField("point" + (k + 1)).SetValue(script, point);
        }
        // Returned as dynamic so that the caller can set scorer without naming the script's type.
        return script;
    }

    // An object of the scene: its GUIStyle and texture fields blank placeholders named after the field,
    // each Rect field a spot of its own on the 1280x800 layout.
    private static GameObject Add(string name, params Type[] components)
    {
        GameObject o = new GameObject(name, components);
        foreach (Component c in o.GetComponents<Component>())
        {
            foreach (FieldInfo field in c.GetType().GetFields())
            {
                if (field.FieldType == typeof(GUIStyle))
                {
                    field.SetValue(c, new GUIStyle { name = field.Name });
                }
                if (field.FieldType == typeof(Texture2D))
                {
                    field.SetValue(c, new Texture2D { name = field.Name });
                }
                if (field.FieldType == typeof(Rect))
                {
                    // Eight slots of 160 by 100 to a row, each 150 by 90: spot 0 is at (0, 0),
                    // spot 7 at (1120, 0), spot 8 at (0, 100).
                    field.SetValue(c, new Rect(Scenes.spot % 8 * 160f, Scenes.spot / 8 * 100f, 150f, 90f));
                    Scenes.spot++;
                }
            }
        }
        return o;
    }
}
