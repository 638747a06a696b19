using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The game's start, playing Unity's part: a phone at scene 0, driven by one command a line
/// (wait S, click Type.method, open PATH, tilt X, back); after each it prints the screen.
/// </summary>
public static class Host
{
    static readonly string[] roadTags = { "player", "ecar", "police", "ambulance", "bike", "plane", "coin", "fulecane", "magnet", "sheld" };
    static bool loaded;

    public static void Main()
    {
        Start();
        Console.WriteLine(Screen());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Command(line);
            Console.WriteLine(Screen());
        }
    }

    public static void Start()
    {
        Application.platform = RuntimePlatform.Android;
        Application.isEditor = false;
        Time.timeScale = 1;
        Engine.SceneBuilder = index => { loaded = true; Scenes.Build(index); };
        SceneManager.LoadScene(0);
    }

    public static void Command(string line)
    {
        string[] words = line.Trim().Split(new[] { ' ' }, 2);
        string arg = words.Length > 1 ? words[1].Trim() : "";
        bool number = float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float value);
        switch (words[0])
        {
            case "wait" when number:
                Play(value);
                return;
            case "tilt" when number:
                Input.acceleration = new Vector3(value, 0, 0);
                return;
            case "click":
                Click(arg);
                break;
            case "open":
                GameObject panel = Engine.Scene().FirstOrDefault(o => Path(o) == arg);
                if (panel == null)
                    Console.WriteLine("no object " + arg);
                else
                    panel.SetActive(true);
                break;
            case "back":
                Input.keys.Add(KeyCode.Escape);
                break;
            case "":
                return;
            default:
                Console.WriteLine("commands: wait S, click Type.method, open PATH, tilt X, back");
                return;
        }
        // A touch or a key lasts one frame.
        Play(Engine.FrameTime);
    }

    // Plays the frames, the back key let go after the first; a scene that the last of them loaded gets
    // its first frame too, as the phone shows a loaded scene only after its scripts have started.
    static void Play(float seconds)
    {
        loaded = false;
        for (long n = (long)Math.Round(seconds / Engine.FrameTime); n > 0 || loaded; n--)
        {
            loaded = false;
            Engine.Run(Engine.FrameTime);
            Input.keys.Remove(KeyCode.Escape);
        }
    }

    // What a UI button's OnClick does: calls a public method of the scene's active component of that type.
    static void Click(string target)
    {
        int dot = target.LastIndexOf('.');
        string type = dot < 0 ? target : target.Substring(0, dot), method = target.Substring(dot + 1);
        Component c = Engine.Scene().Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<Component>())
            .FirstOrDefault(k => k.GetType().Name == type && (!(k is Behaviour b) || b.enabled));
        var m = c == null ? null : c.GetType().GetMethod(method, Type.EmptyTypes);
        if (m == null)
            Console.WriteLine("no button " + target + " here");
        else
            m.Invoke(c, null);
    }

    public static string Path(GameObject o)
    {
        return o.transform.parent == null ? o.name : Path(o.transform.parent.gameObject) + "/" + o.name;
    }

    public static string Screen()
    {
        var lines = new System.Collections.Generic.List<string> { "== scene " + SceneManager.GetActiveScene().buildIndex };
        foreach (GameObject o in Engine.Scene().Where(o => o.activeInHierarchy))
        {
            Text text = o.GetComponent<Text>();
            Slider slider = o.GetComponent<Slider>();
            if (text != null && text.text != "")
                lines.Add(Path(o) + ": " + text.text.Replace("\n", " /"));
            if (slider != null)
                lines.Add(Path(o) + " [" + slider.value.ToString("0.00") + "]");
            if (roadTags.Contains(o.tag))
                lines.Add(o.tag + " " + o.name + " at " + (Vector2)o.transform.position);
        }
        return string.Join(Environment.NewLine, lines);
    }
}
