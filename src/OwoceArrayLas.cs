/*
 * Shows owoc on the day CzasController.dzienGlobal equals dzienSpawnu while it is inactive. Once
 * Podnies hides it and sets podniesiono, it is not shown again.
 */
using UnityEngine;

public class OwoceArrayLas : MonoBehaviour {
	public Transform		owoc;
	public int				dzienSpawnu;
	public bool				podniesiono;
	
	public void Podnies()
	{
		owoc.gameObject.active = false;
		podniesiono=true;
	}

	// Update is called once per frame
	void Update () {
		if(CzasController.dzienGlobal == dzienSpawnu && owoc.gameObject.active==false && !podniesiono)
			owoc.gameObject.active=true;
	}
}
