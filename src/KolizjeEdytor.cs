/*
 * Switches an editor object's material by whether it overlaps editor_collider or an object tagged
 * KucykGlowny, KucykPartner or KucykDziecko, and mirrors that in the shared
 * Budowanie.edytor_kolizja flag.
 */
using UnityEngine;
using System.Collections;

public class KolizjeEdytor : MonoBehaviour {
	public Material[] meterials;
	
	public bool kolizja =false;
	public bool kolizja2=false;
	
	void OnEnable ()
	{
		Budowanie.edytor_kolizja = false;
	}
	
	void OnDisable ()
	{
		Budowanie.edytor_kolizja = false;
	}
	
	void OnTriggerEnter (Collider other) {
       if(other.name == "editor_collider" || other.gameObject.tag == "KucykGlowny" || other.gameObject.tag == "KucykPartner" || other.gameObject.tag == "KucykDziecko")
	   	kolizja = true;
    }
	
	void OnTriggerStay (Collider other) {
       if(other.name == "editor_collider" || other.gameObject.tag == "KucykGlowny" || other.gameObject.tag == "KucykPartner" || other.gameObject.tag == "KucykDziecko")
		{
	   		kolizja = true;
			kolizja2 = true;
		}
    }
	
	/// <summary>
	/// Leaving any collider clears kolizja2 now, and kolizja 0.1 s later unless OnTriggerStay has
	/// set kolizja2 again meanwhile.
	/// </summary>
	void OnTriggerExit (Collider other) {
		kolizja2 = false;
		StartCoroutine(SetKolizjaFalse());
    }
	
	
	// Update is called once per frame
	void Update () {
		// With glue on and the mouse inside the area, a collision gives material 1 and sets the
		// flag, while no collision gives material 0 and clears it. With the mouse outside,
		// material 1 is shown. With glue off, only the flag is cleared.
		if(Budowanie.glue)
		if(!Budowanie.myszkaPozaObszaremBudowania)
		if(kolizja)
		{
			renderer.material = meterials[1];
			Budowanie.edytor_kolizja = true;
		}
		else
		{
			renderer.material = meterials[0];
			Budowanie.edytor_kolizja = false;
		}
		else
			renderer.material = meterials[1];
		else
			Budowanie.edytor_kolizja = false;
	}

	public IEnumerator SetKolizjaFalse()
	{
		yield return new WaitForSeconds(0.1f);
		if(!kolizja2)
			kolizja = false;
	}
}
