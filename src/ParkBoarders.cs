/*
 * Asks for the total of five lengths, answered with four buttons. Start rolls four lengths, makes
 * the fifth double the third, sums all five into Result and labels every length except the third.
 * GenerateWrongAnswers puts Result on one random button beside three near misses. The first press,
 * or Timer.timeValue reaching zero, runs ShowMessage, which locks the task, shows the verdict for
 * two seconds and loads scene 2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ParkBoarders : MonoBehaviour
{
    public GameObject TextBox;
    public GameObject Button1;
    public GameObject Button2;
    public GameObject Button3;
    public GameObject Button4;
    public Text popupmessage;
    /// <summary>
    /// These label LawnSize1, 2, 4 and 5; LawnSize3 has no label of its own.
    /// </summary>
    public Text s1, s2, s4, s5;
    /// <summary>
    /// Result is the sum of all five lengths and the value that the right button shows.
    /// </summary>
    public int LawnSize1, LawnSize2, LawnSize3, LawnSize4, LawnSize5, Result;
    int a1, a2, a3, a4, Skaitlis;
    /// <summary>
    /// GenerateWrongAnswers sets one flag true, marking the button that holds Result.
    /// </summary>
    bool rightA1, rightA2, rightA3, rightA4;
    // Set once the verdict or the timeout shows, so that the task ends only once.
    bool ended;

    void Start()
    {
        popupmessage.enabled = false;
        // The top of each range is excluded: lengths 1, 2 and 4 are 10 to 19, and LawnSize3 is 10
        // to 14, so LawnSize5 is an even number from 20 to 28.
        LawnSize1 = Random.Range(10, 20);
        LawnSize2 = Random.Range(10, 20);
        LawnSize3 = Random.Range(10, 15);
        LawnSize4 = Random.Range(10, 20);
        LawnSize5 = LawnSize3 * 2;
        // For example 12 + 15 + 11 + 18 + 22 = 78; totals fall between 60 and 99.
        Result = LawnSize1 + LawnSize2 + LawnSize3 + LawnSize4 + LawnSize5;
        s1.text = LawnSize1.ToString() + "m";
        s2.text = LawnSize2.ToString() + "m";
        s4.text = LawnSize4.ToString() + "m";
        s5.text = LawnSize5.ToString() + "m";
        // Needs Result to be set first.
        GenerateWrongAnswers();
    }
    void Update()
    {
        // ended flips inside ShowMessage before its wait, so this fires only once.
        if (Timer.timeValue == 0.0f && !ended)
            StartCoroutine(ShowMessage("You ran out of time!", 2));
    }
    public void ShowAnswer()
    {
        Text TextUI = TextBox.GetComponent<Text>();
        // Appends the five lengths, including the unlabelled third, with no leading newline and no
        // total.
        TextUI.text = TextUI.text + LawnSize1.ToString() + "m " + LawnSize2.ToString() + "m " + LawnSize3.ToString() + "m "
            + LawnSize4.ToString() + "m " + LawnSize5.ToString() + "m "; 
    }
    void GenerateWrongAnswers()
    {
        // Offsets run from -4 to 3 with 0 skipped, so no wrong value matches Result.
        List<int> Generator = new List<int>();
        for (int i = 0; i < 8; i++)
        {
            if (i != 4)
            {
                Skaitlis = i - 4;
                Generator.Add(Skaitlis);
            }
        }
        // Removing each drawn offset keeps the offsets unique across the buttons.
        Skaitlis = Random.Range(0, Generator.Count);
        a1 = Result + Generator[Skaitlis];
        Generator.RemoveAt(Skaitlis);
        Skaitlis = Random.Range(0, Generator.Count);
        a2 = Result + Generator[Skaitlis];
        Generator.RemoveAt(Skaitlis);
        Skaitlis = Random.Range(0, Generator.Count);
        a3 = Result + Generator[Skaitlis];
        Generator.RemoveAt(Skaitlis);
        Skaitlis = Random.Range(0, Generator.Count);
        a4 = Result + Generator[Skaitlis];
        // Gives 1 to 4, so exactly one button receives Result and the default branch never runs.
        Skaitlis = Random.Range(1, 5);
        switch (Skaitlis)
        {
            case 1:
                a1 = Result;
                rightA1 = true;
                break;
            case 2:
                a2 = Result;
                rightA2 = true;
                break;
            case 3:
                a3 = Result;
                rightA3 = true;
                break;
            case 4:
                a4 = Result;
                rightA4 = true;
                break;
            default:
                break;
        }
        Button1.GetComponent<Text>().text = a1.ToString();
        Button2.GetComponent<Text>().text = a2.ToString();
        Button3.GetComponent<Text>().text = a3.ToString();
        Button4.GetComponent<Text>().text = a4.ToString();
    }
    public void pButton1()
    {
        Debug.Log("Pressed Button1");
        // A verdict already shown blocks every further press.
        if (ended)
            return;
        // A wrong pick takes 10 cash; a right one adds 10 cash and one point.
        if (rightA1 == false)
        {
            Score.cash -= 10.0f;
            StartCoroutine(ShowMessage("Wrong!", 2));
        }
        else
        {
            Score.cash += 10.0f;
            Score.score += 1;
            StartCoroutine(ShowMessage("Correct!", 2));
        }


    }
    public void pButton2()
    {
        Debug.Log("Pressed Button2");
        if (ended)
            return;
        if (rightA2 == false)
        {
            Score.cash -= 10.0f;
            StartCoroutine(ShowMessage("Wrong!", 2));
        }
        else
        {
            Score.cash += 10.0f;
            Score.score += 1;
            StartCoroutine(ShowMessage("Correct!", 2));
        }
    }
    public void pButton3()
    {
        Debug.Log("Pressed Button3");
        if (ended)
            return;
        if (rightA3 == false)
        {
            Score.cash -= 10.0f;
            StartCoroutine(ShowMessage("Wrong!", 2));
        }
        else
        {
            Score.cash += 10.0f;
            Score.score += 1;
            StartCoroutine(ShowMessage("Correct!", 2));
        }
    }
    public void pButton4()
    {
        Debug.Log("Pressed Button4");
        if (ended)
            return;
        if (rightA4 == false)
        {
            Score.cash -= 10.0f;
            StartCoroutine(ShowMessage("Wrong!", 2));
        }
        else
        {
            Score.cash += 10.0f;
            Score.score += 1;
            StartCoroutine(ShowMessage("Correct!", 2));
        }
    }

    /// <summary>
    /// Sets ended before the wait, shows the message for delay seconds of scaled time, then loads
    /// scene 2.
    /// </summary>
    IEnumerator ShowMessage(string message, float delay)
    {
        ended = true;
        popupmessage.text = message;
        popupmessage.enabled = true;
        yield return new WaitForSeconds(delay);
        popupmessage.enabled = false;
        SceneManager.LoadScene(2);
    }
}
