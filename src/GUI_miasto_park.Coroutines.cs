/*
 * Handles what a backpack item does when used, a timer for toys, quitting with a save first, a
 * memory-cleaning progress bar, a work shift with pay rises, the data for the statistics screen,
 * and GUI scaling, all sharing the fields of one GUI_miasto_park partial class. Each backpack
 * handler removes the item through RemoveItem, reloads plecakDane for the active pony, resizes the
 * scroll view, closes the backpack, blocks player input and messages the pony; PlecakPilki and
 * PlecakKlasy then start ZabawkaEvent, which clears the block later. Quit requests are cancelled
 * until DelayedQuit has saved and waited. GetAllData fills the statistics fields, then freezes
 * Time.timeScale after keeping the old value in lastTimeScale.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

public partial class GUI_miasto_park : MonoBehaviour
{
    public virtual void  PlecakFajerwerki( int myItem){
        // The item id is read before RemoveItem runs, because after removal the slot at myItem may
        // hold another value or plecakDane may be replaced; this id minus 23 is what
        // WlaczFajerwerki receives.
        int idItema =  plecakDane[ myItem];
         // SendMessage calls RemoveItem on this object's components at once, passing the slot
         // index and the active pony as a Vector2, so whatever it changes is in place before the
         // arrays are read below.
         gameObject.SendMessage("RemoveItem", new Vector2(myItem,  TapControlPC_Mobile.aktywnyKucyk));
        // Ponies 0, 1 and 2 each have their own backpack array on PlecakController; any other
        // index leaves plecakDane as it was.
        if (TapControlPC_Mobile.aktywnyKucyk == 0) {
            plecakDane =  gameObject.GetComponent<PlecakController>().plecakItemsArray;
        } else {
            if (TapControlPC_Mobile.aktywnyKucyk == 1) {
                plecakDane =  gameObject.GetComponent<PlecakController>().plecakItemsArray2;
            } else {
                if (TapControlPC_Mobile.aktywnyKucyk == 2) {
                    plecakDane =  gameObject.GetComponent<PlecakController>().plecakItemsArray3;
                }
            }
        }
        // The scroll view holds rows of 7 items, each row as tall as the item texture plus 10
        // pixels of spacing; integer division counts only full rows, and the check below adds one
        // row for a partial one. Example: 15 items with a 50-pixel texture give 2 full rows, 2*50
        // + 20 = 120, plus 60 for the leftover item, so 180.
        plecakScrollViewSize.y = (( plecakDane.Length /  7)) * ( plecakItemsJasne[0].height) + 10 * (( plecakDane.Length /  7));
        if (plecakDane.Length %  7 != (0)) {
            plecakScrollViewSize.y = plecakScrollViewSize.y + ( plecakItemsJasne[0].height + 10);
        }
        // Setting item to -1 clears the selection and plecak false closes the backpack before
        // player input is blocked.
        item =  -1;
        plecak =  false;
        playerLink.gameObject.GetComponent<TapControlPC_Mobile>().block =  true;
        kucykLink.gameObject.SendMessage("WlaczFajerwerki",  (idItema - 23));
    }
    
    public virtual void  PlecakPilki( int myItem){
        // Same flow as PlecakFajerwerki, but the id offset is 18 and a timer is started for the
        // ball.
        int idItema =  plecakDane[ myItem];
        gameObject.SendMessage("RemoveItem",  new Vector2(myItem,  TapControlPC_Mobile.aktywnyKucyk));
        if (TapControlPC_Mobile.aktywnyKucyk == 0) {
            plecakDane =  gameObject.GetComponent<PlecakController>().plecakItemsArray;
        } else {
            if (TapControlPC_Mobile.aktywnyKucyk == 1) {
                plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray2;
            } else {
                if (TapControlPC_Mobile.aktywnyKucyk == 2) {
                    plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray3;
                }
            }
        }
        plecakScrollViewSize.y = ((plecakDane.Length /  7)) * (plecakItemsJasne[0].height) + 10 * ((plecakDane.Length /  7));
        if (plecakDane.Length %  7 != (0)) {
            plecakScrollViewSize.y = plecakScrollViewSize.y + ( plecakItemsJasne[0].height + 10);
        }
        item =  -1;
        plecak =  false;
        playerLink.gameObject.GetComponent<TapControlPC_Mobile>().block =  true;
        kucykLink.gameObject.SendMessage("WlaczPilke",  (idItema - 18));
        KucykAkcje akcje =  kucykLink.GetComponent<KucykAkcje>();
        // akcje.pilki is indexed with the same value WlaczPilke received, and that Transform is
        // what ZabawkaEvent hides when the wait ends.
        StartCoroutine(ZabawkaEvent(akcje,  akcje.pilki[idItema - 18]));
    }
    
    /// <summary>
    /// The item id is not read here, since WlaczKlasy and PlayKlasy are sent with no argument.
    /// </summary>
    public virtual void  PlecakKlasy( int myItem){
        gameObject.SendMessage("RemoveItem", new Vector2(myItem,  TapControlPC_Mobile.aktywnyKucyk));
        if (TapControlPC_Mobile.aktywnyKucyk == 0) {
            plecakDane =  gameObject.GetComponent<PlecakController>().plecakItemsArray;
        } else {
            if (TapControlPC_Mobile.aktywnyKucyk == 1) {
                plecakDane =  gameObject.GetComponent<PlecakController>().plecakItemsArray2;
            } else {
                if (TapControlPC_Mobile.aktywnyKucyk == 2) {
                    plecakDane =  gameObject.GetComponent<PlecakController>().plecakItemsArray3;
                }
            }
        }
        plecakScrollViewSize.y = ((plecakDane.Length /  7)) * (plecakItemsJasne[0].height) + 10 * ((plecakDane.Length /  7));
        if (plecakDane.Length %  7 != (0)) {
            plecakScrollViewSize.y = plecakScrollViewSize.y + ( plecakItemsJasne[0].height + 10);
        }
        item =  -1;
        plecak =  false;
        playerLink.gameObject.GetComponent<TapControlPC_Mobile>().block =  true;
        kucykLink.gameObject.SendMessage("WlaczKlasy");
        // Both the pony and the player object are messaged, and ZabawkaEvent later hides
        // akcje.klasy.
        playerLink.gameObject.SendMessage("PlayKlasy");
        KucykAkcje akcje =  kucykLink.GetComponent<KucykAkcje>();
        StartCoroutine(ZabawkaEvent(akcje,  akcje.klasy));
    }
    
    /// <summary>
    /// The ball or the hopscotch from the backpack is played with for 4 seconds once it shows, then put away,
    /// and the player walks again, as after the fireworks.
    /// </summary>
    public virtual IEnumerator ZabawkaEvent(KucykAkcje akcje, Transform zabawka){
        // Scaled time: waitTime from KucykAkcje plus 4 seconds, so the wait stretches, or stops,
        // with Time.timeScale.
        yield return new WaitForSeconds(akcje.waitTime + 4);
        zabawka.gameObject.active =  false;
        // Clearing the block flag set by the handler that started this coroutine gives input back
        // to TapControlPC_Mobile.
        playerLink.gameObject.GetComponent<TapControlPC_Mobile>().block =  false;
    }
    
    
    /*------------------------GAZETA-------------------------*/
    public virtual void  ShowGazeta(){
       gazeta = true;
       gazeta_page1 = true;
    }

	//Hold any quitting really, as well as save our cached data
	public virtual void OnApplicationQuit (){
		// The saving flag lets DelayedQuit start only once, even though its own Application.Quit
		// call brings the engine back here.
		if(!saving){
			StartCoroutine("DelayedQuit");
		}
		// Until DelayedQuit sets allowQuitting, every quit request is cancelled, so the first one
		// only starts the save.
		if(!allowQuitting) Application.CancelQuit();
	}
	
	//Handle Saving
	public virtual IEnumerator DelayedQuit (){
		// Set first so that another quit request during the wait does not start a second save.
		saving =  true;
	    //Save our cached data
	    ZapiszDane();
		// realtimeSinceStartup ignores Time.timeScale, so this two-second wait still ends while
		// the game is frozen, for example after GetAllData sets the time scale to 0, where
		// WaitForSeconds would not.
		float koniecCzekania = Time.realtimeSinceStartup + 2.0f;
		while (Time.realtimeSinceStartup < koniecCzekania)
			yield return null;
		allowQuitting =  true;
		// Quit brings the engine back to OnApplicationQuit, which now neither starts saving again
		// nor cancels.
		Application.Quit ();
	}
	
    /*-------------------------ZWALNIANIE PAMIECI INTERFEJS--------------------------*/
    public virtual IEnumerator MemoryCleaning() {
        // timeLerp has to hold the start time before this coroutine runs; fLerp reaches 1 two
        // seconds after it.
        fLerp = 0;
        while (fLerp <= 1) {
            // Time.time is scaled time, so the bar does not move while Time.timeScale is 0.
            fLerp = (Time.time - timeLerp) / 2;
            // progress runs from 0 to 14, and Mathf.Lerp clamps its factor, so it never passes 14.
            // Example: one second after timeLerp, fLerp is 0.5 and progress is 7.
            progress = (int)(Mathf.Lerp(0,  1,  fLerp) * 14);
            yield return null;
        }
        if (fLerp >= 1) {
            // Once the bar is full, the IncreaseBar coroutine is stopped by name and
            // ZwalnianiePamieci starts unless zwalnianie is already true.
            StopCoroutine("IncreaseBar");
            if (!zwalnianie) {
                StartCoroutine(ZwalnianiePamieci());
            }
        }
    }
    
    /*-------------------------PRACA + BATERIE-------------------------*/
    public virtual IEnumerator Praca() {
        // Both are reset so the shift bar starts empty each time.
        pracaProgress = 0;
        pracaKoniec =  false;
        // Fifteen steps of 0.1 scaled seconds, about 1.5 seconds in all; pracaProgress goes 0 to
        // 14 and pracaKoniec turns true on the last step, before its final wait.
        for (int i =  0; i < 15; i++) {
            pracaProgress =  i;
            if (i >= 14) {
                pracaKoniec =  true;
            }
            yield return  new  WaitForSeconds(0.1f);
        }
        // Pay is added before the promotion check, so the shift that reaches a threshold is still
        // paid at the old rate. Example: in restauracja at 99 shifts, this one pays the earlier
        // dziennyPrzychod, then the count becomes 100 and the rate is 150 from the next shift.
        kasa_total += dziennyPrzychod;
        przepracowanyCzas += 1;
        // Every job has three levels at 50, 100 and 175 shifts, with rates for levels 1 to 3:
        // salonPieknosci, sklep and kawiarnia 60, 100, 150; restauracja 80, 150, 200; szkola,
        // apteka and placZabaw 150, 220, 300; teatr 160, 230, 350. Below 50, or for an unlisted
        // job name, awanse and dziennyPrzychod stay as they are.
        if (obecnaPraca == "salonPieknosci") {
            if (przepracowanyCzas >= (50) && przepracowanyCzas < (100)) {
                awanse =  1;
                dziennyPrzychod = 60;
            } else {
                if (przepracowanyCzas >= (100) && przepracowanyCzas < (175)) {
                    awanse =  2;
                    dziennyPrzychod = 100;
                } else {
                    if (przepracowanyCzas >= (175)) {
                        awanse =  3;
                        dziennyPrzychod = 150;
                    }
                }
            }
        } else {
            if (obecnaPraca == "restauracja") {
                if (przepracowanyCzas >= (50) && przepracowanyCzas < (100)) {
                    awanse =  1;
                    dziennyPrzychod = 80;
                } else {
                    if (przepracowanyCzas >= (100) && przepracowanyCzas < (175)) {
                        awanse =  2;
                        dziennyPrzychod = 150;
                    } else {
                        if (przepracowanyCzas >= (175)) {
                            awanse =  3;
                            dziennyPrzychod = 200;
                        }
                    }
                }
            } else {
                if (obecnaPraca == "szkola") {
                    if (przepracowanyCzas >= (50) && przepracowanyCzas < (100)) {
                        awanse =  1;
                        dziennyPrzychod = 150;
                    } else {
                        if (przepracowanyCzas >= (100) && przepracowanyCzas < (175)) {
                            awanse =  2;
                            dziennyPrzychod = 220;
                        } else {
                            if (przepracowanyCzas >= (175)) {
                                awanse =  3;
                                dziennyPrzychod = 300;
                            }
                        }
                    }
                } else {
                    if (obecnaPraca == "apteka") {
                        if (przepracowanyCzas >= (50) && przepracowanyCzas < (100)) {
                            awanse =  1;
                            dziennyPrzychod = 150;
                        } else {
                            if (przepracowanyCzas >= (100) && przepracowanyCzas < (175)) {
                                awanse =  2;
                                dziennyPrzychod = 220;
                            } else {
                                if (przepracowanyCzas >= (175)) {
                                    awanse =  3;
                                    dziennyPrzychod = 300;
                                }
                            }
                        }
                    } else {
                        if (obecnaPraca == "sklep") {
                            if (przepracowanyCzas >= (50) && przepracowanyCzas < (100)) {
                                awanse =  1;
                                dziennyPrzychod = 60;
                            } else {
                                if (przepracowanyCzas >= (100) && przepracowanyCzas < (175)) {
                                    awanse =  2;
                                    dziennyPrzychod = 100;
                                } else {
                                    if (przepracowanyCzas >= (175)) {
                                        awanse =  3;
                                        dziennyPrzychod = 150;
                                    }
                                }
                            }
                        } else {
                            if (obecnaPraca == "placZabaw") {
                                if (przepracowanyCzas >= (50) && przepracowanyCzas < (100)) {
                                    awanse =  1;
                                    dziennyPrzychod = 150;
                                } else {
                                    if (przepracowanyCzas >= (100) && przepracowanyCzas < (175)) {
                                        awanse =  2;
                                        dziennyPrzychod = 220;
                                    } else {
                                        if (przepracowanyCzas >= (175)) {
                                            awanse =  3;
                                            dziennyPrzychod = 300;
                                        }
                                    }
                                }
                            } else {
                                if (obecnaPraca == "kawiarnia") {
                                    if (przepracowanyCzas >= (50) && przepracowanyCzas < (100)) {
                                        awanse =  1;
                                        dziennyPrzychod = 60;
                                    } else {
                                        if (przepracowanyCzas >= (100) && przepracowanyCzas < (175)) {
                                            awanse =  2;
                                            dziennyPrzychod = 100;
                                        } else {
                                            if (przepracowanyCzas >= (175)) {
                                                awanse =  3;
                                                dziennyPrzychod = 150;
                                            }
                                        }
                                    }
                                } else {
                                    if (obecnaPraca == "teatr") {
                                        if (przepracowanyCzas >= (50) && przepracowanyCzas < (100)) {
                                            awanse =  1;
                                            dziennyPrzychod = 160;
                                        } else {
                                            if (przepracowanyCzas >= (100) && przepracowanyCzas < (175)) {
                                                awanse =  2;
                                                dziennyPrzychod = 230;
                                            } else {
                                                if (przepracowanyCzas >= (175)) {
                                                    awanse =  3;
                                                    dziennyPrzychod = 350;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // Each shift costs 5 of each of the three needs and moves the clock one hour through
        // czasLink.
        SubGlod(5);
        SubEnergia(5);
        SubHigiena(5);
        czasLink.SendMessage("AddGodziny",  1);
        // Clearing praca ends the shift, and pracaFirstTime is false after the first completed
        // one.
        pracaFirstTime =  false;
        praca =  false;
    }
    
    public virtual IEnumerator GetAllData() {
        // SendMessage runs GetAI and GetListaPrzyjaciol at once, so the friend data read next is
        // already loaded for this profile and pony.
        gameObject.SendMessage("GetAI", numerProfilu);
        gameObject.SendMessage("GetListaPrzyjaciol",  new Vector2(numerProfilu, aktywnyKucyk));
        iloscPrzyjaciol =  gameObject.GetComponent<GUIListaPrzyjaciol>().GetIloscPrzyjaciol(aktywnyKucyk);
        // Pony 0, 1 or 2 selects its own friend array; any other index keeps the previous
        // przyjacieleDane.
        if (aktywnyKucyk == 0) {
            przyjacieleDane =  gameObject.GetComponent<GUIListaPrzyjaciol>().przyjacieleDane;
        } else {
            if (aktywnyKucyk == 1) {
                przyjacieleDane =  gameObject.GetComponent<GUIListaPrzyjaciol>().przyjacieleDane2;
            } else {
                if (aktywnyKucyk == 2) {
                    przyjacieleDane =  gameObject.GetComponent<GUIListaPrzyjaciol>().przyjacieleDane3;
                }
            }
        }
        /*---------------Zawody------------------*/
		zawodyList = new List<int>();
        // Each profession flag equal to 1 adds its fixed index from 0 to 7, so zawodyArray lists
        // learned professions in that order; any other flag value counts as not learned.
        if (zawodFryzjer == 1) {
            zawodyList.Add(0);
        }
        if (zawodLekarz == 1) {
            zawodyList.Add(1);
        }
        if (zawodKucharz == 1) {
            zawodyList.Add(2);
        }
        if (zawodAktor == 1) {
            zawodyList.Add(3);
        }
        if (zawodNauczyciel == 1) {
            zawodyList.Add(4);
        }
        if (zawodHandlowiec == 1) {
            zawodyList.Add(5);
        }
        if (zawodTrener == 1) {
            zawodyList.Add(6);
        }
        if (zawodKelner == 1) {
            zawodyList.Add(7);
        }
		zawodyArray = new int[zawodyList.Count];
        for (int i =  0; i < zawodyList.Count; i++) {
            zawodyArray[i] =  zawodyList[i];
        }
        // The scroll content is 50 pixels wide per profession and scrolled back to the start; with
        // none it is 0 wide.
        scrollViewZawodySize.x = zawodyArray.Length * 50;
        scrollViewZawodyVector.x = 0;
        /*----------------O czym lubi rozmawiac-------------------*/
        lubiRozmawiacInt[0] = lubiRozmawiacOPieniadzach;
        lubiRozmawiacInt[1] = lubiRozmawiacODzieciach;
        lubiRozmawiacInt[2] = lubiRozmawiacODomu;
        lubiRozmawiacInt[3] = lubiRozmawiacORodzinie;
        lubiRozmawiacInt[4] = lubiRozmawiacOKucykach;
        lubiRozmawiacInt[5] = lubiRozmawiacOPogodzie;
        lubiRozmawiacInt[6] = lubiRozmawiacOPracy;
        lubiRozmawiacInt[7] = lubiRozmawiacOZabawie;
        lubiRozmawiacInt[8] = lubiRozmawiacOUrodzie;
        lubiRozmawiacInt[9] = lubiRozmawiacOTrendach;
        lubiRozmawiacInt[10] = lubiRozmawiacOZainteresowaniach;
        // Finds the topic with the highest score, keeping the first index on ties because the
        // comparison is strict; a highest score of 0 selects index 11, so lubiRozmawiacString
        // needs at least 12 entries. Example: all scores 0 give 11, while a 3 at both index 4 and
        // index 6 gives 4.
        int max = lubiRozmawiacInt[0];
        maxFinal = 0;
        for (int i = 0; i < lubiRozmawiacInt.Length; i++) {
            if (lubiRozmawiacInt[i] > max) {
                max = lubiRozmawiacInt[i];
                maxFinal = i;
            }
        }
        if (max == 0) {
            maxFinal = 11;
        }
        lubiRozmawiacO =  lubiRozmawiacString[maxFinal];
        /*------------Ulubione i nielubiane kucyki------------*/
        if (przyjacieleDane.Length != (0)) {
            // Skipped when there are no friends, in which case ulubionyKucyk and nielubianyKucyk
            // keep their earlier values.
            AIKucykiImiona =  new string[przyjacieleDane.Length];
            AIKucykiSympatia =  new int[przyjacieleDane.Length];
            for (int i = 0; i < przyjacieleDane.Length; i++) {
                AIKucykiImiona[i] =  przyjacieleDane[i].Imie;
                AIKucykiSympatia[i] =  przyjacieleDane[i].Sympatia;
            }
            // One pass finds the first highest and the first lowest sympathy, both starting from
            // entry 0.
            int maxSympatia =  AIKucykiSympatia[0];
            int minSympatia =  AIKucykiSympatia[0];
            maxSympatiaFinal = 0;
            minSympatiaFinal = 0;
            for (int i = 0; i < AIKucykiSympatia.Length; i++) {
                if (AIKucykiSympatia[i] > maxSympatia) {
                    maxSympatia = AIKucykiSympatia[i];
                    maxSympatiaFinal = i;
                }
                if (AIKucykiSympatia[i] < minSympatia) {
                    minSympatia = AIKucykiSympatia[i];
                    minSympatiaFinal = i;
                }
            }
            // A favourite needs sympathy above 0 and a disliked pony needs it below 0, otherwise
            // the text is "None". Example: sympathies 0, 5 and -2 make the second friend the
            // favourite and the third the disliked one; all 0 give "None" for both.
            if (maxSympatia <= (0)) {
	            ulubionyKucyk = "None";
            } else {
	            ulubionyKucyk = AIKucykiImiona[maxSympatiaFinal];
            }
            if (minSympatia >= (0)) {
	            nielubianyKucyk = "None";
            } else {
	            nielubianyKucyk = AIKucykiImiona[minSympatiaFinal];
            }
        }
        // The time scale in force is kept in lastTimeScale before it is set to 0.
        lastTimeScale = Time.timeScale;
        statystyki =  true;
        // This wait uses scaled time, so it must come before timeScale is set to 0 or it would
        // never end; the statistics show with time still running for that moment.
        yield return  new  WaitForSeconds(0.1f);
        Time.timeScale = 0;
    }
    
    // Scale GUI aspect ratio to 4:3 but use built-in GUI matrix to scale
    public virtual void ScaleGUI() {
        // Get orginal width and height
        screenWidth = Screen.width;
        // Keeps a centred area at targetRatio: a wider screen narrows screenWidth by scaleRatio, a
        // taller one shortens screenHeight, and the offsets split the leftover space evenly on
        // both sides; a ratio from 1.33 to 1.34 keeps the full screen with zero offsets.
        screenHeight = Screen.height;
        // Calculate ratios
        currentRatio = screenWidth / screenHeight;
        scaleRatio = targetRatio / currentRatio;
        // Skip scaling on 4:3 monitors for more crispy GUI rendering
        if (currentRatio < 1.33f || currentRatio > 1.34f) {
            // Calculate offset for use with translation matrix based on scaleRatio
            screenWidth *= Mathf.Min(scaleRatio, 1.0f);
            screenHeight /= Mathf.Max(scaleRatio, 1.0f);
            // Calculate X axis GUI offset
            guiOffsetX = (Screen.width - screenWidth) / 2;
            guiOffsetY = (Screen.height - screenHeight) / 2;
        }
        else guiOffsetX = guiOffsetY = 0;
    }
}
