using System.Collections;
using System.IO;
using UnityEngine;

/// <summary>
/// The player's tap-to-move controller, on the object named "Player". A tap on the ground walks
/// the active pony there; a tap on a thing of the farm or the town hands the tap on to the script
/// that handles it. It also puts the active pony to sleep in its stable and switches the pony the
/// player controls (0 main pony, 1 partner, 2 foal).
/// </summary>
[System.Serializable]
public class TapControlPC_Mobile : MonoBehaviour
{
	public static int aktywnyKucyk;
	// Set by the pony list when it asks for a switch, cleared here when the switch is done.
	public static bool zmianaKucyka;
	// True while the press that picked a pony to talk to is held, so the town GUI does not take
	// that same press for a click that cancels the talk.
	public static bool buttonDown;

	public bool block;
	// The stable each pony sleeps in (by pony index) and its place in that stable.
	public Transform[] stajniaSpanie = new Transform[3];
	public int[] miejsceDoSpania = new int[3];
	public int[] stajniaSpanieID = new int[] { -1, -1, -1 };

	public float speed = 6.0f;
	public float odlegloscZatrzymania = 0.2f;
	public float odlegloscOdKucyka = 1.5f;
	public ControlState state = ControlState.WaitingForFirstTouch;

	public GameObject guiLink;
	public Transform targetLink;
	public bool spi;

	private CharacterController character;
	private Vector3 cel;
	private float odlegloscCelu;
	private bool zatrzymany;
	private Vector3 pozycjaPrzedSpaniem;
	private bool szukajStajni = true;

	private Transform[] ciala;

	public void Start()
	{
		character = GetComponent<CharacterController>();
		guiLink = GameObject.Find("!GUI_lokacja");
		// The active pony, the sleeping places and, on the farm, where each pony stands (the player
		// at the active pony's place) are read from the profile being played; the GUI saves them
		// back (GUI_farma.ZapiszDane).
		if (MENU.grany_profil != 0)
		{
			string plik = Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + MENU.grany_profil + ".xml");
			if (File.Exists(plik))
			{
				Kucyk k = GameContainer.Load(plik).Kucyki[0];
				aktywnyKucyk = k.AktywnyKucyk;
				stajniaSpanieID[0] = k.StajniaSpanieID;
				stajniaSpanieID[1] = k.StajniaSpanieID2;
				stajniaSpanieID[2] = k.StajniaSpanieID3;
				miejsceDoSpania[0] = k.MiejsceDoSpania;
				miejsceDoSpania[1] = k.MiejsceDoSpania2;
				miejsceDoSpania[2] = k.MiejsceDoSpania3;
				GUI_farma farma = guiLink ? guiLink.GetComponent<GUI_farma>() : null;
				if (farma != null)
					UstawCiala(farma.kucykiLink, aktywnyKucyk);
				if (ciala != null)
				{
					ciala[0].position = new Vector3(k.posX, k.posY, k.posZ);
					ciala[0].eulerAngles = new Vector3(k.rotX, k.rotY, k.rotZ);
					ciala[1].position = new Vector3(k.posX2, k.posY2, k.posZ2);
					ciala[1].eulerAngles = new Vector3(k.rotX2, k.rotY2, k.rotZ2);
					ciala[2].position = new Vector3(k.posX3, k.posY3, k.posZ3);
					ciala[2].eulerAngles = new Vector3(k.rotX3, k.rotY3, k.rotZ3);
				}
			}
		}
		zmianaKucyka = false;
		buttonDown = false;
	}

	public void Update()
	{
		// The stables are placed by the farm's load in its Start, so they are looked up once, in
		// the first frame.
		if (szukajStajni)
		{
			szukajStajni = false;
			ZnajdzStajnie();
		}

		if (!Input.GetMouseButton(0))
			buttonDown = false;

		if (Input.GetMouseButtonDown(0) && MozeSluchac())
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit))
				Tap(hit.transform, hit.point);
		}

		if (state == ControlState.MovingCharacter)
			Idz();
	}

	/// <summary>
	/// Taps count only while the controller is not blocked or stopped, no pony switch or sleep is
	/// under way, and, on the farm, no build mode or full-screen farm panel is open.
	/// </summary>
	private bool MozeSluchac()
	{
		if (block || zatrzymany || spi || zmianaKucyka)
			return false;
		bool farma = guiLink && guiLink.GetComponent<GUI_farma>() != null;
		if (farma && (Budowanie.glue || Budowanie.burzenie || GUI_farma.sklep || GUI_farma.male_menu || GUI_farma.ustawienia))
			return false;
		return true;
	}

	public void Tap(Transform t, Vector3 punkt)
	{
		// A new tap cancels the walk to a pony picked before.
		if (targetLink != null)
			SetTargetNull();

		GUI_farma farma = guiLink ? guiLink.GetComponent<GUI_farma>() : null;
		string nazwa = t.gameObject.name;

		if (t == transform || t.root == transform)
			return;

		// Another pony: the GUI and the pony's relation trigger get it as target, and the pony
		// walks up to it. The target is the pony's model, under the pony named as the GUI reads it.
		if (t.tag == "KucykGlowny" || t.tag == "KucykPartner" || t.tag == "KucykDziecko" || (t.parent != null && (t.parent.tag == "KucykPartner" || t.parent.tag == "KucykDziecko" || t.parent.tag == "KucykGlowny")) || t.GetComponent<AIFriendController>() != null)
		{
			if (t.GetComponent<AIFriendController>() == null && t.Find("KUCYK_LO") != null)
				t = t.Find("KUCYK_LO");
			targetLink = t;
			buttonDown = true;
			guiLink.SendMessage("SetTarget", t);
			foreach (RelacjeTriggerFarma r in Rodzic(t).GetComponentsInChildren<RelacjeTriggerFarma>())
				r.SetTarget(t);
			foreach (RelacjeTrigger r in Rodzic(t).GetComponentsInChildren<RelacjeTrigger>())
				r.SetTarget(t);
			IdzDo(t.position, odlegloscOdKucyka);
			return;
		}

		if (farma != null)
		{
			// Stables: the first stable tapped becomes the pony's own; tapping its own stable asks
			// whether to go to sleep.
			if (t.tag.StartsWith("Budowanie5_"))
			{
				if (stajniaSpanie[aktywnyKucyk] == null)
				{
					int miejsce = 0;
					for (int i = 0; i < 3; i++)
						if (i != aktywnyKucyk && stajniaSpanie[i] == t)
							miejsce++;
					stajniaSpanie[aktywnyKucyk] = t;
					miejsceDoSpania[aktywnyKucyk] = miejsce;
				}
				if (stajniaSpanie[aktywnyKucyk] == t)
					GUI_farma.spanie = 1;
				return;
			}
			if (t.tag == "Budowanie4_1")
			{
				guiLink.SendMessage("ShowSpichlerz");
				return;
			}
			if (nazwa == "4_2(Clone)")
			{
				guiLink.SendMessage("SetHigiena", 70);
				return;
			}
			if (nazwa == "4_3(Clone)")
			{
				guiLink.SendMessage("SetHigiena", 50);
				return;
			}
			if (nazwa == "4_5(Clone)")
			{
				farma.maWode = 1;
				return;
			}
			if (nazwa == "4_4(Clone)")
			{
				farma.maKompost = 1;
				return;
			}
			if (JestGrzadka(nazwa) && t.parent != null)
			{
				WarzywaArray grzadka = t.GetComponent<WarzywaArray>();
				if (grzadka != null && grzadka.status == "suche")
				{
					t.parent.SendMessage("CheckIndexPrzekop", t);
					grzadka.SetNormalne();
				}
				else if (farma.maWode == 1)
				{
					t.parent.SendMessage("CheckIndexPodlewanie", t);
					if (grzadka != null)
						grzadka.SetPodlane();
					farma.maWode = 0;
				}
				else if (farma.maKompost == 1)
				{
					t.parent.SendMessage("CheckIndexNaworzenie", t);
					farma.maKompost = 0;
				}
				return;
			}
			// A ripe vegetable is a child of its bed, named from its slot digit.
			if (t.parent != null && JestGrzadka(t.parent.gameObject.name) && t.parent.parent != null)
			{
				t.parent.parent.SendMessage("CheckIndexPodniesWarzywo", t);
				if (t.parent.gameObject.name == "4_7(Clone)")
				{
					GUI_farma.iloscMarchewek++;
					guiLink.SendMessage("AddItem", new Vector2(0, aktywnyKucyk));
				}
				return;
			}
			// Fruit on a tree is a child of the tree.
			if (t.parent != null && JestDrzewo(t.parent.gameObject.name) && t.parent.parent != null)
			{
				t.parent.parent.SendMessage("CheckIndexEdit", t);
				if (t.parent.gameObject.name == "2_14(Clone)")
					GUI_farma.iloscGruszek++;
				return;
			}
		}

		// Forest fruit (OwoceArrayLas, on the fruit's parent) and mushrooms (GrzybekSpawn).
		if (t.GetComponent("GrzybekSpawn") != null)
		{
			t.SendMessage("Podnies");
			return;
		}
		if (t.parent != null && t.parent.GetComponent("OwoceArrayLas") != null)
		{
			t.parent.SendMessage("Podnies");
			return;
		}

		// Anything else is ground: walk there.
		IdzDo(punkt, odlegloscZatrzymania);
	}

	private static bool JestGrzadka(string nazwa)
	{
		return nazwa == "4_7(Clone)" || nazwa == "4_8(Clone)" || nazwa == "4_9(Clone)";
	}

	private static bool JestDrzewo(string nazwa)
	{
		return nazwa == "2_13(Clone)" || nazwa == "2_14(Clone)" || nazwa == "2_15(Clone)";
	}

	private static Transform Rodzic(Transform t)
	{
		return t.parent != null ? t.parent : t;
	}

	private void IdzDo(Vector3 punkt, float odleglosc)
	{
		cel = new Vector3(punkt.x, transform.position.y, punkt.z);
		odlegloscCelu = odleglosc;
		state = ControlState.MovingCharacter;
	}

	private void Idz()
	{
		Vector3 droga = cel - transform.position;
		droga.y = 0;
		if (droga.magnitude <= odlegloscCelu)
		{
			state = ControlState.WaitingForFirstTouch;
			return;
		}
		transform.LookAt(new Vector3(cel.x, transform.position.y, cel.z));
		Vector3 krok = droga.normalized * speed * Time.deltaTime;
		if (krok.magnitude > droga.magnitude - odlegloscCelu)
			krok = droga.normalized * (droga.magnitude - odlegloscCelu);
		if (character != null)
			character.Move(krok);
		else
			transform.position = transform.position + krok;
	}

	public void StopMoving()
	{
		zatrzymany = true;
		state = ControlState.WaitingForFirstTouch;
	}

	public void StartMoving()
	{
		zatrzymany = false;
	}

	/// <summary>
	/// The walk to a pony is cancelled: its relation trigger forgets the target.
	/// </summary>
	public void SetTargetNull()
	{
		if (targetLink == null)
			return;
		foreach (RelacjeTriggerFarma r in Rodzic(targetLink).GetComponentsInChildren<RelacjeTriggerFarma>())
			r.SetTargetNull();
		foreach (RelacjeTrigger r in Rodzic(targetLink).GetComponentsInChildren<RelacjeTrigger>())
			r.SetTargetNull();
		targetLink = null;
	}

	/// <summary>
	/// Sent by the relation trigger of the pony walked up to. On the farm the GUI opens its
	/// relations window; in town a stranger gets the meeting bubbles, a friend the relations.
	/// </summary>
	public void ShowRelacje()
	{
		state = ControlState.WaitingForFirstTouch;
		if (!guiLink)
			return;
		if (guiLink.GetComponent<GUI_farma>() != null)
		{
			guiLink.SendMessage("ShowRelacje");
			// The farm pony walked up to stops and faces the player, whose talks it then reacts to.
			if (targetLink)
				targetLink.SendMessage("StopMove", transform);
		}
		else if (guiLink.GetComponent<GUI_miasto_park>() != null)
		{
			AIFriendController friend = targetLink ? targetLink.GetComponent<AIFriendController>() : null;
			bool przyjaciel = friend != null && ((aktywnyKucyk == 0 && friend.isFriend) || (aktywnyKucyk == 1 && friend.isFriend2) || (aktywnyKucyk == 2 && friend.isFriend3));
			if (przyjaciel)
				guiLink.SendMessage("ShowRelacje2");
			else
				guiLink.SendMessage("ShowRelacje1");
			// The pony met stops, turns to the player and shows its name for the talk (the GUI hides it after).
			if (friend != null)
			{
				targetLink.SendMessage("StopMove", SendMessageOptions.DontRequireReceiver);
				targetLink.BroadcastMessage("ShowImieRozmowa", SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	/// <summary>
	/// The stables are found by the MyObjectID saved for each pony.
	/// </summary>
	private void ZnajdzStajnie()
	{
		Object[] obiekty = FindObjectsOfType(typeof(MyObjectID));
		for (int i = 0; i < 3; i++)
		{
			if (stajniaSpanie[i] != null || stajniaSpanieID[i] == -1)
				continue;
			foreach (Object o in obiekty)
			{
				MyObjectID id = (MyObjectID)o;
				if (id.id == stajniaSpanieID[i])
					stajniaSpanie[i] = id.transform;
			}
		}
	}

	/// <summary>
	/// The active pony goes to its place in its stable and sleeps there; it takes no taps until it
	/// wakes.
	/// </summary>
	public void idzSpac()
	{
		Transform stajnia = stajniaSpanie[aktywnyKucyk];
		StopMoving();
		spi = true;
		pozycjaPrzedSpaniem = transform.position;
		if (stajnia != null)
			transform.position = new Vector3(stajnia.position.x + miejsceDoSpania[aktywnyKucyk] * 1.5f, transform.position.y, stajnia.position.z);
	}

	public void obudzSie()
	{
		if (spi)
			transform.position = pozycjaPrzedSpaniem;
		spi = false;
		StartMoving();
	}

	public IEnumerator ZmianaKucykaNaGlownego(int poprzedniKucyk)
	{
		return ZmianaKucyka(0, poprzedniKucyk);
	}

	public IEnumerator ZmianaKucykaNaPartnera(int poprzedniKucyk)
	{
		return ZmianaKucyka(1, poprzedniKucyk);
	}

	public IEnumerator ZmianaKucykaNaDziecko(int poprzedniKucyk)
	{
		return ZmianaKucyka(2, poprzedniKucyk);
	}

	/// <summary>
	/// Runs as a coroutine: the pony list sets zmianaKucyka after sending the request, and the
	/// flag is cleared here once the switch is done. The player takes the place of the pony taken
	/// over, whose body goes to where the player stood and stands in for the pony left.
	/// </summary>
	private IEnumerator ZmianaKucyka(int nowyKucyk, int poprzedniKucyk)
	{
		yield return null;
		state = ControlState.WaitingForFirstTouch;
		SetTargetNull();
		GUI_farma farma = guiLink ? guiLink.GetComponent<GUI_farma>() : null;
		if (ciala == null && farma != null)
			UstawCiala(farma.kucykiLink, poprzedniKucyk);
		aktywnyKucyk = nowyKucyk;

		if (farma != null && ciala != null)
		{
			Transform cialo = ciala[nowyKucyk];
			Vector3 pozycja = transform.position;
			Quaternion obrot = transform.rotation;
			transform.position = cialo.position;
			transform.rotation = cialo.rotation;
			cialo.position = pozycja;
			cialo.rotation = obrot;
			ciala[poprzedniKucyk] = cialo;
			ciala[nowyKucyk] = transform;

			guiLink.SendMessage("UpdateDataGUI", poprzedniKucyk);
			if (farma.kucykGUI)
				farma.kucykGUI.BroadcastMessage("UpdateLookGUI", SendMessageOptions.DontRequireReceiver);
			gameObject.BroadcastMessage("UpdateLookGUI", SendMessageOptions.DontRequireReceiver);
			foreach (Transform kucyk in farma.kucykiLink)
				if (kucyk && kucyk != transform)
					kucyk.gameObject.BroadcastMessage("UpdateLook", SendMessageOptions.DontRequireReceiver);
		}
		zmianaKucyka = false;
	}

	/// <summary>
	/// Which body stands at each pony's place: the player at the active pony's, the other ponies'
	/// bodies at the other places.
	/// </summary>
	private void UstawCiala(Transform[] kucyki, int aktywny)
	{
		if (kucyki == null || kucyki.Length < 3 || aktywny < 0 || aktywny > 2)
			return;
		ciala = (Transform[])kucyki.Clone();
		int gracz = System.Array.IndexOf(ciala, transform);
		if (gracz >= 0 && gracz != aktywny)
			ciala[gracz] = kucyki[aktywny];
		ciala[aktywny] = transform;
	}
}
