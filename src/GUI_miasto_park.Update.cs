/*
 * Per-frame logic for a MonoBehaviour: it draws a cursor inside a GUI window, animates a loading
 * bar, and each Update recomputes game state held in fields shared across the partial class and in
 * profilData. Update runs these steps in order: it cancels a pending interaction on click, ages a
 * child pony, and enables AI once. It then derives a mood string from the need stats and health,
 * applies illnesses, and checks scenario win conditions. Finally it tests whether both partners
 * meet their aspiration goals so that a child appears.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Runtime.InteropServices;

public partial class GUI_miasto_park : MonoBehaviour {

	/// <summary>
	/// Draws a CursorScale-sized square at the window origin, using the pressed style while the
	/// left mouse button is held and the normal style otherwise.
	/// </summary>
	public virtual void WindowLoop(int ID)
	{
		if (Input.GetMouseButton(0))
			GUI.Label( new Rect( 0, 0, CursorScale, CursorScale ), "",CursorPressed );
		else
			GUI.Label( new Rect( 0, 0, CursorScale, CursorScale ), "",CursorNormal );
	}
	
	/// <summary>
	/// Raises progress from 0 to 14 over two seconds measured from timeLerp, yielding once per
	/// frame; Update starts this coroutine by name every frame while loading is true.
	/// </summary>
	public virtual IEnumerator IncreaseBar() {
		fLerp = 0;
		while(fLerp <= 1)
		{
			fLerp = (Time.time - timeLerp) / 2.0f;  
			// Mathf.Lerp clamps its factor to 0..1, so progress stays within 0..14 even when fLerp
			// overshoots; one second after timeLerp, fLerp is 0.5 and progress is 7.
			progress = (int)(Mathf.Lerp(0,(1), fLerp)*14);
			yield return null;
        }
        // The loop only ends once fLerp exceeds 1, so this branch runs after every completed fill;
        // ZwalnianiePamieci is started only while zwalnianie is false.
        if (fLerp >= 1)
        {
        	StopCoroutine("IncreaseBar");
        	if (!zwalnianie) StartCoroutine(ZwalnianiePamieci());
        }
    }
    
	public virtual void Update()
	{
		ScaleGUI();
		
		// Cancelling needs a cancellable move, no bubble panels open, a current target, and a
		// fresh left click that TapControlPC_Mobile did not report as a button press.
		if (mozeAnulowacRuch && !dymki && !dymki2 && !dymkiRelacje && targetLink != null)
		if (!TapControlPC_Mobile.buttonDown && Input.GetMouseButtonDown(0))
		{
			mozeAnulowacRuch = false;
			
			dymki = false;
			
			dymki2 = false;
			
			dymkiRelacje = false;
			
			// DontRequireReceiver keeps this call from logging an error when the player object has
			// no HideRelacje handler; the broadcast on the next line also reaches the target's
			// children before targetLink is cleared.
			playerLink.transform.gameObject.SendMessage("HideRelacje", SendMessageOptions.DontRequireReceiver);

			targetLink.transform.gameObject.BroadcastMessage("HideImieRozmowa");
			targetLink = null;
			
			
			wTrakcie = false;
		}
		
		// Age counts days inclusively from wiekStart: with licznikDniGlobal 31 and wiekStart 12,
		// wiek is 20 and both adult flags become 1; nothing here sets them back.
		if (aktywnyKucyk == 2)
		{
			wiek = CzasController.licznikDniGlobal - wiekStart + 1;
			
			if (wiek >= 20)
			{
				dorosly = 1;
				
				dzieckoDorosly = 1;
			}
		}
		
		
		if (loading == true)
			StartCoroutine("IncreaseBar");
		
		// The AI object is looked up every frame, but the setup below stops running once ustawiono
		// is set.
		aiLink = GameObject.Find("AI");
		if (aiLink && !ustawiono)
		{
			bool activation = true;
			// activation stays true only if every child's AIFriendController is enabled, and after
			// the first disabled one the rest are not read; an AI object with no children leaves
			// it true.
			foreach (Transform child in aiLink.transform)
			{
				if (activation == true)
				{
					activation = child.gameObject.GetComponent<AIFriendController>().enabled;
				}
			}
			
			if (activation == true)
			{
				gameObject.SendMessage("SetAI",numerProfilu);	
			
				ustawiono = true;
				
				Debug.Log("Ustawiono");
			}
		}
		
		//STATYSTYKA SZCZESCIA
		if (statGlod == 0 && statEnergia != 0 && statHigiena != 0 && zdrowie == "Healthy")
		{
			// The first three branches cover a Healthy pony with exactly one need at zero. Two or
			// more zero needs give Unhappy or Ill. A single zero need while not Healthy falls to
			// the final else and gives Ill.
			statSzczescie = "Hungry";
		}
		else if (statEnergia == 0 && statGlod != 0 && statHigiena != 0 && zdrowie == "Healthy")
		{
			statSzczescie = "Tired";
		}
		else if (statHigiena == 0 && statGlod != 0 && statEnergia != 0 && zdrowie == "Healthy")
		{
			statSzczescie = "Dirty";
		}
		else if (statGlod == 0 && statEnergia == 0 || statGlod == 0 && statHigiena == 0 || statHigiena == 0 && statEnergia == 0)
		if (zdrowie == "Healthy")
		{
			statSzczescie = "Unhappy";
		}
		else
		{
			statSzczescie = "Ill";
		}
		else
		{
			// With no need at zero, illness outranks loneliness, loneliness outranks marriage, and
			// Happy is the fallback.
			if (zdrowie != "Healthy")
			{
				statSzczescie = "Ill";
			}
			else if (statTowarzyskosc < 100)
			{
				// Any statTowarzyskosc below 100 counts as lonely, even for a married pony.
				statSzczescie = "Lonely";
			}
			else if (malzenstwo == 1)
			{
				statSzczescie = "In love";
			}
			else
			{
				statSzczescie = "Happy";
			}
		}
		
		
		//SCENARIUSZE WYGRANE//
		//ZWYKLY KUCYK//
		if (zdrowie == "Healthy" && CzasController.nieJe > 6 && tutorial == 0) zdrowie = "Stomach ache";
		// Each illness check needs zdrowie to be Healthy, so the first matching check in this
		// order wins within a frame. All of them are skipped while tutorial is not 0, and the
		// neglect counters must exceed 6.
		if (zdrowie == "Healthy" && CzasController.nieSpi > 6 && tutorial == 0) zdrowie = "Headache";
		if (zdrowie == "Healthy" && CzasController.nieMyjeSie > 6 && tutorial == 0) zdrowie = "Hair loss";
		if (zdrowie == "Healthy" && CzasController.skaleczenie == 1 && tutorial == 0) zdrowie = "Cut";
		if (zdrowie == "Healthy" && CzasController.bolZeba == 1 && tutorial == 0) zdrowie = "Tooth ache";
		
		// Every scenario check runs only while ukonczonyScenariusz is 0 and sets it to 1 together
		// with gratulacje, so a win is reported once; the carrot and pear counts must each be at
		// least 5.
		if (scenariusz == 1 &&
			ukonczonyScenariusz == 0)
		{
			
			if (stajnia > 0 &&
			szczotkownia > 0 &&
			prysznic > 0 &&
			iloscMarchewek > 4 &&
			iloscGruszek > 4 &&
			obecnaPraca != "brak" &&
			iloscPrzyjaciol2 > 4)
			
			{
				ukonczonyScenariusz = 1;
				gratulacje = true;				
			}
		}
		
		if (scenariusz == 2 &&
			ukonczonyScenariusz == 0)
		{
			
			if (stanCywilny != "Single" &&
			dzieci > 0)
			
			{
				ukonczonyScenariusz = 1;
				gratulacje = true;				
			}
		}
		
		if (scenariusz == 3 &&
			ukonczonyScenariusz == 0)
		{
			
			// profilData is indexed with grany_profil minus 1, so the profile number is treated as
			// 1-based.
			if (
			dzieci > 0 &&
			awanse >= 2 && 
			profilData[MENU.grany_profil-1].Kucyki[0].Dorosly3 == 1)
			
			{
				ukonczonyScenariusz = 1;
				gratulacje = true;				
			}
		}
		
		if (scenariusz == 5 &&
			ukonczonyScenariusz == 0)
		{
			
			// Scenario 5 requires all five puchar fields to be exactly 0.
			if (
			puchar1 == 0 &&
			puchar2 == 0 &&
			puchar3 == 0 &&
			puchar4 == 0 &&
			puchar5 == 0)
		
			{
				ukonczonyScenariusz = 1;
				gratulacje = true;				
			}
		}
		
		if (scenariusz == 4 &&
			ukonczonyScenariusz == 0)
		{
			
			if (
			awanse >= 2 && 
			kasa_total > 100000 &&
			dekoracje > 10000)
			
			{
				ukonczonyScenariusz = 1;
				gratulacje = true;				
			}
		}
		
		//PRZYROST RODZINKI//
		
		if (aktywnyKucyk == 0 || aktywnyKucyk == 1)
		if (!hide && 
		!loading && 
		!praca &&
		!dymki &&
		!dymki2 && !dymkiRelacje &&
		!idzDo && !statystyki && !statystyki2 && !statystyki3 && !listaPrzyjaciol && !ustawienia &&
		!minigry1 && !minigry2 && !minigry3 && !gazeta && !puchary && !plecak && !male_menu && dzieci == 0 && czasMalzenstwa >= 10
		&& rodzajStajni > 2)
		{
			// Reached only for ponies 0 and 1 with every panel closed, no child yet,
			// czasMalzenstwa at least 10 and rodzajStajni above 2; this pony's aspiracje selects
			// the rule applied to both partners.
			if (aktywnyKucyk == 0)
			{
				// spelnione1 tests this pony's own fields; an aspiracje value matching none of the
				// branches leaves it false.
				bool spelnione1 = false;
				
				//KUCYK STARTOWY//
				if (aspiracje == "Knowledge")
				{
					if (statWiedza >= 700 && dziennyPrzychod >= 100) spelnione1 = true;
				}
				else
				if (aspiracje == "Relations")
				{
					if (statTowarzyskosc >= 700 && dziennyPrzychod >= 100) spelnione1 = true;
				}
				else
				if (aspiracje == "Family")
				{
					if (statUroda >= 600 && dziennyPrzychod >= 150) spelnione1 = true;
				}
				else
				if (aspiracje == "Money")
				{
					if (kasa_total >= 10000 && dziennyPrzychod >= 200) spelnione1 = true;
				}
				else
				if (aspiracje == "Sports champion")
				{
					// Counts how many of the five puchar fields are 0: with three zeros and two
					// non-zeros the count is 3, which is enough when condition and income also
					// qualify.
					int spelnienieAspiracji = 0;
					
					if (puchar1 == 0) spelnienieAspiracji ++;
					if (puchar2 == 0) spelnienieAspiracji ++;
					if (puchar3 == 0) spelnienieAspiracji ++;
					if (puchar4 == 0) spelnienieAspiracji ++;
					if (puchar5 == 0) spelnienieAspiracji ++;
					
					if (statKondycja >= 800 && dziennyPrzychod >= 100 && spelnienieAspiracji >= 3) spelnione1 = true;
				}
				else
				if (aspiracje == "Freedom" && statUroda >= 700 && statTowarzyskosc >= 700 && dziennyPrzychod >= 150) spelnione1 = true;
				
				
				
				// spelnione2 tests the partner stored in Kucyki[0], using the fields with the 2
				// suffix when pony 0 is active.
				bool spelnione2 = false;
				
				//KUCYK OGIERKA//
				if (aspiracje == "Knowledge")
				{
					if (profilData[MENU.grany_profil-1].Kucyki[0].Wiedza2 >= 700 && profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychod2 >= 100) spelnione2 = true;
				}
				else
				if (aspiracje == "Relations")
				{
					if (profilData[MENU.grany_profil-1].Kucyki[0].Towarzyskosc2 >= 700 && profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychod2 >= 100) spelnione2 = true;
				}
				else
				if (aspiracje == "Family")
				{
					if (profilData[MENU.grany_profil-1].Kucyki[0].Uroda2 >= 600 && profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychod2 >= 150) spelnione2 = true;
				}
				else
				if (aspiracje == "Money")
				{
					if (profilData[MENU.grany_profil-1].Kucyki[0].Pieniadze2 >= 10000 && profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychod2 >= 200) spelnione2 = true;
				}
				else
				if (aspiracje == "Sports champion")
				{
					int spelnienieAspiracji = 0;
					
					if (profilData[MENU.grany_profil-1].Kucyki[0].Puchar12 == 0) spelnienieAspiracji ++;
					if (profilData[MENU.grany_profil-1].Kucyki[0].Puchar22 == 0) spelnienieAspiracji ++;
					if (profilData[MENU.grany_profil-1].Kucyki[0].Puchar32 == 0) spelnienieAspiracji ++;
					if (profilData[MENU.grany_profil-1].Kucyki[0].Puchar42 == 0) spelnienieAspiracji ++;
					if (profilData[MENU.grany_profil-1].Kucyki[0].Puchar52 == 0) spelnienieAspiracji ++;
					
					if (profilData[MENU.grany_profil-1].Kucyki[0].Kondycja2 >= 800 && profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychod2 >= 100 && spelnienieAspiracji >= 3) spelnione2 = true;
				}
				else
				if (aspiracje == "Freedom" && profilData[MENU.grany_profil-1].Kucyki[0].Uroda2 >= 700 && profilData[MENU.grany_profil-1].Kucyki[0].Towarzyskosc2 >= 700 && profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychod2 >= 150) spelnione2 = true;
				
				
				// Setting dzieci to 1 closes the dzieci == 0 gate, so a child is created once; the
				// int Random.Range call returns 0 or 1.
				if (spelnione1 && spelnione2)
				{
					dzieci = 1;
					
					profilData[MENU.grany_profil-1].Kucyki[0].Dzieci2 = 1;
					
					plecDziecka = UnityEngine.Random.Range(0,2);
					
					gratulacjeDziecko = true;
				}		
			}
			else
			if (aktywnyKucyk == 1)
			{
				// Mirrors the pony 0 branch; here the partner's unsuffixed fields are read, and
				// Dzieci is set instead of Dzieci2.
				bool spelnione1 = false;
				
				//KUCYK STARTOWY//
				if (aspiracje == "Knowledge")
				{
					if (statWiedza >= 700 && dziennyPrzychod >= 100) spelnione1 = true;
				}
				else
				if (aspiracje == "Relations")
				{
					if (statTowarzyskosc >= 700 && dziennyPrzychod >= 100) spelnione1 = true;
				}
				else
				if (aspiracje == "Family")
				{
					if (statUroda >= 600 && dziennyPrzychod >= 150) spelnione1 = true;
				}
				else
				if (aspiracje == "Money")
				{
					if (kasa_total >= 10000 && dziennyPrzychod >= 200) spelnione1 = true;
				}
				else
				if (aspiracje == "Sports champion")
				{
					int spelnienieAspiracji = 0;
					
					if (puchar1 == 0) spelnienieAspiracji ++;
					if (puchar2 == 0) spelnienieAspiracji ++;
					if (puchar3 == 0) spelnienieAspiracji ++;
					if (puchar4 == 0) spelnienieAspiracji ++;
					if (puchar5 == 0) spelnienieAspiracji ++;
					
					if (statKondycja >= 800 && dziennyPrzychod >= 100 && spelnienieAspiracji >= 3) spelnione1 = true;
				}
				else
				if (aspiracje == "Freedom" && statUroda >= 700 && statTowarzyskosc >= 700 && dziennyPrzychod >= 150) spelnione1 = true;
				
				
				
				bool spelnione2 = false;
				
				//KUCYK OGIERKA//
				if (aspiracje == "Knowledge")
				{
					if (profilData[MENU.grany_profil-1].Kucyki[0].Wiedza >= 700 && profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychod >= 100) spelnione2 = true;
				}
				else
				if (aspiracje == "Relations")
				{
					if (profilData[MENU.grany_profil-1].Kucyki[0].Towarzyskosc >= 700 && profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychod >= 100) spelnione2 = true;
				}
				else
				if (aspiracje == "Family")
				{
					if (profilData[MENU.grany_profil-1].Kucyki[0].Uroda >= 600 && profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychod >= 150) spelnione2 = true;
				}
				else
				if (aspiracje == "Money")
				{
					if (profilData[MENU.grany_profil-1].Kucyki[0].Pieniadze >= 10000 && profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychod >= 200) spelnione2 = true;
				}
				else
				if (aspiracje == "Sports champion")
				{
					int spelnienieAspiracji = 0;
					
					if (profilData[MENU.grany_profil-1].Kucyki[0].Puchar1 == 0) spelnienieAspiracji ++;
					if (profilData[MENU.grany_profil-1].Kucyki[0].Puchar2 == 0) spelnienieAspiracji ++;
					if (profilData[MENU.grany_profil-1].Kucyki[0].Puchar3 == 0) spelnienieAspiracji ++;
					if (profilData[MENU.grany_profil-1].Kucyki[0].Puchar4 == 0) spelnienieAspiracji ++;
					if (profilData[MENU.grany_profil-1].Kucyki[0].Puchar5 == 0) spelnienieAspiracji ++;
					
					if (profilData[MENU.grany_profil-1].Kucyki[0].Kondycja >= 800 && profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychod >= 100 && spelnienieAspiracji >= 3) spelnione2 = true;
				}
				else
				if (aspiracje == "Freedom" && profilData[MENU.grany_profil-1].Kucyki[0].Uroda >= 700 && profilData[MENU.grany_profil-1].Kucyki[0].Towarzyskosc >= 700 && profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychod >= 150) spelnione2 = true;
				
				
				if (spelnione1 && spelnione2)
				{
					dzieci = 1;
					
					profilData[MENU.grany_profil-1].Kucyki[0].Dzieci = 1;
					
					plecDziecka = UnityEngine.Random.Range(0,2);
					
					gratulacjeDziecko = true;
				}	
			}
		}
		
		// Runs after the child check, so that check sees the previous frame's value; with a start
		// of 5 on day 15 the value is 10, which meets the threshold, and a start of -1 leaves it
		// unchanged.
		if (czasMalzenstwaStart != -1) czasMalzenstwa = CzasController.licznikDniGlobal - czasMalzenstwaStart;
	}
	
}
