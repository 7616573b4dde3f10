/*
 * Runs one multiple-choice word problem: how many boxes are needed for a random number of apples,
 * where each apple takes a square as wide as its size. Start rolls the numbers, works out the
 * answer and fills four buttons with one right value and three near misses. The first button
 * press, or Update finding Timer.timeValue at zero, starts ShowMessage. ShowMessage sets ended at
 * once, so later presses and frames do nothing, then shows the verdict for two seconds and loads
 * scene 2. The deciding pick moves Score.cash by 10 either way, and only a right pick raises
 * Score.score.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Apples : MonoBehaviour
{
    public GameObject TextBox;
    public GameObject Button1;
    public GameObject Button2;
    public GameObject Button3;
    public GameObject Button4;
    public Text popupmessage;
    public Text tBox1, tBox2, tAppleS1, tAppleS2, TApples;
    public int Applesize;
    /// <summary>
    /// BoxAmount is the correct answer that the buttons and ShowAnswer use.
    /// </summary>
    public int Boxsize1, Boxsize2, Box, Applesinbox,Apple, BoxAmount;
    /// <summary>
    /// a1 to a4 hold the numbers shown on the four buttons, and Skaitlis is reused as both a
    /// scratch index and an offset.
    /// </summary>
    int a1, a2, a3, a4, Skaitlis;
    /// <summary>
    /// GenerateWrongAnswers sets exactly one of these true, marking the button that holds
    /// BoxAmount.
    /// </summary>
    bool rightA1, rightA2, rightA3, rightA4;
    // Set once the verdict or the timeout shows, so that the task ends only once.
    bool ended;

    void Start()
    {
        popupmessage.enabled = false;
        // Random.Range with ints leaves out its upper bound, so Applesize is 4 to 7, the box sides
        // are 10 to 19 and 20 to 29 cm, and Apple is 40 to 99.
        Applesize = Random.Range(4, 8);
        Boxsize1 = Random.Range(10, 20);
        Boxsize2 = Random.Range(20, 30);
        Apple = Random.Range(40, 100);
        Box = Boxsize1 * Boxsize2;
        // Integer division floors the number of apple squares that fit. The smallest box (10*20 =
        // 200) with the largest apple (7*7 = 49) still gives 4, so the divisions below never
        // divide by zero.
        Applesinbox = Box / (Applesize*Applesize);
        BoxAmount = Apple / Applesinbox;
        // Rounds the box count up. With 12 apples per box and 50 apples, 50/12 is 4 but 4.17 is
        // larger, so BoxAmount becomes 5; 48 apples fit exactly and keep 4.
        if (BoxAmount < (float)Apple/Applesinbox)
        {
            BoxAmount = Apple / Applesinbox + 1;
        }
        tBox1.text = Boxsize1.ToString() + "cm";
        tBox2.text = Boxsize2.ToString() + "cm";
        tAppleS1.text = Applesize.ToString() + "cm";
        tAppleS2.text = Applesize.ToString() + "cm";
        TApples.text = Apple.ToString();
        // Must run after BoxAmount is set, because every button value is built from it.
        GenerateWrongAnswers();
    }

    void Update()
    {
        // ShowMessage sets ended before its first yield, so this starts the timeout message only
        // on the first frame the timer reads zero.
        if (Timer.timeValue == 0.0f && !ended)
            StartCoroutine(ShowMessage("You ran out of time!", 2));
    }

    public void ShowAnswer()
    {
        Text TextUI = TextBox.GetComponent<Text>();
        // Appends, so each call adds another line with the answer.
        TextUI.text = TextUI.text + "\n " + BoxAmount.ToString();
    }
    void GenerateWrongAnswers()
    {
        // Builds the offsets -4, -3, -2, -1, 1, 2, 3 with zero skipped, so no wrong answer equals
        // BoxAmount.
        List<int> Generator = new List<int>();
        for (int i = 0; i < 8; i++)
        {
            if (i != 4)
            {
                Skaitlis = i - 4;
                Generator.Add(Skaitlis);
            }
        }
        // Each draw removes its offset, so the four buttons get four different offsets; the last
        // draw needs no removal.
        Skaitlis = Random.Range(0, Generator.Count);
        a1 = BoxAmount + Generator[Skaitlis];
        Generator.RemoveAt(Skaitlis);
        Skaitlis = Random.Range(0, Generator.Count);
        a2 = BoxAmount + Generator[Skaitlis];
        Generator.RemoveAt(Skaitlis);
        Skaitlis = Random.Range(0, Generator.Count);
        a3 = BoxAmount + Generator[Skaitlis];
        Generator.RemoveAt(Skaitlis);
        Skaitlis = Random.Range(0, Generator.Count);
        a4 = BoxAmount + Generator[Skaitlis];
        // Range(1, 5) yields 1 to 4, so exactly one button is overwritten with BoxAmount and the
        // default branch is never reached.
        Skaitlis = Random.Range(1, 5);
        switch (Skaitlis)
        {
            case 1:
                a1 = BoxAmount;
                rightA1 = true;
                break;
            case 2:
                a2 = BoxAmount;
                rightA2 = true;
                break;
            case 3:
                a3 = BoxAmount;
                rightA3 = true;
                break;
            case 4:
                a4 = BoxAmount;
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
        // Once a verdict or a timeout has started, further presses are ignored.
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
    /// Sets ended first so that Update and the buttons stop starting new messages. It then shows
    /// the text, waits delay seconds of scaled game time, hides the popup and loads scene 2.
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
