/*
 * Runs a multiple-choice task on the porch plank count. Start draws random porch and plank sizes,
 * computes the floor area and the number of planks rounded up, and shows the sizes.
 * GenerateWrongAnswers places that count on one random button and distinct shifted counts on the
 * other three. A press calls ShowMessage, which sets ended, shows the verdict for two seconds and
 * loads build index 2. This class has no Update, so the shared Timer does not end the task here.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlanksForPoarch : MonoBehaviour
{
    public GameObject TextBox;
    public GameObject Button1;
    public GameObject Button2;
    public GameObject Button3;
    public GameObject Button4;
    public Text popupmessage;
    public Text Width;
    public Text l1;
    public Text l2;
    public Text p1;
    public Text p2;
    /// <summary>
    /// The sizes are in metres. Planks holds the rounded-up answer that the buttons are compared
    /// against.
    /// </summary>
    public int Planksize1, Planksize2, PoarchW, PoarchL, PoarchL2, Planks;
    public float Result;
    private int a1, a2, a3, a4,Skaitlis;
    float s;
    bool rightA1, rightA2, rightA3, rightA4;
    // Set once the verdict shows, so that the task ends only once.
    bool ended;
    void Start()
    {
        popupmessage.enabled = false;
        // Integer Random.Range excludes the upper bound, so Planksize1 is 3 or 4, PoarchW 5 to 9,
        // PoarchL 15 to 19 and PoarchL2 8 to 12.
        Planksize1 = Random.Range(3, 5);
        Planksize2 = Random.Range(1, 2);
        PoarchW = Random.Range(5, 10);
        PoarchL = Random.Range(15, 20);
        PoarchL2 = Random.Range(8, 13);
        // The integer expression equals PoarchW * (PoarchL + PoarchL2) before it is stored as a
        // float. Example: W=5, L=15, L2=10 give 150 - 25 = 125.
        s = PoarchL * PoarchW * 2 - PoarchW * (PoarchL - PoarchL2);
        // s is a float, so this is float division. With plank sizes 3 and 1, 125 / 3 gives about
        // 41.67.
        Result = s / (Planksize1 * Planksize2);
        // Rounds up any fractional result, so 41.67 becomes 42 planks, while an exact 40.0 stays
        // 40.
        if (Result > (int)Result)
        {
            Planks = ((int)Result + 1);
        }
        else
        {
            Planks = (int)Result;
        }
        Width.text = PoarchW + "m";
        l1.text = PoarchL + "m";
        l2.text = PoarchL2 + "m";
        p1.text = Planksize1 + "m";
        p2.text = Planksize2 + "m";
        GenerateWrongAnswers();
    }
    public void ShowAnswer()
    {
        Text text = TextBox.GetComponent<Text>();
        // Appends the porch and plank sizes to the existing text on each call.
        text.text = text.text + "\nLenght is " + PoarchL + "m and width is " + PoarchW + "m the other side is half of width and the lenght is " + PoarchL2 + "m. plank size is " + Planksize1 + "x" + Planksize2;
    }
    void GenerateWrongAnswers()
    {
        List<int> WrongAnswers = new List<int>();

        for (int i = 0; i < 8; i++)
        {
            if (i != 4)
            {
                Skaitlis = i - 4;
                WrongAnswers.Add(Skaitlis);
            }
        }
        // Four distinct offsets from -4 to 3, never 0, are drawn. With Planks=42, the buttons
        // could show 38, 41, 43 and 45 before the true slot is set.
        Skaitlis = Random.Range(0, WrongAnswers.Count);
        a1 = Planks + WrongAnswers[Skaitlis];
        WrongAnswers.RemoveAt(Skaitlis);
        Skaitlis = Random.Range(0, WrongAnswers.Count);
        a2 = Planks + WrongAnswers[Skaitlis];
        WrongAnswers.RemoveAt(Skaitlis);
        Skaitlis = Random.Range(0, WrongAnswers.Count);
        a3 = Planks + WrongAnswers[Skaitlis];
        WrongAnswers.RemoveAt(Skaitlis);
        Skaitlis = Random.Range(0, WrongAnswers.Count);
        a4 = Planks + WrongAnswers[Skaitlis];
        // Picks slot 1 to 4 and overwrites it with Planks. That slot's flag becomes true; the rest
        // stay false.
        Skaitlis = Random.Range(1, 5);
        switch (Skaitlis)
        {
            case 1:
                a1 = Planks;
                rightA1 = true;
                break;
            case 2:
                a2 = Planks;
                rightA2 = true;
                break;
            case 3:
                a3 = Planks;
                rightA3 = true;
                break;
            case 4:
                a4 = Planks;
                rightA4 = true;
                break;
        }
        Button1.GetComponent<Text>().text = a1 + "";
        Button2.GetComponent<Text>().text = a2 + "";
        Button3.GetComponent<Text>().text = a3 + "";
        Button4.GetComponent<Text>().text = a4 + "";
    }
    public void pButton1()
    {
        Debug.Log("Pressed Button1");
        if (ended)
            return;
        // The first press ends the task: cash changes by 10, the popup shows, then build index 2
        // loads.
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
        // Set before the wait, so presses during the two seconds return early.
        ended = true;
        popupmessage.text = message;
        popupmessage.enabled = true;
        yield return new WaitForSeconds(delay);
        popupmessage.enabled = false;
        SceneManager.LoadScene(2);
    }
}
