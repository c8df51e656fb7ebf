using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The game's one scene, built in code in place of the scene file the Unity player would load.
/// Every object or asset the scripts' public fields reference gets a blank placeholder named after
/// its field.
/// </summary>
public static class Scene
{
    public static List<GameObject> placeholders = new List<GameObject>();

    public static void Build()
    {
        placeholders.Clear();
        Screen.SetResolution(1080, 1920, true);
        foreach (Type script in new[] { typeof(GameData), typeof(GameLogic), typeof(NGUI_Manager), typeof(HoleManager), typeof(AudioManager), typeof(Characters_cls) })
        {
            new GameObject(script.Name).AddComponent(script);
        }

        NGUI_Manager ui = NGUI_Manager._instance;
        ui.bgSet.bg = Blanks("bgSet.bg", 3);
        ui.previewCharacters.characters = Blanks("previewCharacters.character", 4);
        // Prefabs are assets, not scene objects: they wait under an inactive holder.
        GameObject prefabs = new GameObject("Prefabs");
        prefabs.SetActive(false);
        HoleManager._instance.EnemySet = new Enemy[2];
        for (int i = 0; i < 2; i++)
        {
            HoleManager._instance.EnemySet[i] = new GameObject("EnemySet" + i).AddComponent<Enemy>();
            HoleManager._instance.EnemySet[i].transform.parent = prefabs.transform;
        }
        foreach (MonoBehaviour script in new MonoBehaviour[] { ui, HoleManager._instance, AudioManager._instance })
        {
            Fill(script, "");
        }

        ui._3d.Platform_.AddComponent<MeshFilter>().mesh = new Mesh { vertices = new Vector3[24] };
        ui._3d.Platform_.AddComponent<GradientVerts>();
        ui.gameplay.Maincam.gameObject.AddComponent<SSsettings>();
        ui.gameplay.LeftbtnCol.AddComponent<BoxCollider>();
        ui.gameplay.RightbtnCol.AddComponent<BoxCollider>();
        // As the game opens on its menu: the first background and character, no gameplay window.
        ui.windows.gameplay_Window.SetActive(false);
        for (int i = 1; i < 4; i++)
        {
            ui.previewCharacters.characters[i].SetActive(false);
        }
        for (int i = 1; i < 3; i++)
        {
            ui.bgSet.bg[i].SetActive(false);
        }
    }

    /// <summary>Runs frames at 60 a second.</summary>
    public static void Run(float seconds)
    {
        for (int i = 0; i < seconds * 60; i++)
        {
            Engine.RunFrame();
        }
    }

    static GameObject Placeholder(string name)
    {
        GameObject go = new GameObject(name);
        placeholders.Add(go);
        return go;
    }

    static GameObject[] Blanks(string name, int count)
    {
        GameObject[] blanks = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            blanks[i] = Placeholder(name + i);
        }
        return blanks;
    }

    static void Fill(object target, string prefix)
    {
        foreach (FieldInfo field in target.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            object value = field.GetValue(target);
            if (value != null && field.FieldType.IsDefined(typeof(SerializableAttribute), false))
            {
                Fill(value, prefix + field.Name + ".");
            }
            else if (value == null)
            {
                field.SetValue(target, Blank(field.FieldType, prefix + field.Name));
            }
        }
    }

    static object Blank(Type type, string name)
    {
        if (type == typeof(GameObject))
        {
            return Placeholder(name);
        }
        if (typeof(Component).IsAssignableFrom(type))
        {
            return Placeholder(name).AddComponent(type);
        }
        UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
        asset.name = name;
        if (asset is Material material)
        {
            material.mainTexture = new Texture2D(1, 1) { name = name };
        }
        return asset;
    }
}

/// <summary>
/// Plays the Unity player's part: loads the scene, runs frames, and sends each line typed on
/// standard input ("GameLogic StartGame") as a tap on that button sends it.
/// </summary>
public static class Program
{
    static Dictionary<GameObject, (bool shown, string text)> seen = new Dictionary<GameObject, (bool, string)>();

    public static void Main()
    {
        Scene.Build();
        Report();
        Scene.Run(1.5f);
        Report();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            GameObject target = words.Length == 2 ? GameObject.Find(words[0]) : null;
            if (target == null)
            {
                Console.WriteLine("Type an object and a method, e.g. GameLogic StartGame");
                continue;
            }
            target.SendMessage(words[1]);
            Scene.Run(1.5f);
            Report();
        }
    }

    /// <summary>Prints each label whose text changed and each placeholder shown or hidden since the last call.</summary>
    static void Report()
    {
        foreach (GameObject go in Scene.placeholders)
        {
            UILabel label = go.GetComponent<UILabel>();
            (bool shown, string text) now = (go.activeSelf, label == null ? null : label.text);
            if (seen.TryGetValue(go, out var before))
            {
                if (now.text != before.text)
                {
                    Console.WriteLine("  " + go.name + ": \"" + now.text + "\"");
                }
                if (now.shown != before.shown)
                {
                    Console.WriteLine("  " + (now.shown ? "shown: " : "hidden: ") + go.name);
                }
            }
            seen[go] = now;
        }
    }
}
