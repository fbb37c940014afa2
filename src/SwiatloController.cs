/*
 * Each frame, copies the clock and weather from timeLink and uses them to set the light's
 * intensity, colour and shadows and to show or hide the rain object.
 */
using System;
using UnityEngine;

[Serializable]
public class SwiatloController : MonoBehaviour
{
	public Light swiatlo;
	public CzasController timeLink;
	public int godzina;
	public int minuta;
	public float czas;
	public string pogoda;
	public Color[] kolorki;
	public GameObject rainLink;
	private bool temp;
	private bool firstTime = true;
	
	public virtual void Update()
	{
		
		godzina = timeLink.godzina;
		minuta = timeLink.minuta;
		czas = timeLink.czas;
		pogoda = timeLink.pogoda;
		
		
		// Daytime intensity is two ramps that meet at czas 780. In sun both give 0.7 there and
		// fall to 0.1 at czas 300 and 1260, while rain divides by 1200 instead and peaks at 0.5.
		// Any weather other than these two strings leaves intensity and rain unchanged.
		if(pogoda == "slonce")
		{
			if(swiatlo.shadows == LightShadows.None)
			{
				swiatlo.shadows =LightShadows.Soft;
			}
			if(rainLink.active)
				rainLink.active = false;
			
			if(godzina < 5 || godzina >= 21)
				swiatlo.intensity = 0.1f;
			if(godzina >= 5 && godzina < 13)
				swiatlo.intensity = (czas-300)/800 + 0.1f;
			if(godzina >= 13 && godzina < 21)
				swiatlo.intensity = 0.6f - (czas-780)/800 + 0.1f;
			
		}
		
		else if(pogoda == "deszcz")
		{
			if(!rainLink.active)
				rainLink.active = true;
			
			if(godzina < 5 || godzina >= 21)
				swiatlo.intensity = 0.1f;
			if(godzina >= 5 && godzina < 13)
				swiatlo.intensity = (czas-300)/1200 + 0.1f;
			if(godzina >= 13 && godzina < 21)
				swiatlo.intensity = 0.4f - (czas-780)/1200 + 0.1f;
		}
		
		
		// minuta*0.017 runs from 0 to about 1 over an hour. The colour fades from blue to red
		// between hours 5 and 6 and from red to white until 7, then reverses from 19 to 21.
		if(godzina >= 5 && godzina < 6)
			swiatlo.color = new Color((minuta*0.017f),0,(1-minuta*0.017f));
		if(godzina >= 6 && godzina < 7)
			swiatlo.color = new Color(1,(minuta*0.017f),(minuta*0.017f));
		if(godzina >= 19 && godzina < 20)
			swiatlo.color = new Color(1,(1-minuta*0.017f),(1-minuta*0.017f));
		if(godzina >= 20 && godzina < 21)
			swiatlo.color = new Color((1-minuta*0.017f),0,(minuta*0.017f));
		
		
		// temp is true during hours 5 to 21, so the night colour kolorki[3] is set only on the
		// first night frame and later changes are left alone.
		if((godzina < 5 || godzina >= 21)
				&& (temp || firstTime))
				{
				
				swiatlo.color = kolorki[3];
				temp = false;
				firstTime = false;
				
				}
		
		if((godzina >= 5 && godzina < 21)
				&& (!temp || firstTime))
				{
				temp = true;
				firstTime = false;
				}
		
		if(godzina >= 7 && godzina < 19 &&
				swiatlo.color != kolorki[1])
			swiatlo.color = kolorki[1];
		
		if(godzina >= 7 && godzina < 19 && pogoda == "slonce")
			swiatlo.shadowStrength = 0.5f;
		else if(godzina >= 7 && godzina < 19 && pogoda == "deszcz")
			swiatlo.shadowStrength = 0.3f;
		else 
			swiatlo.shadowStrength = 0.7f;
	}
}
