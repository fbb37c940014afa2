/*
 * Runs one round of the card-matching game. Main polls every frame; a left click that hits a card,
 * made while the game is unpaused and after CanClick has been received, reveals that card as the
 * first or second pick. Main waits for the second pick, so no click is handled until revealCardTwo
 * has compared the two cards by name and either removed a match or flipped both cards back. The
 * round ends with gameWon when cardsLeft reaches zero or with gameLost when timeLeft runs out.
 * Update keeps pause and the elapsed time czas current.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class cardSelection : MonoBehaviour 
{
	public RaycastHit hit;
	public GameObject particlePoof;
	public AudioSource matchSound;
	public AudioSource cardFlipUp;
	public AudioSource cardFlipDown;
    public GUIText timeGUI;
    public GUIText scoreGUI;
    public GameObject winGUI;
    public GameObject loseGUI;
    
    public GameObject matchOne;
	public GameObject matchTwo;
	public int cardsLeft;
	public int timeLeft;
    public int timeTotal;
    public int score;
    public int czas;
    public bool wejdz = true;
    
    //gui zawody
    public MenuEsc menuEsc;
    public bool pause;
    
    void Awake()
    {
	    Time.timeScale = 1;
	    mouseMenu.enableMouse = true;
	    score = 0;
	    czas = 0;
    }
    
    void Update()
    {
    	//gui zawody
    	pause = menuEsc.GetPause();
    	czas = timeTotal - timeLeft;
    }

	public IEnumerator revealCardOne()
	{
		matchOne = hit.transform.gameObject;
		matchOne.animation.Play("reveal");
		cardFlipUp.Play();
		yield return new WaitForSeconds(0.2f);
		yield return new WaitForSeconds(matchOne.animation["reveal"].length);
	}
	
	public IEnumerator revealCardTwo()
	{
		matchTwo = hit.transform.gameObject;
		matchTwo.animation.Play("reveal");
		cardFlipUp.Play();
		yield return new WaitForSeconds(0.2f);
		// Clicking the first card again ends here with matchOne kept, so that card stays the first
		// pick.
		if (matchOne == matchTwo)
			yield break;
		matchTwo.animation.Play("reveal"); // restart "reveal" animation to reset the matchspin
		yield return new WaitForSeconds(0.2f);
		yield return new WaitForSeconds(hit.transform.gameObject.animation.clip.length);		
		if (matchOne.name == matchTwo.name) 
		{
			yield return new WaitForSeconds(0.5f);

			Destroy(matchOne);
			Destroy(matchTwo);
			
			cardsLeft -= 2;
			
			// This reduces to timeLeft / 10 in integer division; with 87 seconds left, a match
			// adds 8.
			score += (timeTotal - (timeTotal - timeLeft))/10;
			scoreGUI.text = "" + score;
			
			GameObject poofOne = (GameObject)Instantiate(particlePoof, matchOne.transform.position, Quaternion.identity);
			GameObject poofTwo = (GameObject)Instantiate(particlePoof, matchTwo.transform.position, Quaternion.identity);
			matchSound.Play();
			Destroy(poofOne, 3.5f);
			Destroy(poofTwo, 3.5f);
		}
		else 
		{
			yield return new WaitForSeconds(0.5f);
			matchOne.animation.Play("hide");
			matchTwo.animation.Play("hide");
			cardFlipDown.Play();
			yield return new WaitForSeconds(matchTwo.animation["hide"].length / 1.2f);
		}
		matchOne = null;
		matchTwo = null;
	}		

	public IEnumerator gameWon()
	{
		yield return new WaitForSeconds(1);
		// Score and elapsed seconds are sent together as the two floats of a Vector2.
		winGUI.SendMessage("SetPunktyCzas", new Vector2(score, czas));
		matchSound.pitch = 0.5f;
		matchSound.Play();
		
	}
	
	public IEnumerator gameLost()
	{
		audio.Play();
		yield return new WaitForSeconds(1);
		loseGUI.SendMessage("SetLose");
	}
	
	public void reset()
	{
		score = 0;
		czas = 0;
		cardsLeft = 20;
		timeTotal = 120;
		wejdz = true;
	}
	
	public void CanClick()
	{
		canClick = true;
	}
	
	public bool canClick;
	
	public IEnumerator Main()
	{
		while(wejdz)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Input.GetMouseButtonDown(0) && !pause && canClick )
			{
				if (Physics.Raycast(ray, out hit, 100)) 
				{
					// An unset or destroyed card compares as false, so this chooses the first-card
					// path.
					if (!matchOne)
						StartCoroutine(revealCardOne());
					else
					{
						yield return StartCoroutine(revealCardTwo());
						if (cardsLeft == 0)
							{
								wejdz = false;
								StartCoroutine(gameWon());
							}
					}
				}
			}
	
			// Counts down from when the level loaded: with timeTotal 120 and 30 seconds elapsed,
			// timeLeft is 90 and Update sets czas to 30.
			timeLeft = (int)(timeTotal - Time.timeSinceLevelLoad);
			timeGUI.text = "" + czas;
	
			if (timeLeft <= 0)
				{		
					wejdz = false;
					StartCoroutine(gameLost());
				}	
	
			yield return null;
		}
	
	}
}
