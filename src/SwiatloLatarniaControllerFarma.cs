/*
 * Turns the light on from hour 19 until hour 7 and off between them, using
 * CzasController.godzinaGlobal. temp remembers the last state, so enabled is written only when the
 * state changes or on the first frame.
 */
using System;
using UnityEngine;

[Serializable]
public class SwiatloLatarniaControllerFarma : MonoBehaviour
{
	public int godzina;
	public Light swiatlo;
	private bool temp;
	private bool firstTime = true;
	
	
	public virtual void Update()
	{
		
		godzina = CzasController.godzinaGlobal;
		
		if((godzina < 7 || godzina >= 19)
				&& (!temp || firstTime))
				{
				swiatlo.enabled = true;
				temp = true;
				firstTime = false;
				}
				
		if((godzina >= 7 && godzina < 19)
				&& (temp || firstTime))
				{
				swiatlo.enabled = false;
				temp = false;
				firstTime = false;
				}
	}
}
