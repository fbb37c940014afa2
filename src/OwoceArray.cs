/*
 * Hides every owoce entry on Awake. EnableOwoc shows one by index, and DisableOwoc hides every
 * entry matching a given Transform.
 */
using UnityEngine;

public class OwoceArray : MonoBehaviour {
	public Transform[] owoce;
	
	void Awake()
	{
		foreach(Transform owocXD in owoce)
		{
			owocXD.gameObject.active=false;
		}
	}
	
	public void EnableOwoc(int index) {
		owoce[index].gameObject.active=true;
	}
	
	public void DisableOwoc(Transform t) {
		for(int i=0;i<owoce.Length;i++)
		{
			if(owoce[i]==t)
				owoce[i].gameObject.active=false;			
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// In scenariusz 1, index 5 is shown at tutorial step 11 and hidden at step 12; other steps
		// leave it as it is.
		if(GUI_farma.scenariusz==1)
		if(GUI_farma.tutorial==11 && GUI_farma.scenariusz==1)
			owoce[5].gameObject.active=true;
		else if(GUI_farma.tutorial==12 && GUI_farma.scenariusz==1)
			owoce[5].gameObject.active=false;
	}
}
