using System;
using System.IO;
using System.Reflection;
using UnityEngine;

// The scripts keep static state, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test on an empty scene, with the engine's and the scripts' static state as at a new
/// start of the game. The tests send the messages that Unity would.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        GameObject.scene.Clear();
        PlayerPrefs.DeleteAll();
        Input.touches = new Touch[0];
        Input.keysDown.Clear();
        Time.time = 0;
        Screen.width = 800;
        Screen.height = 480;
        Application.loadedLevel = -1;
        Sound.is_Sound_On = true;
        Replay.is_restart = false;
        PauseMenuMenu.is_pause = false;
        PlayerCar_Script.besttime = 0;
        BatteryCollect.charge = 0;
        typeof(mainMenuController).GetField("counter", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
    }

    protected static GameObject Make(string name, GameObject parent = null)
    {
        GameObject g = new GameObject(name);
        if (parent != null) g.transform.parent = parent.transform;
        return g;
    }

    protected static Texture2D[] Textures() { return new[] { new Texture2D(), new Texture2D() }; }

    /// <summary>A button 50 pixels square at the screen's corner.</summary>
    protected static GUITexture Button(GameObject g, Texture2D[] textures)
    {
        GUITexture button = g.AddComponent<GUITexture>();
        button.pixelInset = new Rect(0, 0, 50, 50);
        button.texture = textures[0];
        return button;
    }

    /// <summary>One frame with a touch in the given phase at the point.</summary>
    protected static void Touch(GameObject g, TouchPhase phase, float x = 25, float y = 25)
    {
        Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x, y) } };
        g.SendMessage("Update");
        Input.touches = new Touch[0];
    }

    /// <summary>One frame with the key pressed down.</summary>
    protected static void Key(GameObject g, KeyCode key)
    {
        Input.keysDown.Add(key);
        g.SendMessage("Update");
        Input.keysDown.Clear();
    }

    /// <summary>What the action writes to the log.</summary>
    protected static string Log(Action act)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try { act(); }
        finally { Console.SetOut(console); }
        return log.ToString();
    }
}
