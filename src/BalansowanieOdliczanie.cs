/*
 * Holds gameplay until a short countdown ends. Awake disables the ball rotator, controller, input
 * and animation. Start then runs a coroutine that shows each startScreenText entry on the attached
 * GUIText for one second, hides the text and turns all four back on.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(GUIText))]

public class BalansowanieOdliczanie : MonoBehaviour {

	public string[] startScreenText;
	public ObjectRotatorKulaSingle pilka;
	public WankaWstankaControllerSingle controller;
	public PlatformInputController input;
	public AnimationSpeedStart anim;
	
	void Awake()
	{
		// Resets time scale to 1 so the one-second waits in StartScreen run at normal speed.
		Time.timeScale = 1f;
		pilka.enabled = false;
		controller.enabled = false;
		input.enabled = false;
		anim.enabled=false;
	}
	
	public IEnumerator StartScreen () {

		for(int i=0; i<startScreenText.Length; i++)
		{
			(GetComponent(typeof(GUIText)) as GUIText).text = startScreenText[i];
			yield return new WaitForSeconds(1);
		}
		
		(GetComponent(typeof(GUIText)) as GUIText).enabled = false;
		
		pilka.enabled = true;
		controller.enabled = true;
		input.enabled = true;	
		anim.enabled =true;
	
	}
	
	// Use this for initialization
	void Start () {
		StartCoroutine(StartScreen());
	}
}
