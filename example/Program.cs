// The start: does the host's part for the scripts in src/Assets. It builds the first scene, then reads commands,
// one a line, and turns them into clicks, hovers, mouse moves, key presses, slider drags and frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static partial class Program
{
    // What each button of the current scene calls, wired as the editor would.
    static Dictionary<string, Action> clicks = new Dictionary<string, Action>();

    /// <summary>
    /// With no argument the run opens the Title scene; a first argument such as "Main Menu" names
    /// another scene that AddScenes registers.
    /// </summary>
    public static void Main(string[] args)
    {
        Run(Console.In, args.Length > 0 ? args[0] : "Title");
    }

    public static void Run(TextReader input, string scene)
    {
        // Invariant culture makes float.Parse in the drag and wait commands, and every printed
        // number, use a dot as decimal mark on any machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Clear also empties the scene table, so AddScenes must come after it and before Load can
        // find any scene.
        Engine.Clear();
        AddScenes();
        Engine.Load(scene);
        string line;
        while ((line = input.ReadLine()) != null)
        {
            try
            {
                // A failing command, such as an unknown name, a bad number or an exception thrown
                // by a script, prints one error line, and reading goes on with the next line.
                Command(line.Trim());
            }
            catch (Exception e)
            {
                Engine.Print("error: " + e.Message);
            }
        }
    }

    static void Command(string line)
    {
        // Only the first space splits the line: "drag BGMSlider 75" gives verb "drag" and rest
        // "BGMSlider 75".
        int space = line.IndexOf(' ');
        string verb = space < 0 ? line : line.Substring(0, space);
        string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
        switch (verb)
        {
            case "":
                break;
            case "click":
                // The table holds the buttons of the scene built last, since each scene builder
                // replaces it.
                if (!clicks.TryGetValue(rest, out Action click))
                {
                    throw new ArgumentException("no button " + rest);
                }
                click();
                break;
            case "hover":
                Get<ButtonAnimation>(rest).PauseAnimation();
                // When no HoverSFX object exists, as outside the main menu, Find gives null and
                // the ?. skips the sound.
                GameObject.Find("HoverSFX")?.GetComponent<HoverManager>().PlaySFX();
                break;
            case "unhover":
                Get<ButtonAnimation>(rest).PlayAnimation();
                break;
            case "enter":
                Find(rest).SendMessage("OnMouseEnter");
                break;
            case "exit":
                Find(rest).SendMessage("OnMouseExit");
                break;
            case "key":
                Input.Press(Enum.Parse<KeyCode>(rest));
                // The key counts as down for this one frame only, because Frame releases every key
                // after Update and the coroutines.
                Engine.Frame();
                break;
            case "drag":
                // The value is taken after the last space, so the slider name may itself hold
                // spaces.
                int last = rest.LastIndexOf(' ');
                float value = float.Parse(rest.Substring(last + 1));
                Slider slider = Get<Slider>(rest.Substring(0, last));
                slider.value = value;
                // Only a SliderArtOffset on Sliders, as in Options from the main menu, gets
                // AssignCurrentArtwork; in Options 1 Sliders holds a SliderMove and the call is
                // skipped.
                GameObject.Find("Sliders")?.GetComponent<SliderArtOffset>()?.AssignCurrentArtwork(slider);
                break;
            case "wait":
                // Seconds become rounded frames of 1/60 s: "wait 0.5" runs 30 frames.
                Engine.Run(float.Parse(rest));
                break;
            case "show":
                Show(Find(rest));
                break;
            default:
                throw new ArgumentException("unknown command " + verb);
        }
    }

    static void Show(GameObject o)
    {
        // Each part is added only for a component the object has, e.g. "BGMSlider at (0.00, 0.00,
        // 0.00) value 50".
        string line = o.name + " at " + o.transform.position;
        Camera camera = o.GetComponent<Camera>();
        if (camera != null)
        {
            line += " size " + camera.orthographicSize.ToString("F2");
        }
        SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
        if (sprite != null)
        {
            line += " alpha " + sprite.color.a.ToString("F2");
        }
        Animator animator = o.GetComponent<Animator>();
        if (animator != null)
        {
            line += " animator " + (animator.enabled ? "enabled" : "disabled") + " speed " + animator.speed;
        }
        Slider slider = o.GetComponent<Slider>();
        if (slider != null)
        {
            line += " value " + slider.value;
        }
        TextMeshProUGUI text = o.GetComponent<TextMeshProUGUI>();
        if (text != null)
        {
            line += " text " + text.text;
        }
        Engine.Print(line);
    }

    static GameObject Find(string name)
    {
        return GameObject.Find(name) ?? throw new ArgumentException("no object " + name);
    }

    static T Get<T>(string name) where T : Component
    {
        return Find(name).GetComponent<T>() ?? throw new ArgumentException(name + " has no " + typeof(T).Name);
    }
}
