/*
 * Each frame, copies the static Score cash and score into the CashBox text, so every change shows
 * at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreBox : MonoBehaviour
{
    private float score;
    private float money;
    public GameObject CashBox;
    void Update()
    {
        money = Score.cash;
        score = Score.score;
        CashBox.GetComponent<Text>().text = "\n Cash: " + money + "  \n Score: " + score + "  ";
    }
}
