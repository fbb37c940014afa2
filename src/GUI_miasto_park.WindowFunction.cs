/*
 * Draws the park relationship window for the current target as a scroll view of action buttons,
 * followed by two scroll arrows, an exit button and a drag area. The set of buttons grows with
 * stopienZnajomosci: colleague shows buttons 0–12, pal adds 13–15, friend adds 16–22, and beloved
 * adds 23 plus a marriage button. Most buttons check and then set the shared wTrakcie lock. They
 * send animation and speech-bubble messages to the player and target objects, raise sociability or
 * condition, and report the action to the target's AIFriendController. Two buttons prepare a
 * multiplayer minigame scene switch, one opens the backpack in gift mode, and one records a
 * marriage.
 */
using UnityEngine;
using System;


public partial class GUI_miasto_park : MonoBehaviour 
{
	
	/// <summary>
	/// IMGUI window callback. windowID is not read. The scroll content height is set first, and the
	/// buttons are drawn inside that area, so the row count chosen here must match the number of
	/// buttons drawn for the same acquaintance level.
	/// </summary>
	public virtual void WindowFunction (int windowID) {

	// Each button row takes dymkiSize.y plus one pixel. The row counts 13, 16, 23 and 24/25 equal
	// the number of buttons visible at each level. For example, with dymkiSize.y = 40 a pal gets
	// 41 * 16 = 656. If the level matches none of these strings, the previous height is kept.
	if(stopienZnajomosci=="colleague" || stopienZnajomosci=="colleague") scrollViewSize.y=((dymkiSize.y+1)*13);
	else if(stopienZnajomosci=="pal" || stopienZnajomosci=="pal") scrollViewSize.y=((dymkiSize.y+1)*16);
	else if(stopienZnajomosci=="friend" || stopienZnajomosci=="friend") scrollViewSize.y=((dymkiSize.y+1)*23);
	else if(stopienZnajomosci=="beloved" || stopienZnajomosci=="beloved")
	{
		// The extra 25th row is reserved whenever malzenstwo is nonzero, but the marriage button
		// itself is drawn only when malzenstwo equals 1.
		if(malzenstwo==0) scrollViewSize.y=((dymkiSize.y+1)*24);
		else scrollViewSize.y=((dymkiSize.y+1)*25);
	}
	
	// The returned position is stored back into scrollViewVector so the scroll offset persists
	// between GUI calls. The arrow buttons below also modify it.
	scrollViewVector = GUI.BeginScrollView(new Rect(scrollViewPositionOffset.x, scrollViewPositionOffset.y, scrollViewPositionSize.x, scrollViewPositionSize.y), 
		  scrollViewVector, new Rect (scrollViewOffset.x, scrollViewOffset.y, scrollViewSize.x, scrollViewSize.y));
	
			// The component is looked up on every GUI call. targetLink must carry an
			// AIFriendController, because the conversation, sympathy and minigame buttons call it
			// directly without a null check.
			AIFriendController colleagueController = targetLink.gameObject.GetComponent<AIFriendController>();

			// The colleague tier is shared by all four levels, so every acquaintance level sees
			// buttons 0–12.
			if(stopienZnajomosci=="colleague" || stopienZnajomosci=="colleague" || stopienZnajomosci=="pal" || stopienZnajomosci=="pal" 
			   || stopienZnajomosci=="friend" || stopienZnajomosci=="friend" || stopienZnajomosci=="beloved" || stopienZnajomosci=="beloved")
			{

				// GUI.Button is evaluated first, so the button is always drawn. The action runs
				// only when it reports a click, no other action holds wTrakcie, and the left mouse
				// button was released this frame. This method sets wTrakcie but never clears it.
				if(GUI.Button(new Rect(dymkiOffset[0].x, dymkiOffset[0].y, dymkiSize.x, dymkiSize.y), String.Empty, "DYMEK_nie_rozmawiaj") && !wTrakcie && Input.GetMouseButtonUp(0))
				{
						// Ends the conversation: both characters get the nie_rozmawiaj animation,
						// a pending marriage offer is cancelled through malzenstwo = 0, and the
						// lock stops further actions. The exit arrow at the bottom does the same.
						playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "nie_rozmawiaj");
   				 		targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "nie_rozmawiaj");
						malzenstwo=0;
						wTrakcie = true;
				}
				if(GUI.Button(new Rect(dymkiOffset[1].x, dymkiOffset[1].y, dymkiSize.x, dymkiSize.y), String.Empty, "DYMEK_dowcip_o_policjantach") && !wTrakcie && Input.GetMouseButtonUp(0))
				{
						// The lock is set before the messages go out, so no second button in this
						// same GUI pass can also fire.
						wTrakcie = true;
						// The joke buttons raise sociability but, unlike the topic buttons that
						// follow, do not increment any lubiRozmawiac counter.
						CzasController.zmiejszTowarzyskosc++;
						AddTowarzyskosc(1);
						// The player's bubble object is shown and the target's bubble object is
						// told which character to follow, before both animations start.
						dymekPlayerLink.transform.gameObject.SendMessage("ShowDymek");
   				 		dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
   				 		playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "dowcip_o_policjantach");
   				 		targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "dowcip_o_policjantach");
   				 		// The topic word passed here selects the reply. aktywnyKucyk identifies
   				 		// which of the player's characters is acting.
   				 		colleagueController.RozmowaZnajomi("policjantach",aktywnyKucyk);
				}
				if(GUI.Button(new Rect(dymkiOffset[2].x, dymkiOffset[2].y, dymkiSize.x, dymkiSize.y), String.Empty, "DYMEK_dowcip_o_blondynkach") && !wTrakcie && Input.GetMouseButtonUp(0))
				{
						wTrakcie = true;
						CzasController.zmiejszTowarzyskosc++;
   				 		AddTowarzyskosc(1);
   				 		dymekPlayerLink.transform.gameObject.SendMessage("ShowDymek");
   				 		dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
   				 		playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "dowcip_o_blondynkach");
   				 		targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "dowcip_o_blondynkach");
   				 		colleagueController.RozmowaZnajomi("blondynkach",aktywnyKucyk);
				}
				if(GUI.Button(new Rect(dymkiOffset[3].x, dymkiOffset[3].y, dymkiSize.x, dymkiSize.y), String.Empty, "DYMEK_rozmowa_o_kucykach") && !wTrakcie && Input.GetMouseButtonUp(0))
				{
						wTrakcie = true;
						CzasController.zmiejszTowarzyskosc++;
						AddTowarzyskosc(1);
						// Each topic button from here through index 10 also increments its
						// matching lubiRozmawiac counter before reporting the topic.
						lubiRozmawiacOKucykach++;
						dymekPlayerLink.transform.gameObject.SendMessage("ShowDymek");
   				 		dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
   				 		playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_kucykach");
   				 		targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_kucykach");
   				 		colleagueController.RozmowaZnajomi("kucykach",aktywnyKucyk);
				}
				if(GUI.Button(new Rect(dymkiOffset[4].x, dymkiOffset[4].y, dymkiSize.x, dymkiSize.y), String.Empty, "DYMEK_rozmowa_o_pieniadzach") && !wTrakcie && Input.GetMouseButtonUp(0))
				{
						wTrakcie = true;
						CzasController.zmiejszTowarzyskosc++;
						AddTowarzyskosc(1);
						lubiRozmawiacOPieniadzach++;
						dymekPlayerLink.transform.gameObject.SendMessage("ShowDymek");
   				 		dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
   				 		playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_pieniadzach");
   				 		targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_pieniadzach");
   				 		colleagueController.RozmowaZnajomi("pieniadzach",aktywnyKucyk);
				}
				if(GUI.Button(new Rect(dymkiOffset[5].x, dymkiOffset[5].y, dymkiSize.x, dymkiSize.y), String.Empty, "DYMEK_rozmowa_o_pogodzie") && !wTrakcie && Input.GetMouseButtonUp(0))
				{
						wTrakcie = true;
						CzasController.zmiejszTowarzyskosc++;
						AddTowarzyskosc(1);
						lubiRozmawiacOPogodzie++;
						dymekPlayerLink.transform.gameObject.SendMessage("ShowDymek");
   				 		dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
   				 		playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_pogodzie");
   				 		targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_pogodzie");
   				 		colleagueController.RozmowaZnajomi("pogodzie",aktywnyKucyk);
				}
				if(GUI.Button(new Rect(dymkiOffset[6].x, dymkiOffset[6].y, dymkiSize.x, dymkiSize.y), String.Empty, "DYMEK_rozmowa_o_pracy") && !wTrakcie && Input.GetMouseButtonUp(0))
				{
						wTrakcie = true;
						CzasController.zmiejszTowarzyskosc++;
						AddTowarzyskosc(1);
						lubiRozmawiacOPracy++;
						dymekPlayerLink.transform.gameObject.SendMessage("ShowDymek");
   				 		dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
   				 		playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_pracy");
   				 		targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_pracy");
   				 		colleagueController.RozmowaZnajomi("pracy",aktywnyKucyk);
				}
				if(GUI.Button(new Rect(dymkiOffset[7].x, dymkiOffset[7].y, dymkiSize.x, dymkiSize.y), String.Empty, "DYMEK_rozmowa_o_trendach") && !wTrakcie && Input.GetMouseButtonUp(0))
				{
						wTrakcie = true;
						CzasController.zmiejszTowarzyskosc++;
						AddTowarzyskosc(1);
						lubiRozmawiacOTrendach++;
						dymekPlayerLink.transform.gameObject.SendMessage("ShowDymek");
   				 		dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
   				 		playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_trendach");
   				 		targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_trendach");
   				 		colleagueController.RozmowaZnajomi("trendach",aktywnyKucyk);
				}
				if(GUI.Button(new Rect(dymkiOffset[8].x, dymkiOffset[8].y, dymkiSize.x, dymkiSize.y), String.Empty, "DYMEK_rozmowa_o_urodzie") && !wTrakcie && Input.GetMouseButtonUp(0))
				{
						wTrakcie = true;
						CzasController.zmiejszTowarzyskosc++;
						AddTowarzyskosc(1);
						lubiRozmawiacOUrodzie++;
						dymekPlayerLink.transform.gameObject.SendMessage("ShowDymek");
   				 		dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
   				 		playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_urodzie");
   				 		targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_urodzie");
   				 		colleagueController.RozmowaZnajomi("urodzie",aktywnyKucyk);
				}
				if(GUI.Button(new Rect(dymkiOffset[9].x, dymkiOffset[9].y, dymkiSize.x, dymkiSize.y), String.Empty, "DYMEK_rozmowa_o_zabawie") && !wTrakcie && Input.GetMouseButtonUp(0))
				{
						wTrakcie = true;
						CzasController.zmiejszTowarzyskosc++;
						AddTowarzyskosc(1);
						lubiRozmawiacOZabawie++;
						dymekPlayerLink.transform.gameObject.SendMessage("ShowDymek");
   				 		dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
   				 		playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_zabawie");
   				 		targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_zabawie");
   				 		colleagueController.RozmowaZnajomi("zabawie",aktywnyKucyk);
				}
				if(GUI.Button(new Rect(dymkiOffset[10].x, dymkiOffset[10].y, dymkiSize.x, dymkiSize.y), String.Empty, "DYMEK_rozmowa_o_zainteresowaniach") && !wTrakcie && Input.GetMouseButtonUp(0))
				{
						wTrakcie = true;
						CzasController.zmiejszTowarzyskosc++;
						AddTowarzyskosc(1);
						lubiRozmawiacOZainteresowaniach++;
						dymekPlayerLink.transform.gameObject.SendMessage("ShowDymek");
   				 		dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
   				 		playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_zainteresowaniach");
   				 		targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_zainteresowaniach");
   				 		colleagueController.RozmowaZnajomi("zainteresowaniach",aktywnyKucyk);
				}
				if(GUI.Button(new Rect(dymkiOffset[11].x, dymkiOffset[11].y, dymkiSize.x, dymkiSize.y), String.Empty, "DYMEK_obraz_kucyka") && !wTrakcie && Input.GetMouseButtonUp(0))
				{
						// This action gives no sociability and removes 50 sympathy instead of
						// adding any.
						wTrakcie = true;
						dymekPlayerLink.transform.gameObject.SendMessage("ShowDymek");
   				 		dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
   				 		playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "obraz_kucyka");
   				 		targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "obraz_kucyka");
   				 		colleagueController.SubSympatia(50,aktywnyKucyk);
				}
				if(GUI.Button(new Rect(dymkiOffset[12].x, dymkiOffset[12].y, dymkiSize.x, dymkiSize.y), String.Empty, "DYMEK_przepros_kucyka") && !wTrakcie && Input.GetMouseButtonUp(0))
				{
						// Apologising gives one sociability point and only 5 sympathy, the
						// smallest gain among the sympathy actions.
						wTrakcie = true;
						CzasController.zmiejszTowarzyskosc++;
						AddTowarzyskosc(1);
						dymekPlayerLink.transform.gameObject.SendMessage("ShowDymek");
   				 		dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
   				 		playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "przepros_kucyka");
   				 		targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "przepros_kucyka");
   				 		colleagueController.AddSympatia(5,aktywnyKucyk);
				}
			}

			// The pal tier is also open to friend and beloved, giving buttons 13–15.
			if(stopienZnajomosci=="pal" || stopienZnajomosci=="pal" || stopienZnajomosci=="friend" || stopienZnajomosci=="friend" 
			   || stopienZnajomosci=="beloved" || stopienZnajomosci=="beloved")
			{
				if(GUI.Button(new Rect(dymkiOffset[13].x, dymkiOffset[13].y, dymkiSize.x, dymkiSize.y), String.Empty, "zabawaPilka") && !wTrakcie && Input.GetMouseButtonUp(0))
				{
						// zmiejszKondycja is assigned 1 rather than incremented, while
						// zmiejszTowarzyskosc is incremented. The ball game adds 5 condition and 1
						// sociability, and its follow-up runs in the StartZabawaEvent coroutine.
						wTrakcie = true;
						colleagueController.AddSympatia(40,aktywnyKucyk);
						CzasController.zmiejszKondycja = 1;
						CzasController.zmiejszTowarzyskosc++;
   				 		AddKondycja(5);
   				 		AddTowarzyskosc(1);
						playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "zabawaPilka");
   				 		targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "zabawaPilka");
   				 		StartCoroutine(StartZabawaEvent());
				}
				if(GUI.Button(new Rect(dymkiOffset[14].x, dymkiOffset[14].y, dymkiSize.x, dymkiSize.y), String.Empty, "balansowanieNaPilce") && !wTrakcie && Input.GetMouseButtonUp(0))
				{
						// Neither minigame button sets wTrakcie. Time.timeScale is forced to 1
						// before the switch, so a paused or slowed clock does not carry over.
						Time.timeScale=1;
						colleagueController.AddSympatia(40,aktywnyKucyk);
						CzasController.zmiejszKondycja=1;
	   				 	CzasController.zmiejszTowarzyskosc++;
   				 		AddTowarzyskosc(5);
	   				 	AddKondycja(10);
						// The minigame type, opponent appearance and saved data are all prepared
						// before loading is raised. This method only records the scene number,
						// start time and loading flag; it does not load the scene itself.
						udzialWMinigrach++;
						rodzajMinigierkiMulti = "balansowanie";
						SetOponentLook();
						ZapiszDane();
						// The current location is stored as a string so the game can come back
						// here after the minigame.
						LocationController.lastLocation=lokacja.ToString();
						timeLerp = Time.time;
						farma_numer_sceny = balansowanieMultiNumerSceny;
						loading = true;
				}
				if(GUI.Button(new Rect(dymkiOffset[15].x, dymkiOffset[15].y, dymkiSize.x, dymkiSize.y), String.Empty, "wspolneWyscigi") && !wTrakcie && Input.GetMouseButtonUp(0))
				{
						Time.timeScale=1;
						colleagueController.AddSympatia(40,aktywnyKucyk);
						CzasController.zmiejszKondycja=1;
		   				CzasController.zmiejszTowarzyskosc++;
   				 		AddTowarzyskosc(5);
		   				AddKondycja(10);
		   				udzialWMinigrach++;
						rodzajMinigierkiMulti = "wyscigi";
						// Both race scores are reset to 0 before the race scene is chosen. The
						// balancing branch has no such reset.
						RaceTypeGUI.score = 0;
						RaceTypeGUI.score1 = 0;
						SetOponentLook();
						ZapiszDane();
						LocationController.lastLocation=lokacja.ToString();
						timeLerp = Time.time;
						farma_numer_sceny = wyscigiMultiNumerSceny;
						loading = true;
				}

			}

			
			// The friend tier is also open to beloved, giving buttons 16–22.
			if(stopienZnajomosci=="friend" || stopienZnajomosci=="friend" || stopienZnajomosci=="beloved" || stopienZnajomosci=="beloved")
			{
				if(GUI.Button(new Rect(dymkiOffset[16].x, dymkiOffset[16].y, dymkiSize.x, dymkiSize.y), String.Empty, "DYMEK_powiedz_komplement") && !wTrakcie && Input.GetMouseButtonUp(0))
				{
						wTrakcie = true;
						CzasController.zmiejszTowarzyskosc++;
						AddTowarzyskosc(1);
						dymekPlayerLink.transform.gameObject.SendMessage("ShowDymek");
   				 		dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
   				 		playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "powiedz_komplement");
   				 		targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "powiedz_komplement");
   				 		// Compliment and gossip add 10 sympathy and also call Rozmowa. Comforting
   				 		// adds the same sympathy but sends no Rozmowa call.
   				 		colleagueController.AddSympatia(10,aktywnyKucyk);
   				 		colleagueController.Rozmowa("komplement",aktywnyKucyk);
				}
				if(GUI.Button(new Rect(dymkiOffset[17].x, dymkiOffset[17].y, dymkiSize.x, dymkiSize.y), String.Empty, "DYMEK_pocieszanie") && !wTrakcie && Input.GetMouseButtonUp(0))
				{
						wTrakcie = true;
						CzasController.zmiejszTowarzyskosc++;
						AddTowarzyskosc(1);
						dymekPlayerLink.transform.gameObject.SendMessage("ShowDymek");
   				 		dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
   				 		playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "pocieszanie");
   				 		targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "pocieszanie");
   				 		colleagueController.AddSympatia(10,aktywnyKucyk);
				}
				if(GUI.Button(new Rect(dymkiOffset[18].x, dymkiOffset[18].y, dymkiSize.x, dymkiSize.y), String.Empty, "DYMEK_plotki") && !wTrakcie && Input.GetMouseButtonUp(0))
				{
						wTrakcie = true;
						CzasController.zmiejszTowarzyskosc++;
						AddTowarzyskosc(1);
						dymekPlayerLink.transform.gameObject.SendMessage("ShowDymek");
   				 		dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
   				 		playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "plotki");
   				 		targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "plotki");
   				 		colleagueController.AddSympatia(10,aktywnyKucyk);
   				 		colleagueController.Rozmowa("plotki",aktywnyKucyk);
				}
				if(GUI.Button(new Rect(dymkiOffset[19].x, dymkiOffset[19].y, dymkiSize.x, dymkiSize.y), String.Empty, "DYMEK_daj_prezent") && !wTrakcie && Input.GetMouseButtonUp(0))
				{
						// The gift button does not set wTrakcie. It grants 2 sociability up front
						// and opens the backpack in gift mode rather than playing an animation.
						CzasController.zmiejszTowarzyskosc++;
						AddTowarzyskosc(2);
						
						// One backpack array is kept per player character. For any aktywnyKucyk
						// other than 0, 1 or 2, plecakDane keeps whatever array it last held.
						if(aktywnyKucyk==0) plecakDane = this.gameObject.GetComponent<PlecakController>().plecakItemsArray;
						else if(aktywnyKucyk==1) plecakDane = this.gameObject.GetComponent<PlecakController>().plecakItemsArray2;
						else if(aktywnyKucyk==2) plecakDane = this.gameObject.GetComponent<PlecakController>().plecakItemsArray3;
						
						// Setting item to -1 means no backpack slot is selected when the backpack
						// opens.
						item = -1;
						// Items are laid out seven per row, each row being an icon's height plus
						// 10 pixels. Integer division counts only full rows, so a partial row is
						// added next. For example, 16 items with 64-pixel icons give 2 * 64 + 20 =
						// 148, then 16 % 7 = 2 adds 74, for 222. An empty backpack gives 0.
						plecakScrollViewSize.y = ((plecakDane.Length/7)*plecakItemsJasne[0].height+(10*(plecakDane.Length/7)));
        				if(((plecakDane.Length)%7)!=0) 
        				plecakScrollViewSize.y = plecakScrollViewSize.y + (plecakItemsJasne[0].height+10);
	 					// The character GUI camera is turned off while the backpack is shown, and
	 					// the tooltip text from a previous opening is cleared.
	 					kucyk_GUI_kamera.enabled=false;
						plecakTooltipText=string.Empty;
						plecakPrezent=true;
      					plecak=true;
				}
				if(GUI.Button(new Rect(dymkiOffset[20].x, dymkiOffset[20].y, dymkiSize.x, dymkiSize.y), String.Empty, "usciskajKucyka") && !wTrakcie && Input.GetMouseButtonUp(0))
				{
						// Hug, stroke and smile each give 2 sociability and 30 sympathy, with the
						// same bubble and animation sequence as the conversation buttons.
						wTrakcie = true;
						CzasController.zmiejszTowarzyskosc++;
						AddTowarzyskosc(2);
						dymekPlayerLink.transform.gameObject.SendMessage("ShowDymek");
   				 		dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
   				 		playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "przytulanie");
   				 		targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "przytulanie");
   				 		colleagueController.AddSympatia(30,aktywnyKucyk);
				}
				if(GUI.Button(new Rect(dymkiOffset[21].x, dymkiOffset[21].y, dymkiSize.x, dymkiSize.y), String.Empty, "poglaszczKucyka") && !wTrakcie && Input.GetMouseButtonUp(0))
				{
						wTrakcie = true;
						CzasController.zmiejszTowarzyskosc++;
						AddTowarzyskosc(2);
						dymekPlayerLink.transform.gameObject.SendMessage("ShowDymek");
   				 		dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
   				 		playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "glaskanie");
   				 		targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "glaskanie");
   				 		colleagueController.AddSympatia(30,aktywnyKucyk);
				}
				if(GUI.Button(new Rect(dymkiOffset[22].x, dymkiOffset[22].y, dymkiSize.x, dymkiSize.y), String.Empty, "usmiechnijSieDoKucyka") && !wTrakcie && Input.GetMouseButtonUp(0))
				{
						wTrakcie = true;
						CzasController.zmiejszTowarzyskosc++;
						AddTowarzyskosc(2);
						dymekPlayerLink.transform.gameObject.SendMessage("ShowDymek");
   				 		dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
   				 		playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "usmiechnijSie");
   				 		targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "usmiechnijSie");
   				 		colleagueController.AddSympatia(30,aktywnyKucyk);
				}
				
			}

			// Beloved-only content: the family talk at index 23 and, when an offer is pending, the
			// marriage button at index 24.
			if(stopienZnajomosci=="beloved" || stopienZnajomosci=="beloved")
			{
				if(GUI.Button(new Rect(dymkiOffset[23].x, dymkiOffset[23].y, dymkiSize.x, dymkiSize.y), String.Empty, "DYMEK_rozmowa_o_rodzinie") && !wTrakcie && Input.GetMouseButtonUp(0))
				{
						wTrakcie = true;
						CzasController.zmiejszTowarzyskosc++;
						AddTowarzyskosc(1);
						lubiRozmawiacORodzinie++;
						dymekPlayerLink.transform.gameObject.SendMessage("ShowDymek");
   				 		dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
   				 		playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_rodzinie");
   				 		targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_rodzinie");
   				 		colleagueController.AddSympatia(10,aktywnyKucyk);
   				 		colleagueController.Rozmowa("rodzinie",aktywnyKucyk);
				}
				// The else binds to the inner if, so both marriage buttons require malzenstwo ==
				// 1. plec chooses the button style, and any other plec value draws nothing in slot
				// 24.
				if(malzenstwo==1)
				if(plec==0)
					{
						if(GUI.Button(new Rect(dymkiOffset[24].x, dymkiOffset[24].y, dymkiSize.x, dymkiSize.y), String.Empty, "DYMEK_ozen_sie") && !wTrakcie && Input.GetMouseButtonUp(0))
						{
   				 			// The marriage start is recorded in the global day counter and the
   				 			// status string becomes Married. After the partner data is stored and
   				 			// the window is hidden, malzenstwo is reset to 0 so the offer cannot
   				 			// be accepted twice. wTrakcie is not set here.
   				 			czasMalzenstwaStart=CzasController.licznikDniGlobal;
							stanCywilny="Married";
							UstawDanePartnera();
							HideRelacje2();
							gratulacjeMalzenstwo=true;
							malzenstwo=0;
						}
					}
					else if(plec==1)
					{
						// Same effects as the other branch. Only the button style differs.
						if(GUI.Button(new Rect(dymkiOffset[24].x, dymkiOffset[24].y, dymkiSize.x, dymkiSize.y), String.Empty, "DYMEK_wyjdz_za_maz") && !wTrakcie && Input.GetMouseButtonUp(0))
						{
   				 			czasMalzenstwaStart=CzasController.licznikDniGlobal;
							stanCywilny="Married";
							UstawDanePartnera();
							HideRelacje2();
							gratulacjeMalzenstwo=true;
							malzenstwo=0;
						}
					}
			}
		// Must pair with BeginScrollView above, and every button between them is positioned in
		// scroll-content coordinates.
		GUI.EndScrollView();

  // RepeatButton keeps returning true while held, so the view moves 30 pixels per GUI event for as
  // long as the arrow is pressed. These arrows ignore wTrakcie and work during an action.
  if(GUI.RepeatButton(new Rect(arrowUpOffset.x, arrowUpOffset.y,30,30), String.Empty, "arrowUp")) scrollViewVector.y-=30;
  if(GUI.RepeatButton(new Rect(arrowDownOffset.x, arrowDownOffset.y,30,30), String.Empty, "arrowDown")) scrollViewVector.y+=30;
  
  // The exit arrow repeats the effect of button 0, so the window can be closed from the same place
  // even when the view is scrolled.
  if(GUI.Button(new Rect(arrowExitOffset.x, arrowExitOffset.y, 50, 50), String.Empty, "arrowExit") && !wTrakcie && Input.GetMouseButtonUp(0))
	{
		playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "nie_rozmawiaj");
   		targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "nie_rozmawiaj");
		malzenstwo=0;
		wTrakcie = true;
	}


	

	// The drag area covers the whole window and is called last, so the controls drawn earlier
	// receive clicks before the window can be dragged.
	GUI.DragWindow(new Rect (0,0,10000,10000));
		
	}
}
