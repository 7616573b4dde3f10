/*
 * Runs one timed multiple-choice task. Start picks random side lengths, works out the rest,
 * computes a perimeter p and an area s, and shows the given sides. GenerateWrongAnswers then fills
 * four buttons with the correct pair and three shifted pairs. A button press, or the shared
 * Timer.timeValue reaching zero, starts ShowMessage. ShowMessage sets ended, shows the popup for
 * two seconds and loads build index 2. A right answer adds 10 to the static Score.cash and 1 to
 * Score.score, and a wrong one takes 10 from cash.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Aquarium : MonoBehaviour
{
    public GameObject TextBox;
    public GameObject Button1;
    public GameObject Button2;
    public GameObject Button3;
    public GameObject Button4;
    public Text popupmessage;
    public Text t1;
    public Text t2;
    public Text t3;
    public Text t5;
    public Text t6;
    public Text t7;
    public Text t8;
    public Text t15;
    /// <summary>
    /// Start sets all sixteen lengths. w2, w5 and w6 are fixed, some are random, and w4 and w9 to
    /// w16 are derived from the others; only some of them are shown in text fields.
    /// </summary>
    public int w1,w2,w3,w4,w5,w6,w7,w8,w9,w10,w11,w12,w13,w14,w15,w16;
    public int p=0;
    public int s=0;
    private int a1, a11, a2, a21, a3, a31, a4, a41,Skaitlis;
    bool rightA1, rightA2, rightA3, rightA4;
    // Set once the verdict or the timeout shows, so that the task ends only once.
    bool ended;
     void Start()
     {
        popupmessage.enabled = false;
        // Integer Random.Range excludes its upper bound, so w1 is 5 to 9 and w7 and w8 are 8 or 9.
        w1 = Random.Range(5, 10);
        w2 = 3;
        w3 = Random.Range(2, 3);
        w5 = 5;
        w6 = 4;
        w7 = Random.Range(8, 10);
        w8 = Random.Range(8, 10);
        // Because w8 is 8 or 9, w4 = w8 - 4 - 3 is 1 or 2.
        w4 = w8 - w6 - w2;
        w9 = w2;
        w10 = w4;
        w11 = w3;
        w12 = w6;
        w13 = w5;
        w14 = w2;
        w15 = w13 + w4;
        w16 = w12 + w4 + w4;
        // Example: w1=6, w3=2, w7=8, w8=9 give w4=2, w15=7, w16=8 and p = 73, and s = 6*9 - 2*2 -
        // 5*3 - 8*(3-2) = 27.
        p = w1 + w2 + w3 + w4 + w5 + w6 + w7 + w8 + w9 + w10 + w11 + w12 + w13 + w14 + w15 + w16;
        s = w1 * w8 - w11 * w10 - w13 * w14 - w16 * (w9 - w11);
        t1.text = w1 + "cm";
        t2.text = w2 + "cm";
        t3.text = w3 + "cm";
        t5.text = w5 + "cm";
        t6.text = w6 + "cm";
        t7.text = w7 + "cm";
        t8.text = w8 + "cm";
        t15.text = w15 + "cm";
        GenerateWrongAnswers();
     }
    private void Update()
    {
        // This check runs every frame. ShowMessage sets ended before its first yield, so only one
        // timeout coroutine starts.
        if (Timer.timeValue == 0 && !ended)
        {
            StartCoroutine(ShowMessage("You ran out of time!", 2));
        }
    }public void ShowAnswer()
    {
        Text text = TextBox.GetComponent<Text>();
        // Each call appends to the existing text rather than replacing it.
        text.text = text.text + "\n perimeter " + p + "cm and area " + s + "cm2";
    }
    void GenerateWrongAnswers()
    {
        // The offsets -4 to 3, leaving out 0, give seven values. They are drawn without
        // replacement, so the four wrong choices differ from each other and from the answer.
        List<int> WrongAnswers = new List<int>();

        for (int i = 0; i < 8; i++)
        {
            if (i != 4)
            {
                Skaitlis = i - 4;
                WrongAnswers.Add(Skaitlis);
            }
        }
        Skaitlis = Random.Range(0, WrongAnswers.Count);
        // The same offset shifts both perimeter and area. For example, offset -2 turns 73 and 27
        // into 71 and 25.
        a1 = p + WrongAnswers[Skaitlis];
        a11 = s + WrongAnswers[Skaitlis];
        WrongAnswers.RemoveAt(Skaitlis);
        Skaitlis = Random.Range(0, WrongAnswers.Count);
        a2 = p + WrongAnswers[Skaitlis];
        a21 = s + WrongAnswers[Skaitlis];
        WrongAnswers.RemoveAt(Skaitlis);
        Skaitlis = Random.Range(0, WrongAnswers.Count);
        a3 = p + WrongAnswers[Skaitlis];
        a31 = s + WrongAnswers[Skaitlis];
        WrongAnswers.RemoveAt(Skaitlis);
        Skaitlis = Random.Range(0, WrongAnswers.Count);
        a4 = p + WrongAnswers[Skaitlis];
        a41 = s + WrongAnswers[Skaitlis];
        // Picks slot 1 to 4 and overwrites it with the true pair. The other three keep their
        // shifted values and their flags stay false.
        Skaitlis = Random.Range(1, 5);
        switch (Skaitlis)
        {
            case 1:
                a1 = p;
                a11 = s;
                rightA1 = true;
                break;
            case 2:
                a2 = p;
                a21 = s;
                rightA2 = true;
                break;
            case 3:
                a3 = p;
                a31 = s;
                rightA3 = true;
                break;
            case 4:
                a4 = p;
                a41 = s;
                rightA4 = true;
                break;
        }
        Button1.GetComponent<Text>().text = a1 + "cm and " + a11 + "cm2";
        Button2.GetComponent<Text>().text = a2 + "cm and " + a21 + "cm2";
        Button3.GetComponent<Text>().text = a3 + "cm and " + a31 + "cm2";
        Button4.GetComponent<Text>().text = a4 + "cm and " + a41 + "cm2";
    }
    public void pButton1()
    {
        Debug.Log("Pressed Button1");
        if (ended)
            return;
        // The first press, right or wrong, changes cash by 10 and ends the task through
        // ShowMessage.
        if (rightA1 == true)
        {
            Score.cash += 10;
            Score.score += 1;
            StartCoroutine(ShowMessage("Correct!", 2));
        }
        else if (rightA1 == false)
        {
            Score.cash -= 10;
            StartCoroutine(ShowMessage("Wrong!", 2));
        }
    }
    public void pButton2()
    {
        Debug.Log("Pressed Button2");
        if (ended)
            return;
        if (rightA2 == true)
        {
            Score.cash += 10;
            Score.score += 1;
            StartCoroutine(ShowMessage("Correct!", 2));
        }
        else if (rightA2 == false)
        {
            Score.cash -= 10;
            StartCoroutine(ShowMessage("Wrong!", 2));
        }
    }
    public void pButton3()
    {
        Debug.Log("Pressed Button3");
        if (ended)
            return;
        if (rightA3 == true)
        {
            Score.cash += 10;
            Score.score += 1;
            StartCoroutine(ShowMessage("Correct!", 2));
        }
        else if (rightA3 == false)
        {
            Score.cash -= 10;
            StartCoroutine(ShowMessage("Wrong!", 2));
        }
    }
    public void pButton4()
    {
        Debug.Log("Pressed Button4");
        if (ended)
            return;
        if (rightA4 == true)
        {
            Score.cash += 10;
            Score.score += 1;
            StartCoroutine(ShowMessage("Correct!", 2));
        }
        else if (rightA4 == false)
        {
            Score.cash -= 10;
            StartCoroutine(ShowMessage("Wrong!", 2));
        }
    } IEnumerator ShowMessage(string message, float delay)
    {
        // ended is set before the wait, so presses and the timeout check during the two seconds do
        // nothing.
        ended = true;
        popupmessage.text = message;
        popupmessage.enabled = true;
        yield return new WaitForSeconds(delay);
        popupmessage.enabled = false;
        SceneManager.LoadScene(2);
    }
}
