/*
 * Drives a plot's visible state. Awake hides every warzywa entry, konewka and lopata.
 * SetNiepodlane and SetPodlane set niepodlane to 1 or 0 and show or hide konewka. SetSuche gives
 * every warzywa renderer and body the suche material, clears niepodlane, hides konewka, shows
 * lopata and sets status to "suche". SetNormalne restores the normalne material and hides lopata.
 */
using UnityEngine;

public class WarzywaArray : MonoBehaviour {
	public Transform[] warzywa;
	public Transform konewka;
	public Transform lopata;
	public Transform body;
	
	public string status;
	public int niepodlane;
	
	public Material normalne;
	public Material suche;
	
	void Awake()
	{
		foreach(Transform warzywo in warzywa)
		{
			warzywo.gameObject.active=false;
		}
		konewka.gameObject.active=false;
		lopata.gameObject.active=false;
	}
	
	public void EnableWarzywo(int index) {
		warzywa[index].gameObject.active=true;
	}
	
	public void DisableWarzywoIndex(int index)
	{
		warzywa[index].gameObject.active=false;	
	}
	
	public void DisableWarzywo(Transform t) {
		for(int i=0;i<warzywa.Length;i++)
		{
			if(warzywa[i]==t)
				warzywa[i].gameObject.active=false;			
		}
	}
	
	public void SetNiepodlane()
	{
		niepodlane=1;
		konewka.gameObject.active=true;
	}

	public void SetPodlane()
	{
		niepodlane=0;
		konewka.gameObject.active=false;
	}
	
	public void SetSuche()
	{
		foreach(Transform t in warzywa)
		{
			t.renderer.material=suche;
		}
		body.renderer.material=suche;
		
		niepodlane=0;
		konewka.gameObject.active=false;
		lopata.gameObject.active=true;
		
		status="suche";
	}
	
	public void SetNormalne()
	{
		foreach(Transform t in warzywa)
		{
			t.renderer.material=normalne;
		}
		body.renderer.material=normalne;
		
		// Unlike SetSuche, this leaves niepodlane and konewka unchanged.
		lopata.gameObject.active=false;
		
		status="normalne";
	}
	
	void UpdateWarzywa ()
	{
	
	}
}
