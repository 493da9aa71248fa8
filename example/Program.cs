/*
 * Runs the game from the console. It fixes the culture, picks the platform from the arguments,
 * boots the scene list and runs one frame, then reads one command a line and turns each into
 * frames, input or printouts. Command splits the work among Run, Argument and Show. Main catches
 * the parse failures that Command raises and reports any entries added to Engine.errors after each
 * command.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part: boots the build list (scene 0 the menu, scene 1 play) and reads commands from
/// standard input, one a line, until the input ends, quit, or Application.Quit.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        // Invariant culture makes float.Parse and the "0.00" formats use a dot on every machine,
        // so "touch 0.5 0.2" parses the same everywhere.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Passing "android" anywhere among the arguments sets the Android platform; anything else
        // runs as LinuxPlayer.
        Application.platform = args.Contains("android") ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer;
        Engine.Boot(Scenes.BuildList);
        // One frame runs before the first prompt, so the menu scene has had a frame before any
        // command arrives.
        Engine.Frame();
        Console.WriteLine("menu up (" + Application.platform + "). commands: run N, touch X Y, key NAME, click OBJECT METHOD [ARG], ad finished|skipped|failed, show, prefs, quit");
        string line;
        // Ends when a script requests quit or standard input reaches its end, where ReadLine
        // returns null.
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            // Runs of spaces collapse, so "run   5" gives two words and a blank line gives none.
            string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (word.Length == 0)
            {
                continue;
            }
            // quit leaves the loop without setting quitRequested, so the closing message below is
            // not printed.
            if (word[0] == "quit")
            {
                break;
            }
            // The count taken before the command lets only new log errors be reported: 3 before
            // and 5 after prints 2.
            int errors = Engine.errors.Count;
            // A malformed command throws one of the caught types: a bad number, a missing word, or
            // an unknown key or ad name. Any other exception still ends Main.
            try
            {
                Command(word);
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
            {
                Console.WriteLine("? " + line);
            }
            if (Engine.errors.Count > errors)
            {
                Console.WriteLine("! " + (Engine.errors.Count - errors) + " error(s) in the log");
            }
        }
        // Only a quit requested through Application.Quit prints this, not the quit command or the
        // end of input.
        if (Application.quitRequested)
        {
            Console.WriteLine("application quit");
        }
    }

    static void Command(string[] word)
    {
        switch (word[0])
        {
            case "run":
                Run(int.Parse(word[1]));
                break;
            case "touch":
                Input.SetTouch(new Vector2(float.Parse(word[1]), float.Parse(word[2])));
                Run(1);
                break;
            case "key":
                // Enum.Parse is case-sensitive here, so "key Escape" works but "key escape" throws
                // ArgumentException and prints "?".
                Input.PressKey(Enum.Parse<KeyCode>(word[1]));
                Run(1);
                break;
            case "click":
                // GameObject.Find is tried first; the scan of Engine.Objects by exact name catches
                // any object Find does not return.
                GameObject target = GameObject.Find(word[1]) ?? Engine.Objects.FirstOrDefault(o => o.name == word[1]);
                if (target == null)
                {
                    Console.WriteLine("no object " + word[1]);
                    return;
                }
                // The message is sent inside a frame. A fourth word becomes an int, float or
                // string argument; without one the argument is null.
                Engine.Frame(() => target.SendMessage(word[2], word.Length > 3 ? Argument(word[3]) : null));
                break;
            case "ad":
                // Parsed ignoring case, so "ad skipped" sets Skipped for the next ad shown; no
                // frame runs.
                Advertisement.nextResult = Enum.Parse<ShowResult>(word[1], true);
                break;
            case "show":
                Show();
                break;
            case "prefs":
                foreach (var pref in PlayerPrefs.All)
                {
                    Console.WriteLine(pref.Key + " = " + pref.Value);
                }
                break;
            default:
                // An unknown command throws FormatException, so Main prints it with "?".
                throw new FormatException();
        }
    }

    static void Run(int frames)
    {
        // Stops early once quit is requested; an N of zero or less runs no frame.
        for (int i = 0; i < frames && !Application.quitRequested; i++)
        {
            Engine.Frame();
        }
    }

    static object Argument(string word)
    {
        // Int is tried first because "3" also parses as a float: "3" gives int 3, "0.5" float 0.5,
        // and "on" stays a string.
        if (int.TryParse(word, out int i))
        {
            return i;
        }
        return float.TryParse(word, out float f) ? f : word;
    }

    /// <summary>The screen: each active object's name and position, with what it shows.</summary>
    static void Show()
    {
        // activeInHierarchy also skips children of inactive parents, such as the labels inside a
        // hidden panel.
        foreach (var o in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            string line = o.name + " " + o.transform.position;
            Text text = o.GetComponent<Text>();
            if (text != null)
            {
                // A colour is printed only when it is not white, so a yellow label shows its
                // colour and a default one does not.
                line += " \"" + text.text + "\"" + (text.color == Color.white ? "" : " " + text.color);
            }
            Image image = o.GetComponent<Image>();
            if (image != null)
            {
                line += " fill " + image.fillAmount.ToString("0.00") + (image.color == Color.white ? "" : " " + image.color);
            }
            Button button = o.GetComponent<Button>();
            if (button != null && !button.interactable)
            {
                line += " (not interactable)";
            }
            Renderer renderer = o.GetComponent<Renderer>();
            if (renderer != null)
            {
                line += " offset " + renderer.material.mainTextureOffset;
            }
            AudioSource audio = o.GetComponent<AudioSource>();
            if (audio != null && audio.isPlaying)
            {
                // "(muted)" marks a source that is playing while the listener volume is zero.
                line += " playing " + audio.clip.name + (AudioListener.volume == 0f ? " (muted)" : "");
            }
            Console.WriteLine(line);
        }
        Console.WriteLine("time " + Time.timeSinceLevelLoad.ToString("0.00") + " s, timeScale " + Time.timeScale);
    }
}
