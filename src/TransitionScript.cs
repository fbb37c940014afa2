/*
 * Runs a race's intro and outro on one GUIText. StartScreen shows a title and countdown lines,
 * then enables the starter objects and sets the static canStart/start flags that let the racers
 * move. EndScreen, which this class never starts itself, clears those flags and awards placement
 * bonuses by distance. It then ranks the racers by score, with distance as the tie-break, and
 * loads the next scene. Race type and the remaining-race count come from RaceTypeGUI static
 * fields, which also receive a copy of every bonus so totals survive scene loads.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Every method fetches the GUIText with GetComponent and uses it without a null check, so this
/// attribute guarantees one is present.
/// </summary>
[RequireComponent(typeof(GUIText))]
public class TransitionScript : MonoBehaviour {

	public string[] startScreenText;
	public string[] endScreenText;
	
	public GameObject[] gameStarters;
	
	public TimerScript timer;
	public PlatformerController scoreKeeper;
	public RaceGUI gui;
	public string pointsText = "Points: ";
	public string singleRaceText = "Single race";
	/// <summary>
	/// Filled in Awake; StartScreen indexes it with 2 - racesToEnd, so racesToEnd must stay within
	/// 0..2 for tournaments.
	/// </summary>
	private string[] tournamentText = new string[3];
	public Color textColor = Color.yellow;
	private string myGameType;
	
	/// <summary>
	/// This default matters only in the wspolneWyscigi mode, because in every other mode Awake
	/// overwrites it with RaceTypeGUI.racesToEnd.
	/// </summary>
	private int racesToEnd = 2;

	
	/// <summary>
	/// When true, the RaceTypeGUI game type is ignored, Awake resets the player and first opponent,
	/// and EndScreen picks between the win and lose scene indices.
	/// </summary>
	public bool wspolneWyscigi;

	public GameObject playerLink;
	public GameObject oponent1Link;
	public GameObject oponent2Link;
	
	/// <summary>
	/// Build indices passed to Application.LoadLevel when a wspolneWyscigi race ends.
	/// </summary>
	public int winNumerSceny;
	public int loseNumerSceny;
	
	private float dystansPlayer;
	private float dystansOponent1;
	private float dystansOponent2;
	
	/// <summary>
	/// Finishing order stored as names: index 2 is first place, 1 is second and 0 is third.
	/// EndScreen reads it to choose the next scene.
	/// </summary>
	public string[] scoresArray = new string[3];
	
	public void Awake(){
		// WaitForSeconds counts scaled time, so a timeScale left at 0 by an earlier scene would
		// freeze both coroutines.
		Time.timeScale = 1;
		
		tournamentText[0] = "Elmination";	
		tournamentText[1] = "Semi final";
		tournamentText[2] = "Final";			
		
		if(wspolneWyscigi == false){
		myGameType = RaceTypeGUI.myGameType;
		racesToEnd = RaceTypeGUI.racesToEnd;
		}
		
		else{
			// Only the player and the first opponent are reset in this mode; oponent2Link is not
			// touched.
			playerLink.gameObject.GetComponent<PlatformerController>().score = 0; 			
			oponent1Link.gameObject.GetComponent<OponentController>().score1 = 0;  	
			
			playerLink.gameObject.GetComponent<PlatformerController>().distance = 0; 			
			oponent1Link.gameObject.GetComponent<OponentController>().distance = 0; 					
		}
	}
	
	public IEnumerator StartScreen (){
		
		if (wspolneWyscigi == false)
			myGameType = RaceTypeGUI.myGameType;
		
		else
			myGameType = "wspolneWyscigi";
		
		//Display the screen
		GetComponent<GUIText>().enabled = true;
		GetComponent<GUIText>().material.color = textColor;
		// Example for a tournament: racesToEnd 2 shows tournamentText[0], 1 shows the semi final,
		// and 0 shows the final.
		if (myGameType == "pojedynczyWyscig")
			GetComponent<GUIText>().text = singleRaceText;
		
		else if (myGameType == "wspolneWyscigi")
			GetComponent<GUIText>().text = "Competition";

		else if (myGameType == "zawody")
			GetComponent<GUIText>().text = tournamentText[2-racesToEnd];

			
		else
			Debug.Log("Error: game type"); 
		yield return new WaitForSeconds(2);
		
		//Display the next lines in startScreenText
		for (var i = 0; i < startScreenText.Length; i++){
			GetComponent<GUIText>().text = startScreenText[i];
			yield return new WaitForSeconds(1);
		}
		// The text is hidden after the last countdown line, and only then are the racers released.
		GetComponent<GUIText>().enabled = false;
		
		//Activate the starter game objects and unblock the start of player and opponents
		for (var i = 0; i < gameStarters.Length; i++)
			gameStarters[i].SetActiveRecursively(true);
			
		scoreKeeper.UpdateGUI();
		// These static flags are shared by every controller instance, and EndScreen sets both
		// canStart flags back to false.
		PlatformerController.canStart = true; 
		OponentController.canStart = true; 
		RaceGUI.start = true;
	}
	
	 void Start (){ 
	 	// Start runs after every Awake in the scene, so tournamentText and the race fields are
	 	// ready before the intro begins.
	 	StartCoroutine(StartScreen());
	 }
	
	public IEnumerator EndScreen (){
		// SendMessage calls a method named ZapiszDane on the object named Czas, so an active
		// object with that name must exist when the race ends.
		GameObject.Find("Czas").SendMessage("ZapiszDane");
		PlatformerController.canStart = false;
		OponentController.canStart = false;

		//Deactivate the starter game objects
		for (var i = 0; i < gameStarters.Length; i++)
			gameStarters[i].SetActiveRecursively(false);

		//Display the screen
		GetComponent<GUIText>().enabled = true;
		
		//Set the text
		for (var i = 0; i < endScreenText.Length; i++){
			GetComponent<GUIText>().text = endScreenText[i];
			yield return new WaitForSeconds(2);
		}
		
		
		// Bonuses apply in every mode except wspolneWyscigi, single races included. First place
		// earns 55, second 22 and third nothing, and each bonus is added both to the component and
		// to the matching RaceTypeGUI static total.
		if(myGameType != "wspolneWyscigi"){
		
		dystansPlayer = playerLink.gameObject.GetComponent<PlatformerController>().distance;
		dystansOponent1 = oponent1Link.gameObject.GetComponent<OponentController>().distance;
		dystansOponent2 = oponent2Link.gameObject.GetComponent<OponentController>().distance;
		
		//	1. Player na pierwszym miejscu;
		if(dystansPlayer>dystansOponent1 && dystansPlayer>dystansOponent2){
			playerLink.gameObject.GetComponent<PlatformerController>().score += 55;				
			RaceTypeGUI.score += 55; 
			
			GetComponent<GUIText>().text = "Bonus +55pkt";
			
			// When the two opponents' distances are equal, the second opponent takes the 22.
			if(dystansOponent1>dystansOponent2){
				oponent1Link.gameObject.GetComponent<OponentController>().score1 += 22;	
				RaceTypeGUI.score1 += 22;
			}
			
			else{
				oponent2Link.gameObject.GetComponent<OponentController>().score2 += 22;				
				RaceTypeGUI.score2 += 22;
			}					
			yield return new WaitForSeconds(2);
		}

		//	2. Player na drugim miejscu;
		else if(dystansPlayer>dystansOponent1 && dystansPlayer<dystansOponent2){ 
		
			playerLink.gameObject.GetComponent<PlatformerController>().score += 22; 
			RaceTypeGUI.score += 22; 
			
			GetComponent<GUIText>().text = "Bonus +22pkt";
			
			oponent2Link.gameObject.GetComponent<OponentController>().score2 += 55;				
			RaceTypeGUI.score2 += 55;
				
			yield return new WaitForSeconds(2);
		}

		//3. Player na drugim miejscu;
		else if(dystansPlayer>dystansOponent2 && dystansPlayer<dystansOponent1){
		
			playerLink.gameObject.GetComponent<PlatformerController>().score += 22; 
			RaceTypeGUI.score += 22; 
			
			GetComponent<GUIText>().text = "Bonus +22pkt";
			
			
			oponent1Link.gameObject.GetComponent<OponentController>().score1 += 55;
			RaceTypeGUI.score1 += 55; 
			yield return new WaitForSeconds(2);
		}

		//4. PLayer na ostatnim mejscu;
		else if(dystansPlayer<dystansOponent1 && dystansPlayer<dystansOponent2){ 
		
			// When the two opponents' distances are equal, the second opponent takes the 55 and
			// the first takes the 22.
			if(dystansOponent1>dystansOponent2){
				oponent1Link.gameObject.GetComponent<OponentController>().score1 += 55;
				RaceTypeGUI.score1 += 55; 
					
				oponent2Link.gameObject.GetComponent<OponentController>().score2 += 22; 
				RaceTypeGUI.score2 += 22; 
			}
			else{
				oponent2Link.gameObject.GetComponent<OponentController>().score2 += 55;
				RaceTypeGUI.score2 += 55; 
				
				oponent1Link.gameObject.GetComponent<OponentController>().score1 += 22; 
				RaceTypeGUI.score1 += 22; 
			}
		}
		
		// Shows the player's score after any bonus above has been added.
		GetComponent<GUIText>().text = pointsText + scoreKeeper.score;
		
	}
	
		int scorePlayer;
		int scoreOponent1;
		// Stays 0 when no second opponent is linked, so the ranking treats that missing racer as
		// scoring 0 and covering distance 0.
		int scoreOponent2 = 0;
		
		float distancePlayer;
		float distanceOponent1;
		float distanceOponent2 = 0;

		scorePlayer = (int)playerLink.gameObject.GetComponent<PlatformerController>().GetScore();
		scoreOponent1 = (int)oponent1Link.gameObject.GetComponent<OponentController>().GetScore();
		
		distancePlayer = playerLink.gameObject.GetComponent<PlatformerController>().GetDistance();
		distanceOponent1 = oponent1Link.gameObject.GetComponent<OponentController>().GetDistance();

		scorePlayer = (int)playerLink.gameObject.GetComponent<PlatformerController>().GetScore();
		scoreOponent1 = (int)oponent1Link.gameObject.GetComponent<OponentController>().GetScore();
	
		if(oponent2Link)
			scoreOponent2 = (int)oponent2Link.gameObject.GetComponent<OponentController>().GetScore();
			
		distancePlayer = playerLink.gameObject.GetComponent<PlatformerController>().GetDistance();
		distanceOponent1 = oponent1Link.gameObject.GetComponent<OponentController>().GetDistance();

		if(oponent2Link)
			distanceOponent2 = oponent2Link.gameObject.GetComponent<OponentController>().GetDistance();
	
		//Ustalanie score
		if (myGameType == "pojedynczyWyscig"){
			
			yield return new WaitForSeconds(2);
			Application.LoadLevel("WyscigiScoreScreen");

		}
		
		else if(myGameType == "zawody"){
			
			//	1. Player na pierwszym miejscu;
			if(scorePlayer > scoreOponent1 && scorePlayer > scoreOponent2 ){ 
				// A clear score order places the racers directly; the equal-score cases further
				// down fall back to distance.
				scoresArray[2] = "scorePlayer";
				
				if(scoreOponent1 > scoreOponent2){
					scoresArray[1] = "scoreOponent1";
					scoresArray[0] = "scoreOponent2";
				}
				else{
					scoresArray[1] = "scoreOponent2";
					scoresArray[0] = "scoreOponent1";
				}					
			}

			//	2. Player na tyle;
			else if(scorePlayer < scoreOponent1 && scorePlayer < scoreOponent2){ 
				scoresArray[0] = "scorePlayer";
				
				if(scoreOponent1 < scoreOponent2){
					scoresArray[1] = "scoreOponent1";
					scoresArray[2] = "scoreOponent2";
				}
				else{
					scoresArray[1] = "scoreOponent2";
					scoresArray[2] = "scoreOponent1";
				}					
			}
			
			//3. Player na drugm miejscu
			else if(scorePlayer > scoreOponent1 && scorePlayer < scoreOponent2){ 
				scoresArray[1] = "scorePlayer";
				
				if(scoreOponent1 > scoreOponent2){
					scoresArray[2] = "scoreOponent1";
					scoresArray[0] = "scoreOponent2";
				}
				else{
					scoresArray[2] = "scoreOponent2";
					scoresArray[0] = "scoreOponent1";
				}					
			}
			
			//4. Player na drugm miejscu
			else if(scorePlayer < scoreOponent1 && scorePlayer > scoreOponent2){ 
				scoresArray[1] = "scorePlayer";
				
				if(scoreOponent1 > scoreOponent2){
					scoresArray[2] = "scoreOponent1";
					scoresArray[0] = "scoreOponent2";
				}
				else{
					scoresArray[2] = "scoreOponent2";
					scoresArray[0] = "scoreOponent1";
				}					
			}
			
			//5. Sprawdzenie dystansu
			else if(scorePlayer == scoreOponent1 || scorePlayer == scoreOponent2 || scoreOponent1 == scoreOponent2 ){ 
		
				// A three-way score tie is ranked by distance alone, and if the compared distances
				// are equal no branch assigns anything.
				if( scorePlayer == scoreOponent1 && scorePlayer == scoreOponent2){ 		
					//	1. Gracz na pierwszym miejscu;
					if(distancePlayer>distanceOponent1 && distancePlayer>distanceOponent2){
						scoresArray[2] = "scorePlayer";
						
						if(distanceOponent1>distanceOponent2){
							scoresArray[1] = "scoreOponent1";
							scoresArray[0] = "scoreOponent2";
						}
						else{
							scoresArray[1] = "scoreOponent2";
							scoresArray[0] = "scoreOponent1";
						}					
					}
		
					//	3. Gracz na trzecim miejscu;
					else if(distancePlayer<distanceOponent1 && distancePlayer<distanceOponent2){ 
						scoresArray[0] = "scorePlayer";
						
						if(distanceOponent1<distanceOponent2){
							scoresArray[1] = "scoreOponent1";
							scoresArray[2] = "scoreOponent2";
						}
						else{
							scoresArray[1] = "scoreOponent2";
							scoresArray[2] = "scoreOponent1";
						}					
					}
		
					//2. Gracz na drugim miejscu;
					else if(distancePlayer>distanceOponent1 && distancePlayer<distanceOponent2){
						scoresArray[1] = "scorePlayer";
						
						if(distanceOponent1>distanceOponent2){
							scoresArray[2] = "scoreOponent1";
							scoresArray[0] = "scoreOponent2";
						}
						else{
							scoresArray[2] = "scoreOponent2";
							scoresArray[0] = "scoreOponent1";
						}					
					}
		
					//2. Gracz na drugim miejscu;
					else if(distancePlayer<distanceOponent1 && distancePlayer>distanceOponent2){ 
						scoresArray[1] = "scorePlayer";
						
						if(distanceOponent1>distanceOponent2){
							scoresArray[2] = "scoreOponent1";
							scoresArray[0] = "scoreOponent2";
						}
						else{
							scoresArray[2] = "scoreOponent2";
							scoresArray[0] = "scoreOponent1";
						}					
					}
				}
		
		
			//	KONIEC 5. Sprawdzenie distance
		
		
		
		//	6. player wywalczyl miejsce - sprawdzic czy oponenci na tym samym
		
				else if (scorePlayer == scoreOponent1 && scorePlayer != scoreOponent2){
					// Example: scores of 10, 10 and 5 for the player, first and second opponent
					// put the second opponent third. The player then takes first only with a
					// strictly greater distance, so an equal distance favours the opponent.
					if(scorePlayer > scoreOponent2){
						scoresArray[0] = "scoreOponent2";
						if(distancePlayer>distanceOponent1){
							scoresArray[2] = "scorePlayer";
							scoresArray[1] = "scoreOponent1";
						}
						else{
							scoresArray[2] = "scoreOponent1";
							scoresArray[1] = "scorePlayer";		
						}		
					}
					else if (scorePlayer < scoreOponent2){
						scoresArray[2] = "scoreOponent2";
						if(distancePlayer>distanceOponent1){
							scoresArray[1] = "scorePlayer";
							scoresArray[0] = "scoreOponent1";
						}
						else{
							scoresArray[1] = "scoreOponent1";
							scoresArray[0] = "scorePlayer";		
						}		
					}
				}
		
				else if (scorePlayer == scoreOponent2 && scorePlayer != scoreOponent1){
					if(scorePlayer > scoreOponent1){
						scoresArray[0] = "scoreOponent1";
						if(distancePlayer>distanceOponent2){
							scoresArray[2] = "scorePlayer";
							scoresArray[1] = "scoreOponent2";
						}
						else{
							scoresArray[2] = "scoreOponent2";
							scoresArray[1] = "scorePlayer";		
						}		
					}
					else if (scorePlayer < scoreOponent1){
						scoresArray[2] = "scoreOponent1";
						if(distancePlayer>distanceOponent2){
							scoresArray[1] = "scorePlayer";
							scoresArray[0] = "scoreOponent2";
						}
						else{
							scoresArray[1] = "scoreOponent2";
							scoresArray[0] = "scorePlayer";		
						}		
					}
				}
		
		
		
		//	7. Oponent1 i Oponent2 wywalczyl miejsce
		
				else if ( scorePlayer != scoreOponent2 && scorePlayer != scoreOponent1 && scoreOponent1 == scoreOponent2){
					if (scorePlayer > scoreOponent1){
						scoresArray[2] = "scorePlayer";
						if(distanceOponent1>distanceOponent2){
							scoresArray[1] = "scoreOponent1";
							scoresArray[0] = "scoreOponent2";
						}
						else{
							scoresArray[1] = "scoreOponent2";
							scoresArray[0] = "scoreOponent1";		
						}		
					}
					else if (scorePlayer < scoreOponent1){
						scoresArray[0] = "scorePlayer";
						if(distanceOponent1>distanceOponent2){
							scoresArray[2] = "scoreOponent1";
							scoresArray[1] = "scoreOponent2";
						}
						else{
							scoresArray[2] = "scoreOponent2";
							scoresArray[1] = "scoreOponent1";		
						}		
					}
				}
				
		}
		//	KONIEC 5. Sprawdzenie score


		//	1. Player na pierwszym miejscu;
			if(scoresArray[2] == "scorePlayer"){
				yield return new WaitForSeconds(2);
				
				
				if(racesToEnd == 0)
					Application.LoadLevel("WyscigiScoreScreen");
				
				else{
					RaceTypeGUI.racesToEnd -= 1;
					Application.LoadLevel("WyscigiRace");
				}
			}
			
		//	2. Player na drugim lub trzecim miejscu;
			else if(scoresArray[1] == "scorePlayer" || scoresArray[0] == "scorePlayer"){ 
				yield return new WaitForSeconds(2);
				
				if(racesToEnd == 0)
					Application.LoadLevel("WyscigiScoreScreen");
				
				else 
					Application.LoadLevel(31);
			}
		}
		
		else if(myGameType == "wspolneWyscigi"){
		
			// The greater distance wins. Equal distances fall back to score, and if the scores are
			// also equal no scene is loaded.
			if (distancePlayer>distanceOponent1)
				Application.LoadLevel(winNumerSceny);
			//wygrana
		
			else if (distancePlayer<distanceOponent1)
				Application.LoadLevel(loseNumerSceny);

			else if (distancePlayer==distanceOponent1){
				if(scorePlayer>scoreOponent1)
					Application.LoadLevel(winNumerSceny);
				else if (scorePlayer<scoreOponent1)
					Application.LoadLevel(loseNumerSceny);
			}
		}
		yield return new WaitForSeconds(2);
	}
}
