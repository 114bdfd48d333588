using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine is static: tests run one at a time, each from a fresh engine with golf_menu loaded.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
    readonly StringWriter printed = new StringWriter();

    protected Play()
    {
        Console.SetOut(printed);
        Console.SetError(TextWriter.Null);
        Game.Start();
    }

    // What the stand-ins printed for the player.
    protected string Printed => printed.ToString();

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands) Game.Do(command);
    }

    protected static bool Shows(string text) => Game.Screen().Contains(text);

    protected static T Find<T>(string name) => Player.objects.First(o => o.name == name).GetComponent<T>();

    protected static bool Active(string name) => Player.objects.First(o => o.name == name).activeSelf;

    // A round from Hole01, going on at hole n.
    protected static void ToHole(int n)
    {
        Do("click Btn_Play");
        if (n == 1) return;
        SceneManager.LoadScene(n);
        Do("wait 0");
    }

    // Past the start screen and the fly-over, aiming.
    protected static void Tee() => Do("click Btn_play", "click Btn_stopFlyover");

    protected static Rigidbody Ball => Game.ball.GetComponent<Rigidbody>();

    // The ball frozen, the game screen, the arrows and the aim camera on, the roll camera off.
    protected static bool Aiming => Ball.isKinematic && Shows("[GameScreen]") && Active("AimCamera") && Active("AimingArrows") && !Active("RollCamera");
}
