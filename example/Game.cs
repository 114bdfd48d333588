// The start: does the Unity player's part for the built game. It registers the scenes' builders,
// loads golf_menu, hands the player's commands to the scripts and prints the screen after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    // What the active scene shows: its panels, and on a hole the ball, the scorecard, the shoot button and the music.
    public static readonly List<GameObject> panels = new List<GameObject>();
    public static Transform ball;
    public static Scorecard scorecard;
    public static ShootBall shootButton;
    public static AudioSource music;
    static bool quit;

    static Game()
    {
        Player.scenes.Add(("golf_menu", Scenes.Menu));
        for (int number = 1; number <= 18; number++)
        {
            int hole = number;
            Player.scenes.Add(($"Hole{hole:00}", () => Scenes.Hole(hole)));
        }
        Application.quitting += () => quit = true;
    }

    public static void Main() => Run(Console.In);

    public static void Run(TextReader commands)
    {
        Start();
        Console.WriteLine(Screen());
        for (string line; !quit && (line = commands.ReadLine()) != null;)
        {
            Do(line);
            if (!quit) Console.WriteLine(Screen());
        }
    }

    // A fresh engine with golf_menu loaded.
    public static void Start()
    {
        Player.Reset();
        quit = false;
        SceneManager.LoadScene("golf_menu");
        Settle();
    }

    public static void Do(string command)
    {
        string[] words = command.Trim().Split(' ', 2);
        string arg = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "click": Click(arg); break;
            case "hold":
                shootButton.held = true;
                Wait(arg);
                shootButton.held = false;
                break;
            case "drag": Drag(float.Parse(arg, CultureInfo.InvariantCulture)); break;
            case "key": Input.keysDown.Add(Enum.Parse<KeyCode>(arg)); break;
            case "wait": Wait(arg); break;
            case "quit": quit = true; return;
            default: Console.WriteLine("commands: click NAME, hold S, drag DX, key Escape|Space, wait S, quit"); return;
        }
        Settle();
    }

    // A button or an animation event: the public method of the first component in the scene that has it.
    static void Click(string method)
    {
        MonoBehaviour target = Player.objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).FirstOrDefault(c => c.GetType().GetMethod(method) != null);
        if (target == null) Console.WriteLine("nothing here has " + method);
        else target.GetType().GetMethod(method).Invoke(target, System.Reflection.BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    // One finger: down, ten moves of a tenth of DX each, then up in the frame that Settle runs.
    static void Drag(float dx)
    {
        for (int i = 0; i <= 10; i++)
        {
            Input.touches = new[] { new Touch { phase = i == 0 ? TouchPhase.Began : TouchPhase.Moved, position = new Vector2(400 + dx * i / 10, 300), deltaPosition = new Vector2(i == 0 ? 0 : dx / 10, 0) } };
            Player.Frame();
        }
        Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(400 + dx, 300) } };
    }

    static void Wait(string seconds)
    {
        for (int i = (int)Math.Round(float.Parse(seconds, CultureInfo.InvariantCulture) / Player.step); i > 0; i--) Player.Frame();
    }

    // A frame, and after a scene load the new scene's first frame.
    static void Settle()
    {
        while (Player.Frame()) { }
    }

    public static string Screen()
    {
        string lines = "== " + SceneManager.GetActiveScene().name + (ball == null ? "" : $"  ball {ball.position}  strokes {scorecard.scoreThisHole}  music " + (music.mute ? "muted" : music.volume.ToString(CultureInfo.InvariantCulture)));
        foreach (GameObject panel in panels.Where(p => p.activeInHierarchy))
            lines += $"\n[{panel.name}] " + string.Join("  ", panel.GetComponentsInChildren<Text>().Select(t => t.gameObject.name + ": " + t.text)
                .Concat(panel.GetComponentsInChildren<Button>().Select(b => "(" + b.gameObject.name + (b.interactable ? ")" : " off)"))));
        return lines;
    }
}
