/*
 * Asks how many paint tins a wall needs, answered with four buttons. Start rolls the wall size,
 * the coverage per litre and the tin size, rounds the litres up to a whole number, rounds the tins
 * up, and hands cans to GenerateWrongAnswers to fill the buttons. The first press, or Update
 * finding Timer.timeValue at zero, calls ShowMessage. ShowMessage sets ended straight away, shows
 * the verdict for two seconds and loads scene 2. ShowAnswer appends the worked steps to TextBox.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PaintingWall : MonoBehaviour
{
    public GameObject TextBox;
    public GameObject Button1;
    public GameObject Button2;
    public GameObject Button3;
    public GameObject Button4;
    public Text popupmessage;
    public Text tL, tW, tpait, tlitres;
    /// <summary>
    /// As the labels set in Start show, the wall sides are in metres, PaintEff is in m2 per litre
    /// and TinSize is in litres.
    /// </summary>
    public int WallLength, WallWidth, PaintEff, TinSize;
    /// <summary>
    /// After Start this holds a whole number of litres, stored as a float.
    /// </summary>
    public float literes;
    /// <summary>
    /// The correct tin count that the buttons are tested against.
    /// </summary>
    public int cans;
    int a1, a2, a3, a4, Skaitlis;
    /// <summary>
    /// GenerateWrongAnswers sets exactly one of these true.
    /// </summary>
    bool rightA1, rightA2, rightA3, rightA4;
    // Set once the verdict or the timeout shows, so that the task ends only once.
    bool ended;

    void Start()
    {
        popupmessage.enabled = false;
        // Random is written in full because using System also brings in System.Random, and the
        // short name would be ambiguous.
        WallLength = UnityEngine.Random.Range(1, 10);
        WallWidth = UnityEngine.Random.Range(1, 10);
        PaintEff = UnityEngine.Random.Range(3, 10);
        // Upper bounds are excluded: the sides are 1 to 9, PaintEff is 3 to 9 and TinSize is 3 or
        // 4.
        TinSize = UnityEngine.Random.Range(3, 5);
        // The factor 2 counts both sides of the wall. The division keeps the fraction, so 5*7*2/4 =
        // 70/4 gives 17.5.
        literes = WallLength * WallWidth * 2 / (float)PaintEff;
        // Rounds the litres up: the 17.5 above becomes 18, while an exact 18.0 stays as it is.
        if (literes > (int)literes)
        {
            literes = (int)literes + 1;
        }
        // The left side keeps the fraction and the right side is integer division, so any
        // remainder adds one tin. 18 litres in 4-litre tins gives 4.5 against 4, so cans is 5; in
        // 3-litre tins 6 equals 6, so cans stays 6. The smallest wall, 1*1*2/9, rounds up to 1
        // litre and still needs 1 tin.
        if (literes/TinSize > (int)literes/TinSize)
        {
            cans = (int)literes / TinSize + 1;
        }
        else
        {
            cans = (int)literes / TinSize;
        }
        tL.text = WallLength.ToString() + "m";
        tW.text = WallWidth.ToString() + "m";
        tpait.text = PaintEff.ToString() + "m2/l";
        tlitres.text = TinSize.ToString() + "l";
        // Must follow the cans calculation, since every button value comes from it.
        GenerateWrongAnswers();
    }

    void Update()
    {
        // Once ShowMessage has set ended, the zero timer no longer starts new messages.
        if (Timer.timeValue == 0.0f && !ended)
            StartCoroutine(ShowMessage("You ran out of time!", 2));
    }

    public void ShowAnswer()
    {
        Text TextUI = TextBox.GetComponent<Text>();
        // literes is already whole here, so both lines show it without a fraction; each call
        // appends another copy.
        TextUI.text = TextUI.text + "\n (" + WallLength.ToString() + " * " + WallWidth.ToString() + " * 2 ) / " + PaintEff.ToString()
            + " = " + literes.ToString() + "\n" + literes.ToString() + " / " + TinSize.ToString() + " = " + cans.ToString();
    }
    
    void GenerateWrongAnswers()
    {
        // Builds the offsets -4 to 3 without 0, so every wrong choice differs from cans.
        List<int> Generator = new List<int>();
        for (int i = 0; i < 8; i++)
        {
            if (i != 4)
            {
                Skaitlis = i - 4;
                Generator.Add(Skaitlis);
            }
        }
        // Each removal stops two buttons from sharing an offset.
        Skaitlis = UnityEngine.Random.Range(0, Generator.Count);
        a1 = cans + Generator[Skaitlis];
        Generator.RemoveAt(Skaitlis);
        Skaitlis = UnityEngine.Random.Range(0, Generator.Count);
        a2 = cans + Generator[Skaitlis];
        Generator.RemoveAt(Skaitlis);
        Skaitlis = UnityEngine.Random.Range(0, Generator.Count);
        a3 = cans + Generator[Skaitlis];
        Generator.RemoveAt(Skaitlis);
        Skaitlis = UnityEngine.Random.Range(0, Generator.Count);
        a4 = cans + Generator[Skaitlis];
        // Range(1, 5) picks button 1 to 4 for the right answer, so the default branch cannot
        // occur.
        Skaitlis = UnityEngine.Random.Range(1, 5);
        switch (Skaitlis)
        {
            case 1:
                a1 = cans;
                rightA1 = true;
                break;
            case 2:
                a2 = cans;
                rightA2 = true;
                break;
            case 3:
                a3 = cans;
                rightA3 = true;
                break;
            case 4:
                a4 = cans;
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
        // Presses that come after the verdict are ignored.
        if (ended)
            return;
        // A wrong pick takes 10 cash; a right one gives 10 cash and one point.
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
    /// Sets ended before yielding so the lockout applies at once. After delay seconds it hides the
    /// popup and loads scene 2.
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
