using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test begins a new session: the static state that outlives scene loads is set back, and the
/// scenes are played through the start's commands.
/// </summary>
public abstract class Session
{
    protected Session()
    {
        Score.cash = 100;
        Score.score = 0;
        Score.maxpoints = 0;
        Score.ChocoCakeMade = false;
        PreTaskText.ScenesM.Clear();
        PreTaskText.roundswant = 1;
        PreTaskText.roundsplayed = 0;
        PreTaskText.hardmode = false;
        Engine.QuitRequested = false;
        Random.InitState(1);
    }

    protected static int Scene
    {
        get { return SceneManager.GetActiveScene().buildIndex; }
    }

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            Assert.Null(Program.Command(command));
        }
    }

    protected static string Text(string name)
    {
        GameObject label = Program.Find(name);
        return label.GetComponent<Text>() != null ? label.GetComponent<Text>().text : label.GetComponent<TextMeshProUGUI>().text;
    }

    /// <summary>
    /// The number at the head of a label, such as 25 of "25m".
    /// </summary>
    protected static int Number(string label)
    {
        return int.Parse(new string(Text(label).TakeWhile(char.IsDigit).ToArray()));
    }

    /// <summary>
    /// The one answer button, 1..4, that shows the answer.
    /// </summary>
    protected static int ButtonShowing(string answer)
    {
        int[] buttons = Enumerable.Range(1, 4).Where(button => Text("Button" + button) == answer).ToArray();
        Assert.Single(buttons);
        return buttons[0];
    }

    /// <summary>
    /// The button that shows the answer which the active task scene worked out.
    /// </summary>
    protected static int RightButton()
    {
        MonoBehaviour task = Engine.Scripts[0];
        string[] answerFields = { "Gas", "cans", "Result", "Result", "BoxAmount", "p", "cbar", "Planks" };
        string answer = Field(task, answerFields[Scene - 3]).ToString();
        return ButtonShowing(task is Aquarium ? answer + "cm and " + Field(task, "s") + "cm2" : answer);
    }

    static object Field(MonoBehaviour task, string name)
    {
        return task.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(task);
    }
}
