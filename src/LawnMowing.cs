/*
 * Poses a lawn-fuel problem with four answer buttons. Start rolls the lawn sides, the square
 * metres mowed per litre and a canister size, works out the litres and rounds the canisters up.
 * GenerateWrongAnswers then places the answer among three near misses. The first press, or Update
 * finding Timer.timeValue at zero, runs ShowMessage, which sets ended at once, shows the verdict
 * for two seconds and loads scene 2. ShowAnswer appends the worked calculation to TextBox.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// One word-problem scene about mower fuel: the player picks how many fuel canisters are needed to
/// mow a rectangular lawn. The first pick changes Score.cash by 10 and then loads scene 2.
/// </summary>
public class LawnMowing : MonoBehaviour
{
    public GameObject TextBox;
    public GameObject Button1;
    public GameObject Button2;
    public GameObject Button3;
    public GameObject Button4;
    public Text popupmessage;
    public Text tFuelE, tLenght, tWidth, tGasCan;
    /// <summary>
    /// The lawn sides are in metres, and after Start GasCanisterSize is only ever 3 or 5.
    /// </summary>
    public int LawnSize1, LawnSize2, GasCanisterSize;
    /// <summary>
    /// Result keeps the litres with their fraction.
    /// </summary>
    public float Result;
    /// <summary>
    /// Gas is the whole canister count that the buttons are tested against.
    /// </summary>
    public int Gas;
    /// <summary>
    /// Square metres per litre, 50 to 99.
    /// </summary>
    int GasEff;
    int a1, a2, a3, a4, Skaitlis;
    /// <summary>
    /// GenerateWrongAnswers sets exactly one of these true, marking the button that holds Gas.
    /// </summary>
    bool rightA1, rightA2, rightA3, rightA4;
    // Set once the verdict or the timeout shows, so that the task ends only once.
    bool ended;

    void Start()
    {
        popupmessage.enabled = false;
        LawnSize1 = Random.Range(10, 30);
        LawnSize2 = Random.Range(10, 30);
        GasEff = Random.Range(50, 100);
        // Range(1, 10) gives 1 to 9, so 6 to 9 picks a 5-litre can and 1 to 5 picks a 3-litre can,
        // which makes the 3-litre can slightly more likely.
        GasCanisterSize = Random.Range(1, 10);
        if (GasCanisterSize > 5)
            GasCanisterSize = 5;
        else
            GasCanisterSize = 3;
        // The division keeps the fraction, so for example 20*25/80 = 500/80 gives 6.25 litres.
        Result = (LawnSize1 * LawnSize2) / (float)GasEff;
        // The cast applies to Result alone, so this divides whole litres: 6.25 with a 5-litre can
        // gives 6/5 = 1. The check below compares that with 1.25 and raises it to 2. With a
        // 3-litre can, 6/3 = 2 becomes 3, while an exact 6.0 stays 2. Every lawn is at least 100
        // m2 and GasEff is below 100, so Result exceeds 1 and Gas is at least 1.
        Gas = (int)Result / GasCanisterSize;
        if (Gas < Result / GasCanisterSize)
            Gas++;
        tFuelE.text = GasEff.ToString() + "m2/l";
        tLenght.text = LawnSize1.ToString() + "m";
        tWidth.text = LawnSize2.ToString() + "m";
        tGasCan.text = GasCanisterSize.ToString() + "l";
        // Runs last so the buttons are built from the final Gas.
        GenerateWrongAnswers();
    }

    void Update()
    {
        // ended is set inside ShowMessage before it yields, so the timeout message starts on one
        // frame only.
        if (Timer.timeValue == 0.0f && !ended)
            StartCoroutine(ShowMessage("You ran out of time!", 2));
    }
    public void ShowAnswer()
    {
        Text TextUI = TextBox.GetComponent<Text>();
        // Result prints with float formatting and can show decimals; each call appends another
        // copy of both steps.
        TextUI.text = TextUI.text + "\n (" + LawnSize1.ToString() + " * " + LawnSize2.ToString() + ") / " + GasEff.ToString() + " = " + Result.ToString() + "\n" + Result.ToString() + " / " + GasCanisterSize.ToString() + " = " + Gas.ToString();
    }

    void GenerateWrongAnswers()
    {
        // Offsets run from -4 to 3 with zero left out, so no wrong answer can equal Gas.
        List<int> Generator = new List<int>();
        for (int i = 0; i < 8; i++)
        {
            if (i != 4)
            {
                Skaitlis = i - 4;
                Generator.Add(Skaitlis);
            }
        }
        // Removing each drawn offset keeps the four buttons' offsets distinct.
        Skaitlis = Random.Range(0, Generator.Count);
        a1 = Gas + Generator[Skaitlis];
        Generator.RemoveAt(Skaitlis);
        Skaitlis = Random.Range(0, Generator.Count);
        a2 = Gas + Generator[Skaitlis];
        Generator.RemoveAt(Skaitlis);
        Skaitlis = Random.Range(0, Generator.Count);
        a3 = Gas + Generator[Skaitlis];
        Generator.RemoveAt(Skaitlis);
        Skaitlis = Random.Range(0, Generator.Count);
        a4 = Gas + Generator[Skaitlis];
        // This gives 1 to 4 inclusive, so exactly one button is replaced by Gas and the remaining
        // three are distinct wrong values; default is never taken.
        Skaitlis = Random.Range(1, 5);
        switch (Skaitlis)
        {
            case 1:
                a1 = Gas;
                rightA1 = true;
                break;
            case 2:
                a2 = Gas;
                rightA2 = true;
                break;
            case 3:
                a3 = Gas;
                rightA3 = true;
                break;
            case 4:
                a4 = Gas;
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
        // The first verdict locks out every later press.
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
    /// ended is set before the wait so that nothing starts a second message. The popup shows for
    /// delay seconds of scaled time, then scene 2 replaces this one.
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
