/*
 * Ends the game. Start turns the share of Score.score out of Score.maxpoints into one of six
 * parent-reaction messages and shows the raw score. ReturnToMainMenu resets the shared static
 * state and loads scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameOver : MonoBehaviour
{
    float scorepercent;
    string Message;
    public Text Text, scoreText;

    void Start()
    {
        // The float factor makes the division keep its fraction: 4 of 7 points gives 57.1, which
        // falls in the band for a month of grounding.
        scorepercent = Score.score * 100.0f / Score.maxpoints;
        Message = "Your parents found out about the party, the house was a complete mess, you didn't do any of your chores, you were grounded for life!";
        // Each band overwrites Message from the one before, so the text comes from the highest
        // threshold passed: up to 30, above 30, above 50, above 70, or exactly 100.
        if (scorepercent > 30.0f)
        {
            Message = "Your parents were disgusted when they came home, you were grounded for a year!";
            if (scorepercent > 50.0f)
            {
                Message = "Your parents were disapointed with you, because you didn't finish all of your chores, you were grounded for a month!";
                if (scorepercent > 70.0f)
                {
                    Message = "Your parents noticed some of the chores weren't finished, they questioned about the damaged places in the house, which you lied about and got away with, they didn't bother about a punishment!";
                    // Exactly 100 needs score to equal maxpoints, as 7 of 7 gives 700/7 = 100.
                    // ChocoCakeMade then picks between the two endings.
                    if (scorepercent == 100.0f)
                    {
                        if (Score.ChocoCakeMade)
                        {
                            Message = "You did it, the house was in the same condition as it was at the start, you did all of your chores and everyone enjoyed your chocolate suprise!";
                        }
                        else
                        {
                            Message = "You did it, the house was in the same condition as it was at the start, you did all of your chores and your parents appraised you for your work!";
                        }
                    }
                }
            }
        }
        Text.text = Message;
        // Appends to the label's existing text, so the text already placed in the scene stays in
        // front of "x out of y".
        scoreText.text = scoreText.text + Score.score.ToString() + " out of " + Score.maxpoints.ToString();
    }
    public void ReturnToMainMenu()
    {
        // A new game starts from the session's first values.
        Score.cash = 100;
        Score.score = 0;
        Score.maxpoints = 0;
        Score.ChocoCakeMade = false;
        // Static fields outlive scene loads, so these must be reset here before scene 0 loads.
        PreTaskText.ScenesM.Clear();
        PreTaskText.roundsplayed = 0;
        SceneManager.LoadScene(0);
    }
}
