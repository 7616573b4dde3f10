/*
 * Chooses which task scene comes next and shows its instructions. The static ScenesM list holds
 * build indices 3 to 10 not yet drawn in the current round. Each Start draws one at random,
 * removes it, and sets the matching text. CountinueGame then loads the drawn scene. When the list
 * is empty it is refilled and roundsplayed goes up. When cash is negative, or the requested rounds
 * are done, the player is sent to scene 11.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PreTaskText : MonoBehaviour
{
    public Text info;
    string infoForText;
    /// <summary>
    /// Static fields survive scene loads, so the draws and round counts carry over between visits.
    /// </summary>
    public static List<int> ScenesM = new List<int>();
    int index;
    int Skaitlis, amount;
    /// <summary>
    /// TextUpdater.OnValueChanged writes this value.
    /// </summary>
    public static float roundswant = 1;
    public static bool hardmode = false;
    public static int roundsplayed = 0;
    private void Start()
    {
        // Cash below zero, or the chosen rounds played once the list has run out, sends the player
        // to scene 11. LoadScene takes effect only after this frame, so the rest of Start still runs.
        if (Score.cash < 0 || (ScenesM.Count == 0 && roundsplayed >= roundswant))
        {
            SceneManager.LoadScene(11);
        }
        if (ScenesM.Count == 0)
        {
            GenerateListForScenes();
        }
        // Draws from the whole list; with one entry left, Range(0, 1) returns 0.
        Skaitlis = UnityEngine.Random.Range(0, ScenesM.Count);
        index = ScenesM[Skaitlis];
        ScenesM.RemoveAt(Skaitlis);
        // Each build index from 3 to 10 has its own task description.
        switch (index)
        {
            case 3:
                infoForText = "Given the size of the lawn, lawnmowers fuel efficency and the capacity of available gas canisters, how many canisters you need, to fully mow the lawn?";
                break;
            case 4:
                infoForText ="Given the size of the wall, paint efficency and the capacity of available paint tins in the store, how many tins you need, to fully paint the wall?";
                break;
            case 5:
                infoForText ="Given almost all sizes of the lawn, knowing that 1 side is 2 times longer than the unknown size, how many m of side walk boarders you need, to cover the perimeter of the lawn?";
                break;
            case 6:
                infoForText ="Given the size of the room, and size of square shaped pillars, how many m of room boarders you need to cover the perimeter of the room and pillars?";
                break;
            case 7:
                infoForText ="Given the size of the apple box, size of 1 apple, if you imagine a square around it, how much crates do you need to store all of the apples? They can't stack on each other in the box, only 1 layer in 1 box";
                break;
            case 8:
                infoForText ="Given half of the sizes of your planned aquarium, how much glass do we need to cover the walls of the aquarium, and how much m2 of sand we need to cover the bottom?";
                break;
            case 9:
                infoForText ="Given the size of 1 chocolate and area of 1 chocolate bar, knowing how much chocolate pieces you need for your parents suprise gift, how much chocolate bars do you need to recreate this planned gift? (the color of the chocolate pieces does not matter)";
                break;
            case 10:
                infoForText ="Given almost all sizes of your poarch and the size of 1 plank, how much planks do you need to cover the ground of your poarch?";
                break;
            default:
                infoForText = "ERROR";
                break;
        }
        info.text = infoForText;
    }
    public void CountinueGame()
    {
        // Loads the scene drawn in Start, which counts towards the points to be had.
        Score.maxpoints += 1;
        SceneManager.LoadScene(index);
    }
    void GenerateListForScenes()
    {
        // Adds the eight task scenes, 3 to 10, and counts the refill as one round.
        for (int i=3; i < 11; i++)
        {
            ScenesM.Add(i);
        }
        roundsplayed += 1;
    }
}
