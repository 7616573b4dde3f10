/*
 * Asks for a length total with four answer buttons. Start rolls two room sides and two square
 * sizes, computes Result from them, puts each number on its labels and calls GenerateWrongAnswers
 * to place Result among three close values. The first press, or Timer.timeValue reaching zero,
 * starts ShowMessage, which sets ended, shows the verdict for two seconds and loads scene 2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class RoomBoarders : MonoBehaviour
{
    public GameObject TextBox;
    public GameObject Button1;
    public GameObject Button2;
    public GameObject Button3;
    public GameObject Button4;
    public Text popupmessage;
    /// <summary>
    /// Each square size appears on two labels: ts1 and ts12 for square1, ts2 and ts21 for square2.
    /// </summary>
    public Text tr1, tr2, ts1, ts12, ts2, ts21;
    /// <summary>
    /// Result is the value that the right button shows.
    /// </summary>
    public int Roomsize1, Roomsize2, square1, square2, Result;
    int a1, a2, a3, a4, Skaitlis;
    /// <summary>
    /// GenerateWrongAnswers sets exactly one of these true.
    /// </summary>
    bool rightA1, rightA2, rightA3, rightA4;
    // Set once the verdict or the timeout shows, so that the task ends only once.
    bool ended;

    public void Start()
    {
        popupmessage.enabled = false;
        // int Range excludes its top, so the room sides are 7 to 14 and the squares are 1 or 2.
        Roomsize1 = Random.Range(7, 15);
        Roomsize2 = Random.Range(7, 15);
        square1 = Random.Range(1, 3);
        square2 = Random.Range(1, 3);
        // Twice the sum of the two sides plus four times each square: 10 and 8 with squares 2 and
        // 1 give 36 + 8 + 4 = 48. Results range from 36 to 72.
        Result = (Roomsize1 + Roomsize2) * 2 + (square1 * 4) + (square2 * 4);
        tr1.text = Roomsize1.ToString() + "m ";
        tr2.text = Roomsize2.ToString() + "m ";
        ts1.text = square1.ToString() + "m ";
        ts12.text = square1.ToString() + "m ";
        ts2.text = square2.ToString() + "m ";
        ts21.text = square2.ToString() + "m ";
        // Runs after Result is known, since the buttons are built from it.
        GenerateWrongAnswers();
    }

    void Update()
    {
        // ShowMessage sets ended before yielding, so this starts it only once.
        if (Timer.timeValue == 0.0f && !ended)
            StartCoroutine(ShowMessage("You ran out of time!", 2));
    }
    public void ShowAnswer()
    {
        Text TextUI = TextBox.GetComponent<Text>();
        // Appends only the final number, on a new line.
        TextUI.text = TextUI.text + "\n " + Result.ToString();
    }

    void GenerateWrongAnswers()
    {
        // Offsets run from -4 to 3 without 0, so wrong values never equal Result.
        List<int> Generator = new List<int>();
        for(int i = 0; i < 8; i++)
        {
            if(i != 4)
            {
                Skaitlis = i - 4;
                Generator.Add(Skaitlis);
            }
        }
        // Each drawn offset is removed, so no two buttons share one.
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
        // 1 to 4 inclusive: one button gets Result, and the default branch is unreachable.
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
        // Presses that come after the verdict or the timeout do nothing.
        if (ended)
            return;
        // A wrong pick costs 10 cash; a right one adds 10 cash and one point.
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
    /// ended is set at once so that no second message starts. After delay seconds the popup hides
    /// and scene 2 loads.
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
