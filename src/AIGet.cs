/*
 * Snapshots every AI pony under AIParentGameObject into an XML save for one profile and location.
 * GetAI empties aiData's list and takes the parent's direct children in order. For each child it
 * builds one AIKucyk record from its name text, AIKucykImie identity data, appearance components
 * and AIFriendController state, and appends it. It then calls aiData.Save with a file name chosen
 * by lokacja, so the save mirrors the children present at the moment of the call.
 */
using System;
using UnityEngine;
using System.Xml.Serialization;
using System.IO;

[Serializable]
public class AIGet : MonoBehaviour
{
	/// <summary>
	/// Selects the save file name; a value not matched in GetAI's chain leaves the data collected
	/// but unsaved.
	/// </summary>
	public lokacje lokacja;
	public Transform AIParentGameObject;
	public int AICount;
	/// <summary>
	/// Rebuilt on every GetAI call, sized to the child count at that moment.
	/// </summary>
	public Transform[] AIArray;
	public AIKucyk[] AIKucyki;

	public AIContainer aiData;

	public virtual void GetAI(int numerProfilu)
	{
		// Cleared first so a repeated call replaces, rather than appends to, the previous
		// snapshot.
		aiData.AIKucyki.Clear();
	
		// Only direct children are taken, by index, so record order follows hierarchy order.
		AICount = AIParentGameObject.childCount;	
		AIArray = new Transform[AICount];
		for(int i = 0; i < AICount; i++)
		{
			AIArray[i] = AIParentGameObject.GetChild(i);
		}

		AIKucyki = new AIKucyk[AICount];

		for(int i=0;i < AICount; i++)
		{
			// Each child must carry AIKucykSierscUbranieTatuaz, AIShowFryzuraOgon and
			// AIFriendController on itself, and a TextMesh, AIKucykImie and AIKucykOkulary on
			// itself or a descendant. The name is the text of the first TextMesh found, which
			// AIKucykImie fills with kucykImie.
			AIKucyki[i] = new AIKucyk();
			AIKucyki[i].Imie = ((TextMesh)AIArray[i].gameObject.GetComponentInChildren(typeof(TextMesh))).text;
			AIKucyki[i].Plec = ((AIKucykImie)AIArray[i].gameObject.GetComponentInChildren(typeof(AIKucykImie))).plec;
			AIKucyki[i].Zawod = ((AIKucykImie)AIArray[i].gameObject.GetComponentInChildren(typeof(AIKucykImie))).zawod;
			AIKucyki[i].WiekStart= ((AIKucykImie)AIArray[i].gameObject.GetComponentInChildren(typeof(AIKucykImie))).wiekStart;
			AIKucyki[i].Wiek= ((AIKucykImie)AIArray[i].gameObject.GetComponentInChildren(typeof(AIKucykImie))).wiek;
			AIKucyki[i].Aspiracje= ((AIKucykImie)AIArray[i].gameObject.GetComponentInChildren(typeof(AIKucykImie))).aspiracje;
			AIKucyki[i].Status= ((AIKucykImie)AIArray[i].gameObject.GetComponentInChildren(typeof(AIKucykImie))).status;
			AIKucyki[i].KolorSiersci = AIArray[i].gameObject.GetComponent<AIKucykSierscUbranieTatuaz>().Siersc;
			AIKucyki[i].KolorGrzywy = AIArray[i].gameObject.GetComponent<AIShowFryzuraOgon>().kolorFryzura;
			AIKucyki[i].KolorOgona = AIArray[i].gameObject.GetComponent<AIShowFryzuraOgon>().kolorOgon;
			AIKucyki[i].Ubranko = AIArray[i].gameObject.GetComponent<AIKucykSierscUbranieTatuaz>().Ubranie;
			AIKucyki[i].Tatuaz = AIArray[i].gameObject.GetComponent<AIKucykSierscUbranieTatuaz>().Tatuaz;
			AIKucyki[i].Okulary = ((AIKucykOkulary)AIArray[i].gameObject.GetComponentInChildren(typeof(AIKucykOkulary))).Kolor;
			AIKucyki[i].Grzywa = AIArray[i].gameObject.GetComponent<AIShowFryzuraOgon>().rand_fryzura;
			AIKucyki[i].Ogon = AIArray[i].gameObject.GetComponent<AIShowFryzuraOgon>().rand_ogon;
			// Flags and scores are stored for all three slots, counters only for the first two.
			AIKucyki[i].Przyjaciel= AIArray[i].gameObject.GetComponent<AIFriendController>().GetFriend();
			AIKucyki[i].Sympatia= AIArray[i].gameObject.GetComponent<AIFriendController>().sympatia;
			AIKucyki[i].Przyjaciel2= AIArray[i].gameObject.GetComponent<AIFriendController>().GetFriend2();
			AIKucyki[i].Sympatia2= AIArray[i].gameObject.GetComponent<AIFriendController>().sympatia2;
			AIKucyki[i].Przyjaciel3= AIArray[i].gameObject.GetComponent<AIFriendController>().GetFriend3();
			AIKucyki[i].Sympatia3= AIArray[i].gameObject.GetComponent<AIFriendController>().sympatia3;
			AIKucyki[i].UlubionyTemat1= AIArray[i].gameObject.GetComponent<AIFriendController>().ulubionyTemat1;
			AIKucyki[i].UlubionyTemat2= AIArray[i].gameObject.GetComponent<AIFriendController>().ulubionyTemat2;
			AIKucyki[i].UlubionyTemat3= AIArray[i].gameObject.GetComponent<AIFriendController>().ulubionyTemat3;
			AIKucyki[i].UlubionyTemat4= AIArray[i].gameObject.GetComponent<AIFriendController>().ulubionyTemat4;
			AIKucyki[i].UlubionyTemat5= AIArray[i].gameObject.GetComponent<AIFriendController>().ulubionyTemat5;
			AIKucyki[i].CzasZnajomosciStart= AIArray[i].gameObject.GetComponent<AIFriendController>().czasZnajomosciStart;
			AIKucyki[i].CzasZnajomosci= AIArray[i].gameObject.GetComponent<AIFriendController>().czasZnajomosci;
			AIKucyki[i].CzasUkochanyStart= AIArray[i].gameObject.GetComponent<AIFriendController>().czasUkochanyStart;
			AIKucyki[i].CzasUkochany= AIArray[i].gameObject.GetComponent<AIFriendController>().czasUkochany;
			AIKucyki[i].IloscRozmow= AIArray[i].gameObject.GetComponent<AIFriendController>().iloscRozmow;
			AIKucyki[i].IloscRozmowUlubione= AIArray[i].gameObject.GetComponent<AIFriendController>().iloscRozmowUlubione;
			AIKucyki[i].Prezent= AIArray[i].gameObject.GetComponent<AIFriendController>().prezent;
			AIKucyki[i].CzasZnajomosci2= AIArray[i].gameObject.GetComponent<AIFriendController>().czasZnajomosci2;
			AIKucyki[i].IloscRozmow2= AIArray[i].gameObject.GetComponent<AIFriendController>().iloscRozmow2;
			AIKucyki[i].IloscRozmowUlubione2= AIArray[i].gameObject.GetComponent<AIFriendController>().iloscRozmowUlubione2;
			AIKucyki[i].Prezent2= AIArray[i].gameObject.GetComponent<AIFriendController>().prezent2;
			AIKucyki[i].NielubianyTemat= AIArray[i].gameObject.GetComponent<AIFriendController>().nielubianyTemat;
			AIKucyki[i].StopienZnajomosci= AIArray[i].gameObject.GetComponent<AIFriendController>().stopienZnajomosci;

			aiData.AIKucyki.Add(AIKucyki[i]);
		}

		// Files go under the persistent data folder; e.g. profile 2 in the park becomes
		// _DataFiles/profil2_park_AI.xml there.
		if(lokacja == lokacje.miasto) aiData.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_miasto_AI.xml")); 
		else if(lokacja == lokacje.park) aiData.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_park_AI.xml")); 
		else if(lokacja == lokacje.centrumRozrywki) aiData.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_centrumRozrywki_AI.xml")); 
		else if(lokacja == lokacje.las) aiData.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_las_AI.xml")); 
		else if(lokacja == lokacje.staw) aiData.Save(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_staw_AI.xml")); 

	}
}
