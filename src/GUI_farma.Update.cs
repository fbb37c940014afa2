/*
 * Per-frame logic for the farm GUI. WindowLoop draws a cursor image chosen from the build and
 * demolish flags and the menu flags, using the pressed variant while the left button is held.
 * Update starts the IncreaseBar coroutine while loading is set and recomputes age, marriage
 * length, mood and illness from CzasController's day counters. It then checks the active
 * scenario's goal; each check runs only while ukonczonyScenariusz is 0 and, once met, sets it to 1
 * and raises gratulacje.
 */
using UnityEngine;
using System.Collections;

	public partial class GUI_farma : MonoBehaviour {
	
	////////////////////////////////////////////////////////////////////////////
	public virtual void WindowLoop(int ID){
		if( !Budowanie.glue && !Budowanie.burzenie ){
			if ( Input.GetMouseButton(0) ){
		GUI.Label( new Rect(0,0,CursorScale,CursorScale), "", CursorPressed );
			}
			else{
		GUI.Label( new Rect(0,0,CursorScale,CursorScale), "", CursorNormal );
			}
		}
		// The build and demolish cursors need both menus closed; if a menu is open, the branch
		// below draws the normal cursor instead.
		if( Budowanie.glue && !male_menu && !ustawienia ){
			if ( Input.GetMouseButton(0) ){
		GUI.Label( new Rect(0,0,CursorScale,CursorScale), "", CursorPressedBudowanie );
			}
			else{
		GUI.Label( new Rect(0,0,CursorScale,CursorScale), "", CursorBudowanie );
			}
		}
		if( Budowanie.burzenie && !male_menu && !ustawienia ){
			if ( Input.GetMouseButton(0) ){
		GUI.Label( new Rect(0,0,CursorScale,CursorScale), "", CursorPressedBurzenie );
			}
			else{
		GUI.Label( new Rect(0,0,CursorScale,CursorScale), "", CursorBurzenie );
			}
		}
		if( male_menu || ustawienia ){
			if ( Input.GetMouseButton(0) ){
		GUI.Label( new Rect(0,0,CursorScale,CursorScale), "", CursorPressed );
			}
			else{
		GUI.Label( new Rect(0,0,CursorScale,CursorScale), "", CursorNormal );
			}
		}
		
	}
	
	public virtual IEnumerator IncreaseBar(){
	
	    fLerp = 0;
	
	    while( fLerp <= 1f ){
	        // Ramps over two seconds from timeLerp. For example, 1 s elapsed gives fLerp 0.5 and
	        // progress (int)(0.5*14) = 7, and progress reaches 14 at 2 s.
	        fLerp = (Time.time-timeLerp)/2;
	        progress = (int)(Mathf.Lerp(0, 1, fLerp)*14);
	
	        yield return null;
	        }
	
	    if( fLerp >= 1 ){
	    StopCoroutine("IncreaseBar");
		// Memory release starts here only when zwalnianie is false.
		if(!zwalnianie) StartCoroutine( ZwalnianiePamieci() );
		}
	
	    } 
	
	public virtual void Update () {
		
		ScaleGUI();
		
		// While spi is 1, the pony view is moved down to y = -2 and time runs ten times faster.
		// The else branch restores only the position.
		if( spi == 1 ){
			kucykGUI.transform.localPosition = new Vector3(-0.2201248f, -2, 0.0884074f);
			Time.timeScale = 10;
		}
		else{
			kucykGUI.transform.localPosition = new Vector3(-0.2201248f, 0.06067626f, 0.0884074f);
		}
		
		// With a move still cancellable and no relation bubbles showing, any left click cancels
		// it: bubbles are hidden and the target is dropped.
		if( mozeAnulowacRuch && !dymkiRelacje ){
		 	if(Input.GetMouseButtonDown(0) ){
				playerLink.gameObject.SendMessage("HideRelacje", SendMessageOptions.DontRequireReceiver);
				
				targetLink = null;
				dymkiRelacje = false;
				wTrakcie = false;
				mozeAnulowacRuch = false;
			}	
		}
		
		
		if( aktywnyKucyk == 2 ){
			// The start day counts as day 1. Starting on day 5, on day 24 wiek is 20 and the foal
			// becomes adult.
			wiek = ( CzasController.licznikDniGlobal - wiekStart ) +1; // mlody jest teraz o 1dzien starszy poniewaz zaczyna granie w dniu wiekStart
			if( wiek >= 20 ){
				dorosly = 1;
				dzieckoDorosly = 1;
			}
		}
		
		// A start of -1 means not married, so czasMalzenstwa is left unchanged.
		if( czasMalzenstwaStart != -1 ) czasMalzenstwa = CzasController.licznikDniGlobal - czasMalzenstwaStart;
		
		local_tutorial = tutorial;
		
		if( loading ) StartCoroutine("IncreaseBar");
		
		// Exactly one empty stat names the mood, and two or more give Unhappy. Any illness gives
		// Ill. Otherwise the mood is Lonely below 100 sociability.
		if( statGlod==0 && statEnergia!=0 && statHigiena!=0 && zdrowie=="Healthy" ){
			statSzczescie = "Hungry";
			}
		else if( statEnergia==0 && statGlod!=0 && statHigiena!=0 && zdrowie=="Healthy" ){
			statSzczescie = "Tired";
		}
		else if( statHigiena==0 && statGlod!=0 && statEnergia!=0 && zdrowie=="Healthy" ){
			statSzczescie = "Dirty";
		}
		else if( ( statGlod==0 && statEnergia==0 || statGlod==0&&statHigiena==0 || statHigiena==0 && statEnergia==0 ) && zdrowie=="Healthy" ){
			statSzczescie = "Unhappy";
		}
		else{
			if( zdrowie != "Healthy" ){
				statSzczescie = "Ill";
				}
			else{
				if( statTowarzyskosc < 100 ) statSzczescie = "Lonely";
				else statSzczescie = "Happy";
				}
		}
		
		// Each rule needs Healthy, so only the first that matches in this order applies per frame.
		// Counters must exceed 6, and none apply during the tutorial.
		if( zdrowie == "Healthy" && CzasController.nieJe > 6 && tutorial == 0 ){
			zdrowie = "Stomach ache";
			}
		if( zdrowie == "Healthy" && CzasController.nieSpi > 6 && tutorial == 0 ){
			zdrowie = "Headache";
			}
		if( zdrowie == "Healthy" && CzasController.nieMyjeSie > 6 && tutorial == 0 ){
			zdrowie = "Hair loss";
			}
		if( zdrowie == "Healthy" && CzasController.skaleczenie == 1 && tutorial == 0 ){
			zdrowie = "Cut";
			}
		if( zdrowie == "Healthy" && CzasController.bolZeba == 1 && tutorial == 0 ){
			zdrowie = "Tooth ache";
			}
		
		if( scenariusz == 1 && ukonczonyScenariusz == 0 ) {
			if( stajnia>0 && szczotkownia>0 && prysznic>0 &&
			iloscMarchewek>4 && iloscGruszek>4 && obecnaPraca != "brak"
			&& iloscPrzyjaciol2 > 4
			){
				ukonczonyScenariusz = 1;
				gratulacje = true;
			}
		}
		if( scenariusz == 2 && ukonczonyScenariusz == 0 )
			if( stanCywilny != "Single" && dzieci > 0 ){
				ukonczonyScenariusz = 1;
				gratulacje = true;
			}
		if( scenariusz == 3 && ukonczonyScenariusz == 0 ){
			// grany_profil is 1-based, hence the -1.
			if( dzieci>0 && awanse>=2 && profilData[MENU.grany_profil-1].Kucyki[0].Dorosly3==1 ){
				ukonczonyScenariusz = 1;
				gratulacje = true;
			}
		}
		if( scenariusz == 5 && ukonczonyScenariusz == 0 ){
			if( puchar1==0 && puchar2==0 && puchar3==0 && puchar4==0 && puchar5==0 ){
				ukonczonyScenariusz = 1;
				gratulacje = true;
			}
		}
		if( scenariusz == 4 && ukonczonyScenariusz == 0 ){
		
		
			if( awanse>=2 && kasa_total>100000 && dekoracje>10000 ){
				ukonczonyScenariusz = 1;
				gratulacje = true;
			}
		}
		
	}//EndUpdate
}//EOF
