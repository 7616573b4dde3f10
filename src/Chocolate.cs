/*
 * Runs a timed multiple-choice task. The shown square side a gives s = 61 * a * a, which is
 * divided by a random bar area choc and rounded up to get the answer cbar. GenerateWrongAnswers
 * puts cbar on one random button and shifted values on the other three. A press or the timeout
 * calls ShowMessage, which ends the task and loads build index 2 after two seconds. Along with the
 * cash and score changes, a right press also sets Score.ChocoCakeMade.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Chocolate : MonoBehaviour
{
    public GameObject TextBox;
    public GameObject Button1;
    public GameObject Button2;
    public GameObject Button3;
    public GameObject Button4;
    public Text popupmessage;
    public Text tchoco1;
    public Text tchoco2;
    public Text tbarsize;
    public int a, s, gab;
    private int choc, cbar;

    private int a1, a2, a3, a4,Skaitlis;
    bool rightA1, rightA2, rightA3, rightA4;
    // Set once the verdict or the timeout shows, so that the task ends only once.
    bool ended;

    void Start()
    {
        popupmessage.enabled = false;
        a = Random.Range(1, 5);
        gab = 61;
        // a is 1 to 4, so s is 61, 244, 549 or 976.
        s = gab * (a * a);
        choc = Random.Range(24, 32);
        // Integer division truncates. The float comparison below adds one whenever there is a
        // remainder, so cbar is s / choc rounded up.
        cbar = s / choc;
        // Example: a=2 and choc=25 give 244/25 = 9 with a float value of 9.76, so cbar becomes 10.
        if (cbar < (float)s / choc)
        {
            cbar++;
        }
        tchoco1.text = a + "cm";
        tchoco2.text = a + "cm";
        tbarsize.text = choc + "cm2";
        GenerateWrongAnswers(); 
    } private void Update()
    {
        if (Timer.timeValue == 0 && !ended)
        {
            StartCoroutine(ShowMessage("You ran out of time!", 2));
        }
    }
    public void ShowAnswer()
    {
        Text text = TextBox.GetComponent<Text>();
        // Appends the answer itself to the text box on every call.
        text.text = text.text + "\n" + cbar;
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
        Skaitlis = Random.Range(0, WrongAnswers.Count);
        // Four distinct offsets from -4 to 3, never 0, are drawn without replacement. With
        // cbar=10, offset -3 shows 7.
        a1 = cbar + WrongAnswers[Skaitlis];
        WrongAnswers.RemoveAt(Skaitlis);
        Skaitlis = Random.Range(0, WrongAnswers.Count);
        a2 = cbar + WrongAnswers[Skaitlis];
        WrongAnswers.RemoveAt(Skaitlis);
        Skaitlis = Random.Range(0, WrongAnswers.Count);
        a3 = cbar + WrongAnswers[Skaitlis];
        WrongAnswers.RemoveAt(Skaitlis);
        Skaitlis = Random.Range(0, WrongAnswers.Count);
        a4 = cbar + WrongAnswers[Skaitlis];
        // Range(1, 5) yields 1 to 4. Only that slot gets cbar and a true flag.
        Skaitlis = Random.Range(1, 5);
        switch (Skaitlis)
        {
            case 1:
                a1 = cbar;
                rightA1 = true;
                break;
            case 2:
                a2 = cbar;
                rightA2 = true;
                break;
            case 3:
                a3 = cbar;
                rightA3 = true;
                break;
            case 4:
                a4 = cbar;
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
        if (rightA1 == true)
        {
            Score.cash += 10;
            Score.score += 1;
            // Only a correct answer sets this static flag; a wrong one leaves it unchanged.
            Score.ChocoCakeMade = true;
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
            Score.ChocoCakeMade = true;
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
            Score.ChocoCakeMade = true;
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
            Score.ChocoCakeMade = true;
            StartCoroutine(ShowMessage("Correct!", 2));
        }
        else if (rightA4 == false)
        {
            Score.cash -= 10;
            StartCoroutine(ShowMessage("Wrong!", 2));
        }
    } IEnumerator ShowMessage(string message, float delay)
    {
        // Blocks further presses and the timeout check before the two-second wait.
        ended = true;
        popupmessage.text = message;
        popupmessage.enabled = true;
        yield return new WaitForSeconds(delay);
        popupmessage.enabled = false;
        SceneManager.LoadScene(2);
    }
}
