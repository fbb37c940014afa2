using UnityEngine;
using System.Collections;

public partial class GUI_farma : MonoBehaviour 
{
	public void SprawdzChoroby()
	{
		// Each counter counts consecutive checks with the stat at exactly 0 and goes back to 0 as
		// soon as the stat is above 0, so only an unbroken run keeps growing.
		if(statGlod == 0)
			CzasController.nieJe++;
		else
			CzasController.nieJe = 0;
		if(statEnergia == 0)
			CzasController.nieSpi++;
		else
			CzasController.nieSpi = 0;
		if(statHigiena == 0)
			CzasController.nieMyjeSie++;
		else
			CzasController.nieMyjeSie = 0;
	}

	public void ShowSpichlerz()
	{
		spichlerzDane = czasLink.GetComponent<OwoceController>().spichlerz;// Pobieramy aktualny spichlerz(tymczasowy ) podaj¹c dane liczbowe owoców. Pozniej odczytamy te liczby i przypiszemy do tekstur
		// Nothing is selected when the window opens, so a double click acts only after a new
		// choice.
		itemSpichlerz = -1;// Ta zmienna jest ustawiona na "-1" poniewaz w oknie spichlerza nie wybrano jeszcze zadnego przedmiotu. W momencie wybrania konkretnego item zmienia swoja wartosc na liczbe aktywnego item
		// Grid height for 7 items per row, each row one item-texture height plus 10 px of spacing;
		// e.g. 15 items of height 64: 15/7 = 2 full rows, 2*64 + 10*2 = 148.
		spichlerzScrollViewSize.y = (spichlerzDane.Count / 7)*plecakItemsJasne[0].height+10*(spichlerzDane.Count/7);
		
		// A partly filled last row still needs one more full row of height plus spacing, so 15
		// items give 148 + 74 = 222; with exactly 14 items nothing is added.
		if(spichlerzDane.Count % 7 != 0)
		spichlerzScrollViewSize.y = spichlerzScrollViewSize.y + (plecakItemsJasne[0].height+10);
		
		// The pony GUI camera stays off while the granary window is open.
		kucyk_GUI_kamera.enabled = false;
		
		plecakTooltipText = string.Empty;
		spichlerz = true;
	}
	
	/// <summary>
	/// The 0.1 s wait lets the click that started this coroutine pass, so the tutorial step changes
	/// only if the mouse button goes down in the frame after the wait.
	/// </summary>
	public IEnumerator SetTutorial(int index)
	{
		yield return new WaitForSeconds(0.1f);
		if(Input.GetMouseButtonDown(0))
			tutorial = index;
	}






  	public void SprawdzPostep()
	{		
		// Progress is on a 0..10 scale; a finished scenario always shows 10, otherwise each goal
		// met adds its points and the goals of one scenario add up to 10.
		if(ukonczonyScenariusz == 0)
		{
			postep = 0;

			//std scen 1
			
			if(scenariusz == 1)
			{
				if(stajnia > 0)
					postep = postep+2;//"Upgrade 'Stable'.",
				if(szczotkownia > 0 && prysznic > 0)//"Purchase 'Brushing' & 'Shower' upgrades.",
					postep = postep+2;
				if(iloscMarchewek > 4 &&  iloscGruszek > 4)//"Collect at least 5 carrots and 5 pears.",
					postep = postep+2;
				if(obecnaPraca != "brak")//"Get a job as cook,blacksmith or spa worker.",
					postep = postep+2;
				if(iloscPrzyjaciol2 > 4)//"Make at least 5 friends in town from other races(earth,grifon).",
					postep = postep+2;
			}
			
						
			//std scen 2
			
			if(scenariusz == 2)
			{
				if(stanCywilny != "Single")//"Find yourself a partner using 'hearts'.",
					postep = postep+3;
				// This checks the same condition as the goal above, so a partner alone already
				// gives 6 of the 10 points.
				if(stanCywilny != "Single")//"Become pregny by pressing the 'Mating' button.",
					postep = postep+3;
				if(dzieci > 0)//"Give birth to your new foal.",
					postep = postep+4;
			}
			
						
			//std scen 3
			
			if(scenariusz == 3)
			{
				if(dzieci > 0)//"Get a new foal.",
					postep = postep+3;
				// This reads the flag from the first pony record of the current profile; profile
				// numbers start at 1, so the index is one lower.
				if(profilData[MENU.grany_profil-1].Kucyki[0].Dorosly3 == 1)//"Teach foal to be an adult.",
					postep = postep+3;
				if(awanse >= 2)//"Levelup once in each job.",
					postep = postep+4;
			}

			//std scen 4
			
			if(scenariusz == 4)
			{
				if(awanse >= 2)//"Levelup two times in each occupation.",
					postep = postep+3;
				if(kasa_total > 100000)//"Gather 100.000PP on your account.",
					postep = postep+3;
				if(dekoracje > 10000)//"Invest 10.000PP on decorations.",
					postep = postep+4;
			}
			
						
			//std scen 5
			
			if(scenariusz == 5)
			{
				// A goal here counts as met when the trophy value is 0, not when it is above 0.
				if(puchar1 == 0)//"Win a 'Swimming race'.",
					postep = postep+2;
				if(puchar2 == 0)//"Win a 'Galloping race'.",
					postep = postep+2;
				if(puchar3 == 0)//"Win first price in 'Football'.",
					postep = postep+2;
				if(puchar4 == 0)//"Win 'Fireworks dance competition'.",
					postep = postep+2;
				if(puchar5 == 0)//"Win 'Hairdressing defileo'.",
					postep = postep+2;
			}

		}
		else
			postep = 10;
	}


	public void GralKonkurs(int k)
	{
		gralKonkurs = k;
	}


	
	/// <summary>
	/// Sets the flag for doubleClickBlockTime seconds; a second start while one runs clears the
	/// flag when the first wait ends.
	/// </summary>
	public IEnumerator lockClicks() 
	{ 
		disableClicks=true; 
		yield return new WaitForSeconds (doubleClickBlockTime); 
		disableClicks = false; 
	} 
	
	public IEnumerator lockClicks2() 
	{ 
		disableClicks2=true; 
		yield return new WaitForSeconds (doubleClickBlockTime2); 
		disableClicks2 = false; 
	} 
	

	/// <summary>
	/// Left button uses the item and right button sells it, both on the backpack of the active
	/// pony. itemLocal is -1 when nothing is selected.
	/// </summary>
	public void OnDoubleClickPlecak(int itemLocal, int przycisk) // Okienko plecaka poniewaz slide to double click
	{
		if(przycisk == 0) // Jezeli kliknieto lewym przyciskiem myszy
		{
			if(itemLocal != -1) // I jezeli wybrano jakis item
			{
				// Item ids taken here: 0-12 food, 18-22 balls, 23-27 fireworks, 28 class reset,
				// 32-34 large food; all other ids do nothing on a left click.
				if(!plecakPrezent) // Podajemy requestem ze przedmiot nie jest do rozpakowania(patrz dalej ponizej)
			//FOOD
					if((plecakDane[itemLocal] >= 0 && plecakDane[itemLocal] < 13) || ((plecakDane[itemLocal] >= 18 && plecakDane[itemLocal] < 29) || (plecakDane[itemLocal] >= 32 && plecakDane[itemLocal] < 35)))
					{
						if(plecakDane[itemLocal] == 0)//carrot
						{
							StartCoroutine(ShowTooltipPlecak("+1 HUNGER/THIRST"));
							// AddGlod gets ten times the shown number, so "+1" in the tooltip is
							// 10 stat points.
							AddGlod(10);
							PlecakJedzenie(itemLocal);
						}
						else if(plecakDane[itemLocal] > 0 && plecakDane[itemLocal] < 7)//small
						{
							StartCoroutine(ShowTooltipPlecak("+2 HUNGER/THIRST"));
							AddGlod(20);
							PlecakJedzenie(itemLocal);
						}
						else if(plecakDane[itemLocal] > 6 && plecakDane[itemLocal] < 10)//big
						{
							StartCoroutine(ShowTooltipPlecak("+3 HUNGER/THIRST"));
							AddGlod(30);
							PlecakJedzenie(itemLocal);
						}
						else if(plecakDane[itemLocal] == 10)//ice
						{
							StartCoroutine(ShowTooltipPlecak("+2 HUNGER/THIRST"));
							AddGlod(20);
							PlecakJedzenie(itemLocal);
						}
						else if(plecakDane[itemLocal] > 10 && plecakDane[itemLocal] < 13)//pies
						{
							StartCoroutine(ShowTooltipPlecak("+3 HUNGER/THIRST"));
							AddGlod(30);
							PlecakJedzenie(itemLocal);
						}
						else if(plecakDane[itemLocal] >= 18 && plecakDane[itemLocal] < 23)//puchary pilki
						{
							PlecakPilki(itemLocal);
						}
						else if(plecakDane[itemLocal] >= 23 && plecakDane[itemLocal] < 28)//fajerwerki
						{
							PlecakFajerwerki(itemLocal);
						}
						else if(plecakDane[itemLocal] == 28)//resetStan
						{
							PlecakKlasy(itemLocal);
						}
						else if(plecakDane[itemLocal] == 32 || plecakDane[itemLocal] == 33 || plecakDane[itemLocal] == 34)
						{
							StartCoroutine(ShowTooltipPlecak("+6 HUNGER/THIRST"));
							AddGlod(60);
							PlecakJedzenie(itemLocal);
						}
					}
			}

		}
		else if(przycisk == 1) // Jezeli kliknieto prawy przycisk
		{
			// The sell price is half the list price with integer division, so an item costing 5
			// gives 2.
			if(itemLocal != -1 && !plecakPrezent) // Jezeli przedmiot zostal wybrany i jednoczesnie nie jest to przedmiot do rozpakowania
			{
				audio.clip = kasaSound;
				audio.Play();
				int cena = 0;
				cena = (przedmiotyCeny[plecakDane[itemLocal]]/2);// Obliczamy cenê przedmiotu z oryginalnej ceny przedmiotu
				if(plecakDane[itemLocal] == 0)//carrot
					StartCoroutine(ShowTooltipPlecak("+" + cena + " PONYPENNIES"));
				else
					StartCoroutine(ShowTooltipPlecak("+" + cena + " PONYPENNIES"));
				kasa_total = kasa_total + cena;
				
				// The backpack is reloaded after the removal, because the view must show the array
				// PlecakController holds now.
				gameObject.SendMessage("RemoveItem",new Vector2(itemLocal,TapControlPC_Mobile.aktywnyKucyk));// SendMessage do PlecakController ze kazemy usuwac item wybrany

				// Plecak array na nowo naliczony i aktualizujemy array UV dla kazdego item
				if(TapControlPC_Mobile.aktywnyKucyk == 0)
					plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray;
				else if(TapControlPC_Mobile.aktywnyKucyk == 1)
					plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray2;
				else if(TapControlPC_Mobile.aktywnyKucyk == 2)
					plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray3;
				
				plecakScrollViewSize.y = (plecakDane.Length / 7)*plecakItemsJasne[0].height+10*(plecakDane.Length/7);

				if(plecakDane.Length % 7 != 0)
					plecakScrollViewSize.y = plecakScrollViewSize.y + (plecakItemsJasne[0].height+10);
				
				// The selection is cleared, since the old index may now point to a different item
				// or past the end.
				item = -1;
			}
		}
	}
	
	
	/// <summary>
	/// Left button moves the item from the granary into the backpack of the active pony; right
	/// button sells it for half price.
	/// </summary>
	public void OnDoubleClickSpichlerz(int itemLocal, int przycisk) // To samo co w PLECAK tylko dluzszy fragment kodu do spichlerz
	{
		if(przycisk == 0)
		{
			if(itemLocal != -1)//spichlerz
			{
				audio.clip = wezSound;
				audio.Play();
				// The item id is read before the removal; after SpichlerzRemoveItem the same index
				// holds another item or is out of range.
				gameObject.SendMessage("AddItem",new Vector2(spichlerzDane[itemLocal],TapControlPC_Mobile.aktywnyKucyk));
				czasLink.SendMessage("SpichlerzRemoveItem",itemLocal);
				spichlerzDane = czasLink.GetComponent<OwoceController>().spichlerz;
				spichlerzScrollViewSize.y = (spichlerzDane.Count / 7)*plecakItemsJasne[0].height+10*(spichlerzDane.Count/7);

				if(spichlerzDane.Count % 7 != 0)
					spichlerzScrollViewSize.y = spichlerzScrollViewSize.y + (plecakItemsJasne[0].height+10);
				
				// The granary list has shifted, so the selection is cleared.
				itemSpichlerz = -1;
			}
		}
		else if(przycisk == 1)
		{
			if(itemLocal != -1)//spichlerz
			{
				audio.clip = kasaSound;
				audio.Play();
				int cena2 = 0;
				cena2 = (przedmiotyCeny[spichlerzDane[itemLocal]]/2);
				if(spichlerzDane[itemLocal] == 0)//carrot
					StartCoroutine(ShowTooltipPlecak("+" + cena2 + " PONYPENNIES"));
				else
					StartCoroutine(ShowTooltipPlecak("+" + cena2 + " PONYPENNIES"));
				kasa_total = kasa_total + cena2;
				czasLink.SendMessage("SpichlerzRemoveItem",itemLocal);
				spichlerzDane = czasLink.GetComponent<OwoceController>().spichlerz;
				spichlerzScrollViewSize.y = (spichlerzDane.Count / 7)*plecakItemsJasne[0].height+10*(spichlerzDane.Count/7);
				
				if(spichlerzDane.Count % 7 != 0)
				spichlerzScrollViewSize.y = spichlerzScrollViewSize.y + (plecakItemsJasne[0].height+10);
				
				itemSpichlerz = -1;
			}
		}
	}
	

	/// <summary>
	/// Closing the newspaper pages before the unload leaves their textures with no users, so
	/// UnloadUnusedAssets can free them.
	/// </summary>
	public IEnumerator ZwalnianiePamieci() // Zwalnianie pamieci przy przejsciu do male_menu lub innej sceny. Poniewaz gracz zabiera %%% MB ramu w tej scenie trzeba zredukowac zuzycie pamieci(minimum te 15-20 MB) usuwajaæ je z glownego stosu pamiêci przeznaczonego do uzytku w tej scenie. 
	{
		gazeta = false;
		gazeta_page1 = false;
		gazeta_page2 = false;
		zwalnianie = true;
		AsyncOperation async = Resources.UnloadUnusedAssets();// Usuwamy tylko -- wszystkie -- niepotrzebne assety takie ktore nie sa uzywane
		// The scene loads only after the unload ends, so the freed memory is released before the
		// new scene needs it.
		yield return async;
		Debug.Log("Moje zwalnianie pamieci");
		Application.LoadLevel(farma_numer_sceny);

	}

/// <summary>
/// Fills the newspaper. The first pass uses the first set of winners and cover; every later pass,
/// after gazeta is true, uses the second set. It loops until page 2 is opened.
/// </summary>
public IEnumerator StatystykiTrue()
{
	bool strona1Otwarta = false;
	do
	{
			if(!gazeta)
			{
				gazetaTexturaCover = gazetaTexturaCover1;

				szef = szefFelicia;
				pilkarz = pilkarzApp;
				fryz = fryzFelicia;
				plywak = plywakFelicia;
				kelner = kelnerAppleFilly;

				// Each contest compares a pair of wyscigi entries (0/1 swimming, 2/3 galloping,
				// 4/5 football, 6/7 fireworks, 8/9 hairdressing); a tie shows the second result.
				if(wyscigi[0] > wyscigi[1])
					wyscigPlywanie = @"SWIMMING

**OVERALL:
1st Umo Chai Shiftrar Sunblaze (300 m)
2nd Raining Blossoms (300 m)
3rd Ace Of Cakes (300 m)

Thanks to Umo Chai Shiftrar Sunblaze player becomes the winner! With time 
41.2 second player wins and gets golden trophy. ";
				else
					wyscigPlywanie = @"SWIMMING

**OVERALL:
1st Raining Blossoms (300 m)
2nd Umo Chai Shiftrar Sunblaze (300 m)
3rd Ace Of Cakes (300 m)

Thanks to Raining Blossoms player becomes the winner! With time 
36.9 second player wins and gets golden trophy. ";

				if(wyscigi[2] > wyscigi[3])
					wyscigGalopowanie = @"GALLOPING

**OVERALL:
1st Crooked Halo (12 km)
2nd Whispering Winds (12 km)
3rd Skipping Stone (12 km)

Thanks to Crooked Halo player becomes the winner! With time 
14.8 minutes player wins and gets golden trophy. ";
				else
					wyscigGalopowanie = @"GALLOPING

**OVERALL:
1st Whispering Winds (12 km)
2nd Crooked Halo (12 km)
3rd Skipping Stone (12 km)

Thanks to Whispering Winds player becomes the winner! With time 
14.5 minutes player wins and gets golden trophy. ";


				if(wyscigi[4] > wyscigi[5])
					wyscigFutball = @"FOOTBALL

**OVERALL:
1st Autumn Flower
2nd Crystal Cage
3rd Symphony Rose

Thanks to Autumn Flower player becomes the winner! With 4:0 player gets golden 
trophy. ";
				else
					wyscigFutball = @"FOOTBALL

**OVERALL:
1st Crystal Cage
2nd Autumn Flower
3rd Symphony Rose

Thanks to Crystal Cage player becomes the winner! With 5:2 player gets golden 
trophy. ";
				
				if(wyscigi[6] > wyscigi[7])
					wyscigFireworks = @"FIREWORKS DANCE COMPETITION

**OVERALL:
1st Lovely Princess
2nd Queen Cup
3rd Lady Love

Thanks to Lovely Princess player becomes the winner! With headstand player 
gets golden trophy. ";
				else
					wyscigFireworks = @"FIREWORKS DANCE COMPETITION

**OVERALL:
1st Queen Cup
2nd Lovely Princess
3rd Lady Love

Thanks to Queen Cup player becomes the winner! With cartwheeling player 
gets golden trophy. ";
			
				if(wyscigi[8] > wyscigi[9])
					wyscigDefileo = @"HAIRDRESSING DEFILEO

**OVERALL:
1st Wisper On The Wind
2nd Cherry Bell
3rd Royal Iris

Thanks to Wisper On The Wind player becomes the winner! As judges said player 
resemble famous queen Candence. Player gets golden trophy. ";
				else
					wyscigDefileo = @"HAIRDRESSING DEFILEO

**OVERALL:
1st Cherry Bell
2nd Wisper On The Wind
3rd Wicker Basket

Thanks to Cherry Bell player becomes the winner! As judges said player 
resemble famous queen Mi Amore Cadenza. Player gets golden trophy. ";
			}
			else
			{
				gazetaTexturaCover = gazetaTexturaCover2;
				szef = szefShining;
				pilkarz = pilkarzApp;
				fryz = fryzShining;				
				plywak = plywakShining;
				kelner = kelnerLiraApple;
				
		if(wyscigi[0] > wyscigi[1])
			wyscigPlywanie = @"SWIMMING

**OVERALL:
1st Apple Pie (300 m)
2nd Surprise (300 m)
3rd Apple Jack (300 m)

Thanks to Apple Pie player becomes the winner! With time 
69.0 second player wins and gets golden trophy. ";
		else
			wyscigPlywanie = @"SWIMMING

**OVERALL:
1st Surprise (300 m)
2nd Apple Pie (300 m)
3rd Apple Jack (300 m)

Thanks to Surprise player becomes the winner! With time 
69.3 second player wins and gets golden trophy. ";

		if(wyscigi[2] > wyscigi[3])
			wyscigGalopowanie = @"GALLOPING

**OVERALL:
1st Apple Pie (12 km)
2nd Apple Jack (12 km)
3rd Gala Red (12 km)

Thanks to Apple Pie player becomes the winner! With time 
35.0 second player wins and gets golden trophy.";
		else
			wyscigGalopowanie = @"GALLOPING

**OVERALL:
1st Apple Jack (12 km)
2nd Apple Pie (12 km)
3rd Gala Red (12 km)

Thanks to Apple Jack player becomes the winner! With time 
35.0 second player wins and gets golden trophy.";

		if(wyscigi[4] > wyscigi[5])
			wyscigFutball = @"FOOTBALL

**OVERALL:
1st Smooth South
2nd Last Encounter
3rd Scarlet Deam

Thanks to Smooth South player becomes the winner! With 8:1 player gets golden 
trophy. ";
		else
			wyscigFutball = @"FOOTBALL

**OVERALL:
1st Last Encounter
2nd Smooth South
3rd Luna

Thanks to Last Encounter player becomes the winner! With 8:2 player gets golden 
trophy. ";


		if(wyscigi[6] > wyscigi[7])
			wyscigFireworks = @"FIREWORKS DANCE COMPETITION

**OVERALL:
1st Gravis
2nd Ice Creams
3rd Pony Blanche

Thanks to Gravis player becomes the winner! With headstand player 
gets golden trophy. ";
		else
			wyscigFireworks = @"FIREWORKS DANCE COMPETITION

**OVERALL:
1st Ice Creams 
2nd Gravis
3rd Pony Blanche

Thanks to Ice Creams player becomes the winner! With cartwheeling player 
gets golden trophy.";
			
		if(wyscigi[8] > wyscigi[9])
			wyscigDefileo = @"HAIRDRESSING DEFILEO

**OVERALL:
1st Wind Wind
2nd Tilly
3rd Oakley

Thanks to Wind Wind player becomes the winner! As judges said player resemble 
famous princess Twilight. Player gets golden trophy. ";
		else
			wyscigDefileo = @"HAIRDRESSING DEFILEO

**OVERALL:
1st Oakley
2nd Tilly
3rd Wind Wind

Thanks to Oakley player becomes the winner! As judges said player resemble 
famous princess Cadenza. Player gets golden trophy. ";
  	}

	if(gazeta_page1 && !strona1Otwarta)
		audio.PlayOneShot(gazetaSound,SoundManager.volume); // odtwarzamy dzwiek gazety podczas otwierania
	strona1Otwarta = gazeta_page1;


		// Moves statPosition.x from 0 to 10 in steps, about 0.01 s per frame; i never reaches 70,
		// so the clamp never applies.
		for(int i = 0; i <= 10; i++)
		{
			if(i >= 70)
				statPosition.x = 70;
			else
				statPosition.x = i;
			yield return new WaitForSeconds(0.01f);
		}
		// Each pass shows the next building name in a loop of 7, going back to the start after
		// "BRUSHING".
		if(najwiekszeInwestowanie == 0)
		{
			najwiekszeInwestowanie = 1;
			najdrozszyBudynek = "STABLE";
		}
		else if(najwiekszeInwestowanie == 1)
		{
			najwiekszeInwestowanie = 2;
			najdrozszyBudynek = "GALLERY";
		}
		else if(najwiekszeInwestowanie == 2)
		{
			najwiekszeInwestowanie = 3;
			najdrozszyBudynek = "TREAT FACTORY";
		}
		else if(najwiekszeInwestowanie == 3)
		{
			najwiekszeInwestowanie = 4;
			najdrozszyBudynek = "CRYSTAL PALACE";
		}
		else if(najwiekszeInwestowanie == 4)
		{
			najwiekszeInwestowanie = 5;
			najdrozszyBudynek = "SHOWER";
		}
		else if(najwiekszeInwestowanie == 5)
		{
			najwiekszeInwestowanie = 6;
			najdrozszyBudynek = "BRUSHING";
		}
		else
		{
			najwiekszeInwestowanie = 0;
			najdrozszyBudynek = "WIND OFFICE";
		}
		// With this set, the next loop pass takes the second text branch.
		gazeta = true;
}while(!gazeta_page2);

	
}

	/// <summary>
	/// Waking happens only at exactly 100 energy, so energy has to reach 100 exactly and not skip
	/// past it.
	/// </summary>
	public void SprawdzSpanie() // Funkcja sprawdza czy kucyk jest juz wyspany. Jezeli tak to budzi kucyka i przywraca normalny czas gry. 
	{
		if(statEnergia == 100)
		{
			if(tutorial == 73)
				tutorial = 74;
			playerLink.SendMessage("obudzSie");
			// The game speed goes back to normal, since sleeping changed Time.timeScale.
			Time.timeScale = 1;
			kucykGUI.SetActiveRecursively(true);
			spi = 0;
		}
		
	}


/// <summary>
/// Data is saved and the scene number set before loading is turned on, so the loading screen knows
/// which scene to load.
/// </summary>
public void StartLoading(int numerSceny) 
{
		// The time scale is reset first, because a scene left during sleep would keep the sleep
		// speed.
		Time.timeScale = 1;
		ZapiszDane(); // Zapisujemy postep zmian(dane) w pliku w okreslonym miejscu folderu
		male_menu = false;// Czyscimy GUI pierwszegomenu: male_menu
		farma_numer_sceny = numerSceny; // Ustawiamy zmienna numeru sceny co do ktorej chcemy przeskoczyc. Podajac request wlasciwej zmiennej prezentowanego numeru sceny to loading screen bedzie ladowal odpowiednia scene
		loading = true; // Aktywujemy okienko ladowania nowej sceny z odpowiednio dobranym wygladem: zegar opoznienia ladowania sceny tresc infobox.
		xml.SendMessage("zapisz_xml",1);
}

	
	/// <summary>
	/// Removes the eaten item and rebuilds the backpack view; the food bonus is given by the
	/// caller.
	/// </summary>
	public void PlecakJedzenie(int myItem) // Zjedzenie pokarmu
	{
		audio.clip = jedzenieSound;
		audio.Play();
		//// ZJADAMY TRYB OFFLINE ////

		gameObject.SendMessage("RemoveItem",new Vector2(myItem,TapControlPC_Mobile.aktywnyKucyk));

		// Dynamiczny remake UV dla poszczegolnych activnych item
		if(TapControlPC_Mobile.aktywnyKucyk == 0)
			plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray;
		else if(TapControlPC_Mobile.aktywnyKucyk == 1)
			plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray2;
		else if(TapControlPC_Mobile.aktywnyKucyk == 2)
			plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray3;

		plecakScrollViewSize.y = (plecakDane.Length / 7)* plecakItemsJasne[0].height + 10 * (plecakDane.Length/7); // Przeliczenie ScrollViewSize. Z kazda nowa linijka glebokosc sie zwiekszaj i nie mozna przeslizgnac ostatniej
		if(plecakDane.Length % 7 != 0)
			plecakScrollViewSize.y = plecakScrollViewSize.y + (plecakItemsJasne[0].height + 10);

		item = -1; 
		// Eating moves the tutorial on from step 14 to 15.
		if(tutorial == 14)
			tutorial = 15;
	}
	
	public void PlecakFajerwerki(int myItem) // zjedzenie fajerwerkow jest to (link = fajerwerki) - patrz c# - Linki
	{
		// The item id is read before RemoveItem, because after removal that index may hold another
		// item.
		var wybranyFajerwerk = plecakDane[myItem];
		gameObject.SendMessage("RemoveItem",new Vector2(myItem,TapControlPC_Mobile.aktywnyKucyk));

		//// ZJADAMY TRYB OFFLINE ////
		// Dynamiczny remake UV dla poszczegolnych activnych item
		if(TapControlPC_Mobile.aktywnyKucyk == 0)
			plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray;
		else if(TapControlPC_Mobile.aktywnyKucyk == 1)
			plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray2;
		else if(TapControlPC_Mobile.aktywnyKucyk == 2)
			plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray3;

		plecakScrollViewSize.y = (plecakDane.Length / 7)* plecakItemsJasne[0].height + 10 * (plecakDane.Length/7); // Przeliczenie ScrollViewSize. Z kazda nowa linijka glebokosc sie zwiekszaj i nie mozna przeslizgnac ostatniej
		if(plecakDane.Length % 7 != 0)
			plecakScrollViewSize.y = plecakScrollViewSize.y + (plecakItemsJasne[0].height + 10);

		item = -1; 
		// The backpack is closed and player input blocked while the pony plays the firework.
		plecak = false; 
		playerLink.gameObject.GetComponent<TapControlPC_Mobile>().block = true;
		// The firework number is 0-4, made from item ids 23-27.
		kucykiLink[TapControlPC_Mobile.aktywnyKucyk].gameObject.SendMessage("WlaczFajerwerki",wybranyFajerwerk - 23);
	}
	
	public void PlecakPilki(int myItem) // (link = pilki)
	{
		var wybranyPuchar = plecakDane[myItem];
		gameObject.SendMessage("RemoveItem",new Vector2(myItem,TapControlPC_Mobile.aktywnyKucyk));

		//// ZJADAMY TRYB OFFLINE ////
		// Dynamiczny remake UV dla poszczegolnych activnych item
		if(TapControlPC_Mobile.aktywnyKucyk == 0)
			plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray;
		else if(TapControlPC_Mobile.aktywnyKucyk == 1)
			plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray2;
		else if(TapControlPC_Mobile.aktywnyKucyk == 2)
			plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray3;

		plecakScrollViewSize.y = (plecakDane.Length / 7)* plecakItemsJasne[0].height + 10 * (plecakDane.Length/7); // Przeliczenie ScrollViewSize. Z kazda nowa linijka glebokosc sie zwiekszaj i nie mozna przeslizgnac ostatniej
		if(plecakDane.Length % 7 != 0)
			plecakScrollViewSize.y = plecakScrollViewSize.y + (plecakItemsJasne[0].height + 10);

		item = -1; 
		plecak = false; 
		playerLink.gameObject.GetComponent<TapControlPC_Mobile>().block = true;
		// The ball number is 0-4, made from item ids 18-22.
		kucykiLink[TapControlPC_Mobile.aktywnyKucyk].gameObject.SendMessage("WlaczPilke",wybranyPuchar - 18);
		KucykAkcje akcje = kucykiLink[TapControlPC_Mobile.aktywnyKucyk].GetComponent<KucykAkcje>();
		StartCoroutine(ZabawkaEvent(akcje, akcje.pilki[wybranyPuchar - 18]));
	}

	public void PlecakKlasy(int myItem) // (link = resetStan)
	{// resetuje staty do poziomu szkoly
		gameObject.SendMessage("RemoveItem",new Vector2(myItem,TapControlPC_Mobile.aktywnyKucyk));
		
		//// ZJADAMY TRYB OFFLINE ////
		// Dynamiczny remake UV dla poszczegolnych activnych item
		if(TapControlPC_Mobile.aktywnyKucyk == 0)
			plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray;
		else if(TapControlPC_Mobile.aktywnyKucyk == 1)
			plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray2;
		else if(TapControlPC_Mobile.aktywnyKucyk == 2)
			plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray3;
		
		plecakScrollViewSize.y = (plecakDane.Length / 7)* plecakItemsJasne[0].height + 10 * (plecakDane.Length/7); // Przeliczenie ScrollViewSize. Z kazda nowa linijka glebokosc sie zwiekszaj i nie mozna przeslizgnac ostatniej
		if(plecakDane.Length % 7 != 0)
			plecakScrollViewSize.y = plecakScrollViewSize.y + (plecakItemsJasne[0].height + 10);
		
		item = -1; 
		plecak = false; 
		playerLink.gameObject.GetComponent<TapControlPC_Mobile>().block = true;
		kucykiLink[TapControlPC_Mobile.aktywnyKucyk].gameObject.SendMessage("WlaczKlasy");
		playerLink.gameObject.SendMessage("PlayKlasy");
		KucykAkcje akcje = kucykiLink[TapControlPC_Mobile.aktywnyKucyk].GetComponent<KucykAkcje>();
		StartCoroutine(ZabawkaEvent(akcje, akcje.klasy));
	}

	/// <summary>
	/// The ball or the hopscotch from the backpack is played with for 4 seconds once it shows, then put away,
	/// and the player walks again, as after the fireworks.
	/// </summary>
	public IEnumerator ZabawkaEvent(KucykAkcje akcje, Transform zabawka)
	{
		yield return new WaitForSeconds(akcje.waitTime + 4);
		zabawka.gameObject.active = false;
		playerLink.gameObject.GetComponent<TapControlPC_Mobile>().block = false;
	}


	/// <summary>
	/// Which buttons show depends on the family state of the profile: single with no foal, partner
	/// with no foal, or partner with a foal. The active pony's button is blue and does nothing;
	/// pink buttons change the pony.
	/// </summary>
	public void WindowFunction(int windowID) // Glowny container okienka z lista kucykow mamy - tata(mama,dziecko) oraz okienko z lista slik
	{
		// The scroll area is three bubble rows high, one row for each possible pony.
		scrollViewSize2.y = (dymkiSize2.y+1)*3;
		GUI.Label(new Rect(textKucykiOffset2.x,textKucykiOffset2.y,300,50),"Ponies", "listaKucykowTytul");
		scrollViewVector2 = GUI.BeginScrollView(new Rect(scrollViewPositionOffset2.x, scrollViewPositionOffset2.y, scrollViewPositionSize2.x, scrollViewPositionSize2.y), scrollViewVector2, new Rect(scrollViewOffset2.x, scrollViewOffset2.y, scrollViewSize2.x, scrollViewSize2.y)); // Okienko ScrollView z lista slik

		// Rozne typy wygladu okienka kucyki w zaleznosci od tego jak bardzo postepuje rozwoj rodziny
		if(profilData[MENU.grany_profil-1].Kucyki[0].StanCywilny == "Single" && profilData[MENU.grany_profil-1].Kucyki[0].Dzieci == 0)
		{
			if(TapControlPC_Mobile.aktywnyKucyk == 0) // Jezeli wybrany to kucyk glowny
			{
				if(GUI.Button(new Rect(dymkiOffset2[0].x,dymkiOffset2[0].y,dymkiSize2.x,dymkiSize2.y),profilData[MENU.grany_profil-1].Kucyki[0].Imie,"DYMEK_niebieski"))
					if(Input.GetMouseButtonUp(0))
					{
	
					}
			}
		}
		else if(profilData[MENU.grany_profil-1].Kucyki[0].StanCywilny != "Single" && profilData[MENU.grany_profil-1].Kucyki[0].Dzieci == 0)
		{
			if(TapControlPC_Mobile.aktywnyKucyk == 0)
			{
				if(GUI.Button(new Rect(dymkiOffset2[0].x,dymkiOffset2[0].y,dymkiSize2.x,dymkiSize2.y),profilData[MENU.grany_profil-1].Kucyki[0].Imie,"DYMEK_niebieski"))
					if(Input.GetMouseButtonUp(0))
					{
	
					}
				if(GUI.Button(new Rect(dymkiOffset2[1].x,dymkiOffset2[1].y,dymkiSize2.x,dymkiSize2.y),profilData[MENU.grany_profil-1].Kucyki[0].Imie2,"DYMEK_rozowy"))
					if(!TapControlPC_Mobile.zmianaKucyka)
						if(Input.GetMouseButtonUp(0))
						{
							playerLink.SendMessage("ZmianaKucykaNaPartnera",TapControlPC_Mobile.aktywnyKucyk); // Zmiana kucyka przez request w TapControl. Animacja transform itp
							TapControlPC_Mobile.zmianaKucyka = true;
						}
			}
			else if(TapControlPC_Mobile.aktywnyKucyk == 1)
			{
				if(GUI.Button(new Rect(dymkiOffset2[0].x,dymkiOffset2[0].y,dymkiSize2.x,dymkiSize2.y),profilData[MENU.grany_profil-1].Kucyki[0].Imie,"DYMEK_rozowy"))
					if(!TapControlPC_Mobile.zmianaKucyka)
						if(Input.GetMouseButtonUp(0))
						{
							playerLink.SendMessage("ZmianaKucykaNaGlownego",TapControlPC_Mobile.aktywnyKucyk);
							TapControlPC_Mobile.zmianaKucyka = true;
						}
				if(GUI.Button(new Rect(dymkiOffset2[1].x,dymkiOffset2[1].y,dymkiSize2.x,dymkiSize2.y),profilData[MENU.grany_profil-1].Kucyki[0].Imie2,"DYMEK_niebieski"))
					if(Input.GetMouseButtonUp(0))
					{
	
					}			
			}	
		}
		else if(profilData[MENU.grany_profil-1].Kucyki[0].StanCywilny != "Single" && profilData[MENU.grany_profil-1].Kucyki[0].Dzieci != 0)
		{
			if(TapControlPC_Mobile.aktywnyKucyk == 0)
			{
				if(GUI.Button(new Rect(dymkiOffset2[0].x,dymkiOffset2[0].y,dymkiSize2.x,dymkiSize2.y),profilData[MENU.grany_profil-1].Kucyki[0].Imie,"DYMEK_niebieski"))
					if(Input.GetMouseButtonUp(0))
					{
					
					}
			
		
				if(GUI.Button(new Rect(dymkiOffset2[1].x,dymkiOffset2[1].y,dymkiSize2.x,dymkiSize2.y),profilData[MENU.grany_profil-1].Kucyki[0].Imie2,"DYMEK_rozowy"))
					if(!TapControlPC_Mobile.zmianaKucyka)
						if(Input.GetMouseButtonUp(0))
						{
							playerLink.SendMessage("ZmianaKucykaNaPartnera",TapControlPC_Mobile.aktywnyKucyk);
							TapControlPC_Mobile.zmianaKucyka = true;
						}
		
			
				if(GUI.Button(new Rect(dymkiOffset2[2].x,dymkiOffset2[2].y,dymkiSize2.x,dymkiSize2.y),profilData[MENU.grany_profil-1].Kucyki[0].Imie3,"DYMEK_rozowy"))
					if(!TapControlPC_Mobile.zmianaKucyka)
						if(Input.GetMouseButtonUp(0))
						{
							playerLink.SendMessage("ZmianaKucykaNaDziecko",TapControlPC_Mobile.aktywnyKucyk);
							TapControlPC_Mobile.zmianaKucyka = true;
						}
			}
					else if(TapControlPC_Mobile.aktywnyKucyk == 1)
			{	
				if(GUI.Button(new Rect(dymkiOffset2[0].x,dymkiOffset2[0].y,dymkiSize2.x,dymkiSize2.y),profilData[MENU.grany_profil-1].Kucyki[0].Imie,"DYMEK_rozowy"))
					if(!TapControlPC_Mobile.zmianaKucyka)
						if(Input.GetMouseButtonUp(0))
						{
							playerLink.SendMessage("ZmianaKucykaNaGlownego",TapControlPC_Mobile.aktywnyKucyk);
							TapControlPC_Mobile.zmianaKucyka = true;
						}
			
		
				if(GUI.Button(new Rect(dymkiOffset2[1].x,dymkiOffset2[1].y,dymkiSize2.x,dymkiSize2.y),profilData[MENU.grany_profil-1].Kucyki[0].Imie2,"DYMEK_niebieski"))
					if(Input.GetMouseButtonUp(0))
					{
					
					}
			
		
				if(GUI.Button(new Rect(dymkiOffset2[2].x,dymkiOffset2[2].y,dymkiSize2.x,dymkiSize2.y),profilData[MENU.grany_profil-1].Kucyki[0].Imie3,"DYMEK_rozowy"))
					if(!TapControlPC_Mobile.zmianaKucyka)
						if(Input.GetMouseButtonUp(0))
						{
							playerLink.SendMessage("ZmianaKucykaNaDziecko",TapControlPC_Mobile.aktywnyKucyk);
							TapControlPC_Mobile.zmianaKucyka = true;
						}			
			}
					else if(TapControlPC_Mobile.aktywnyKucyk == 2)
			{	
				if(GUI.Button(new Rect(dymkiOffset2[0].x,dymkiOffset2[0].y,dymkiSize2.x,dymkiSize2.y),profilData[MENU.grany_profil-1].Kucyki[0].Imie,"DYMEK_rozowy"))
					if(!TapControlPC_Mobile.zmianaKucyka)
						if(Input.GetMouseButtonUp(0))
						{
							playerLink.SendMessage("ZmianaKucykaNaGlownego",TapControlPC_Mobile.aktywnyKucyk);
							TapControlPC_Mobile.zmianaKucyka = true;
						}
			
		
				if(GUI.Button(new Rect(dymkiOffset2[1].x,dymkiOffset2[1].y,dymkiSize2.x,dymkiSize2.y),profilData[MENU.grany_profil-1].Kucyki[0].Imie2,"DYMEK_rozowy"))
					if(!TapControlPC_Mobile.zmianaKucyka)
						if(Input.GetMouseButtonUp(0))
						{
							playerLink.SendMessage("ZmianaKucykaNaPartnera",TapControlPC_Mobile.aktywnyKucyk);
							TapControlPC_Mobile.zmianaKucyka = true;
						}
			
		
				if(GUI.Button(new Rect(dymkiOffset2[2].x,dymkiOffset2[2].y,dymkiSize2.x,dymkiSize2.y),profilData[MENU.grany_profil-1].Kucyki[0].Imie3,"DYMEK_niebieski"))
					if(Input.GetMouseButtonUp(0))
					{
					
					}		
			}		

		}


		GUI.EndScrollView(); // Koniec ScrollView



		// RepeatButton moves the view by 30 px on every GUI call while held, so the speed depends
		// on how often OnGUI runs.
		if(GUI.RepeatButton(new Rect(arrowUpOffset2.x,arrowUpOffset2.y,30,30),"","arrowUp")) // Strzalka gora ScrollView z lista slik z nazwami
			scrollViewVector2.y -= 30;
		if(GUI.RepeatButton(new Rect(arrowDownOffset2.x,arrowDownOffset2.y,30,30),"","arrowDown")) // Strzalka dol ScrollView
			scrollViewVector2.y += 30;

		if(GUI.Button(new Rect(arrowExitOffset2.x, arrowExitOffset2.y, 50, 50),"","arrowExit")) // Strzalka wychodzaca z tego okienka wylacza container
			if(Input.GetMouseButtonUp(0))
		listaKucykow = false;
	}



		/// <summary>
		/// Sets the target now and allows cancelling the move only after 0.1 s, so the click that
		/// set the target does not cancel it.
		/// </summary>
		public IEnumerator SetTarget(Transform target)
	{
		targetLink = target;
		yield return new WaitForSeconds(0.1f);
		mozeAnulowacRuch = true;
	}
	
	public void ShowRelacje()
	{
		mozeAnulowacRuch = false;
		dymkiRelacje = true;
	}
	
	public IEnumerator SetRelacjeWTrakcieFalse()
	{
		yield return new WaitForSeconds(0.1f);
		wTrakcie = false;
	}
	
	
	/// <summary>
	/// The receiver is optional; the target and relation flags are cleared even if no script
	/// handles HideRelacje.
	/// </summary>
	public void HideRelacje2()
	{
		playerLink.transform.gameObject.SendMessage("HideRelacje",SendMessageOptions.DontRequireReceiver);
		

		targetLink = null;
		
		dymkiRelacje = false;
		wTrakcie = false;
	}

	/// <summary>
	/// The ball play runs for 4 seconds on the pony active at the start, even if the player
	/// switches pony during it.
	/// </summary>
	public IEnumerator StartZabawaEvent()
	{
		Transform kucyk = kucykiLink[TapControlPC_Mobile.aktywnyKucyk];
		if(kucyk) {
			kucyk.gameObject.BroadcastMessage("StartZabawaPilka");
			yield return new WaitForSeconds(4);
			kucyk.gameObject.BroadcastMessage("StopZabawaPilka");
		}
	}

	
/// <summary>
/// Copies the look of the clicked main or partner pony to the opponent loader; with any other tag
/// the look from before stays. targetLink must be set.
/// </summary>
public void SetOponentLook()
{
	if(targetLink.tag == "KucykGlowny")
	{
		OponentLookLoader.siersc = profilData[MENU.grany_profil-1].Kucyki[0].KolorSiersci;
		OponentLookLoader.kolorFryzury = profilData[MENU.grany_profil-1].Kucyki[0].KolorGrzywy;
		OponentLookLoader.kolorOgona = profilData[MENU.grany_profil-1].Kucyki[0].KolorOgona;
		OponentLookLoader.ubranie = profilData[MENU.grany_profil-1].Kucyki[0].Ubranko;
		OponentLookLoader.tatuaz = profilData[MENU.grany_profil-1].Kucyki[0].Tatuaz;
		OponentLookLoader.okulary = profilData[MENU.grany_profil-1].Kucyki[0].Okulary;
		OponentLookLoader.fryzura = profilData[MENU.grany_profil-1].Kucyki[0].Grzywa;
		OponentLookLoader.ogon = profilData[MENU.grany_profil-1].Kucyki[0].Ogon;
	}
	else if(targetLink.tag == "KucykPartner")
	{
		OponentLookLoader.siersc = profilData[MENU.grany_profil-1].Kucyki[0].KolorSiersci2;
		OponentLookLoader.kolorFryzury = profilData[MENU.grany_profil-1].Kucyki[0].KolorGrzywy2;
		OponentLookLoader.kolorOgona = profilData[MENU.grany_profil-1].Kucyki[0].KolorOgona2;
		OponentLookLoader.ubranie = profilData[MENU.grany_profil-1].Kucyki[0].Ubranko2;
		OponentLookLoader.tatuaz = profilData[MENU.grany_profil-1].Kucyki[0].Tatuaz2;
		OponentLookLoader.okulary = profilData[MENU.grany_profil-1].Kucyki[0].Okulary2;
		OponentLookLoader.fryzura = profilData[MENU.grany_profil-1].Kucyki[0].Grzywa2;
		OponentLookLoader.ogon = profilData[MENU.grany_profil-1].Kucyki[0].Ogon2;
	}
}
}
