/*
 * Deals pairs of cards onto a 5 by 4 grid in random order. Start builds 20 positions from x1 to x5
 * and z1 to z4 and shuffles the objects tagged Cards. It then walks the positions with a
 * Fisher-Yates shuffle, placing a clone of a card inside a new parentObject instance at each
 * position and recording that holder in karty.
 */
using UnityEngine;
using System;

[Serializable]
public class cardGenerator : MonoBehaviour
{
	public float x1;
	public float x2;
	public float x3;
	public float x4;
	public float x5;
	public float z1;
	public float z2;
	public float z3;
	public float z4;
	
	public object cardLocations;
	public object cardLocations_temp;
	public GameObject allCards;
	public GameObject parentObject;
	public object usedCardLocation;
	public UnityScript.Lang.Array uniqueCard = new UnityScript.Lang.Array();
	public Transform[] karty;
	
	void Start()
	{
		cardLocations = new UnityScript.Lang.Array(
			new Vector3(x1, 0, z1),
			new Vector3(x2, 0, z1),
			new Vector3(x3, 0, z1),
			new Vector3(x4, 0, z1),
			new Vector3(x5, 0, z1),
			new Vector3(x1, 0, z2),
			new Vector3(x2, 0, z2),
			new Vector3(x3, 0, z2),
			new Vector3(x4, 0, z2),
			new Vector3(x5, 0, z2),
			new Vector3(x1, 0, z3),
			new Vector3(x2, 0, z3),
			new Vector3(x3, 0, z3),
			new Vector3(x4, 0, z3),
			new Vector3(x5, 0, z3),
			new Vector3(x1, 0, z4),
			new Vector3(x2, 0, z4),
			new Vector3(x3, 0, z4),
			new Vector3(x4, 0, z4),
			new Vector3(x5, 0, z4)
		);
		cardLocations_temp = cardLocations;

		UnityScript.Lang.Array locations = (UnityScript.Lang.Array)cardLocations;
		UnityScript.Lang.Array locationsTemp = (UnityScript.Lang.Array)cardLocations_temp;

		uniqueCard = GameObject.FindGameObjectsWithTag("Cards");
		
		//shuffle unique card array
		for (int c = 0; c <= uniqueCard.length - 1; c++)
		{
			// Random.Range with int arguments excludes its upper bound, so each swap partner lies
			// between c and the last index.
			int randomIndex = UnityEngine.Random.Range(c, uniqueCard.length);
			usedCardLocation = uniqueCard[c];
			uniqueCard[c] = uniqueCard[randomIndex];
			uniqueCard[randomIndex] = usedCardLocation;
		}
		
		for (int i = 0; i <= locations.length - 1; i++)
		{
			int randomIndex1 = UnityEngine.Random.Range(i, locations.length);
			usedCardLocation = locations[i];
			locations[i] = locations[randomIndex1];
			locations[randomIndex1] = usedCardLocation;
			
			// i/2 uses each shuffled card twice: positions 0 and 1 get card 0 and positions 18 and
			// 19 get card 9, so at least 10 tagged cards must exist.
			GameObject obj = (GameObject)Instantiate((UnityEngine.Object)uniqueCard[i/2], new Vector3(0,0,0), Quaternion.identity);
			GameObject obj2 = (GameObject)Instantiate(parentObject, new Vector3(0,0,0), Quaternion.identity);
			obj.transform.parent = obj2.transform;
			obj2.transform.position = (Vector3)locations[i];
			
			// karty needs at least 20 elements, since k runs over every position index.
			for (int k = 0; k <= locations.length - 1; k++)
			{
				if ((Vector3)locations[i] == (Vector3)locationsTemp[k])
					karty[k] = obj2.transform;
			}
		}
		Destroy(allCards, 0.1f); // destroy the original card placeholder objects
	}
}
