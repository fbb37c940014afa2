/*
 * Launches a rocket and then a fireworks burst. Resetuj restores the start state on Start and on
 * every enable. Update climbs at 3 units per second until the local height reaches dystans.
 * OdpalFajerwerki then shows the fireworks for czasZyciaFajerwerek seconds, deactivates this
 * object and clears the player's block flag.
 */
using UnityEngine;
using System.Collections;

public class FajerwerekController : MonoBehaviour {
	public Vector3 pozycjaPoczatkowa;
	public float dystans;
	public float czasZyciaFajerwerek;
	public Transform fajerwerki;
	public Transform iskry;
	
	public Transform playerLink;
	
	bool koniec = false;
	// Use this for initialization
	void Start () {
		Resetuj();
	}
	
	void OnEnable()
	{
		Resetuj();
	}
	
	public void Resetuj()
	{
		koniec = false;
		
		renderer.enabled = true;
		iskry.gameObject.active = true;	
		
		transform.localPosition = pozycjaPoczatkowa;
	}
	
	// Update is called once per frame
	void Update () {
		if(!koniec)
		if(transform.localPosition.y < dystans)
		{
			transform.Translate(Vector3.up * Time.deltaTime*3, Space.Self);
		}
		else
		{
			renderer.enabled = false;
			iskry.gameObject.active = false;	
			
			StartCoroutine(OdpalFajerwerki());
			// Setting koniec stops Update from starting the coroutine again on later frames.
			koniec = true;
		}
	}
	
	public IEnumerator OdpalFajerwerki()
	{
		fajerwerki.gameObject.active = true;	

		yield return new WaitForSeconds(czasZyciaFajerwerek);
		
		fajerwerki.gameObject.active = false;	
		this.gameObject.active = false;
		playerLink.gameObject.GetComponent<TapControlPC_Mobile>().block = false;
	}
}
