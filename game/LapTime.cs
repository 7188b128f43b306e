/*
 * Times a lap with trigger events. Leaving the trigger stores the start time. Entering it again
 * splits the elapsed whole seconds into minutes and seconds.
 */
using UnityEngine;

[System.Serializable]
public class LapTime : MonoBehaviour
{
    private float startTimer;
    private int Timer;
    private int roundedTimer;
    public Font font;
    private object Current;
    private int displaySeconds;
    private int displayMinutes;
    private object Last;
    private int LastMinutes;
    private int LastSeconds;
    private object Best;
    private int BestMinutes;
    private int BestSeconds;
    private object Lastlap;

    public void OnTriggerExit(Collider car)
    {
        startTimer = Time.time;
    }


    public void OnTriggerEnter(Collider car)
    {
        // Example: 135.8 s elapsed truncates to 135, giving 2 minutes and 15 seconds.
        Timer = (int)(Time.time - startTimer);
        displayMinutes = Timer / 60;
        displaySeconds = Timer % 60;
        LastMinutes = displayMinutes;
        LastSeconds = displaySeconds;
        Lastlap = (LastMinutes * 60) + (LastSeconds);
    }
}
