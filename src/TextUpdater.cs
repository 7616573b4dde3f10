/*
 * Links menu controls to static settings: the slider sets the wanted rounds for PreTaskText and
 * the label shows them, and the toggle sets hard mode.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextUpdater : MonoBehaviour
{
    public Text Rounds;
    public static float GamesNowWant;
    private void Update()
    {
        Rounds.text = GamesNowWant.ToString();
    }

    public void HardModeTick(bool HTick)
    {
        PreTaskText.hardmode = HTick;
    }
    public void OnValueChanged(float GWants)
    {
        GamesNowWant = GWants;
        PreTaskText.roundswant = GWants;
    }



}
