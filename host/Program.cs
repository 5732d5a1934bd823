/*
 * The console host: starts the game at its first scene and reads one command a line. A handler's
 * name presses that button, "NAME = text" types into an input field, "wait SECONDS" runs frames,
 * and "quit" or the end of the input quits. After each line it writes what changed on the screen.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    static void Main(string[] args)
    {
        Screen.currentResolution = new Resolution { width = Option(args, "-screen-width", 1080), height = Option(args, "-screen-height", 1920) };
        var game = new Game();
        Show(game, () => game.Load("Help"));
        string line;
        while ((line = Console.ReadLine()?.Trim()) != null && line != "quit")
            Show(game, () => Run(game, line));
        game.Quit();
    }

    static int Option(string[] args, string name, int otherwise)
    {
        int at = Array.IndexOf(args, name);
        return at >= 0 && at + 1 < args.Length ? int.Parse(args[at + 1]) : otherwise;
    }

    static void Run(Game game, string line)
    {
        int equals = line.IndexOf('=');
        if (line.StartsWith("wait "))
            game.Wait(float.Parse(line.Substring(5), CultureInfo.InvariantCulture));
        else if (equals > 0)
        {
            if (!game.Enter(line.Substring(0, equals).Trim(), line.Substring(equals + 1).Trim()))
                Console.WriteLine("unknown: " + line.Substring(0, equals).Trim());
        }
        else if (line != "")
        {
            int found = game.Press(line);
            if (found == 0) Console.WriteLine("unknown: " + line);
            if (found > 1) Console.WriteLine(line + " is on " + found + " components: type component." + line);
        }
    }

    /// <summary>
    /// Runs the command, then writes each object shown or hidden and each change to what it shows
    /// (a Text as "name: text"); a scene that loads is set against the scene as it was built.
    /// </summary>
    static void Show(Game game, Action command)
    {
        var before = new Dictionary<GameObject, (bool, string)>();
        game.built = () => { foreach (var o in game.objects) before.TryAdd(o, (o.activeSelf, State(o))); };
        game.built();
        command();
        foreach (var o in game.objects)
        {
            var (active, was) = before[o];
            string state = State(o);
            if (o.activeSelf != active) Console.WriteLine(o.name + (o.activeSelf ? " shown" : " hidden"));
            if (state != was) Console.WriteLine(o.name + ": " + state);
        }
    }

    /// <summary>What an object shows: its text, colour alpha, slider, sprite, volume or canvas match.</summary>
    static string State(GameObject o)
    {
        return string.Join(" ", o.components.Select(c =>
            c is Text t ? t.text
            : c is Image i ? "alpha " + Math.Round(i.color.a, 2)
            : c is Slider s ? "slider " + s.value + "/" + s.maxValue
            : c is SpriteRenderer r ? "sprite " + r.sprite?.name
            : c is AudioSource a ? "volume " + a.volume
            : c is CanvasScaler m ? "match " + m.matchWidthOrHeight
            : null).Where(x => x != null));
    }
}
