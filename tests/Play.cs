/*
 * Base for every test class. The constructor resets the process-wide state a run depends on and
 * starts the game at the splash, and Dispose fails the test if any exception was logged. Because
 * Console, PlayerPrefs and the random seed are shared, parallel test runs are turned off. The
 * helpers find objects by scene path or tag; Shows and Tagged consider active objects only.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GooglePlayGames.Native;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game as README does, at the splash, with no saved game.</summary>
public abstract class Play : IDisposable
{
    readonly TextWriter console = Console.Out;
    /// <summary>
    /// Captures all console output so tests can match the sound, ad, request and leaderboard lines.
    /// </summary>
    protected readonly StringWriter output = new StringWriter();

    protected Play()
    {
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        // A fixed seed makes spawns repeat, and the exact counts in the tests rely on that.
        UnityEngine.Random.InitState(3);
        NativeClient.SignInFails = false;
        Input.acceleration = new Vector3(0, 0, 0);
        Host.Start();
    }

    public void Dispose()
    {
        Console.SetOut(console);
        // Runs after the test body, so a logged exception fails even a test whose asserts passed.
        Assert.DoesNotContain("Exception in", output.ToString());
    }

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands)
            Host.Command(command);
    }

    protected static int Scene { get { return SceneManager.GetActiveScene().buildIndex; } }
    protected static T Get<T>(string path) { return GameObject.Find(path).GetComponent<T>(); }
    protected static string Text(string path) { return Get<Text>(path).text; }
    /// <summary>
    /// Needs an exact match on the whole text of an active Text, so captions with line breaks must
    /// include them.
    /// </summary>
    protected static bool Shows(string text) { return Engine.Scene().Any(o => o.activeInHierarchy && o.GetComponent<Text>() != null && o.GetComponent<Text>().text == text); }
    protected static List<GameObject> Tagged(string tag) { return Engine.Scene().Where(o => o.activeInHierarchy && o.tag == tag).ToList(); }
    protected static GameObject Player { get { return Tagged("player")[0]; } }
    protected static Slider Fuel { get { return Get<Slider>("Canvas/Panel game/Fule"); } }
    protected static string GameOver { get { return Text("Canvas/Panel game/gameover panel/goverstatus"); } }
    protected static Gazetgenerator Pickups { get { return Get<Gazetgenerator>("Gazetgenerator"); } }
    protected static GameObject Traffic { get { return Get<Cargenerator>("carGenerator").ecars[0]; } }

    /// <summary>From the splash through the shops to the game, with the free car and track.</summary>
    protected static void Drive(int coins = 0)
    {
        PlayerPrefs.SetInt("coins", coins);
        Do("wait 3.6", "click Menu.play", "click CarSelection.selectBtn", "click TrackSelection.selectBtn");
    }

    protected static GameObject Drop(GameObject prefab, float above, float right = 0)
    {
        // above shifts the copy up the road from the player, and right shifts it sideways.
        return UnityEngine.Object.Instantiate(prefab, Player.transform.position + new Vector3(right, above, 0), Quaternion.identity);
    }

    /// <summary>Plays on until done holds; calm keeps the tank full and the police away.</summary>
    protected static void Until(Func<bool> done, float seconds, bool calm = true)
    {
        // done is checked before each 0.1 s step, so a condition already true waits nothing; the
        // test fails once t reaches seconds. Calm is reapplied on every step because fuel drains
        // and other events re-enable the police generator.
        for (float t = 0; !done(); t += 0.1f)
        {
            Assert.True(t < seconds, "timed out");
            if (calm)
            {
                Fuel.value = 7;
                Get<Policegenerator>("police car generator").enabled = false;
            }
            Do("wait 0.1");
        }
    }
}
