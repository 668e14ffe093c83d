// The start: a console program that does the engine's part for the scripts in src/ and no more.
// It builds scene 0 (the menu) and scene 1 (the game) as the scenes would hold them, calls each
// behaviour's Start and then Update each frame, passes clicks to what each button is wired to and
// prints the screen after each command read from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each scene from code, keeps its objects in creation order with one click action per
/// button name, and acts as the engine's frame loop. screen, find and click all read the shared
/// objects list.
/// </summary>
public class Host
{
    private static readonly Color white = new Color(1, 1, 1);
    private static readonly Color yellow = new Color(1, 1, 0);
    /// <summary>
    /// Color is a record struct, so lookups match by value. A colour gets a name only if all four
    /// channels match exactly, alpha 1 included.
    /// </summary>
    private static readonly Dictionary<Color, string> colourNames = new Dictionary<Color, string>
    {
        [white] = "white", [yellow] = "yellow", [new Color(1, 215f / 255, 0)] = "gold",
        [Color.black] = "black", [Color.red] = "red", [Color.green] = "green", [Color.blue] = "blue",
    };

    /// <summary>
    /// Build index of the scene shown. loadScene changes it only after accepting the index.
    /// </summary>
    public int scene;
    /// <summary>
    /// Inactive objects stay in this list, but behaviours, click and screen skip them until a
    /// script calls SetActive(true).
    /// </summary>
    public readonly List<GameObject> objects = new List<GameObject>();
    /// <summary>
    /// Keyed by object name, so each button in a scene needs its own name. A second button with the
    /// same name would replace the first one's action.
    /// </summary>
    private readonly Dictionary<string, Action> clicks = new Dictionary<string, Action>();
    private readonly TextWriter output;

    public Host(TextWriter output)
    {
        this.output = output;
        // The loader is set before scene 0 is built, so a script that calls
        // SceneManager.LoadScene, even from Start, rebuilds through this host.
        SceneManager.loader = loadScene;
        loadScene(0);
    }

    /// <summary>
    /// The first screen printed also drains the sounds that Start played. The loop ends at end of
    /// input or at a line that trims to "quit".
    /// </summary>
    public static void Main()
    {
        Host host = new Host(Console.Out);
        Console.WriteLine(host.screen());
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            host.command(line);
            Console.WriteLine(host.screen());
        }
    }

    public void command(string line)
    {
        // Splitting into at most two parts keeps everything after the first space as the argument.
        // For example, "wait 1.5" gives 1.5 seconds, parsed with the invariant culture so the dot
        // works in any locale. A bare "click" or an unparsable number falls through to the help
        // line.
        string[] words = line.Trim().Split(' ', 2);
        if (words[0] == "click" && words.Length == 2)
        {
            click(words[1].Trim());
        }
        else if (words[0] == "wait" && words.Length == 2
            && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds))
        {
            wait(seconds);
        }
        else
        {
            output.WriteLine("commands: click NAME, wait SECONDS, quit");
        }
    }

    /// <summary>
    /// Drops the old scene's objects, builds scene 0 or 1 and calls each behaviour's Start; any
    /// other build index is refused and the scene stays.
    /// </summary>
    public void loadScene(int index)
    {
        // A refused index returns before anything is cleared, so the current objects, click table
        // and scene number stay as they were.
        if (index != 0 && index != 1)
        {
            output.WriteLine("scene " + index + " is not in the build list; scene " + scene + " stays");
            return;
        }
        objects.Clear();
        clicks.Clear();
        scene = index;
        if (index == 0)
        {
            buildMenu();
        }
        else
        {
            buildGame();
        }
        // Start runs only after the whole scene is built, so every field the build step assigns is
        // already set. Only behaviours on active objects get Start.
        foreach (MonoBehaviour behaviour in behaviours())
        {
            call(behaviour, "Start");
        }
    }

    private void buildMenu()
    {
        // One object carries the AudioSource and both menu scripts, so each script reaches the
        // AudioSource through its own gameObject.
        GameObject menu = add("menu", null);
        menu.AddComponent<AudioSource>();
        changeScene scenes = menu.AddComponent<changeScene>();
        scenes.introMusic = new AudioClip { name = "introMusic" };
        changeDifficulty picker = menu.AddComponent<changeDifficulty>();
        picker.defaultButtonColor = white;
        picker.selectedButtonColor = yellow;
        // Each lambda reads the picker field when clicked and passes that button's own object to
        // changeDifficultySetting.
        picker.easyButton = button("easyButton", "Easy", () => picker.changeDifficultySetting(picker.easyButton));
        picker.mediumButton = button("mediumButton", "Medium", () => picker.changeDifficultySetting(picker.mediumButton));
        picker.extremeButton = button("extremeButton", "Extreme", () => picker.changeDifficultySetting(picker.extremeButton));
        // The Play button is kept in no field; clicking it only asks changeScene for scene 1.
        button("playButton", "Play", () => scenes.changeOfScene(1));
    }

    /// <summary>
    /// Sets each of gameManager's scene fields to the object of the same name, as the scene does.
    /// </summary>
    private void buildGame()
    {
        GameObject game = add("game", null);
        game.AddComponent<AudioSource>();
        // Each name passed to set must equal a public instance field of gameManager exactly.
        // Otherwise GetField returns null, and the call throws out of loadScene, because it is not
        // wrapped in run.
        gameManager manager = game.AddComponent<gameManager>();
        set(manager, add("highScoreDisplay", ""));
        set(manager, add("minuteBox", "0"));
        set(manager, add("secondBox", ":90"));
        set(manager, button("startButton", "Start", manager.startGame));
        set(manager, button("resetButton", "Play again", manager.reset)).SetActive(false);
        set(manager, add("levelText", "Level")).SetActive(false);
        set(manager, add("levelDisplay", "")).SetActive(false);
        set(manager, add("scoreDisplay", "0"));
        // The Animator is added before the object is deactivated. From then on, this object gets
        // no Update and is not printed until a script shows it.
        GameObject word = set(manager, add("word", ""));
        manager.anim = word.AddComponent<Animator>();
        word.SetActive(false);
        set(manager, add("LetterDisplay", "")).SetActive(false);
        // Makes 15 tiles named btn, btn1 … btn14; only the first has no number.
        for (int i = 0; i < 15; i++)
        {
            GameObject tile = null;
            // tile is declared inside the loop, so each lambda captures its own variable. The
            // lambda is built before the assignment, but it reads tile only when clicked, and by
            // then tile holds the created object.
            tile = set(manager, button(i == 0 ? "btn" : "btn" + i, "", () => manager.chosenLetter(tile)));
            tile.GetComponent<Button>().interactable = false;
        }
        button("menuButton", "Menu", () => manager.changeOfScene(0));
        // Each clip is named after its field, so screen prints the field name when that sound
        // plays.
        foreach (string sound in new[] { "rightButton", "wrongButton", "foundWordSnd", "endGameSnd", "countDownSnd" })
        {
            typeof(gameManager).GetField(sound).SetValue(manager, new AudioClip { name = sound });
        }
        // words.txt is read from the program's directory when scene 1 is built. If the file is
        // missing, File.ReadAllText throws out of loadScene.
        manager.textFile = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "words.txt")));
        manager.defaultButtonColor = white;
    }

    private GameObject add(string name, string label)
    {
        GameObject created = new GameObject(name);
        // A null label gives no Text component, while "" gives one with empty text. Only objects
        // with a Text, Image or non-interactable Button are printed.
        if (label != null)
        {
            created.AddComponent<Text>().text = label;
        }
        objects.Add(created);
        return created;
    }

    private GameObject button(string name, string label, Action onClick)
    {
        GameObject created = add(name, label);
        // The Image keeps its default white, and the Button starts interactable.
        created.AddComponent<Image>();
        created.AddComponent<Button>();
        clicks[name] = onClick;
        return created;
    }

    private static GameObject set(gameManager manager, GameObject field)
    {
        typeof(gameManager).GetField(field.name).SetValue(manager, field);
        return field;
    }

    private List<MonoBehaviour> behaviours()
    {
        // ToList returns a snapshot, so a scene change during a Start or Update loop clears
        // objects without breaking the loop that is running.
        return objects.Where(shown => shown.activeSelf).SelectMany(shown => shown.GetComponents<MonoBehaviour>()).ToList();
    }

    private void call(MonoBehaviour behaviour, string name)
    {
        // NonPublic lets private Start and Update methods be found. A behaviour without the method
        // is skipped without a message.
        MethodInfo method = behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (method != null)
        {
            run(() => method.Invoke(behaviour, null));
        }
    }

    /// <summary>
    /// Prints what a script throws and goes on, as the engine's console does.
    /// </summary>
    private void run(Action action)
    {
        try
        {
            action();
        }
        catch (Exception error)
        {
            // Invoke wraps what a script throws in TargetInvocationException. Unwrapping it prints
            // the script's own exception type. Click actions run directly, so they are not
            // wrapped.
            Exception thrown = error is TargetInvocationException ? error.InnerException : error;
            output.WriteLine(thrown.GetType().Name + ": " + thrown.Message);
        }
    }

    public GameObject find(string name)
    {
        // Matches inactive objects too and returns null when no name matches.
        return objects.FirstOrDefault(shown => shown.name == name);
    }

    /// <summary>
    /// Clicks the active button of that name if it is interactable, then runs one frame.
    /// </summary>
    public void click(string name)
    {
        // Only active objects with a Button count, so hidden buttons are reported as missing.
        GameObject target = objects.FirstOrDefault(shown => shown.name == name && shown.activeSelf && shown.GetComponent<Button>() != null);
        if (target == null)
        {
            output.WriteLine("no active button named " + name);
        }
        else if (!target.GetComponent<Button>().interactable)
        {
            output.WriteLine(name + " is not interactable");
        }
        else
        {
            run(clicks[name]);
            // The frame runs even when the click action threw, because run has already caught the
            // exception.
            frame();
        }
    }

    /// <summary>
    /// Runs that many seconds of frames at 60 a second.
    /// </summary>
    public void wait(double seconds)
    {
        // The frame count is seconds × 60, rounded: 1.5 gives 90 frames and 0.1 gives 6. Anything
        // under 1/120 of a second, or a negative value, runs no frames.
        for (int i = 0; i < Math.Round(seconds * 60); i++)
        {
            frame();
        }
    }

    public void frame()
    {
        // Each frame is a fixed 1/60 s, so a script's timers advance the same way on every run.
        Time.deltaTime = 1f / 60;
        foreach (MonoBehaviour behaviour in behaviours())
        {
            call(behaviour, "Update");
        }
    }

    /// <summary>
    /// The scene, each active object with its text and colours, and the sounds played since the
    /// last call.
    /// </summary>
    public string screen()
    {
        StringBuilder shownText = new StringBuilder("scene " + scene + (scene == 0 ? " (menu)" : " (game)") + "\n");
        List<string> sounds = new List<string>();
        foreach (GameObject shown in objects.Where(shown => shown.activeSelf))
        {
            List<string> parts = new List<string>();
            if (shown.GetComponent<Text>() is Text label)
            {
                parts.Add("\"" + label.text + "\" " + colourName(label.color));
            }
            if (shown.GetComponent<Image>() is Image image)
            {
                parts.Add("image " + colourName(image.color));
            }
            if (shown.GetComponent<Button>() is Button pressable && !pressable.interactable)
            {
                parts.Add("not interactable");
            }
            if (parts.Count > 0)
            {
                shownText.AppendLine("  " + shown.name + ": " + string.Join(", ", parts));
            }
            // Played clips are cleared once printed, so each sound is reported once. Sounds on
            // inactive objects stay queued until their object is shown again.
            if (shown.GetComponent<AudioSource>() is AudioSource source)
            {
                sounds.AddRange(source.played.Select(clip => clip.name));
                source.played.Clear();
            }
        }
        // For example, the menu right after loading ends in "  sounds: introMusic", and ends in
        // "none" if nothing played.
        return shownText + "  sounds: " + (sounds.Count == 0 ? "none" : string.Join(", ", sounds));
    }

    private static string colourName(Color colour)
    {
        // An unnamed colour prints as its r, g and b floats; alpha is left out.
        return colourNames.TryGetValue(colour, out string name) ? name : colour.r + ", " + colour.g + ", " + colour.b;
    }
}
