/*
 * Counts down once per second from 30 seconds, or 60 when LocationController.konkurs is set,
 * showing minutes and seconds, then starts the transition's end screen; Awake sets maxTime before
 * OnEnable starts the countdown.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Timer : MonoBehaviour 
{
	public GUIText display;
	[System.NonSerialized] public float maxTime;
	public Transition transition;
	private float time;

	public void Awake()
	{
		if (LocationController.konkurs == false)
			maxTime = 30;			
		else if (LocationController.konkurs)
			maxTime = 60;
	}
	public void OnEnable () 
	{
		StartCoroutine(UpdateTime());
	}

	public IEnumerator UpdateTime () 
	{
		time = maxTime;
		while (time > 0) 
		{
			display.text = Mathf.Floor(time/60) + ":" + (time % 60);
			yield return new WaitForSeconds (1);
			time--;
		}
		transition.StartCoroutine(transition.EndScreen());
	}
}
