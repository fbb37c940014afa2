/*
 * On a Player-tagged trigger entry, records the location name that matches rodzajBramy in
 * LocationController.lastLocation, settles the scene number, and asks guiLink to load it by
 * sending StartLoading.
 */
using System;
using UnityEngine;

[Serializable]
public class BramaLoading : MonoBehaviour
{
	public int numerSceny;

	public Transform guiLink;

	public bramy rodzajBramy;

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			// If rodzajBramy matches none of the six values, lastLocation keeps whatever it held
			// before.
			if (rodzajBramy == bramy.miasto)
			{
				LocationController.lastLocation = "miasto";
			}
			else if (rodzajBramy == bramy.park)

			{
				LocationController.lastLocation = "park";
			}
			else if (rodzajBramy == bramy.staw)
			{
				LocationController.lastLocation = "staw";
			}
			else if (rodzajBramy == bramy.las)
			{
				LocationController.lastLocation = "las";
			}
			else if (rodzajBramy == bramy.centrumRozrywki)
			{
				LocationController.lastLocation = "centrumRozrywki";
			}
			else if (rodzajBramy == bramy.farma)
			{
				LocationController.lastLocation = "farma";
			}
			// Scene 10 is remapped by GUI_miasto_park.rodzajFarmy: 0 keeps 10, 1 gives 35, 2 gives
			// 36, and any other value keeps 10. The field itself is overwritten, so once it holds
			// 35 or 36 later entries skip this check and reuse that number.
			if (numerSceny == 10)
			{
				if (GUI_miasto_park.rodzajFarmy == 0)
				{
					numerSceny = 10;
				}
				else if (GUI_miasto_park.rodzajFarmy == 1)
				{
					numerSceny = 35;
				}
				else if (GUI_miasto_park.rodzajFarmy == 2)
				{
					numerSceny = 36;
				}
			}
			guiLink.SendMessage("StartLoading", numerSceny);
		}
	}
}
