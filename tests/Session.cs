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
}
