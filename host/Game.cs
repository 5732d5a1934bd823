/*
 * Plays the Unity engine's part for the game's scripts, the engine not being rebuilt here: builds
 * each scene's objects in code, sets the fields that Unity's inspector holds, sends Awake, Start,
 * FixedUpdate, Update and OnApplicationQuit, and presses a button by calling its handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Game
{
    public const float FrameTime = 0.02f;

    /// <summary>The objects of the scene that is loaded, and those kept from earlier scenes.</summary>
    public readonly List<GameObject> objects = new List<GameObject>();

    /// <summary>Called as a scene has been built, before its scripts' Awake and Start.</summary>
    public Action built;

    /// <summary>Each scene's GameObjects that hold scripts, with their components in start order.</summary>
    static readonly Dictionary<string, (string, Type[])[]> scenes = new Dictionary<string, (string, Type[])[]>(StringComparer.OrdinalIgnoreCase)
    {
        ["Help"] = new[] { ("helper", new[] { typeof(helperController) }) },
        ["MainScene"] = new[] { ("loading", new[] { typeof(LoadingScript) }), ("music", new[] { typeof(AudioSource), typeof(mainSound) }) },
        ["StartScene"] = new[] { ("starter", new[] { typeof(AudioSource), typeof(starter) }) },
        ["test"] = new[]
        {
            ("game", new[]
            {
                typeof(AudioSource), typeof(PlayerData), typeof(dateSaver), typeof(research), typeof(Marks), typeof(SceneController),
                typeof(shopController), typeof(messager), typeof(die), typeof(levelUP), typeof(sounds), typeof(fraction),
                typeof(fractionController), typeof(shopRashodniki), typeof(shopGun), typeof(shopBag), typeof(shopArm),
                typeof(armController), typeof(map), typeof(locationController), typeof(inventory), typeof(textUpdater),
                typeof(translate), typeof(inventoryTranslate), typeof(radio), typeof(offAds), typeof(Links),
            }),
            ("canvas", new[] { typeof(CanvasScaler), typeof(autoResol) }),
        },
    };

    /// <summary>Array sizes, from the indexes that the scripts use.</summary>
    static readonly Dictionary<string, int> sizes = new Dictionary<string, int>
    {
        ["helperController.obj"] = 3, ["SceneController.obj"] = 8, ["SceneController.ButtonObjects"] = 7, ["Marks.star"] = 5,
        ["shopController.ShopObjects"] = 4, ["fractionController.objFraction"] = 3, ["fractionController.ncrSlider"] = 3,
        ["fractionController.bosSlider"] = 3, ["fractionController.reySlider"] = 3, ["shopRashodniki.buy"] = 6,
        ["shopRashodniki.cell"] = 6, ["shopRashodniki.CountLabels"] = 6, ["shopGun.GunSprites"] = 12, ["shopBag.BagSprites"] = 5,
        ["shopBag.PriceTexts"] = 4, ["armController.ArmObjects"] = 7, ["map.objects"] = 7, ["map.objectsENG"] = 7,
        ["locationController.LocationObjects"] = 7, ["inventory.CountTexts"] = 6, ["inventory.AudioClips"] = 7,
        ["textUpdater.StatPanels"] = 4, ["textUpdater.UpperLabels"] = 9, ["textUpdater.PlayerPanelLabels"] = 13,
        ["translate.txt"] = 6, ["translate.ActionTexts"] = 5, ["inventoryTranslate.FoodDescriptions"] = 6,
        ["inventoryTranslate.TradeFoodDescriptions"] = 6, ["inventoryTranslate.gunT"] = 14, ["inventoryTranslate.bagT"] = 4,
    };

    /// <summary>Fields that mean the object of another field.</summary>
    static readonly Dictionary<string, string> shared = new Dictionary<string, string>
    {
        ["research.LogTitleText"] = "TitleText", ["translate.mark0"] = "QuestionText",
    };

    /// <summary>GameObjects that the scripts colour or draw on, and those that the scene starts hidden.</summary>
    static readonly string[] coloured = { "ButtonObjects", "star", "objects", "objectsENG" };
    static readonly string[] drawn = { "gunObj", "bagObj" };
    static readonly string[] hidden =
        ("obj1 obj2 obj3 obj4 obj5 obj6 obj7 trader diePanel fractionPanel rateObj yesno MessagePanel wave mapRUS mapENG " +
         "ShopObjects0 ShopObjects1 ShopObjects2 ShopObjects3 fractionController.button").Split(' ');

    static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

    /// <summary>Loads a scene as Unity does: the old objects go, but those kept; then Awake and Start on the new ones.</summary>
    public void Load(string scene)
    {
        SceneManager.pending = null;
        objects.RemoveAll(o => !o.kept);
        int first = objects.Count;
        foreach (var (name, types) in scenes[scene])
        {
            var holder = new GameObject(name);
            foreach (var type in types) holder.AddComponent(type);
            // The music plays through the AudioSource beside it, and the canvas matches height.
            if (holder.GetComponent<mainSound>() != null) holder.GetComponent<mainSound>().mSound = holder.GetComponent<AudioSource>();
            if (holder.GetComponent<CanvasScaler>() != null) holder.GetComponent<CanvasScaler>().matchWidthOrHeight = 1;
            objects.Add(holder);
        }
        Wire(Scripts(objects.Skip(first)));
        var added = objects.Skip(first).ToList();
        built?.Invoke();
        Send(added, "Awake");
        Send(added, "Start");
    }

    /// <summary>Sets each field that the scene's inspector holds to an object named after it.</summary>
    void Wire(List<MonoBehaviour> scripts)
    {
        var made = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        var fields = scripts.SelectMany(s => s.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
            .Where(f => InScene(f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType)).Select(f => (s, f))).ToList();
        foreach (var (script, field) in fields)
        {
            if (field.GetValue(script) != null) continue;
            string key = script.GetType().Name + "." + field.Name;
            string name = shared.TryGetValue(key, out var other) ? other : fields.Count(x => x.f.Name == field.Name) > 1 ? key : field.Name;
            if (!field.FieldType.IsArray)
            {
                field.SetValue(script, Make(field.FieldType, name, field.Name, made));
                continue;
            }
            var element = field.FieldType.GetElementType();
            var array = Array.CreateInstance(element, sizes.GetValueOrDefault(key));
            for (int i = 0; i < array.Length; i++)
                array.SetValue(Make(element, name + i, field.Name, made), i);
            field.SetValue(script, array);
        }
    }

    /// <summary>Whether a field of this type holds something of the scene.</summary>
    static bool InScene(Type type)
    {
        return type == typeof(GameObject) || type == typeof(AudioClip) || type == typeof(Sprite) || typeof(Component).IsAssignableFrom(type);
    }

    /// <summary>A blank clip or sprite, or a GameObject carrying the component that the field's type names.</summary>
    object Make(Type type, string name, string field, Dictionary<string, object> made)
    {
        if (made.TryGetValue(name, out var found)) return found;
        if (type == typeof(AudioClip)) return made[name] = new AudioClip(name);
        if (type == typeof(Sprite)) return made[name] = new Sprite(name);
        var o = new GameObject(name);
        o.SetActive(!hidden.Contains(name));
        if (coloured.Contains(field)) o.AddComponent<Image>();
        if (drawn.Contains(field)) o.AddComponent<SpriteRenderer>();
        objects.Add(o);
        made[name] = type == typeof(GameObject) ? o : o.AddComponent(type);
        // The scene's bars run to 100; the scripts set the others' maximum.
        if (made[name] is Slider bar) bar.maxValue = 100;
        return made[name];
    }

    static List<MonoBehaviour> Scripts(IEnumerable<GameObject> from)
    {
        return from.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
    }

    /// <summary>Calls the message on each script that has it, as Unity does.</summary>
    void Send(IEnumerable<GameObject> to, string message)
    {
        foreach (var script in Scripts(to))
        {
            var key = (script.GetType(), message);
            if (!messages.TryGetValue(key, out var method))
                messages[key] = method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (method != null) Call(script, method);
        }
    }

    /// <summary>An exception is written with its component and method, as Unity's console does, and the game goes on.</summary>
    static void Call(MonoBehaviour script, MethodInfo method)
    {
        try
        {
            method.Invoke(script, null);
        }
        catch (TargetInvocationException e)
        {
            Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " at " + script.GetType().Name + "." + method.Name);
        }
    }

    /// <summary>One frame: FixedUpdate, then Update, on every script; a pending scene load completes at its end.</summary>
    public void Frame()
    {
        Time.deltaTime = FrameTime;
        Send(objects, "FixedUpdate");
        Send(objects, "Update");
        if (SceneManager.pending != null) Load(SceneManager.pending);
    }

    public void Wait(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / FrameTime); i++) Frame();
    }

    /// <summary>
    /// Presses the button whose handler is named, as "handler" or "component.handler", then runs a
    /// frame. Returns how many components have it: the button is pressed only when that is one.
    /// </summary>
    public int Press(string handler)
    {
        string[] parts = handler.Split('.');
        var found = Scripts(objects)
            .Where(s => parts.Length == 1 || s.GetType().Name.Equals(parts[0], StringComparison.OrdinalIgnoreCase))
            .Select(s => (s, m: s.GetType().GetMethod(parts[parts.Length - 1],
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase | BindingFlags.DeclaredOnly, Type.EmptyTypes)))
            .Where(x => x.m != null).ToList();
        if (found.Count != 1) return found.Count;
        Call(found[0].s, found[0].m);
        Frame();
        return 1;
    }

    /// <summary>Types text into the input field of that name; false when there is none.</summary>
    public bool Enter(string field, string text)
    {
        var input = objects.FirstOrDefault(o => o.name.Equals(field, StringComparison.OrdinalIgnoreCase))?.GetComponent<Text>();
        if (input == null) return false;
        input.text = text;
        return true;
    }

    public void Quit()
    {
        Send(objects, "OnApplicationQuit");
        PlayerPrefs.Save();
    }
}
