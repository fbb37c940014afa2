using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent (typeof(GUIText))]
public class Transition : MonoBehaviour 
{
    public string[] startScreenText;
    public string[] endScreenText;
    public GameObject[] gameStarters;
    public Timer timer;
    public shootTargets scoreKeeper;

#if UNITY_IPHONE || UNITY_ANDROID
	private bool waitForTouch;
#endif
	public bool pc;
	public GameObject winGUI;

	public IEnumerator StartScreen () 
	{
		guiText.enabled = true;
		
		for (int i = 0; i < startScreenText.Length; i++)
		{
			guiText.text = startScreenText[i];
			yield return new WaitForSeconds (1);
		}
		guiText.enabled = false;
	
		for (int j = 0; j < gameStarters.Length; j++)
			gameStarters[j].SetActiveRecursively (true);
		
		shootTargets.score = 0;
		scoreKeeper.UpdateGUI();
		
		if(pc == true)
		{
			shootTargets.canStart = true;
			Screen.lockCursor = false;
		}
	}
	public void Start()
	{
		Screen.lockCursor = true;
		pc = shootTargets.pc;
		StartCoroutine(StartScreen());
	}
	public IEnumerator EndScreen () 
	{
		shootTargets.canStart = false;
		
		for (int k = 0; k < gameStarters.Length; k++)
			gameStarters[k].SetActiveRecursively (false);

		guiText.enabled = true;
		
		for (int i = 0; i < endScreenText.Length; i++)
		{
			guiText.text = endScreenText[i];
			yield return new WaitForSeconds (1);
		}
		
		guiText.text = "SCORE: " + shootTargets.score;
		
		yield return new WaitForSeconds (2);
		
		winGUI.SendMessage("SetPunktyCzas", new Vector2(shootTargets.score, timer.maxTime));
	}

	public void Update() 
	{
#if UNITY_IPHONE || UNITY_ANDROID
		if (pc == false && waitForTouch == true)
		{
			for (int i = 0; i < Input.touchCount; i ++)
			{
				if (Input.touches[i].phase == TouchPhase.Began)
				{
					StartCoroutine(StartScreen());
					waitForTouch = false;
				}
			}
		}
#endif
	}
}
