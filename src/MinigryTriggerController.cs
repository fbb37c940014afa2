/*
 * Opens a minigame's menu, or a closed notice outside its hours, when the object named KUCYK
 * enters this trigger. An entry counts only if no minigame is flagged, GUI_miasto_park.dorosly is
 * 1 and wszedl is not already set. wszedl then stays set until KUCYK leaves, and OnTriggerExit
 * also clears LocationController.minigra at that point. Inside the hours a Show message goes to
 * guiLink. Otherwise Show2 blocks clicks and hands control to zamknieteController, and Hide2
 * reverses that.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class MinigryTriggerController : MonoBehaviour 
{
	public minigryTrigger minigraTrigger;
	public Transform guiLink;
	
	public GameObject playerLink;
	public TapControlPC_Mobile playerController;

	public ZamknieteController zamknieteController;
	
	public bool wszedl;

	void Awake()
	{
		wszedl = false;
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name == "KUCYK" && !LocationController.minigra &&
		    	GUI_miasto_park.dorosly == 1 && !wszedl)
		    	{
		    		wszedl = true;
		    		
		    	if(minigraTrigger == minigryTrigger.cyrk)
		    	{
		    		// The hour must be above 6 and below 24, so for example hour 22 opens the
		    		// circus and skatepark, while the aquapark check below treats any hour from 20
		    		// on as closed.
		    		if(CzasController.godzinaGlobal > 6 && CzasController.godzinaGlobal < 24)
		    		guiLink.gameObject.SendMessage("ShowMinigry1");
		    		else
		    		{
		    		playerLink = other.gameObject;
		    		StartCoroutine(Show2());
		    		}
		    		
		    	}
		    		
		    	if(minigraTrigger == minigryTrigger.skatepark)
		    	{
		    		if(CzasController.godzinaGlobal > 6 && CzasController.godzinaGlobal < 24)
		    		guiLink.gameObject.SendMessage("ShowMinigry2");
		    		else
		    		{
		    		playerLink = other.gameObject;
		    		StartCoroutine(Show2());
		    		}
		    	}
		    		
		    	if(minigraTrigger == minigryTrigger.aquapark)
		    	{
		    		if(CzasController.godzinaGlobal > 6 && CzasController.godzinaGlobal < 20)
		    		guiLink.gameObject.SendMessage("ShowMinigry3");
		    		else
		    		{
		    		playerLink = other.gameObject;
		    		StartCoroutine(Show2());
		    		}
		    	}
		    		
		    }
	}
	
	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.name == "KUCYK")
		{
			wszedl = false;
			LocationController.minigra = false;
		}
	}
	
	public IEnumerator Show2()
	{	
		GUI_miasto_park.zablokujKlikanie = true;
		playerController.StopMoving();

		yield return new WaitForSeconds(0.2f);
		
		playerController.enabled = false;
		zamknieteController.enabled = true;
	}
	
	public void Hide2()
	{
		zamknieteController.enabled = false;
		
		GUI_miasto_park.zablokujKlikanie = false;
		// The controller is re-enabled before StartMoving is called on it.
		playerController.enabled = true;		
		playerController.StartMoving();
	}
	
}
