/*
 * Restores the saved state of a location's AI characters from a per-profile XML file onto the
 * child objects of one parent transform. SetAI first gathers the parent's children in order. It
 * then builds a file name from the profile number and the lokacja value, and loads the file
 * through AIContainer.Load when it exists. Each stored record is copied onto the components of the
 * child at the same index. Appearance fields are written before an UpdateData message is sent, and
 * relationship and conversation data follow on AIFriendController.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.IO;

[System.Serializable]
public class AISet : MonoBehaviour {
	/// <summary>
	/// Selects which location's file SetAI reads; only the five values tested in SetAI lead to a
	/// load.
	/// </summary>
	public lokacje lokacja;
	public Transform AIParentGameObject;
	public int AICount;
	public Transform[] AIArray;
	/// <summary>
	/// Holds the last loaded container; it is replaced only when the matching file exists, so a
	/// missing file leaves earlier data in place.
	/// </summary>
	public AIContainer aiData;
	/// <summary>
	/// Kept between calls; it is the file checked during the latest SetAI and is tested again after
	/// the branch to decide whether to apply the data.
	/// </summary>
	private FileInfo t;
	
	
	
	/// <summary>
	/// numerProfilu becomes part of the file name, e.g. profile 2 in the park reads
	/// _DataFiles/profil2_park_AI.xml under Application.persistentDataPath.
	/// </summary>
	public virtual void SetAI (int numerProfilu) {
		AICount = AIParentGameObject.childCount;
		AIArray = new Transform[AICount];
		
		// Children are stored in hierarchy order, and this order pairs each child with the record
		// at the same index in aiData.AIKucyki.
		for (var a = 0; a < AICount; a++) {
			AIArray[a] = AIParentGameObject.GetChild(a);
		}
		
		if (lokacja == lokacje.miasto) {
			// The existence check joins the path with a slash while the load uses Path.Combine;
			// both name the same file.
			t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil" + numerProfilu + "_miasto_AI.xml");
			if (t.Exists) {
				aiData = AIContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_miasto_AI.xml"));
			}
		}
		else if (lokacja == lokacje.park) {
			t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil" + numerProfilu + "_park_AI.xml");
			if (t.Exists) {
				aiData = AIContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_park_AI.xml"));
			}
		}
		else if (lokacja == lokacje.centrumRozrywki) {
			t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil" + numerProfilu + "_centrumRozrywki_AI.xml");
			if (t.Exists) {
				aiData = AIContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_centrumRozrywki_AI.xml"));
			}
		}
		else if (lokacja == lokacje.las) {
			t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil" + numerProfilu + "_las_AI.xml");
			if (t.Exists) {
				aiData = AIContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_las_AI.xml"));
			}
		}
		else if (lokacja == lokacje.staw) {
			t = new FileInfo(Application.persistentDataPath + "/_DataFiles/profil" + numerProfilu + "_staw_AI.xml");
			if (t.Exists) {
				aiData = AIContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + numerProfilu + "_staw_AI.xml"));
			}
		}
		
		
		// Records are matched to children by position, so the loaded list needs at least AICount
		// entries laid out in child order.
		if (t.Exists) {
			for (var b = 0; b < AICount; b++) {
				((TextMesh)AIArray[b].gameObject.GetComponentInChildren(typeof(TextMesh))).text = aiData.AIKucyki[b].Imie;
				((AIKucykImie)AIArray[b].gameObject.GetComponentInChildren(typeof(AIKucykImie))).kucykImie = aiData.AIKucyki[b].Imie;
				((AIKucykImie)AIArray[b].gameObject.GetComponentInChildren(typeof(AIKucykImie))).plec = aiData.AIKucyki[b].Plec;
				((AIKucykImie)AIArray[b].gameObject.GetComponentInChildren(typeof(AIKucykImie))).zawod = aiData.AIKucyki[b].Zawod;
				((AIKucykImie)AIArray[b].gameObject.GetComponentInChildren(typeof(AIKucykImie))).wiekStart = aiData.AIKucyki[b].WiekStart;
				((AIKucykImie)AIArray[b].gameObject.GetComponentInChildren(typeof(AIKucykImie))).wiek = aiData.AIKucyki[b].Wiek;
				((AIKucykImie)AIArray[b].gameObject.GetComponentInChildren(typeof(AIKucykImie))).aspiracje = aiData.AIKucyki[b].Aspiracje;
				((AIKucykImie)AIArray[b].gameObject.GetComponentInChildren(typeof(AIKucykImie))).status = aiData.AIKucyki[b].Status;
			

				((AIKucykSierscUbranieTatuaz)AIArray[b].gameObject.GetComponent("AIKucykSierscUbranieTatuaz")).Siersc = aiData.AIKucyki[b].KolorSiersci; 
				((AIShowFryzuraOgon)AIArray[b].gameObject.GetComponent("AIShowFryzuraOgon")).kolorFryzura = aiData.AIKucyki[b].KolorGrzywy;
				((AIShowFryzuraOgon)AIArray[b].gameObject.GetComponent("AIShowFryzuraOgon")).kolorOgon = aiData.AIKucyki[b].KolorOgona;
				((AIKucykSierscUbranieTatuaz)AIArray[b].gameObject.GetComponent("AIKucykSierscUbranieTatuaz")).Ubranie = aiData.AIKucyki[b].Ubranko;
				((AIKucykSierscUbranieTatuaz)AIArray[b].gameObject.GetComponent("AIKucykSierscUbranieTatuaz")).Tatuaz = aiData.AIKucyki[b].Tatuaz;
				((AIKucykOkulary)AIArray[b].gameObject.GetComponentInChildren(typeof(AIKucykOkulary))).Kolor = aiData.AIKucyki[b].Okulary;
				((AIShowFryzuraOgon)AIArray[b].gameObject.GetComponent("AIShowFryzuraOgon")).rand_fryzura = aiData.AIKucyki[b].Grzywa;
				((AIShowFryzuraOgon)AIArray[b].gameObject.GetComponent("AIShowFryzuraOgon")).rand_ogon = aiData.AIKucyki[b].Ogon;
				
				// Each of the three friend slots is set through its setter, then its sympathy
				// value is written.
				AIArray[b].gameObject.GetComponent<AIFriendController>().SetFriend(aiData.AIKucyki[b].Przyjaciel);
				AIArray[b].gameObject.GetComponent<AIFriendController>().sympatia = aiData.AIKucyki[b].Sympatia;
				
				AIArray[b].gameObject.GetComponent<AIFriendController>().SetFriend2(aiData.AIKucyki[b].Przyjaciel2);
				AIArray[b].gameObject.GetComponent<AIFriendController>().sympatia2 = aiData.AIKucyki[b].Sympatia2;
				
				AIArray[b].gameObject.GetComponent<AIFriendController>().SetFriend3(aiData.AIKucyki[b].Przyjaciel3);
				AIArray[b].gameObject.GetComponent<AIFriendController>().sympatia3 = aiData.AIKucyki[b].Sympatia3;
				
				// Sent after appearance and friend fields are set, so any UpdateData receiver on
				// this object, such as the hair and tail display, redraws from the restored
				// values. Fields assigned below are not yet in place when receivers run, and a
				// missing receiver is ignored.
				AIArray[b].gameObject.SendMessage("UpdateData",SendMessageOptions.DontRequireReceiver);
				
				// Favourite topics, acquaintance and beloved timers, conversation counts, gifts,
				// their second set suffixed 2, the disliked topic and the acquaintance level are
				// copied one to one.
				AIArray[b].gameObject.GetComponent<AIFriendController>().ulubionyTemat1 = aiData.AIKucyki[b].UlubionyTemat1;
				AIArray[b].gameObject.GetComponent<AIFriendController>().ulubionyTemat2 = aiData.AIKucyki[b].UlubionyTemat2;
				AIArray[b].gameObject.GetComponent<AIFriendController>().ulubionyTemat3 = aiData.AIKucyki[b].UlubionyTemat3;
				AIArray[b].gameObject.GetComponent<AIFriendController>().ulubionyTemat4 = aiData.AIKucyki[b].UlubionyTemat4;
				AIArray[b].gameObject.GetComponent<AIFriendController>().ulubionyTemat5 = aiData.AIKucyki[b].UlubionyTemat5;
				
				AIArray[b].gameObject.GetComponent<AIFriendController>().czasZnajomosciStart = aiData.AIKucyki[b].CzasZnajomosciStart;
				AIArray[b].gameObject.GetComponent<AIFriendController>().czasZnajomosci = aiData.AIKucyki[b].CzasZnajomosci;
				
				AIArray[b].gameObject.GetComponent<AIFriendController>().czasUkochanyStart = aiData.AIKucyki[b].CzasUkochanyStart;
				AIArray[b].gameObject.GetComponent<AIFriendController>().czasUkochany = aiData.AIKucyki[b].CzasUkochany;
				
				AIArray[b].gameObject.GetComponent<AIFriendController>().iloscRozmow = aiData.AIKucyki[b].IloscRozmow;
				AIArray[b].gameObject.GetComponent<AIFriendController>().iloscRozmowUlubione = aiData.AIKucyki[b].IloscRozmowUlubione;
				AIArray[b].gameObject.GetComponent<AIFriendController>().prezent = aiData.AIKucyki[b].Prezent;
				
				AIArray[b].gameObject.GetComponent<AIFriendController>().czasZnajomosci2 = aiData.AIKucyki[b].CzasZnajomosci2;
				AIArray[b].gameObject.GetComponent<AIFriendController>().iloscRozmow2 = aiData.AIKucyki[b].IloscRozmow2;
				AIArray[b].gameObject.GetComponent<AIFriendController>().iloscRozmowUlubione2 = aiData.AIKucyki[b].IloscRozmowUlubione2;
				AIArray[b].gameObject.GetComponent<AIFriendController>().prezent2 = aiData.AIKucyki[b].Prezent2;
				
				AIArray[b].gameObject.GetComponent<AIFriendController>().nielubianyTemat = aiData.AIKucyki[b].NielubianyTemat;
				
				AIArray[b].gameObject.GetComponent<AIFriendController>().stopienZnajomosci = aiData.AIKucyki[b].StopienZnajomosci;
			}
		}
	}
	
	
	
	public virtual void Main () 
	{
		
		
	}
	// koniec klasy AISet	
}
