// The program's start: plays the engine host's part for the scripts in src/. It builds the levels
// (Scenes.cs), runs the engine stand-in's frames and feeds a player's input from typed commands.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    // dotnet run -- [level] [menu22]
    public static void Main(string[] args)
    {
        int level;
        // The first argument picks the level when it parses as an integer, else 0; "menu22"
        // anywhere in the arguments builds Menu22 instead of Menu.
        Start(args.Length > 0 && int.TryParse(args[0], out level) ? level : 0, Array.IndexOf(args, "menu22") >= 0);
        string line;
        // Reads one command per line until input ends or a frame sets Engine.quit.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
            Run(line);
        if (Engine.quit)
            Console.WriteLine("quit");
    }

    public static void Start(int level, bool menu22)
    {
        Scenes.menu22 = menu22;
        Engine.quit = false;
        // Must be set before Load, which calls it at once.
        Engine.buildLevel = Scenes.Build;
        Engine.Load(level);
    }

    public static void Run(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float x = 0, y = 0;
        KeyCode key;
        // True when the second word is a number and so is a third, if there is one.
        bool numbers = w.Length > 1 && Number(w[1], out x) && (w.Length < 3 || Number(w[2], out y));
        // wait turns seconds into frames of Time.deltaTime: at 0.02 s, "wait 1" runs 50 frames,
        // and "wait 0.01" rounds 0.5 to even and runs none.
        if (w.Length == 2 && w[0] == "wait" && numbers)
            for (int frames = (int)Math.Round(x / Time.deltaTime); frames > 0 && !Engine.quit; frames--)
                Engine.Frame(KeyCode.None, null);
        else if (w.Length == 3 && w[0] == "click" && numbers)
            Engine.Frame(KeyCode.None, new Vector2(x, y));
        else if (w.Length == 2 && w[0] == "key" && Enum.TryParse(w[1], out key))
            Engine.Frame(key, null);
        else if (w.Length == 2 && w[0] == "send")
            Engine.Send(w[1]);
        else if (w.Length == 1 && w[0] == "show")
            Show();
        else if (w.Length > 0)
            Console.WriteLine("unknown command: " + line);
    }

    private static bool Number(string word, out float value) { return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value); }

    /// <summary>
    /// Prints the last frame's GUI calls, then each active object's world position.
    /// </summary>
    private static void Show()
    {
        foreach (GUI.Drawn d in GUI.drawn)
            Console.WriteLine(d);
        foreach (GameObject o in Engine.objects)
            if (o.activeInHierarchy)
                Console.WriteLine("object " + o.name + " " + o.transform.position);
    }
}
