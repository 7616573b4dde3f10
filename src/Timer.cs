/*
 * Counts the static timeValue down from 120 seconds each frame and stops at exactly 0, which the
 * task scripts test for. It shows the time as mm:ss.
 */
using UnityEngine;
using UnityEngine.UI;
public class Timer : MonoBehaviour
{
    // Start is called before the first frame update
    public static float timeValue;
    public Text timeText;
    void Start()
    {
        timeValue = 120;
    }

    // Update is called once per frame
    void Update()
    {
        if (timeValue > 0)
        {
            timeValue -= Time.deltaTime;
        }
        else
        {
            // Set to exactly 0, since the tasks compare with == 0.
            timeValue = 0;
        }
        DisplayTime(timeValue);
    }

    void DisplayTime(float timeToDisplay)
    {
        if (timeToDisplay < 0)
        {
            timeToDisplay = 0;
        }

        // Example: 75.4 seconds gives minutes 1 and seconds 15, shown as "01:15".
        float minutes = Mathf.FloorToInt(timeToDisplay / 60);
        float seconds = Mathf.FloorToInt(timeToDisplay % 60);
        timeText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
    }
}
