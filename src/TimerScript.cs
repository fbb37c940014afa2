/*
 * Once enabled, counts down from maxTime in one-second steps, keeping a zero-padded
 * minutes:seconds string for GetTime. At zero it starts the transition's EndScreen coroutine.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TimerScript : MonoBehaviour
{
    public float maxTime = 60;

    public TransitionScript transition;

    private float myTime;

    private float minutes;

    private float seconds;

    private string myTimeText;

    public virtual void OnEnable()
    {
        StartCoroutine(UpdateTime());
    }

    public virtual IEnumerator UpdateTime()
    {
        myTime = maxTime;
        while (myTime > 0)
        {
            minutes = Mathf.Floor(myTime / 60);
            // With maxTime 75, the first pass gives 1 minute and 15 seconds, shown as 01:15; the
            // text is built before the one-second wait and decrement.
            seconds = myTime % 60;
            if (((minutes < 10) && (seconds < 10)))
                myTimeText = "0" + minutes + ":0" + seconds;
            else if (((minutes < 10) && (seconds >= 10)))
                myTimeText = "0" + minutes + ":" + seconds;
            else if (((minutes >= 10) && (seconds < 10)))
                myTimeText = minutes + ":0" + seconds;
            else
                myTimeText = minutes + ":" + seconds;
            yield return new WaitForSeconds(1);
            --myTime;
        }
        transition.StartCoroutine(transition.EndScreen());
    }

    public virtual string GetTime()
    {
        return myTimeText;
    }

    public virtual void Main()
    {
    }
}
