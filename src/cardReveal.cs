using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class cardReveal : MonoBehaviour 
{
	IEnumerator Start()
	{
		// Cards are shown for about three seconds, then hidden, and only after that may the player
		// click.
		yield return new WaitForSeconds(1);
		animation.Play("reveal");
		yield return new WaitForSeconds(3);
		animation.Stop("reveal");
		animation.Play("hide");
		yield return new WaitForSeconds(animation["hide"].length);
		animation.Stop("hide");
		GameObject.Find("__Main Camera").SendMessage("CanClick"); //communicate with the main cam that a player can now click on a card
	}
}
