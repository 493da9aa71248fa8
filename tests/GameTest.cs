using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the player on the example's build list, as the example does, with nothing stored, and
/// drives frames, touches, keys and clicks through the stand-in loop. What the game prints is
/// caught in screen; a test fails when any message threw.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly StringWriter screen = new StringWriter();
    readonly StringWriter log = new StringWriter();
    readonly TextWriter console = Console.Out;
    readonly TextWriter deviceLog = Console.Error;

    protected GameTest()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Console.SetOut(screen);
        Console.SetError(log);
        PlayerPrefs.DeleteAll();
        Application.platform = RuntimePlatform.LinuxPlayer;
        Engine.Boot(Scenes.BuildList);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Console.SetError(deviceLog);
        Assert.Empty(Engine.errors);
    }

    protected static void Run(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame();
        }
    }

    protected static void Seconds(float seconds)
    {
        Run((int)Math.Ceiling(seconds * 60f));
    }

    /// <summary>The newest object of that name, active or not.</summary>
    protected static GameObject Obj(string name)
    {
        return Engine.Objects.Last(o => o.name == name);
    }

    protected static T Get<T>()
    {
        return Engine.Objects.Select(o => o.GetComponent<T>()).Last(c => c != null);
    }

    /// <summary>A UI click, as the example makes it: a message to the active object, then a frame.</summary>
    protected static void Click(string name, string method, object arg = null)
    {
        GameObject.Find(name).SendMessage(method, arg);
        Run(1);
    }

    /// <summary>What a click printed.</summary>
    protected string Printed(string name, string method)
    {
        screen.GetStringBuilder().Clear();
        Click(name, method);
        return screen.ToString().Replace("\r", "").TrimEnd();
    }

    protected static void Key(KeyCode key)
    {
        Input.PressKey(key);
        Run(1);
    }

    protected static string Text(string name)
    {
        return Obj(name).GetComponent<Text>().text;
    }

    protected static Color TextColor(string name)
    {
        return Obj(name).GetComponent<Text>().color;
    }

    protected static float Fill(string name)
    {
        return Obj(name).GetComponent<Image>().fillAmount;
    }

    protected static bool Shown(string name)
    {
        return Obj(name).activeInHierarchy;
    }

    protected static int ActiveCopies(string prefab)
    {
        return Engine.Objects.Count(o => o.name == prefab + "(Clone)" && o.activeInHierarchy);
    }

    protected static GameObject Player
    {
        get { return Obj("Player"); }
    }

    /// <summary>From the menu, the play button, until the play scene has started.</summary>
    protected static void StartPlay()
    {
        Run(1);
        Click("PlayButton", "MoveScene");
        Run(1);
    }

    /// <summary>Switches the spawners' objects off, so that only what a test places moves.</summary>
    protected static void Quiet()
    {
        foreach (var o in Engine.Objects.Where(o => o.name.StartsWith("SM_") || o.name == "Item_SpawnManager"))
        {
            o.SetActive(false);
        }
    }

    /// <summary>Takes a copy from the pool that T names, at the ship.</summary>
    protected static GameObject AtShip<T>() where T : Component
    {
        dynamic pool = Get<T>();
        return pool.GetPool(Player.transform.position);
    }
}
