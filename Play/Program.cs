// The console start, a stand-in for the Unity host and not the real thing: it loads the scenes of
// the build order, runs frames, and turns typed commands into the clicks, slider, toggle and
// dropdown choices that Unity's UI would send.
using System;
using System.Globalization;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// The build order: the scripts of each scene, by build index.
    /// </summary>
    public static readonly Type[][] BuildOrder =
    {
        new[] { typeof(MainMenu) },
        new[] { typeof(MainMenu), typeof(TextUpdater) },
        new[] { typeof(PreTaskText), typeof(ScoreBox) },
        new[] { typeof(LawnMowing), typeof(Timer), typeof(ScoreBox) },
        new[] { typeof(PaintingWall), typeof(Timer), typeof(ScoreBox) },
        new[] { typeof(ParkBoarders), typeof(Timer), typeof(ScoreBox) },
        new[] { typeof(RoomBoarders), typeof(Timer), typeof(ScoreBox) },
        new[] { typeof(Apples), typeof(Timer), typeof(ScoreBox) },
        new[] { typeof(Aquarium), typeof(Timer), typeof(ScoreBox) },
        new[] { typeof(Chocolate), typeof(Timer), typeof(ScoreBox) },
        new[] { typeof(PlanksForPoarch), typeof(ScoreBox) },
        new[] { typeof(GameOver) },
        new[] { typeof(DropdownSample) },
    };
    /// <summary>
    /// Waits are counted in frames of this length: "wait 2" runs 120 frames, "wait 120.5" runs
    /// 7230.
    /// </summary>
    const float FrameTime = 1f / 60;

    public static void Main(string[] args)
    {
        // With no argument the main menu opens; an index outside the build order is only logged,
        // so no scene comes in.
        Open(args.Length > 0 ? int.Parse(args[0]) : 0);
        Print();
        string line;
        // Quit is checked only before a read, so the scene printed after QuitGame still shows; end
        // of input also ends the loop.
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            string said = Command(line);
            if (said != null)
            {
                Console.WriteLine(said);
            }
            Print();
        }
    }

    /// <summary>
    /// Opens the scene of that build index and runs its first frame.
    /// </summary>
    public static void Open(int buildIndex)
    {
        // Scripts join floats into their labels, so the invariant culture fixes the decimal point
        // whatever the machine's settings.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // LoadScene checks the index against this, so it has to be set first.
        Engine.BuildOrder = BuildOrder;
        // LoadScene only marks the scene pending; this frame swaps it in and runs each Start, then
        // each Update, before Open returns.
        SceneManager.LoadScene(buildIndex);
        Engine.Frame(FrameTime);
    }

    /// <summary>
    /// Carries out one typed command; returns what it has to say, or null.
    /// </summary>
    public static string Command(string line)
    {
        // Three parts at most: the verb, the argument, and the rest with its inner spaces kept;
        // runs of spaces count as one.
        string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        string verb = words.Length > 0 ? words[0] : "";
        string argument = words.Length > 1 ? words[1] : null;
        string rest = words.Length > 2 ? words[2] : null;
        float seconds;
        int choice;
        // A wait with no number or with extra words falls through to the method search; a negative
        // or sub-frame wait runs no frame.
        if (verb == "wait" && rest == null && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
        {
            for (int frame = (int)Math.Round(seconds / FrameTime); frame > 0; frame--)
            {
                Engine.Frame(FrameTime);
            }
            return null;
        }
        GameObject target = Find(argument);
        TMP_Dropdown dropdown = target == null ? null : target.GetComponent<TMP_Dropdown>();
        // Stores the choice without a frame; a later command such as OnButtonClick reads it.
        if (verb == "pick" && dropdown != null && int.TryParse(rest, NumberStyles.Integer, CultureInfo.InvariantCulture, out choice))
        {
            dropdown.value = choice;
            return null;
        }
        // Only a TMP_InputValidator subclass of that name in TMPro, in the assembly holding
        // TMP_DigitValidator, is accepted.
        Type validatorType = argument == null ? null : typeof(TMP_DigitValidator).Assembly.GetType("TMPro." + argument);
        if (verb == "type" && rest != null && validatorType != null && validatorType.IsSubclassOf(typeof(TMP_InputValidator)))
        {
            TMP_InputValidator validator = (TMP_InputValidator)Activator.CreateInstance(validatorType);
            string text = "";
            int caret = 0;
            // Each character is offered as if typed at the caret into text that starts empty; the
            // returned char is ignored, and text and caret are reported as the validator leaves
            // them.
            foreach (char ch in rest)
            {
                validator.Validate(ref text, ref caret, ch);
            }
            return "text: " + text + "  caret: " + caret;
        }
        // The first script, in build order, that declares a public instance method of that name
        // takes the call; inherited methods are not searched.
        foreach (MonoBehaviour script in Engine.Scripts)
        {
            MethodInfo method = script.GetType().GetMethod(verb, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
            if (method == null)
            {
                continue;
            }
            ParameterInfo[] parameters = method.GetParameters();
            object[] values = new object[parameters.Length];
            try
            {
                // The words after the verb must match the parameters: "PlayGame" takes none,
                // "OnValueChanged 3" takes one.
                if (parameters.Length != words.Length - 1)
                {
                    throw new FormatException();
                }
                if (parameters.Length == 1)
                {
                    // So "true" becomes a bool and "3" an int; text that doesn't parse lands in
                    // the catch.
                    values[0] = Convert.ChangeType(argument, parameters[0].ParameterType, CultureInfo.InvariantCulture);
                }
            }
            catch (FormatException)
            {
                return "Can't read \"" + line + "\": " + verb + " takes " + (parameters.Length == 0 ? "no argument" : "a " + parameters[0].ParameterType.Name);
            }
            method.Invoke(script, values);
            // A scene load that the call asks for is swapped in here, before the next command.
            Engine.Frame(FrameTime);
            return null;
        }
        return "Can't read \"" + line + "\": scene " + SceneManager.GetActiveScene().buildIndex + " has no method " + verb;
    }

    /// <summary>
    /// The object of the active scene with that name, or null.
    /// </summary>
    public static GameObject Find(string name)
    {
        return Engine.Objects.Find(gameObject => gameObject.name == name);
    }

    /// <summary>
    /// Prints the active build index and each enabled text of the scene.
    /// </summary>
    static void Print()
    {
        Console.WriteLine("scene " + SceneManager.GetActiveScene().buildIndex);
        foreach (GameObject gameObject in Engine.Objects)
        {
            // An object with both kinds of label prints two lines; escaped newlines keep each
            // label on one line.
            Text text = gameObject.GetComponent<Text>();
            TextMeshProUGUI meshText = gameObject.GetComponent<TextMeshProUGUI>();
            if (text != null && text.enabled)
            {
                Console.WriteLine(gameObject.name + ": " + text.text.Replace("\n", "\\n"));
            }
            if (meshText != null && meshText.enabled)
            {
                Console.WriteLine(gameObject.name + ": " + meshText.text.Replace("\n", "\\n"));
            }
        }
    }
}
