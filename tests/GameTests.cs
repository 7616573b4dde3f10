/*
 * Plays whole games through the start's commands: how tasks are drawn, how low cash, finished
 * rounds and the share of points choose the ending, and how the main menu starts over. The Session
 * constructor resets the shared statics and seeds the draws with 1, so the task order repeats on
 * every run.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class GameTests : Session
{
    [Fact]
    public void EightVisitsToThePreTaskSceneDrawEachTaskOnceWithItsPrompt()
    {
        string[] topics = { "lawnmowers", "paint", "side walk", "room", "apple", "aquarium", "chocolate", "poarch" };
        List<int> drawn = new List<int>();
        for (int visit = 0; visit < 8; visit++)
        {
            // A fresh scene 2 opens on each visit; CountinueGame then opens the drawn task, and
            // its index minus 3 picks its topic.
            Program.Open(2);
            Do("wait 1");
            string prompt = Text("info");
            Do("CountinueGame");
            Assert.Contains(topics[Scene - 3], prompt);
            drawn.Add(Scene);
        }
        // Each task scene, 3 to 10, comes up exactly once in eight visits.
        Assert.Equal(Enumerable.Range(3, 8), drawn.OrderBy(task => task));
        // The porch task can come before the last draw: this seed draws it earlier.
        Assert.NotEqual(10, drawn[7]);
        Assert.Equal(8, Score.maxpoints);
    }

    [Fact]
    public void CashBelowZeroEndsTheGame()
    {
        Score.cash = -10;
        Program.Open(2);
        Do("wait 0.1");
        Assert.Equal(11, Scene);
    }

    [Fact]
    public void OneRoundOfRightAnswersEndsWithTheChocolateEnding()
    {
        PreTaskText.roundswant = 2;
        Program.Open(1);
        // Slider choice 1 replaces the 2 set above, as OnValueChanged sets roundswant in the
        // options test, so eight tasks end the game.
        Do("OnValueChanged 1", "PlayGame");
        for (int task = 0; task < 8; task++)
        {
            Do("CountinueGame");
            Do("pButton" + RightButton(), "wait 2");
            Assert.Equal(2, Scene);
        }
        Do("wait 0.1");
        Assert.Equal(11, Scene);
        Assert.Equal("8 out of 8", Text("scoreText"));
        Assert.Contains("everyone enjoyed your chocolate suprise", Text("Text"));
    }

    [Fact]
    public void GameOverRatesTheShareOfPointsAtItsEdges()
    {
        var games = new[]
        {
            (score: 3f, cake: false, ending: "grounded for life"),
            (score: 5f, cake: false, ending: "grounded for a year"),
            (score: 7f, cake: false, ending: "grounded for a month"),
            (score: 9f, cake: true, ending: "didn't bother about a punishment"),
            (score: 10f, cake: false, ending: "your parents appraised you"),
            (score: 10f, cake: true, ending: "everyone enjoyed your chocolate suprise"),
        };
        foreach (var game in games)
        {
            // Scores of 3, 5, 7, 9 and 10 out of 10 sit at the edges between endings; under the
            // invariant culture 3f prints as "3".
            Score.score = game.score;
            Score.maxpoints = 10;
            Score.ChocoCakeMade = game.cake;
            Program.Open(11);
            Assert.Contains(game.ending, Text("Text"));
            Assert.Equal(game.score + " out of 10", Text("scoreText"));
        }
    }

    [Fact]
    public void ReturnToMainMenuStartsANewGame()
    {
        Score.cash = -10;
        Score.score = 3;
        Score.ChocoCakeMade = true;
        Program.Open(2);
        Do("wait 0.1", "ReturnToMainMenu");
        Assert.Equal(0, Scene);
        Assert.Equal((100f, 0f, 0f, false), (Score.cash, Score.score, Score.maxpoints, Score.ChocoCakeMade));
        Assert.Empty(PreTaskText.ScenesM);
        Assert.Equal(0, PreTaskText.roundsplayed);
        // Cash is back at 100, so scene 2 no longer jumps to 11; the two PlayGame calls go from
        // scene 0 through 1 to 2.
        Do("PlayGame", "PlayGame", "wait 0.1");
        Assert.Equal(2, Scene);
    }
}
