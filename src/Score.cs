/*
 * Static score, points available, cash (starting at 100) and a cake flag, shared by all scenes.
 */
using UnityEngine;

public class Score : MonoBehaviour
{
    public static float score;
    public static float maxpoints;
    public static float cash = 100;

    public static bool ChocoCakeMade = false;
}
