/*
 * Draws the farm screen's whole immediate-mode GUI for one GUI event. It sets the skin and a scale
 * matrix, then shows either a loading bar or a long run of independent blocks, each guarded by
 * shared panel flags such as sklep, plecak, spichlerz, statystyki, statystyki2, statystyki3,
 * gazeta, male_menu, idzDo and puchary. A click in one pass only flips flags, and the panel they
 * select is drawn from the next pass on, so which screens can overlap depends entirely on those
 * guard conditions. The integer tutorial is a step counter: many buttons exist only at given steps
 * and move it forward, and most free actions require it to be 0. Every path that sets
 * farma_numer_sceny first runs ZapiszDane and then sends "zapisz_xml" to xml.
 */
using UnityEngine;

public partial class GUI_farma : MonoBehaviour {

/// <summary>
/// Unity calls OnGUI several times per frame, for layout, repaint and each input event, so any
/// state change below can happen in any of those passes. Most buttons therefore also test
/// Input.GetMouseButtonUp(0), which makes them respond only when the left mouse button was released
/// in the current frame, so a right-click release does not trigger them.
/// </summary>
public void OnGUI () {
	GUI.skin = guiSkin;
	// The rects below are written for a 1024x768 layout, the size the full-screen background
	// labels use. The matrix scales them by screenWidth / HorizontalResolution and screenHeight /
	// VerticalResolution, then shifts them by guiOffsetX and guiOffsetY. For example, a ratio of
	// 1.25 moves a rect at layout x=400 to 500 screen units plus guiOffsetX.
	GUI.matrix = Matrix4x4.TRS( new Vector3(guiOffsetX,guiOffsetY,0), Quaternion.identity, new Vector3(screenWidth / HorizontalResolution, screenHeight / VerticalResolution, 1) );
	// While loading is true, only the loading screen at the bottom is drawn. No HUD, panel or
	// button is drawn or handled until loading turns false.
	if(!loading)
	{
		// The base HUD appears only when no full-screen panel is open. gazeta, male_menu, idzDo,
		// listaKucykow and dymkiRelacje are not part of this test, so those are drawn on top of
		// the HUD rather than replacing it.
		if(!sklep && !ustawienia && !gratulacje && !statystyki && !statystyki2 && !statystyki3 && !spichlerz && !listaPrzyjaciol && !plecak && !puchary && !praca)
		{
			// wyglad selects one of the visual variants for the themed textures and button styles,
			// and the settings panel moves it only within 0 to 2. These labels are plain images;
			// the clickable buttons at the same rects are created further down, with style names
			// built from wyglad, for example "statystykiButton1" when wyglad is 1.
			GUI.Label(new Rect(0, 0, 1024, 768), GUI_tlo[wyglad]);
			GUI.Label(new Rect(idzDo_button_offset.x, idzDo_button_offset.y, idzDo_button_size.x, idzDo_button_size.y), idzDoButtonTexture[wyglad]);
			GUI.Label(new Rect(statystyki_button_offset.x, statystyki_button_offset.y, statystyki_button_size.x, statystyki_button_size.y), statystykiButtonTexture[wyglad]);
			GUI.Label(new Rect(sklep_offset.x, sklep_offset.y, sklep_button_size.x, sklep_button_size.y), budowanieButtonTexture[ wyglad]);
			// The pony preview camera is re-enabled and its object reset on every pass while the
			// HUD is visible. The plecak, spichlerz and sklep paths switch this camera off, and
			// the first statistics page moves the object to kucyk_GUI_kamera_statystyki, so this
			// block is what restores both once those panels close.
			kucyk_GUI_kamera.enabled = true;
			kucyk_GUI_object.localPosition = kucyk_GUI_kamera_default;
			// dzienText is indexed directly by CzasController.dzienGlobal, so it needs an entry
			// for every value that counter can take. The trailing strings are style names looked
			// up in guiSkin.
			GUI.Label(new Rect(dzienTextOffset.x, dzienTextOffset.y, dzienTextSize.x, dzienTextSize.y), dzienText[CzasController.dzienGlobal], "labelDzien");
			// The clock text is rebuilt from CzasController's two strings on every pass, so it
			// follows game time with no caching here.
			czasText = CzasController.godzinaString+":"+CzasController.minutaString;
			GUI.Label(new Rect(czasTextOffset.x, czasTextOffset.y, czasTextSize.x, czasTextSize.y), czasText, "labelCzas");
			// The friends-list camera is switched off whenever the HUD is visible; only the
			// listaPrzyjaciol panel turns it on.
			kucyk_listaPrzyjaciol_kamera.enabled = false;
			GUI.Label(new Rect(kasa_total_main_offset.x, kasa_total_main_offset.y, kasa_total_main_size.x, kasa_total_main_size.y), kasa_total.ToString(), "kasa");
			GUI.Label(new Rect(nazwa_offset.x, nazwa_offset.y, nazwa_size.x, nazwa_size.y), nazwa_gracza, "NazwaGracza");
			// The weather icon is chosen as follows. "slonce" with godzinaGlobal above 4 and below
			// 21 uses pogodaImagesGUI[0], and "slonce" at any other hour uses [2], so hour 21 gets
			// the [2] image. "deszcz" uses [1], and any other value draws no icon.
			if(CzasController.pogodaGlobal == "slonce")
				if(CzasController.godzinaGlobal > 4 && CzasController.godzinaGlobal < 21)
					GUI.Label(new Rect(pogodaOffsetGUI.x, pogodaOffsetGUI.y, pogodaSizeGUI.x, pogodaSizeGUI.y), pogodaImagesGUI[0]);
				else
					GUI.Label(new Rect(pogodaOffsetGUI.x, pogodaOffsetGUI.y, pogodaSizeGUI.x, pogodaSizeGUI.y), pogodaImagesGUI[2]);
			else if(CzasController.pogodaGlobal == "deszcz")
				GUI.Label(new Rect(pogodaOffsetGUI.x, pogodaOffsetGUI.y, pogodaSizeGUI.x, pogodaSizeGUI.y), pogodaImagesGUI[1]);

			// This is an empty label in the "pucharGUI" style. The clickable trophies button
			// further down shares this rect and style but is created only for an adult pony with
			// the tutorial finished, so this label draws the style even when that button is not
			// offered.
			GUI.Label(new Rect(pucharOffsetGUI.x, pucharOffsetGUI.y, pucharSizeGUI.x, pucharSizeGUI.y), "", "pucharGUI");
			// Each of the ten dots stands for 10 points of statGlod: dots with an index below
			// statGlod/10 are green and the rest yellow. At 70, dots 0 to 6 are green and 7 to 9
			// yellow. At 0 all ten are yellow, and at 100 or more all ten are green.
			for(int i = 0; i < 10; i++)
				if(i < statGlod/10)
					GUI.DrawTexture(new Rect(i*kropkaOdstep+glodStartPoint.x, glodStartPoint.y, kropkaSize.x, kropkaSize.y), kropkaZielonaTexture);
				else
					GUI.DrawTexture(new Rect(i*kropkaOdstep+glodStartPoint.x, glodStartPoint.y, kropkaSize.x, kropkaSize.y), kropkaZoltaTexture);
			// The same ten-dot rule for statEnergia, drawn on its own row starting at
			// energiaStartPoint, with dots kropkaOdstep apart.
			for(int j = 0; j < 10; j++)
				if(j < statEnergia/10)
					GUI.DrawTexture(new Rect(j*kropkaOdstep+energiaStartPoint.x, energiaStartPoint.y, kropkaSize.x, kropkaSize.y), kropkaZielonaTexture);
				else
					GUI.DrawTexture(new Rect(j*kropkaOdstep+energiaStartPoint.x, energiaStartPoint.y, kropkaSize.x, kropkaSize.y), kropkaZoltaTexture);
			// The same rule again for statHigiena; the three rows share kropkaSize and the spacing
			// and differ only in their start point.
			for(int k = 0; k < 10; k++)
				if(k < statHigiena/10)
					GUI.DrawTexture(new Rect(k*kropkaOdstep+higienaStartPoint.x, higienaStartPoint.y, kropkaSize.x, kropkaSize.y), kropkaZielonaTexture);
				else
					GUI.DrawTexture(new Rect(k*kropkaOdstep+higienaStartPoint.x, higienaStartPoint.y, kropkaSize.x, kropkaSize.y), kropkaZoltaTexture);
			// statSzczescie is matched against fixed English strings. "Lonely" reuses
			// szczescieBuzki[1], the same face as "Unhappy", and a string outside this list draws
			// no face. The same string is printed on the first statistics page.
			if(statSzczescie == "Happy")
				GUI.Label(new Rect(szczescieBuzkaOffset.x, szczescieBuzkaOffset.y, szczescieBuzkaSize.x, szczescieBuzkaSize.y), szczescieBuzki[0]);
			else if(statSzczescie == "Unhappy")
				GUI.Label(new Rect(szczescieBuzkaOffset.x, szczescieBuzkaOffset.y, szczescieBuzkaSize.x, szczescieBuzkaSize.y), szczescieBuzki[1]);
			else if(statSzczescie == "In love")
				GUI.Label(new Rect(szczescieBuzkaOffset.x, szczescieBuzkaOffset.y, szczescieBuzkaSize.x, szczescieBuzkaSize.y), szczescieBuzki[2]);
			else if(statSzczescie == "Dirty")
				GUI.Label(new Rect(szczescieBuzkaOffset.x, szczescieBuzkaOffset.y, szczescieBuzkaSize.x, szczescieBuzkaSize.y), szczescieBuzki[3]);
			else if(statSzczescie == "Hungry")
				GUI.Label(new Rect(szczescieBuzkaOffset.x, szczescieBuzkaOffset.y, szczescieBuzkaSize.x, szczescieBuzkaSize.y), szczescieBuzki[4]);
			else if(statSzczescie == "Tired")
				GUI.Label(new Rect(szczescieBuzkaOffset.x, szczescieBuzkaOffset.y, szczescieBuzkaSize.x, szczescieBuzkaSize.y), szczescieBuzki[5]);
			else if(statSzczescie == "Ill")
				GUI.Label(new Rect(szczescieBuzkaOffset.x, szczescieBuzkaOffset.y, szczescieBuzkaSize.x, szczescieBuzkaSize.y), szczescieBuzki[6]);
			else if(statSzczescie == "Lonely")
				GUI.Label(new Rect(szczescieBuzkaOffset.x, szczescieBuzkaOffset.y, szczescieBuzkaSize.x, szczescieBuzkaSize.y), szczescieBuzki[1]);
			// When spanie is 1, two bubbles are offered. Choosing sleep sends "idzSpac" to
			// playerLink and sets spi, which brings up the wake bubble below; choosing back only
			// clears spanie. At tutorial step 72, sleep moves the step to 73 and back moves it to
			// 71.
			if(spanie == 1)
			{
				if(GUI.Button(new Rect(dymekIdzSpacOffset.x, dymekIdzSpacOffset.y, dymekSpanieSize.x, dymekSpanieSize.y), "", "DYMEK_idz_spac") && Input.GetMouseButtonUp(0))
				{
					if(tutorial == 72)
						tutorial++;
					playerLink.SendMessage("idzSpac");
					spi = 1;
					spanie = 0;
				}
				if(GUI.Button(new Rect(dymekPowrotOffset.x, dymekPowrotOffset.y, dymekSpanieSize.x, dymekSpanieSize.y), "", "DYMEK_powrot") && Input.GetMouseButtonUp(0))
				{
					if(tutorial == 72)
						tutorial--;
					spanie = 0;
				}
			}
			// The wake bubble exists only while spi is 1. It sends "obudzSie", sets time to normal
			// speed and reactivates kucykGUI together with its children. At step 73 the tutorial
			// moves to 74, which the overlay block at the end then turns into 0 through
			// SetTutorial.
			if(spi == 1 && GUI.Button(new Rect(dymekObudzSieOffset.x, dymekObudzSieOffset.y, dymekSpanieSize.x, dymekSpanieSize.y), "", "DYMEK_obudz_sie") && Input.GetMouseButtonUp(0))
			{
				if(tutorial == 73)
					tutorial++;
				playerLink.SendMessage("obudzSie");
				Time.timeScale = 1;
				kucykGUI.SetActiveRecursively(true);
				spi = 0;
			}
			// The Relations window uses id 1 and WindowFunction2. FocusWindow is called on every
			// pass, so it keeps focus as long as dymkiRelacje is set. The returned rect is stored
			// back into windowRect, so a move made inside the window function persists.
			if(!male_menu && !gazeta && !idzDo && dymkiRelacje)
			{
				windowRect = GUI.Window (1, windowRect, WindowFunction2, "Relations");
				GUI.FocusWindow(1);
			}
			// This invisible button only sets listaKucykow, which opens window 0 further down. It
			// is not offered while a bubble, the menu, the newspaper or the idzDo panel is open,
			// or while spanie is set.
			if(!male_menu && !gazeta && !idzDo && !dymkiRelacje && spanie==0 && GUI.Button(new Rect(buttonListaKucykowOffset.x, buttonListaKucykowOffset.y, buttonListaKucykowSize.x, buttonListaKucykowSize.y),""))
			{
				listaKucykow = true;
			}
			// Both carried-item icons share one rect. If maKompost and maWode are both 1, the
			// watering-can icon is drawn last and covers the compost icon.
			if(maKompost==1)
				GUI.Label(new Rect(itemyOffset.x, itemyOffset.y, itemySize.x, itemySize.y), kompostIkona);
			if(maWode==1)
				GUI.Label(new Rect(itemyOffset.x, itemyOffset.y, itemySize.x, itemySize.y), konewkaIkona);
		}
		// Cursor image: borderless window 500 in GroundStyle follows the mouse, with WindowLoop
		// drawing its content. Its offset from the pointer is (+1,+1) normally, (-6,-10) while
		// Budowanie.glue is set and (+2,-30) while Budowanie.burzenie is set. It sits outside the
		// HUD test so it shows over every panel, and BringWindowToFront keeps it above windows 0
		// and 1.
		if(!Budowanie.glue && !Budowanie.burzenie)
			GUI.Window (500, new Rect (Event.current.mousePosition.x+1, Event.current.mousePosition.y+1, CursorScale, CursorScale), WindowLoop, "", GroundStyle);
		if(Budowanie.glue)
			GUI.Window(500, new Rect(Event.current.mousePosition.x-6, Event.current.mousePosition.y-10, CursorScale, CursorScale), WindowLoop, "", GroundStyle);
		if(Budowanie.burzenie)
			GUI.Window(500, new Rect(Event.current.mousePosition.x+2, Event.current.mousePosition.y-30, CursorScale, CursorScale), WindowLoop, "", GroundStyle);
		GUI.BringWindowToFront(500);
		// While the pony list window (id 0, WindowFunction) is open, time is forced back to normal
		// speed on every pass and the window takes focus. GUI.depth is set to 1 only around its
		// creation and returned to 0 afterwards.
		if(listaKucykow == true)
		{
			GUI.depth = 1;
			Time.timeScale = 1;
			windowRect2 = GUI.Window (0, windowRect2, WindowFunction, "");
			GUI.FocusWindow(0);
			GUI.depth = 0;
		}
		// The button into the idzDo panel is offered only when every panel, menu, bubble and
		// building mode is closed and tutorial is 0. Its style name is "idzDoButton" followed by
		// wyglad, so guiSkin needs one such style for each look.
		if(!idzDo && !dymkiRelacje && !listaKucykow && !ustawienia && !sklep && spi == 0 && spanie == 0 && !gratulacje && !statystyki && !statystyki2 && !statystyki3 && !spichlerz && !male_menu && !listaPrzyjaciol && !plecak && !puchary && !praca && tutorial == 0)
		{
			if(!Budowanie.glue && !Budowanie.burzenie && GUI.Button(new Rect(idzDo_button_offset.x, idzDo_button_offset.y, idzDo_button_size.x, idzDo_button_size.y), "",  "idzDoButton"+wyglad) && Input.GetMouseButtonUp(0))
				idzDo = true;
		}
		// The travel panel has a close button and five destinations. Each destination runs the
		// same sequence: normal time, ZapiszDane, lastLocation set to "farma", panel closed,
		// target scene stored in farma_numer_sceny, then "zapisz_xml" sent with 1. Only the scene
		// number changes between them. They use idzDoButtonOffset slots 0, 2, 3, 4 and 5 and
		// tooltip texts 0 to 4.
		if(idzDo && !male_menu)
		{
			GUI.Label(new Rect(idzDoTloOffset.x, idzDoTloOffset.y, idzDoTloSize.x, idzDoTloSize.y), idzDoTlo);
			if(GUI.Button(new Rect(idzDoPowrotOffset.x, idzDoPowrotOffset.y, idzDoPowrotSize.x, idzDoPowrotSize.y), "", "przyciskZamknij") && Input.GetMouseButtonUp(0))
				idzDo = false;
			if(GUI.Button(new Rect(idzDoButtonOffset[0].x, idzDoButtonOffset[0].y, idzDoButtonSize.x, idzDoButtonSize.y), new GUIContent("", idzDoTooltipText[0]), "idzDoMiasto") && Input.GetMouseButtonUp(0))
			{
				Time.timeScale = 1;
				ZapiszDane();
				LocationController.lastLocation = "farma";
				idzDo = false;
				farma_numer_sceny = miastoNumerSceny;
				xml.SendMessage("zapisz_xml",1);
			}
			if(GUI.Button(new Rect(idzDoButtonOffset[2].x, idzDoButtonOffset[2].y, idzDoButtonSize.x, idzDoButtonSize.y), new GUIContent("", idzDoTooltipText[1]), "idzDoCentrumRozrywki") && Input.GetMouseButtonUp(0))
			{
				Time.timeScale = 1;
				ZapiszDane();
				LocationController.lastLocation = "farma";
				idzDo = false;
				farma_numer_sceny = centrumRozrywkiNumerSceny;
				xml.SendMessage("zapisz_xml",1);
			}
			if(GUI.Button(new Rect(idzDoButtonOffset[3].x, idzDoButtonOffset[3].y, idzDoButtonSize.x, idzDoButtonSize.y), new GUIContent("", idzDoTooltipText[2]), "idzDoPark") && Input.GetMouseButtonUp(0))
			{
				Time.timeScale = 1;
				ZapiszDane();
				LocationController.lastLocation = "farma";
				idzDo = false;
				farma_numer_sceny = parkNumerSceny;
				xml.SendMessage("zapisz_xml",1);
			}
			if(GUI.Button(new Rect(idzDoButtonOffset[4].x, idzDoButtonOffset[4].y, idzDoButtonSize.x, idzDoButtonSize.y), new GUIContent("", idzDoTooltipText[3]), "idzDoStaw") && Input.GetMouseButtonUp(0))
			{
				Time.timeScale = 1;
				ZapiszDane();
				LocationController.lastLocation = "farma";
				idzDo = false;
				farma_numer_sceny = stawNumerSceny;
				xml.SendMessage("zapisz_xml",1);
			}
			if(GUI.Button(new Rect(idzDoButtonOffset[5].x, idzDoButtonOffset[5].y, idzDoButtonSize.x, idzDoButtonSize.y), new GUIContent("", idzDoTooltipText[4]), "idzDoLas") && Input.GetMouseButtonUp(0))
			{
				Time.timeScale = 1;
				ZapiszDane();
				LocationController.lastLocation = "farma";
				idzDo = false;
				farma_numer_sceny = lasNumerSceny;
				xml.SendMessage("zapisz_xml",1);
			}
			// GUI.tooltip holds the tooltip of whichever control is under the mouse among those
			// drawn earlier in this pass, so this label has to come after the destination buttons.
			// With nothing hovered, it is empty.
			GUI.Label(new Rect(idzDoTooltipOffset.x, idzDoTooltipOffset.y, idzDoTooltipSize.x, idzDoTooltipSize.y), GUI.tooltip, "tooltipMid");
		}
		// In the settings panel, the back arrow returns to male_menu rather than to the game.
		// wyglad can be changed by minus and plus buttons, shown only when a step is possible
		// (minus above 0, plus below 2), and by a 0 to 2 slider. The cast truncates the slider's
		// float, so 1.9 becomes 1 and only the far right end gives 2.
		if(ustawienia == true)
		{
			GUI.Label(new Rect(0, 0, 1024, 768), ustawienia_tlo);
			if(GUI.Button(new Rect(powrot_ustawienia_offset.x, powrot_ustawienia_offset.y, 92, 92), "", "strzalkaPowrot2") && Input.GetMouseButtonUp(0))
			{
				ustawienia = false;
				male_menu = true;
			}
			// Both step buttons use mius_plus_ustawienia_size.x for width and height alike, so
			// they are square whatever the y component holds.
			if(wyglad > 0 && GUI.Button(new Rect(minus_ustawienia_offset.x, minus_ustawienia_offset.y, mius_plus_ustawienia_size.x, mius_plus_ustawienia_size.x), "", "ustawieniaMinus") && Input.GetMouseButtonUp(0))
				wyglad--;
			if(wyglad < 2 && GUI.Button(new Rect(plus_ustawienia_offset.x, plus_ustawienia_offset.y, mius_plus_ustawienia_size.x, mius_plus_ustawienia_size.x), "", "ustawieniaPlus") && Input.GetMouseButtonUp(0))
				wyglad++;
			// Both volume sliders run from 0 to 100. The two volumes and wyglad are copied into
			// the static SettingsControllerScript fields on every pass while the panel is open,
			// not only when a value changes.
			MusicVolume = GUI.HorizontalSlider(new Rect(MusicVolume_offset.x, MusicVolume_offset.y, 350, 100), MusicVolume, 0.0f, 100);
			EfektyVolume = GUI.HorizontalSlider(new Rect(EfektyVolume_offset.x, EfektyVolume_offset.y, 350, 100), EfektyVolume, 0.0f, 100.0f);
			wyglad = (int)GUI.HorizontalSlider(new Rect(wyglad_offset.x, wyglad_offset.y, 350, 100), wyglad, 0.0f, 2);

			SettingsControllerScript.soundVolume = MusicVolume;
			SettingsControllerScript.effectsVolume = EfektyVolume;
			SettingsControllerScript.wyglad = wyglad;
		}
		// This is the entry to the statistics pages. Both the button, styled
		// "statystykiButton"+wyglad, and the S key start the GetGUIData coroutine. The statystyki
		// flag tested below is not set in this block.
		if(spi == 0 && !dymkiRelacje && !listaKucykow && spanie == 0 && !idzDo && !gratulacje && !statystyki && !statystyki2 && !statystyki3 && !spichlerz && !male_menu && !ustawienia && !sklep && !listaPrzyjaciol && !plecak && !puchary && !praca && tutorial == 0 && !Budowanie.glue && !Budowanie.burzenie)
		{
			if(GUI.Button(new Rect(statystyki_button_offset.x, statystyki_button_offset.y, statystyki_button_size.x, statystyki_button_size.y), "", "statystykiButton"+wyglad))
				StartCoroutine(GetGUIData());
			// GetKeyDown is true on every OnGUI event of the same frame, so GetGUIData may be
			// started more than once for a single key press.
			if(Input.GetKeyDown(KeyCode.S))
				StartCoroutine(GetGUIData());
		}
		// First statistics page. Closing restores lastTimeScale, a saved value separate from the
		// ostatnieTimeScale used by the small menu. Forward arrows cycle statystyki, statystyki2,
		// statystyki3 and back to statystyki; backward arrows go the other way. Each click clears
		// the current page's flag together with setting the next one, so only one page is drawn
		// afterwards.
		if(statystyki == true)
		{
			GUI.Label(new Rect(0, 0, 1024, 768), statystyki_tlo);
			if(GUI.Button(new Rect(statystyki_button_back_offset.x, statystyki_button_back_offset.y, statystyki_button_back_size.x, statystyki_button_back_size.y), "", "przyciskZamknij") && Input.GetMouseButtonUp(0))
			{
				Time.timeScale = lastTimeScale;
				statystyki = false;
			}
			if(GUI.Button(new Rect(statystykiDalejOffset.x, statystykiDalejOffset.y, statystykiDalejSize.x, statystykiDalejSize.y), "", "przyciskDalej2") && Input.GetMouseButtonUp(0))
			{
				statystyki = false;
				statystyki2 = true;
			}
			if(GUI.Button(new Rect(statystyki3PowrotOffset.x, statystyki3PowrotOffset.y, statystyki3PowrotSize.x, statystyki3PowrotSize.y), "", "strzalkaPowrot2") && Input.GetMouseButtonUp(0))
			{
				statystyki = false;
				statystyki3 = true;
			}
			// Age counts the starting day as day one. With wiekStart 10 and licznikDniGlobal 10,
			// wiek is 1 and "1 day" is shown; at 12 it is 3 and the plural is used.
			wiek = (CzasController.licznikDniGlobal - wiekStart) + 1;
			GUI.Label(new Rect(statystyki_label_szczescie_offset.x, statystyki_label_szczescie_offset.y, statystyki_label_text_size.x, statystyki_label_text_size.y), statSzczescie, "statystykiNapisy");
			if(wiek == 1)
				GUI.Label(new Rect(statystyki_label_wiek_offset.x, statystyki_label_wiek_offset.y, statystyki_label_text_size.x, statystyki_label_text_size.y), wiek.ToString()+" day", "statystykiNapisy");
			else
				GUI.Label(new Rect(statystyki_label_wiek_offset.x, statystyki_label_wiek_offset.y, statystyki_label_text_size.x, statystyki_label_text_size.y), wiek.ToString()+" days", "statystykiNapisy");
			GUI.Label(new Rect(statystyki_label_stanCywilny_offset.x, statystyki_label_stanCywilny_offset.y, statystyki_label_text_size.x, statystyki_label_text_size.y), stanCywilny, "statystykiNapisy");
			GUI.Label(new Rect(statystyki_label_aspiracje_offset.x, statystyki_label_aspiracje_offset.y, statystyki_label_text_size.x, statystyki_label_text_size.y), aspiracje, "statystykiNapisy");
			GUI.Label(new Rect(statystyki_label_zdrowie_offset.x, statystyki_label_zdrowie_offset.y, statystyki_label_text_size.x, statystyki_label_text_size.y), zdrowie, "statystykiNapisy");
			GUI.Label(new Rect(statystyki_label_dzieci_offset.x, statystyki_label_dzieci_offset.y, statystyki_label_text_size.x, statystyki_label_text_size.y), dzieci.ToString(), "statystykiNapisy");
			GUI.Label(new Rect(statystyki_label_awanse_offset.x, statystyki_label_awanse_offset.y, statystyki_label_text_size.x, statystyki_label_text_size.y), awanse.ToString(), "statystykiNapisy");
			GUI.Label(new Rect(statystyki_label_dziennyPrzychod_offset.x, statystyki_label_dziennyPrzychod_offset.y, statystyki_label_text_size.x, statystyki_label_text_size.y), dziennyPrzychod.ToString(), "statystykiNapisy");
			GUI.Label(new Rect(statystyki_label_godzinyPracy_offset.x, statystyki_label_godzinyPracy_offset.y, statystyki_label_text_size.x, statystyki_label_text_size.y), przepracowanyCzas.ToString(), "statystykiNapisy");
			GUI.Label(new Rect(statystyki_label_udzialWMinigrach_offset.x, statystyki_label_udzialWMinigrach_offset.y, statystyki_label_text_size.x, statystyki_label_text_size.y), udzialWMinigrach.ToString(), "statystykiNapisy");
			GUI.Label(new Rect(statystyki_label_zwyciestwaWMinigrach_offset.x, statystyki_label_zwyciestwaWMinigrach_offset.y, statystyki_label_text_size.x, statystyki_label_text_size.y), zwyciestwaWMinigrach.ToString(), "statystykiNapisy");
			GUI.Label(new Rect(statystyki_label_listaPrzyjaciol_offset.x, statystyki_label_listaPrzyjaciol_offset.y, statystyki_label_text_size.x, statystyki_label_text_size.y), iloscPrzyjaciol, "statystykiNapisy");
			// Topics shorter than 11 characters are shown whole. Anything of 11 or more keeps its
			// first 11 characters and gets a trailing dot: a 14-character topic loses three
			// characters, and an 11-character one is shown complete with a dot added.
			if(lubiRozmawiacO.Length < 11)
				GUI.Label(new Rect(statystyki_label_lubiRozmawiacO_offset.x, statystyki_label_lubiRozmawiacO_offset.y, statystyki_label_text_size.x, statystyki_label_text_size.y), lubiRozmawiacO, "statystykiNapisy");
			else
				GUI.Label(new Rect(statystyki_label_lubiRozmawiacO_offset.x, statystyki_label_lubiRozmawiacO_offset.y, statystyki_label_text_size.x, statystyki_label_text_size.y), lubiRozmawiacO.Substring(0, 11)+".", "statystykiNapisy");
			GUI.Label(new Rect(statystyki_label_ulubionyKucyk_offset.x, statystyki_label_ulubionyKucyk_offset.y, statystyki_label_text_size.x, statystyki_label_text_size.y), ulubionyKucyk, "statystykiNapisy");
			GUI.Label(new Rect(statystyki_label_nielubianyKucyk_offset.x, statystyki_label_nielubianyKucyk_offset.y, statystyki_label_text_size.x, statystyki_label_text_size.y), nielubianyKucyk, "statystykiNapisy");
			// iloscPrzyjaciol is held as text and parsed on every pass. int.Parse throws
			// FormatException on non-numeric text, which ends this OnGUI call. The friends button
			// closes this page, clears the selection and sizes the list's scroll content at 80
			// units per friend, matching the 80-unit rows of that panel.
			if(int.Parse(iloscPrzyjaciol) > 0)
				if(GUI.Button(new Rect(statystyki_button_listaPrzyjaciol_offset.x, statystyki_button_listaPrzyjaciol_offset.y, statystyki_button_listaPrzyjaciol_size.x, statystyki_button_listaPrzyjaciol_size.y), statystyki_button_listaPrzyjaciol_texture) && Input.GetMouseButtonUp(0))
				{
					statystyki = false;
					przyjacieleSelected = false;
					przyjacieleScrollViewSize.y = przyjacieleDane.Length * 80;
					listaPrzyjaciol = true;
				}
			// Moves the pony preview to the statistics pose while this page is open; the HUD block
			// puts it back once no full-screen panel is open.
			kucyk_GUI_object.localPosition = kucyk_GUI_kamera_statystyki;
			
			GUI.Label(new Rect(nazwa_statystyki_offset.x, nazwa_statystyki_offset.y, nazwa_size.x, nazwa_size.y), nazwa_gracza, "NazwaGracza");
			GUI.Label(new Rect(plec_offset.x, plec_offset.y, plec_size.x, plec_size.y), Plec_Images[plec]);
			// Job icons are laid out 50 units apart in a horizontal scroll view, one per
			// zawodyArray entry, with the entry's value indexing Zawod_Images. Each arrow moves
			// the view by one icon. The left arrow appears once the view is scrolled at all. The
			// right arrow needs more than four jobs and an offset below 200, so starting from 0
			// the view can move at most four icons.
			scrollViewZawodyVector = GUI.BeginScrollView(new Rect(scrollViewZawodyPositionOffset.x, scrollViewZawodyPositionOffset.y, scrollViewZawodyPositionSize.x, scrollViewZawodyPositionSize.y), scrollViewZawodyVector, new Rect(scrollViewZawodyOffset.x, scrollViewZawodyOffset.y, scrollViewZawodySize.x, scrollViewZawodySize.y));		
			for(int i = 0; i < zawodyArray.Length; i++)
				GUI.Label (new Rect (i * 50, 0 ,50, 50), Zawod_Images [zawodyArray[i]]);
			GUI.EndScrollView ();
			if(scrollViewZawodyVector.x > 0)
				if(GUI.Button(new Rect(zawodStrzalkaLewoOffset.x, zawodStrzalkaLewoOffset.y, zawodStrzalkaSize.x, zawodStrzalkaSize.y), zawodStrzalkaLewoTexture))
					scrollViewZawodyVector.x = scrollViewZawodyVector.x - 50;
			if(zawodyArray.Length > 4 && scrollViewZawodyVector.x < 200)
				if(GUI.Button(new Rect(zawodStrzalkaPrawoOffset.x, zawodStrzalkaPrawoOffset.y, zawodStrzalkaSize.x, zawodStrzalkaSize.y), zawodStrzalkaPrawoTexture))
					scrollViewZawodyVector.x = scrollViewZawodyVector.x + 50;
		}
		// The second page draws only green dots, one per 100 points and at most ten. statUroda 300
		// lights dots 0 to 2, and the rest of the row is left to the background. The other three
		// rows follow the same rule for statWiedza, statTowarzyskosc and statKondycja.
		if(statystyki2 == true)
		{
			GUI.Label(new Rect(0, 0, 1024, 768), statystyki2Tlo);
			if(GUI.Button(new Rect(statystyki_button_back_offset.x, statystyki_button_back_offset.y, statystyki_button_back_size.x, statystyki_button_back_size.y), "", "przyciskZamknij") && Input.GetMouseButtonUp(0))
			{
				Time.timeScale = lastTimeScale;
				statystyki2 = false;
			}
			if(GUI.Button(new Rect(statystykiDalejOffset.x, statystykiDalejOffset.y, statystykiDalejSize.x, statystykiDalejSize.y), "", "przyciskDalej2") && Input.GetMouseButtonUp(0))
			{
				statystyki2 = false;
				statystyki3 = true;
			}
			if(GUI.Button(new Rect(statystyki3PowrotOffset.x, statystyki3PowrotOffset.y, statystyki3PowrotSize.x, statystyki3PowrotSize.y), "", "strzalkaPowrot2") && Input.GetMouseButtonUp(0))
			{
				statystyki2 = false;
				statystyki = true;
			}
			for(int l = 0; l < 10; l++)
				if(l < statUroda/100)
					GUI.DrawTexture(new Rect(l*kropka2Odstep+urodaStatStartPoint.x, urodaStatStartPoint.y, kropka2Size.x, kropka2Size.y), kropkaZielonaTexture);
			for(int m = 0; m < 10; m++)
				if(m < statWiedza/100)
					GUI.DrawTexture(new Rect(m*kropka2Odstep+wiedzaStatStartPoint.x, wiedzaStatStartPoint.y, kropka2Size.x, kropka2Size.y), kropkaZielonaTexture);
			for(int n = 0; n < 10; n++)
				if(n < statTowarzyskosc/100)
					GUI.DrawTexture(new Rect(n*kropka2Odstep+towarzyskoscStatStartPoint.x, towarzyskoscStatStartPoint.y, kropka2Size.x, kropka2Size.y), kropkaZielonaTexture);
			for(int o = 0; o < 10; o++)
				if(o < statKondycja/100)
					GUI.DrawTexture(new Rect(o*kropka2Odstep+kondycjaStatStartPoint.x, kondycjaStatStartPoint.y, kropka2Size.x, kropka2Size.y), kropkaZielonaTexture);
		}
		// The third page is the scenario checklist. Its background is
		// statystyki3Tlo[scenariusz-1], so scenariusz is one-based, and only values 1 to 5 have
		// rows. Each row shows ptaszekTak or ptaszekNie, and ukonczonyScenariusz equal to 1 ticks
		// every row whatever the other values are.
		if(statystyki3 == true)
		{
			GUI.Label(new Rect(0, 0, 1024, 768), statystyki3Tlo[scenariusz-1]);
			if(GUI.Button(new Rect(statystyki_button_back_offset.x, statystyki_button_back_offset.y, statystyki_button_back_size.x, statystyki_button_back_size.y), "", "przyciskZamknij") && Input.GetMouseButtonUp(0))
			{
				Time.timeScale = lastTimeScale;
				statystyki3 = false;
			}
			if(GUI.Button(new Rect(statystykiDalejOffset.x, statystykiDalejOffset.y, statystykiDalejSize.x, statystykiDalejSize.y), "", "przyciskDalej2") && Input.GetMouseButtonUp(0))
			{
				statystyki3 = false;
				statystyki = true;
			}
			if(GUI.Button(new Rect(statystyki3PowrotOffset.x, statystyki3PowrotOffset.y, statystyki3PowrotSize.x, statystyki3PowrotSize.y), "", "strzalkaPowrot2") && Input.GetMouseButtonUp(0))
			{
				statystyki3 = false;
				statystyki2 = true;
			}
			// The scenario 1 rows require, in order: stajnia above 0; szczotkownia and prysznic
			// both above 0; at least five each of iloscMarchewek and iloscGruszek; obecnaPraca
			// other than "brak"; and iloscPrzyjaciol2 of at least five.
			if(scenariusz == 1)
			{
				if(stajnia > 0 || ukonczonyScenariusz == 1)
					GUI.Label(new Rect(ptaszekOffsetSamouczek[0].x, ptaszekOffsetSamouczek[0].y, ptaszekSize.x, ptaszekSize.y), ptaszekTak);
				else
					GUI.Label(new Rect(ptaszekOffsetSamouczek[0].x, ptaszekOffsetSamouczek[0].y, ptaszekSize.x, ptaszekSize.y), ptaszekNie);
				if((szczotkownia > 0 && prysznic > 0) || ukonczonyScenariusz == 1)
					GUI.Label(new Rect(ptaszekOffsetSamouczek[1].x, ptaszekOffsetSamouczek[1].y, ptaszekSize.x, ptaszekSize.y), ptaszekTak);
				else
					GUI.Label(new Rect(ptaszekOffsetSamouczek[1].x, ptaszekOffsetSamouczek[1].y, ptaszekSize.x, ptaszekSize.y), ptaszekNie);
				if((iloscMarchewek > 4 && iloscGruszek > 4) || ukonczonyScenariusz == 1)
					GUI.Label(new Rect(ptaszekOffsetSamouczek[2].x, ptaszekOffsetSamouczek[2].y, ptaszekSize.x, ptaszekSize.y), ptaszekTak);
				else
					GUI.Label(new Rect(ptaszekOffsetSamouczek[2].x, ptaszekOffsetSamouczek[2].y, ptaszekSize.x, ptaszekSize.y), ptaszekNie);
				if(obecnaPraca != "brak" || ukonczonyScenariusz == 1)
					GUI.Label(new Rect(ptaszekOffsetSamouczek[3].x, ptaszekOffsetSamouczek[3].y, ptaszekSize.x, ptaszekSize.y), ptaszekTak);
				else
					GUI.Label(new Rect(ptaszekOffsetSamouczek[3].x, ptaszekOffsetSamouczek[3].y, ptaszekSize.x, ptaszekSize.y), ptaszekNie);
				if(iloscPrzyjaciol2 > 4 || ukonczonyScenariusz == 1)
					GUI.Label(new Rect(ptaszekOffsetSamouczek[4].x, ptaszekOffsetSamouczek[4].y, ptaszekSize.x, ptaszekSize.y), ptaszekTak);
				else
					GUI.Label(new Rect(ptaszekOffsetSamouczek[4].x, ptaszekOffsetSamouczek[4].y, ptaszekSize.x, ptaszekSize.y), ptaszekNie);
			}
			else if(scenariusz == 2)
			{
				// Scenarios 2 and 3 also read the first pony of the saved profile,
				// profilData[MENU.grany_profil-1].Kucyki[0], so MENU.grany_profil is one-based
				// here. Rows 0 and 1 use the same condition: either that saved pony or stanCywilny
				// is not "Single". Row 2 needs a child on either side.
				if(profilData[MENU.grany_profil-1].Kucyki[0].StanCywilny != "Single" || stanCywilny != "Single" || ukonczonyScenariusz == 1)
					GUI.Label(new Rect(ptaszekOffsetSingiel[0].x, ptaszekOffsetSingiel[0].y, ptaszekSize.x, ptaszekSize.y), ptaszekTak);
				else
					GUI.Label(new Rect(ptaszekOffsetSingiel[0].x, ptaszekOffsetSingiel[0].y, ptaszekSize.x, ptaszekSize.y), ptaszekNie);
				if(profilData[MENU.grany_profil-1].Kucyki[0].StanCywilny != "Single" || stanCywilny != "Single" || ukonczonyScenariusz == 1)
					GUI.Label(new Rect(ptaszekOffsetSingiel[1].x, ptaszekOffsetSingiel[1].y, ptaszekSize.x, ptaszekSize.y), ptaszekTak);
				else
					GUI.Label(new Rect(ptaszekOffsetSingiel[1].x, ptaszekOffsetSingiel[1].y, ptaszekSize.x, ptaszekSize.y), ptaszekNie);
				if(profilData[MENU.grany_profil-1].Kucyki[0].Dzieci > 0 || dzieci > 0 || ukonczonyScenariusz == 1)
					GUI.Label(new Rect(ptaszekOffsetSingiel[2].x, ptaszekOffsetSingiel[2].y, ptaszekSize.x, ptaszekSize.y), ptaszekTak);
				else
					GUI.Label(new Rect(ptaszekOffsetSingiel[2].x, ptaszekOffsetSingiel[2].y, ptaszekSize.x, ptaszekSize.y), ptaszekNie);
			}
			else if(scenariusz == 3)
			{
				// Scenario 3 rows require a child on either side, Dorosly3 of the saved pony equal
				// to 1, and at least two promotions on either side.
				if(profilData[MENU.grany_profil-1].Kucyki[0].Dzieci > 0 || dzieci > 0 || ukonczonyScenariusz == 1)
					GUI.Label(new Rect(ptaszekOffsetPara[0].x, ptaszekOffsetPara[0].y, ptaszekSize.x, ptaszekSize.y), ptaszekTak);
				else
					GUI.Label(new Rect(ptaszekOffsetPara[0].x, ptaszekOffsetPara[0].y, ptaszekSize.x, ptaszekSize.y), ptaszekNie);
				if(profilData[MENU.grany_profil-1].Kucyki[0].Dorosly3 == 1 || ukonczonyScenariusz == 1)
					GUI.Label(new Rect(ptaszekOffsetPara[1].x, ptaszekOffsetPara[1].y, ptaszekSize.x, ptaszekSize.y), ptaszekTak);
				else
					GUI.Label(new Rect(ptaszekOffsetPara[1].x, ptaszekOffsetPara[1].y, ptaszekSize.x, ptaszekSize.y), ptaszekNie);
				if((profilData[MENU.grany_profil-1].Kucyki[0].Awanse >= 2 || awanse >= 2) || ukonczonyScenariusz == 1)
					GUI.Label(new Rect(ptaszekOffsetPara[2].x, ptaszekOffsetPara[2].y, ptaszekSize.x, ptaszekSize.y), ptaszekTak);
				else
					GUI.Label(new Rect(ptaszekOffsetPara[2].x, ptaszekOffsetPara[2].y, ptaszekSize.x, ptaszekSize.y), ptaszekNie);
			}
			else if(scenariusz == 4)
			{
				// Scenario 4 thresholds are strict for money and decorations: kasa_total must
				// exceed 100000, so exactly 100000 stays unticked, and dekoracje must exceed
				// 10000. awanse needs 2 or more.
				if(awanse >= 2 || ukonczonyScenariusz == 1)
					GUI.Label(new Rect(ptaszekOffsetMilionerzy[0].x, ptaszekOffsetMilionerzy[0].y, ptaszekSize.x, ptaszekSize.y), ptaszekTak);
				else
					GUI.Label(new Rect(ptaszekOffsetMilionerzy[0].x, ptaszekOffsetMilionerzy[0].y, ptaszekSize.x, ptaszekSize.y), ptaszekNie);
				if(kasa_total > 100000 || ukonczonyScenariusz == 1)
					GUI.Label(new Rect(ptaszekOffsetMilionerzy[1].x, ptaszekOffsetMilionerzy[1].y, ptaszekSize.x, ptaszekSize.y), ptaszekTak);
				else
					GUI.Label(new Rect(ptaszekOffsetMilionerzy[1].x, ptaszekOffsetMilionerzy[1].y, ptaszekSize.x, ptaszekSize.y), ptaszekNie);
				if(dekoracje > 10000 || ukonczonyScenariusz == 1)
					GUI.Label(new Rect(ptaszekOffsetMilionerzy[2].x, ptaszekOffsetMilionerzy[2].y, ptaszekSize.x, ptaszekSize.y), ptaszekTak);
				else
					GUI.Label(new Rect(ptaszekOffsetMilionerzy[2].x, ptaszekOffsetMilionerzy[2].y, ptaszekSize.x, ptaszekSize.y), ptaszekNie);
			}
			else if(scenariusz == 5)
			{
				// Scenario 5 ticks a row when the matching puchar value is 0. In the trophies
				// panel below, each of these values picks one of three images, and 3 shows none.
				if(puchar1 == 0 || ukonczonyScenariusz == 1)
					GUI.Label(new Rect(ptaszekOffsetMistrzSportu[0].x, ptaszekOffsetMistrzSportu[0].y, ptaszekSize.x, ptaszekSize.y), ptaszekTak);
				else
					GUI.Label(new Rect(ptaszekOffsetMistrzSportu[0].x, ptaszekOffsetMistrzSportu[0].y, ptaszekSize.x, ptaszekSize.y), ptaszekNie);
				if(puchar2 == 0 || ukonczonyScenariusz == 1)
					GUI.Label(new Rect(ptaszekOffsetMistrzSportu[1].x, ptaszekOffsetMistrzSportu[1].y, ptaszekSize.x, ptaszekSize.y), ptaszekTak);
				else
					GUI.Label(new Rect(ptaszekOffsetMistrzSportu[1].x, ptaszekOffsetMistrzSportu[1].y, ptaszekSize.x, ptaszekSize.y), ptaszekNie);
				if(puchar3 == 0 || ukonczonyScenariusz == 1)
					GUI.Label(new Rect(ptaszekOffsetMistrzSportu[2].x, ptaszekOffsetMistrzSportu[2].y, ptaszekSize.x, ptaszekSize.y), ptaszekTak);
				else
					GUI.Label(new Rect(ptaszekOffsetMistrzSportu[2].x, ptaszekOffsetMistrzSportu[2].y, ptaszekSize.x, ptaszekSize.y), ptaszekNie);
				if(puchar4 == 0 || ukonczonyScenariusz == 1)
					GUI.Label(new Rect(ptaszekOffsetMistrzSportu[3].x, ptaszekOffsetMistrzSportu[3].y, ptaszekSize.x, ptaszekSize.y), ptaszekTak);
				else
					GUI.Label(new Rect(ptaszekOffsetMistrzSportu[3].x, ptaszekOffsetMistrzSportu[3].y, ptaszekSize.x, ptaszekSize.y), ptaszekNie);
				if(puchar5 == 0 || ukonczonyScenariusz == 1)
					GUI.Label(new Rect(ptaszekOffsetMistrzSportu[4].x, ptaszekOffsetMistrzSportu[4].y, ptaszekSize.x, ptaszekSize.y), ptaszekTak);
				else
					GUI.Label(new Rect(ptaszekOffsetMistrzSportu[4].x, ptaszekOffsetMistrzSportu[4].y, ptaszekSize.x, ptaszekSize.y), ptaszekNie);
			}
		}	
		// On the congratulations screen, continuing only hides the panel. Exiting follows the same
		// save-and-leave sequence as the travel buttons, with menu_glowne_numer_sceny as the
		// target.
		if(gratulacje == true)
		{
			GUI.Label(new Rect(0, 0, 1024, 768), gratulacjeTlo);
			if(GUI.Button(new Rect(gratulacjeGrajDalejOffset.x, gratulacjeGrajDalejOffset.y, gratulacjePrzyciskiSize.x, gratulacjePrzyciskiSize.y), "", "gratulacjeGrajDalej") && Input.GetMouseButtonUp(0))
				gratulacje = false;
			if(GUI.Button(new Rect(gratulacjeWyjscieOffset.x, gratulacjeWyjscieOffset.y, gratulacjePrzyciskiSize.x, gratulacjePrzyciskiSize.y), "", "gratulacjeWyjscie") && Input.GetMouseButtonUp(0))
			{
				Time.timeScale = 1;
				ZapiszDane();
				gratulacje = false;
				farma_numer_sceny = menu_glowne_numer_sceny;
				xml.SendMessage("zapisz_xml",1);
			}
		}
		// The storage panel shares the backpack's layout fields, item textures, prices and tooltip
		// text. spichlerzDane is a list of item ids held by OwoceController; after every change it
		// is read back from czasLink's component instead of being edited here.
		if(spichlerz == true)
		{
			GUI.Label(new Rect(0, 0, 1024, 768), spichlerzTlo);
			GUI.Label(new Rect(kasaTotaTloRect.x, kasaTotaTloRect.y, kasaTotaTloRect.width, kasaTotaTloRect.height), kasaTlo);
			GUI.Label(new Rect(cenaNapisRect.x, cenaNapisRect.y, cenaNapisRect.width, cenaNapisRect.height), "Sell for:", "kasa");
			GUI.Label(new Rect(kasaTotalNapisRect.x, kasaTotalNapisRect.y, kasaTotalNapisRect.width, kasaTotalNapisRect.height), "Money:", "kasa");
			GUI.Label(new Rect(kasaTotalTextRect.x, kasaTotalTextRect.y, kasaTotalTextRect.width, kasaTotalTextRect.height), kasa_total.ToString(), "kasa");
			GUI.Label(new Rect(cenaTextRect.x, cenaTextRect.y, cenaTextRect.width, cenaTextRect.height), sprzedajZaText, "kasa");
			GUI.Label(new Rect(plecakSprzedajOffset.x, plecakSprzedajOffset.y, plecakUzyjSize.x, plecakUzyjSize.y), textureSwinka);
			spichlerzScrollViewVector = GUI.BeginScrollView(new Rect(spichlerzScrollViewPositionOffset.x, spichlerzScrollViewPositionOffset.y, spichlerzScrollViewPositionSize.x, spichlerzScrollViewPositionSize.y), spichlerzScrollViewVector, new Rect(spichlerzScrollViewOffset.x, spichlerzScrollViewOffset.y, spichlerzScrollViewSize.x, spichlerzScrollViewSize.y));
			if(spichlerzDane.Count > 0)
			{
				for(int k = 0; k < spichlerzDane.Count; k++)
				{
					// Grid placement used by both item panels: seven cells per row, each cell the
					// texture's size plus 16 units across and 10 down. Slot 9 is column 9 % 7 = 2
					// and row 9 / 7 = 1, so for a w by h texture it sits at x = 2w + 32, y = h +
					// 10. Every cell uses plecakItemsJasne[0]'s size.
					GUI.Label (new Rect ((k % 7) * (plecakItemsJasne[0].width) + (16 * (k % 7)), (k / 7) * (plecakItemsJasne[0].height) + (10 * (k / 7)), (plecakItemsJasne[0].width), (plecakItemsJasne[0].height)), plecakItemsJasne[ spichlerzDane[k]]);
					// A transparent button over each cell selects it on any click. Left and right
					// releases keep separate double-click timers. A second release within
					// doubleClickTime (or doubleClickTime2) calls OnDoubleClickSpichlerz with 0 or
					// 1, resets the timer to -1 and starts a lock coroutine; otherwise the release
					// time is stored. While a lock flag is set, return leaves the whole OnGUI call
					// for this event.
					if(GUI.Button(new Rect((k % 7) * (plecakItemsJasne[0].width) + (16 * (k % 7)), (k / 7) * (plecakItemsJasne[0].height) + (10 * (k / 7)), plecakItemsJasne[0].width, plecakItemsJasne[0].height), "")) 
					{
						itemSpichlerz = k;
						if( Input.GetMouseButtonUp(0))
						{
							if(disableClicks)
								return;
							if( doubleClickStart > 0 && (Time.time - doubleClickStart) < doubleClickTime ) 
							{
							    OnDoubleClickSpichlerz(k, 0);
							    doubleClickStart = -1;
							    StartCoroutine(lockClicks());
							}
							else
								doubleClickStart = Time.time;
						}
						else if(Input.GetMouseButtonUp(1))
						{
							if(disableClicks2)
								return;
							if( doubleClickStart2 > 0 && (Time.time - doubleClickStart2) < doubleClickTime2 ) 
							{
							    OnDoubleClickSpichlerz(k, 1);
							    doubleClickStart2 = -1;
							    StartCoroutine(lockClicks2());
							}
							else
								doubleClickStart2 = Time.time;
						}
					}
				}
			}
			else
				itemSpichlerz = -1;
			// The selected cell is redrawn with the darker texture of the same id. The sell price
			// is half the item's przedmiotyCeny entry, rounded down by integer division, so a
			// price of 15 sells for 7. With nothing selected, the price text is "0".
			if(itemSpichlerz != -1)
			{
				GUI.Label (new Rect ((itemSpichlerz % 7) * (plecakItemsJasne[0].width) + (16 * (itemSpichlerz % 7)), (itemSpichlerz / 7) * (plecakItemsJasne[0].height) + (10 * (itemSpichlerz / 7)), (plecakItemsJasne[0].width), (plecakItemsJasne[0].height)), plecakItemsCiemne[spichlerzDane[itemSpichlerz]]);
				sprzedajZaText = (przedmiotyCeny[spichlerzDane[itemSpichlerz]]/2).ToString();
			}
			else
				sprzedajZaText = "0";
			GUI.EndScrollView ();
			if(GUI.Button(new Rect(plecakPowrotOffset.x, plecakPowrotOffset.y, plecakPowrotSize.x, plecakPowrotSize.y), "", "przyciskZamknij") && Input.GetMouseButtonUp(0))
				spichlerz = false;
			// plecakTooltipText is shared with the backpack panel, so a message started in one
			// panel can still show after switching to the other.
			GUI.Label(new Rect(plecakTooltipOffset.x, plecakTooltipOffset.y, plecakTooltipSize.x, plecakTooltipSize.y), plecakTooltipText, "plecakTooltip");
			if(itemSpichlerz != -1)
				if(GUI.Button(new Rect(plecakSprzedajOffset.x, plecakSprzedajOffset.y, plecakUzyjSize.x, plecakUzyjSize.y), "", "przyciskSprzedaj") && Input.GetMouseButtonUp(0))
				{
					// Selling plays kasaSound, adds half the price to kasa_total, asks czasLink to
					// remove the slot by index through "SpichlerzRemoveItem", then re-reads the
					// list. SendMessage runs the receiver before returning, so the re-read sees
					// the removal. Height is full rows times (h + 10) plus one more row for a
					// remainder: 15 items give 3h + 30. The selection is then cleared.
					audio.clip = kasaSound;
					audio.Play();
					int cena = przedmiotyCeny[spichlerzDane[itemSpichlerz]]/2;
					if(spichlerzDane[itemSpichlerz] == 0)
						StartCoroutine(ShowTooltipPlecak("+"+cena+" PONYPENNIES"));
					else
						StartCoroutine(ShowTooltipPlecak("+"+cena+" PONYPENNIES"));
					kasa_total += cena;
					czasLink.SendMessage("SpichlerzRemoveItem", itemSpichlerz);
					spichlerzDane = czasLink.GetComponent<OwoceController>().spichlerz;
					spichlerzScrollViewSize.y = spichlerzDane.Count/7 * plecakItemsJasne[0].height + (10 * (spichlerzDane.Count/7));
					if(spichlerzDane.Count%7 != 0)
						spichlerzScrollViewSize.y += plecakItemsJasne[0].height + 10;
					itemSpichlerz = -1;
				}
			// Moving an item to the backpack packs the item id and the active pony's index into a
			// Vector2 for "AddItem" on this object. It then removes the storage slot and refreshes
			// the list and height the same way a sale does.
			if(itemSpichlerz != -1)
				if(GUI.Button(new Rect(plecakMagazynPrzeniesOffset.x, plecakMagazynPrzeniesOffset.y, plecakMagazynPrzejdzSize.x, plecakMagazynPrzejdzSize.y), "", "przyciskPrzeniesPlecak") && Input.GetMouseButtonUp(0))
				{
					audio.clip = wezSound;
					audio.Play();
					gameObject.SendMessage("AddItem", new Vector2(spichlerzDane[itemSpichlerz], TapControlPC_Mobile.aktywnyKucyk));
					czasLink.SendMessage("SpichlerzRemoveItem", itemSpichlerz);
					spichlerzDane = czasLink.GetComponent<OwoceController>().spichlerz;
					spichlerzScrollViewSize.y = spichlerzDane.Count/7 * plecakItemsJasne[0].height + (10 * (spichlerzDane.Count/7));
					if(spichlerzDane.Count%7 != 0)
						spichlerzScrollViewSize.y += plecakItemsJasne[0].height + 10;
					itemSpichlerz = -1;
				}
			// Switching to the backpack loads the active pony's array. Values 0, 1 and 2 pick one
			// of the three arrays; any other value keeps the previous plecakDane. It also clears
			// the selection, sizes the grid, hides the preview camera and sets plecakRozbudowany,
			// which adds the storage buttons to the backpack panel.
			if(GUI.Button(new Rect(plecakMagazynPrzejdzOffset.x, plecakMagazynPrzejdzOffset.y, plecakMagazynPrzejdzSize.x, plecakMagazynPrzejdzSize.y), "", "przyciskPrzejdzPlecak") && Input.GetMouseButtonUp(0))
			{
				spichlerz = false;
				if(TapControlPC_Mobile.aktywnyKucyk == 0)
					plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray;
				else if(TapControlPC_Mobile.aktywnyKucyk == 1)
					plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray2;
				else if(TapControlPC_Mobile.aktywnyKucyk == 2)
					plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray3;
				item = -1;
				plecakScrollViewSize.y = plecakDane.Length/7 * plecakItemsJasne[0].height + (10 * (plecakDane.Length/7));
				if(plecakDane.Length%7 != 0)
					plecakScrollViewSize.y += plecakItemsJasne[0].height + 10;
				kucyk_GUI_kamera.enabled = false;
				plecakTooltipText = "";
				plecakRozbudowany = true;
				plecak = true;
			}
			// Scroll arrows appear only beyond 21 items, which is three full rows of seven.
			// RepeatButton fires on every pass while held, moving the view 20 units each time.
			if(spichlerzDane.Count > 21)
			{
				if(GUI.RepeatButton(new Rect(plecakArrowUpOffset.x, plecakArrowUpOffset.y, 50, 50), "", "arrowUp"))
					spichlerzScrollViewVector.y = spichlerzScrollViewVector.y-20;
				if(GUI.RepeatButton(new Rect(plecakArrowDownOffset.x, plecakArrowDownOffset.y, 50, 50), "", "arrowDown"))
					spichlerzScrollViewVector.y = spichlerzScrollViewVector.y+20;
			}
		}
		// In the friends list, closing turns off its camera, tells kucykListaPrzyjaciol to return
		// to its default position and goes back to the first statistics page.
		if(listaPrzyjaciol == true)
		{
			GUI.Label(new Rect(0, 0, 1024, 768), listaPrzyjaciolTlo);
			kucyk_listaPrzyjaciol_kamera.enabled = true;
			if(GUI.Button(new Rect(statystyki_button_back_offset.x, statystyki_button_back_offset.y, statystyki_button_back_size.x, statystyki_button_back_size.y), "", "przyciskZamknij") && Input.GetMouseButtonUp(0))
			{
				kucyk_listaPrzyjaciol_kamera.enabled = false;
				kucykListaPrzyjaciol.SendMessage("LPSetDefaultPosition");
				listaPrzyjaciol = false;
				statystyki = true;
			}
			przyjacieleScrollViewVector = GUI.BeginScrollView(new Rect(przyjacieleScrollViewPositionOffset.x, przyjacieleScrollViewPositionOffset.y, przyjacieleScrollViewPositionSize.x, przyjacieleScrollViewPositionSize.y), przyjacieleScrollViewVector, new Rect(przyjacieleScrollViewOffset.x, przyjacieleScrollViewOffset.y, przyjacieleScrollViewSize.x, przyjacieleScrollViewSize.y));		
			for(int p = 0; p < przyjacieleDane.Length; p++)
			{
				// Each friend is a name button 220 wide at the right edge of the view, one 80-unit
				// row each. A click sends the friend's appearance to kucykListaPrzyjaciol one
				// field per message, followed by "UpdateData" and "LPSetGoodPosition", then stores
				// the row in selected for the details below.
				if(GUI.Button(new Rect(przyjacieleScrollViewPositionSize.x-220, p * 80, 220 , 80), przyjacieleDane[p].Imie, "puste"))
				{
					kucykListaPrzyjaciol.SendMessage("LPSetSiersc", przyjacieleDane[p].KolorSiersci);
					kucykListaPrzyjaciol.SendMessage("LPSetUbranie", przyjacieleDane[p].Ubranko);
					kucykListaPrzyjaciol.SendMessage("LPSetTatuaz", przyjacieleDane[p].Tatuaz);
					kucykListaPrzyjaciol.SendMessage("LPSetRodzajGrzywy", przyjacieleDane[p].Grzywa);
					kucykListaPrzyjaciol.SendMessage("LPSetRodzajOgona", przyjacieleDane[p].Ogon);
					kucykListaPrzyjaciol.SendMessage("LPSetKolorGrzywy", przyjacieleDane[p].KolorGrzywy);
					kucykListaPrzyjaciol.SendMessage("LPSetKolorOgona", przyjacieleDane[p].KolorOgona);
					kucykListaPrzyjaciol.SendMessage("UpdateData");
					kucykListaPrzyjaciol.SendMessage("LPSetGoodPosition");
					przyjacieleSelected = true;
					selected = p;
				}
				// The gender icon uses the friend's Plec as an index into Plec_Images, the same
				// array that shows the player's own gender on the first statistics page.
				GUI.Label (new Rect (0, p * 80, 80 , 80), Plec_Images[przyjacieleDane[p].Plec]);
			}
			GUI.EndScrollView ();
			// These arrows step 50 units per pass while held and, unlike the item panels, have no
			// item-count condition.
			if(GUI.RepeatButton(new Rect(przyjacieleArrowUpOffset.x, przyjacieleArrowUpOffset.y, 50, 50), "", "arrowUp"))
				przyjacieleScrollViewVector.y = przyjacieleScrollViewVector.y-50;
			if(GUI.RepeatButton(new Rect(przyjacieleArrowDownOffset.x, przyjacieleArrowDownOffset.y, 50, 50), "", "arrowDown"))
				przyjacieleScrollViewVector.y = przyjacieleScrollViewVector.y+50;
			// With no friend picked, only an empty label is drawn. The details appear after a row
			// is clicked, because przyjacieleSelected is cleared whenever the list is opened from
			// statistics.
			if(przyjacieleSelected == false)
				GUI.Label(new Rect(przyjacieleNothingOffset.x, przyjacieleNothingOffset.y, 300, 50), "");
			else
			{
				GUI.Label(new Rect(labelPlecOffset.x, labelPlecOffset.y, 300, 50), "Gender: ", "labelRight");
				GUI.Label(new Rect(labelPlecOffset.x+310, labelPlecOffset.y, 300, 50), tekstPlec[przyjacieleDane[selected].Plec], "labelLeft");
				GUI.Label(new Rect(labelWiekOffset.x, labelWiekOffset.y, 300, 50), "Age: ", "labelRight");
				GUI.Label(new Rect(labelWiekOffset.x+310, labelWiekOffset.y, 300, 50), przyjacieleDane[selected].Wiek + " days", "labelLeft");
				GUI.Label(new Rect(labelAspiracjeOffset.x, labelAspiracjeOffset.y, 300, 50), "Aspirations: ", "labelRight");
				GUI.Label(new Rect(labelAspiracjeOffset.x+310, labelAspiracjeOffset.y, 300, 50), przyjacieleDane[selected].Aspiracje, "labelLeft");
				GUI.Label(new Rect(labelPracaOffset.x, labelPracaOffset.y, 300, 50), "Proffesion: ", "labelRight");
				GUI.Label(new Rect(labelPracaOffset.x+310, labelPracaOffset.y, 300, 50), tekstPraca[przyjacieleDane[selected].Zawod], "labelLeft");
				GUI.Label(new Rect(labelStanCywilnyOffset.x, labelStanCywilnyOffset.y, 300, 50), "Marital status: ", "labelRight");
				GUI.Label(new Rect(labelStanCywilnyOffset.x+310, labelStanCywilnyOffset.y, 300, 50), przyjacieleDane[selected].Status, "labelLeft");
				GUI.Label(new Rect(labelStopienZnajomosciOffset.x, labelStopienZnajomosciOffset.y, 300, 50), "Friendship level: ", "labelRight");
				// A friend stored as "beloved" is shown as "beloved" only when stanCywilny is
				// "Single" and plec is 1; every other combination shows "friend", and a plec other
				// than 0 or 1 draws no level. Any stored level other than "beloved" is printed as
				// it is.
				if(przyjacieleDane[selected].StopienZnajomosci == "beloved") {
					if(stanCywilny == "Single") {
						if(plec == 0) {
							GUI.Label(new Rect(labelStopienZnajomosciOffset.x+310, labelStopienZnajomosciOffset.y, 300, 50), "friend", "labelLeft");
						} else if(plec == 1) {
							GUI.Label(new Rect(labelStopienZnajomosciOffset.x+310, labelStopienZnajomosciOffset.y, 300, 50), "beloved", "labelLeft");
						}
					} else {
						if(plec == 0) {
							GUI.Label(new Rect(labelStopienZnajomosciOffset.x+310, labelStopienZnajomosciOffset.y, 300, 50), "friend", "labelLeft");
						} else if(plec == 1) {
							GUI.Label(new Rect(labelStopienZnajomosciOffset.x+310, labelStopienZnajomosciOffset.y, 300, 50), "friend", "labelLeft");
						}
					}
				} else if (przyjacieleDane[selected].StopienZnajomosci == "beloved") {
					if(stanCywilny == "Single") {
						if(plec == 0) {
							GUI.Label(new Rect(labelStopienZnajomosciOffset.x+310, labelStopienZnajomosciOffset.y, 300, 50), "beloved", "labelLeft");
						} else if(plec == 1) {
							GUI.Label(new Rect(labelStopienZnajomosciOffset.x+310, labelStopienZnajomosciOffset.y, 300, 50), "friend", "labelLeft");
						}
					} else {
						if(plec == 0) {
							GUI.Label(new Rect(labelStopienZnajomosciOffset.x+310, labelStopienZnajomosciOffset.y, 300, 50), "friend", "labelLeft");
						} else if(plec == 1) {
							GUI.Label(new Rect(labelStopienZnajomosciOffset.x+310, labelStopienZnajomosciOffset.y, 300, 50), "friend", "labelLeft");
						}
					}
				} else
					GUI.Label(new Rect(labelStopienZnajomosciOffset.x+310, labelStopienZnajomosciOffset.y, 300, 50), przyjacieleDane[selected].StopienZnajomosci, "labelLeft");
				// Captions use the "labelRight" style and values start 310 units to the right in
				// "labelLeft". Liked topics 2 to 5 sit under the single "Likes to talk about"
				// caption.
				GUI.Label(new Rect(labelNieLubiRozmawiacOOffset.x, labelNieLubiRozmawiacOOffset.y, 300, 50), "Doesn\'s like to talk about: ", "labelRight");
				GUI.Label(new Rect(labelNieLubiRozmawiacOOffset.x+310, labelNieLubiRozmawiacOOffset.y, 300, 50), przyjacieleDane[selected].NielubianyTemat, "labelLeft");
				GUI.Label(new Rect(labelLubiRozmawiacO1Offset.x, labelLubiRozmawiacO1Offset.y, 300, 50), "Likes to talk about: ", "labelRight");
				GUI.Label(new Rect(labelLubiRozmawiacO1Offset.x+310, labelLubiRozmawiacO1Offset.y, 300, 50), przyjacieleDane[selected].UlubionyTemat1, "labelLeft");
				GUI.Label(new Rect(labelLubiRozmawiacO2Offset.x+310, labelLubiRozmawiacO2Offset.y, 300, 50), przyjacieleDane[selected].UlubionyTemat2, "labelLeft");
				GUI.Label(new Rect(labelLubiRozmawiacO3Offset.x+310, labelLubiRozmawiacO3Offset.y, 300, 50), przyjacieleDane[selected].UlubionyTemat3, "labelLeft");
				GUI.Label(new Rect(labelLubiRozmawiacO4Offset.x+310, labelLubiRozmawiacO4Offset.y, 300, 50), przyjacieleDane[selected].UlubionyTemat4, "labelLeft");
				GUI.Label(new Rect(labelLubiRozmawiacO5Offset.x+310, labelLubiRozmawiacO5Offset.y, 300, 50), przyjacieleDane[selected].UlubionyTemat5, "labelLeft");
			}
		}
		// Speed buttons: the first pauses, the others set time scale 1, 2 and 3. Because they are
		// chained with else, only the first one reporting a click in a pass takes effect. Space
		// also pauses. All of them are hidden while any panel, bubble or building mode is open or
		// the tutorial is running.
		if(spi == 0 && !dymkiRelacje && !listaKucykow && spanie == 0 && !gratulacje && !Budowanie.glue && !Budowanie.burzenie && !gazeta && !idzDo && !male_menu && !statystyki && !statystyki2 && !statystyki3 && !spichlerz && !ustawienia && !listaPrzyjaciol && !male_menu && !plecak && !puchary && !praca && tutorial == 0)
		{
			if(GUI.Button(new Rect(speedButtonOffset[0].x, speedButtonOffset[0].y, speedButtonSize[0].x, speedButtonSize[0].y), ""))
				Time.timeScale = 0;			
			else if(GUI.Button(new Rect(speedButtonOffset[1].x, speedButtonOffset[1].y, speedButtonSize[1].x, speedButtonSize[1].y), ""))
				Time.timeScale = 1;
			else if(GUI.Button(new Rect(speedButtonOffset[2].x, speedButtonOffset[2].y, speedButtonSize[2].x, speedButtonSize[2].y), ""))
				Time.timeScale = 2;
			else if(GUI.Button(new Rect(speedButtonOffset[3].x, speedButtonOffset[3].y, speedButtonSize[3].x, speedButtonSize[3].y), ""))
				Time.timeScale = 3;
			if(Input.GetKeyDown(KeyCode.Space))
				Time.timeScale = 0;
		}
		// The newspaper is only for an adult pony (dorosly equal to 1). The button or the G key
		// opens it on page 1 when the tutorial is finished or at step 62, and step 62 jumps
		// straight to 64.
		if(dorosly == 1 && !dymkiRelacje && spi == 0 && !listaKucykow && spanie == 0 && !gratulacje && !gazeta && !gazeta_page1 && !gazeta_page2 && !male_menu && !ustawienia && !statystyki && !statystyki2 && !statystyki3 && !spichlerz && !idzDo && !sklep && !listaPrzyjaciol && !plecak && !puchary && !praca)
		{
			if(tutorial == 0 || tutorial == 62)
			{
				if(GUI.Button(new Rect(gazetaButtonOffset.x, gazetaButtonOffset.y, gazetaButtonSize.x, gazetaButtonSize.y), "", "gazetaButton"))
				{	
					if(tutorial == 62)
						tutorial = 64;
					gazeta = true;
					gazeta_page1 = true;
				}
				if(Input.GetKeyDown(KeyCode.G))
				{
					if(tutorial == 62)
						tutorial = 64;
					gazeta = true;
					gazeta_page1 = true;
				}
			}
		}	
		// gazeta stays true while either page flag is set. The page flags alternate via the next
		// buttons, and both back buttons clear gazeta together with their page.
		if(spi == 0 && spanie == 0 && !gratulacje && gazeta && !male_menu && !ustawienia && !statystyki && !statystyki2 && !statystyki3 && !spichlerz && !idzDo && !plecak && !puchary)
		{
			if(gazeta_page1)
			{
				GUI.Label(new Rect(gazetaPageOffset.x, gazetaPageOffset.y, gazetaPageSize.x, gazetaPageSize.y), gazetaPages[0]);
				GUI.Label(new Rect(gazetaWydarzeniaBigOffset.x, gazetaWydarzeniaBigOffset.y, gazetaWydarzeniaBigSize.x, gazetaWydarzeniaBigSize.y), gazetaWydarzeniaBigText[gazetaWydarzenia], "gazetaWydarzeniaBig");
				GUI.Label(new Rect(gazetaWydarzeniaSmallOffset.x, gazetaWydarzeniaSmallOffset.y, gazetaWydarzeniaSmallSize.x, gazetaWydarzeniaSmallSize.y), gazetaWydarzeniaSmallText[gazetaWydarzenia], "gazetaWydarzeniaSmall");
				GUI.Label(new Rect(gazetaPogodaNaDzisOffset.x, gazetaPogodaNaDzisOffset.y, gazetaWydarzeniaBigSize.x, gazetaWydarzeniaBigSize.y), "WHEATHER FOR TODAY: ", "gazetaWydarzeniaBig");
				if(CzasController.pogodaGlobal == "slonce")
						GUI.Label(new Rect(pogodaOffsetGazeta.x, pogodaOffsetGazeta.y, pogodaSizeGazeta.x, pogodaSizeGazeta.y), pogodaImagesGazeta[0]);
					else if(CzasController.pogodaGlobal == "deszcz")
						GUI.Label(new Rect(pogodaOffsetGazeta.x, pogodaOffsetGazeta.y, pogodaSizeGazeta.x, pogodaSizeGazeta.y), pogodaImagesGazeta[1]);
				GUI.Label(new Rect(gazetaImieninyDzisOffset.x, gazetaImieninyDzisOffset.y, gazetaWydarzeniaBigSize.x, gazetaWydarzeniaBigSize.y), "NAME\'S DAY OF: ", "gazetaWydarzeniaBig");
				GUI.Label(new Rect(gazetaImieninyJutroOffset.x, gazetaImieninyJutroOffset.y, gazetaWydarzeniaBigSize.x, gazetaWydarzeniaBigSize.y), "NAME\'S DAY FOR TOMORROW: ", "gazetaWydarzeniaBig");
				// Name days repeat every 60 days. Day 61 shows imieniny[1] for today and [2] for
				// tomorrow; day 59 shows [59] and wraps to [0] for tomorrow, so imieniny needs 60
				// entries.
				GUI.Label(new Rect(gazetaImieninyDzisImieOffset.x, gazetaImieninyDzisImieOffset.y, gazetaWydarzeniaSmallSize.x, gazetaWydarzeniaSmallSize.y), imieniny[CzasController.licznikDniGlobal%60].ToUpper(), "gazetaWydarzeniaSmall");
				GUI.Label(new Rect(gazetaImieninyJutroImieOffset.x, gazetaImieninyJutroImieOffset.y, gazetaWydarzeniaSmallSize.x, gazetaWydarzeniaSmallSize.y), imieniny[(CzasController.licznikDniGlobal+1)%60].ToUpper(), "gazetaWydarzeniaSmall");
				GUI.Label(new Rect(gazetaPracaBigOffset[0].x, gazetaPracaBigOffset[0].y, gazetaPracaBigSize.x, gazetaPracaBigSize.y), gazetaPracaBigText[gazetaPraca1], "gazetaPracaBig");
				GUI.Label(new Rect(gazetaPracaSmallOffset[0].x, gazetaPracaSmallOffset[0].y, gazetaPracaSmallSize.x, gazetaPracaSmallSize.y), gazetaPracaSmallText[gazetaPraca1], "gazetaPracaSmall");
				// Three job offers. At tutorial step 64, a slot's button is shown only if its flag
				// is 1: zawodFryzjer for the first slot, zawodHandlowiec for the second,
				// zawodKelner for the third, whatever jobs gazetaPraca1 to 3 hold. A click maps
				// job numbers 0 to 7 to the string in LocationController.praca (other values leave
				// it unchanged), moves step 64 to 65 and leaves for miastoNumerSceny with the
				// usual save sequence.
				if(tutorial != 64 || zawodFryzjer == 1)
					if (GUI.Button(new Rect(gazetaIdzDoButtonOffset[0].x, gazetaIdzDoButtonOffset[0].y, gazetaIdzDoButtonSize.x, gazetaIdzDoButtonSize.y), "", "gazetaIdzDo") && Input.GetMouseButtonUp(0))
					{
						if (gazetaPraca1 == 0)
							LocationController.praca = "fryzjer";
						else if (gazetaPraca1 == 1)
							LocationController.praca = "handlarz";
						else if (gazetaPraca1 == 2)
							LocationController.praca = "kelner";
						else if (gazetaPraca1 == 3)
							LocationController.praca = "aktor";
						else if (gazetaPraca1 == 4)
							LocationController.praca = "nauczyciel";
						else if (gazetaPraca1 == 5)
							LocationController.praca = "lekarz";
						else if (gazetaPraca1 == 6)
							LocationController.praca = "trener";
						else if (gazetaPraca1 == 7)
							LocationController.praca = "kucharz";
						if (tutorial == 64)
							tutorial = 65;
						Time.timeScale = 1;
						ZapiszDane();
						LocationController.lastLocation = "farma";
						farma_numer_sceny = miastoNumerSceny;
						gazeta = false;
						xml.SendMessage("zapisz_xml",1);
					}
				// The second offer works like the first, except that it reads gazetaPraca2 and
				// uses the zawodHandlowiec flag during step 64.
				GUI.Label(new Rect(gazetaPracaBigOffset[1].x, gazetaPracaBigOffset[1].y, gazetaPracaBigSize.x, gazetaPracaBigSize.y), gazetaPracaBigText[gazetaPraca2], "gazetaPracaBig");
				GUI.Label(new Rect(gazetaPracaSmallOffset[1].x, gazetaPracaSmallOffset[1].y, gazetaPracaSmallSize.x, gazetaPracaSmallSize.y), gazetaPracaSmallText[gazetaPraca2], "gazetaPracaSmall");
				if(tutorial != 64 || zawodHandlowiec == 1)
					if (GUI.Button(new Rect(gazetaIdzDoButtonOffset[1].x, gazetaIdzDoButtonOffset[1].y, gazetaIdzDoButtonSize.x, gazetaIdzDoButtonSize.y), "", "gazetaIdzDo") && Input.GetMouseButtonUp(0))
					{
						if (gazetaPraca2 == 0)
							LocationController.praca = "fryzjer";
						else if (gazetaPraca2 == 1)
							LocationController.praca = "handlarz";
						else if (gazetaPraca2 == 2)
							LocationController.praca = "kelner";
						else if (gazetaPraca2 == 3)
							LocationController.praca = "aktor";
						else if (gazetaPraca2 == 4)
							LocationController.praca = "nauczyciel";
						else if (gazetaPraca2 == 5)
							LocationController.praca = "lekarz";
						else if (gazetaPraca2 == 6)
							LocationController.praca = "trener";
						else if (gazetaPraca2 == 7)
							LocationController.praca = "kucharz";
						if (tutorial == 64)
							tutorial = 65;
						Time.timeScale = 1;
						ZapiszDane();
						LocationController.lastLocation = "farma";
						farma_numer_sceny = miastoNumerSceny;
						gazeta = false;
						xml.SendMessage("zapisz_xml",1);
					}
				// The third offer reads gazetaPraca3 and uses the zawodKelner flag during step 64;
				// otherwise it is identical.
				GUI.Label(new Rect(gazetaPracaBigOffset[2].x, gazetaPracaBigOffset[2].y, gazetaPracaBigSize.x, gazetaPracaBigSize.y), gazetaPracaBigText[gazetaPraca3], "gazetaPracaBig");
				GUI.Label(new Rect(gazetaPracaSmallOffset[2].x, gazetaPracaSmallOffset[2].y, gazetaPracaSmallSize.x, gazetaPracaSmallSize.y), gazetaPracaSmallText[gazetaPraca3], "gazetaPracaSmall");
				if(tutorial != 64 || zawodKelner == 1)
					if (GUI.Button(new Rect(gazetaIdzDoButtonOffset[2].x, gazetaIdzDoButtonOffset[2].y, gazetaIdzDoButtonSize.x, gazetaIdzDoButtonSize.y), "", "gazetaIdzDo") && Input.GetMouseButtonUp(0))
					{
						if (gazetaPraca3 == 0)
							LocationController.praca = "fryzjer";
						else if (gazetaPraca3 == 1)
							LocationController.praca = "handlarz";
						else if (gazetaPraca3 == 2)
							LocationController.praca = "kelner";
						else if (gazetaPraca3 == 3)
							LocationController.praca = "aktor";
						else if (gazetaPraca3 == 4)
							LocationController.praca = "nauczyciel";
						else if (gazetaPraca3 == 5)
							LocationController.praca = "lekarz";
						else if (gazetaPraca3 == 6)
							LocationController.praca = "trener";
						else if (gazetaPraca3 == 7)
							LocationController.praca = "kucharz";
						if (tutorial == 64)
							tutorial = 65;
						Time.timeScale = 1;
						ZapiszDane();
						LocationController.lastLocation = "farma";
						farma_numer_sceny = miastoNumerSceny;
						gazeta = false;
						xml.SendMessage("zapisz_xml",1);
					}
				// At step 64, page 1 has no back or next button, so the only way off it is picking
				// a job.
				if(tutorial != 64)
				{
					if(GUI.Button(new Rect(gazetaPage1PowrotOffset.x, gazetaPage1PowrotOffset.y, gazetaPage1PowrotSize.x, gazetaPage1PowrotSize.y), "", "gazetaPowrot") && Input.GetMouseButtonUp(0))
					{
						gazeta_page1 = false;
						gazeta = false;
					}
					if(GUI.Button(new Rect(gazetaPage1NextOffset.x, gazetaPage1NextOffset.y, gazetaPage1NextSize.x, gazetaPage1NextSize.y), "", "gazeta2") && Input.GetMouseButtonUp(0))
					{
						gazeta_page1 = false;
						gazeta_page2 = true;
					}
				}
			}
			else if(gazeta_page2)
			{
				GUI.Label(new Rect(gazetaPageOffset.x, gazetaPageOffset.y, gazetaPageSize.x, gazetaPageSize.y), gazetaPages[1]);
				GUI.Label(new Rect(gazetaWydarzeniaJutroBigOffset.x, gazetaWydarzeniaJutroBigOffset.y, gazetaWydarzeniaJutroBigSize.x, gazetaWydarzeniaJutroBigSize.y), gazetaWydarzeniaBigText[gazetaWydarzeniaJutro], "gazetaWydarzeniaBig");
				GUI.Label(new Rect(gazetaWydarzeniaJutroSmallOffset.x, gazetaWydarzeniaJutroSmallOffset.y, gazetaWydarzeniaJutroSmallSize.x, gazetaWydarzeniaJutroSmallSize.y), gazetaWydarzeniaJutroSmallText[gazetaWydarzeniaJutro], "gazetaWydarzeniaSmall");
				GUI.Label(new Rect(gazetaRepertuarNapisOffset.x, gazetaRepertuarNapisOffset.y, gazetaWydarzeniaBigSize.x, gazetaWydarzeniaBigSize.y), "PROGRAMME", "gazetaWydarzeniaBig");
				GUI.Label(new Rect(gazetaRepertuarTextOffset[0].x, gazetaRepertuarTextOffset[0].y, gazetaRepertuarTextSize.x, gazetaRepertuarTextSize.y), gazetaRepertuarText[0], "gazetaLabelText");
				GUI.Label(new Rect(gazetaRepertuarTextOffset[1].x, gazetaRepertuarTextOffset[1].y, gazetaRepertuarTextSize.x, gazetaRepertuarTextSize.y), gazetaRepertuarText[1], "gazetaLabelText");
				GUI.Label(new Rect(gazetaRepertuarTextOffset[2].x, gazetaRepertuarTextOffset[2].y, gazetaRepertuarTextSize.x, gazetaRepertuarTextSize.y), gazetaRepertuarText[2], "gazetaLabelText");
				GUI.Label(new Rect(gazetaRepertuarTextOffset[3].x, gazetaRepertuarTextOffset[3].y, gazetaRepertuarTextSize.x, gazetaRepertuarTextSize.y), gazetaRepertuarText[3], "gazetaLabelText");
				GUI.Label(new Rect(gazetaKonkursyJutroBigOffset.x, gazetaKonkursyJutroBigOffset.y, gazetaWydarzeniaJutroBigSize.x, gazetaWydarzeniaJutroBigSize.y), gazetaKonkursyBigText[gazetaKonkursyJutro], "gazetaWydarzeniaBig");
				GUI.Label(new Rect(gazetaKonkursyJutroSmallOffset.x, gazetaKonkursyJutroSmallOffset.y, gazetaWydarzeniaJutroSmallSize.x, gazetaWydarzeniaJutroSmallSize.y), gazetaKonkursyJutroSmallText[gazetaKonkursyJutro], "gazetaWydarzeniaSmall");
				GUI.Label(new Rect(gazetaKonkursyBigOffset.x, gazetaKonkursyBigOffset.y, gazetaWydarzeniaBigSize.x, gazetaWydarzeniaBigSize.y), gazetaKonkursyBigText[gazetaKonkursy], "gazetaWydarzeniaBig");
				GUI.Label(new Rect(gazetaKonkursySmallOffset.x, gazetaKonkursySmallOffset.y, gazetaWydarzeniaSmallSize.x, gazetaWydarzeniaSmallSize.y), gazetaKonkursySmallText[gazetaKonkursy], "gazetaWydarzeniaSmall");
				// Contest entry. When gralKonkurs is 0, gazetaKonkursy 0 to 4 selects the minigame
				// type (other values leave rodzajGry unchanged), LocationController.konkurs is set
				// and the game leaves for minigraNumerSceny. Otherwise ShowTooltipGralKonkurs is
				// started, and the label after this block shows gralKonkursTooltip.
				if(GUI.Button(new Rect(gazetaWezUdzialButtonOffset.x, gazetaWezUdzialButtonOffset.y, gazetaWezUdzialButtonSize.x, gazetaWezUdzialButtonSize.y), "", "gazetaWezUdzial") && Input.GetMouseButtonUp(0))
					if(gralKonkurs == 0)
					{
						if (gazetaKonkursy == 0)
							LocationController.rodzajGry = gry.memory;
						else if (gazetaKonkursy == 1)
							LocationController.rodzajGry = gry.puzzle;
						else if (gazetaKonkursy == 2)
							LocationController.rodzajGry = gry.strzelnica;
						else if (gazetaKonkursy == 3)
							LocationController.rodzajGry = gry.balansowanie;
						else if (gazetaKonkursy == 4)
							LocationController.rodzajGry = gry.wyscigi;
						Time.timeScale = 1;
						ZapiszDane();
						LocationController.lastLocation = "farma";
						LocationController.konkurs = true;
						farma_numer_sceny = minigraNumerSceny;
						gazeta = false;
						xml.SendMessage("zapisz_xml",1);
					}
					else
						StartCoroutine(ShowTooltipGralKonkurs());
				GUI.Label(new Rect(gralKonkursOffset.x, gralKonkursOffset.y, gralKonkursSize.x, gralKonkursSize.y), gralKonkursTooltip, "gralKonkurs");
				if (GUI.Button(new Rect(gazetaPage2PowrotOffset.x, gazetaPage2PowrotOffset.y, gazetaPage2PowrotSize.x, gazetaPage2PowrotSize.y), "", "gazetaPowrot") && Input.GetMouseButtonUp(0))
				{
					gazeta_page2 = false;
					gazeta = false;
				}
				if (GUI.Button(new Rect(gazetaPage2NextOffset.x, gazetaPage2NextOffset.y, gazetaPage2NextSize.x, gazetaPage2NextSize.y), "", "gazeta1") && Input.GetMouseButtonUp(0))
				{
					gazeta_page2 = false;
					gazeta_page1 = true;
				}
			}
		}

		// Trophies are reachable by the icon or the P key only for an adult pony, with everything
		// closed and tutorial at 0.
		if(dorosly == 1 && !dymkiRelacje && spi == 0 && !listaKucykow && spanie == 0 && !gratulacje && !puchary && !plecak && !male_menu && !ustawienia && !statystyki && !statystyki2 && !statystyki3 && !spichlerz && !listaPrzyjaciol && !praca && !idzDo && tutorial == 0)
		{
			if(GUI.Button(new Rect(pucharOffsetGUI.x, pucharOffsetGUI.y, pucharSizeGUI.x, pucharSizeGUI.y), "", "pucharGUI"))
				puchary = true;
			if(Input.GetKeyDown(KeyCode.P))
				puchary = true;
		}
		// Trophy slot n uses pucharyImages[3n + value], so values 0 to 2 choose among three images
		// and 3 shows none. For example, puchar2 equal to 1 gives index 4, and the five slots need
		// 15 images. Each slot's tooltip travels in its GUIContent and is shown by the GUI.tooltip
		// label below.
		if(puchary == true)
		{
			GUI.Label(new Rect(0, 0, 1024, 768), puchary_tlo);
			if(puchar1 != 3)
				GUI.Label(new Rect(pucharyOffset[0].x, pucharyOffset[0].y, pucharySize[0].x, pucharySize[0].y), new GUIContent(pucharyImages[0+puchar1], pucharyTooltipText[0]), "pucharyTooltip");
			else
				GUI.Label(new Rect(pucharyOffset[0].x, pucharyOffset[0].y, pucharySize[0].x, pucharySize[0].y), new GUIContent("", pucharyTooltipText[0]), "pucharyTooltip");
			if(puchar2 != 3)
				GUI.Label(new Rect(pucharyOffset[1].x, pucharyOffset[1].y, pucharySize[1].x, pucharySize[1].y), new GUIContent(pucharyImages[3+puchar2], pucharyTooltipText[1]), "pucharyTooltip");
			else
				GUI.Label(new Rect(pucharyOffset[1].x, pucharyOffset[1].y, pucharySize[1].x, pucharySize[1].y), new GUIContent("", pucharyTooltipText[1]), "pucharyTooltip");
			if(puchar3 != 3)
				GUI.Label(new Rect(pucharyOffset[2].x, pucharyOffset[2].y, pucharySize[2].x, pucharySize[2].y), new GUIContent(pucharyImages[6+puchar3], pucharyTooltipText[2]), "pucharyTooltip");
			else
				GUI.Label(new Rect(pucharyOffset[2].x, pucharyOffset[2].y, pucharySize[2].x, pucharySize[2].y), new GUIContent("", pucharyTooltipText[2]), "pucharyTooltip");
			if(puchar4 != 3)
				GUI.Label(new Rect(pucharyOffset[3].x, pucharyOffset[3].y, pucharySize[3].x, pucharySize[3].y), new GUIContent(pucharyImages[9+puchar4], pucharyTooltipText[3]), "pucharyTooltip");
			else
				GUI.Label(new Rect(pucharyOffset[3].x, pucharyOffset[3].y, pucharySize[3].x, pucharySize[3].y), new GUIContent("", pucharyTooltipText[3]), "pucharyTooltip");
			if(puchar5 != 3)
				GUI.Label(new Rect(pucharyOffset[4].x, pucharyOffset[4].y, pucharySize[4].x, pucharySize[4].y), new GUIContent(pucharyImages[12+puchar5], pucharyTooltipText[4]), "pucharyTooltip");
			else
				GUI.Label(new Rect(pucharyOffset[4].x, pucharyOffset[4].y, pucharySize[4].x, pucharySize[4].y), new GUIContent("", pucharyTooltipText[4]), "pucharyTooltip");
			GUI.Label(new Rect(pucharyOffsetTooltip.x, pucharyOffsetTooltip.y, pucharySizeTooltip.x, pucharySizeTooltip.y), GUI.tooltip);
			if (GUI.Button(new Rect(plecakPowrotOffset.x, plecakPowrotOffset.y, plecakPowrotSize.x, plecakPowrotSize.y), "", "przyciskZamknij") && Input.GetMouseButtonUp(0))
				puchary = false;
		}
		if(spi == 0 && !dymkiRelacje && spanie == 0 && !listaKucykow && !gratulacje && !plecak && !male_menu && !ustawienia && !statystyki && !statystyki2 && !statystyki3 && !spichlerz && !listaPrzyjaciol && !idzDo && !sklep && !puchary && !praca)
		{
			if(tutorial == 0 || tutorial == 12)
			{
				if(GUI.Button(new Rect(plecakButtonOffset.x, plecakButtonOffset.y, plecakButtonSize.x, plecakButtonSize.y), ""))
				{				
					if(TapControlPC_Mobile.aktywnyKucyk == 0)
						plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray;
					else if(TapControlPC_Mobile.aktywnyKucyk == 1)
						plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray2;
					else if(TapControlPC_Mobile.aktywnyKucyk == 2)
						plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray3;
					item = -1;
					// The height counts full rows plus a partial one. Fourteen items give 14/7 = 2
					// rows with no remainder, so 2h + 20; a fifteenth item adds another h + 10.
					plecakScrollViewSize.y = (plecakDane.Length/7) * plecakItemsJasne[0].height + (10 * (plecakDane.Length/7));
					if(plecakDane.Length%7 != 0)
						plecakScrollViewSize.y += plecakItemsJasne[0].height + 10;
					kucyk_GUI_kamera.enabled = false;
					plecakTooltipText = "";
					if(tutorial == 12)
						tutorial++;
					plecak = true;
				}
				if(Input.GetKeyDown(KeyCode.I))
				{				
					if(TapControlPC_Mobile.aktywnyKucyk == 0)
						plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray;
					else if(TapControlPC_Mobile.aktywnyKucyk == 1)
						plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray2;
					else if(TapControlPC_Mobile.aktywnyKucyk == 2)
						plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray3;
					item = -1;
					plecakScrollViewSize.y = (plecakDane.Length/7) * plecakItemsJasne[0].height + (10 * (plecakDane.Length/7));
					if(plecakDane.Length%7 != 0)
						plecakScrollViewSize.y += plecakItemsJasne[0].height + 10;
					kucyk_GUI_kamera.enabled = false;
					plecakTooltipText = "";
					if(tutorial == 12)
						tutorial++;
					plecak = true;
				}
			}
		}
		// The backpack panel follows tutorial steps. Selecting any item at step 13 moves to 14,
		// and double-click actions run only at step 0. The close button is hidden at 13 and 14 and
		// moves 15 to 16, and selling is hidden at 14.
		if(plecak == true)
		{
			GUI.Label(new Rect(0, 0, 1024, 768), plecak_tlo);
			GUI.Label(new Rect(kasaTotaTloRect.x, kasaTotaTloRect.y, kasaTotaTloRect.width, kasaTotaTloRect.height), kasaTlo);
			GUI.Label(new Rect(cenaNapisRect.x, cenaNapisRect.y, cenaNapisRect.width, cenaNapisRect.height), "Sell for:", "kasa");
			GUI.Label(new Rect(kasaTotalNapisRect.x, kasaTotalNapisRect.y, kasaTotalNapisRect.width, kasaTotalNapisRect.height), "Money:", "kasa");
			GUI.Label(new Rect(kasaTotalTextRect.x, kasaTotalTextRect.y, kasaTotalTextRect.width, kasaTotalTextRect.height), kasa_total.ToString(), "kasa");
			GUI.Label(new Rect(cenaTextRect.x, cenaTextRect.y, cenaTextRect.width, cenaTextRect.height), sprzedajZaText, "kasa");
			GUI.Label(new Rect(plecakSprzedajOffset.x, plecakSprzedajOffset.y, plecakUzyjSize.x, plecakUzyjSize.y), textureSwinka);
			plecakScrollViewVector = GUI.BeginScrollView(new Rect(plecakScrollViewPositionOffset.x, plecakScrollViewPositionOffset.y, plecakScrollViewPositionSize.x, plecakScrollViewPositionSize.y), plecakScrollViewVector, new Rect(plecakScrollViewOffset.x, plecakScrollViewOffset.y, plecakScrollViewSize.x, plecakScrollViewSize.y));
			if(plecakDane.Length > 0)
			{
				for(int k = 0; k < plecakDane.Length; k++)
				{
					GUI.Label (new Rect ((k % 7) * (plecakItemsJasne[0].width) + (16 * (k % 7)) , (k / 7) * (plecakItemsJasne[0].height) + (10 * (k / 7)), (plecakItemsJasne[0].width) , (plecakItemsJasne[0].height)), plecakItemsJasne [plecakDane[k]]);
					if(GUI.Button(new Rect((k % 7) * (plecakItemsJasne[0].width) + (16 * (k % 7)), (k / 7) * (plecakItemsJasne[0].height) + (10 * (k / 7)), plecakItemsJasne[0].width, plecakItemsJasne[0].height), "")) 
					{
						// Selection uses the same grid and double-click timers as storage, with
						// OnDoubleClickPlecak given the slot and 0 for left or 1 for right.
						item = k;
						if(tutorial == 13)
							tutorial = 14;
						if( Input.GetMouseButtonUp(0) && tutorial == 0)
						{
							if(disableClicks)
								return;
							if( doubleClickStart > 0 && (Time.time - doubleClickStart) < doubleClickTime ) 
							{
							    OnDoubleClickPlecak(k,0);
							    doubleClickStart = -1;
							    StartCoroutine(lockClicks());
							}
							else
								doubleClickStart = Time.time;
						}
						else if(Input.GetMouseButtonUp(1) && tutorial == 0)
						{
							if(disableClicks2)
								return;
							if( doubleClickStart2 > 0 && (Time.time - doubleClickStart2) < doubleClickTime2 ) 
							{
							    OnDoubleClickPlecak(k,1);
							    doubleClickStart2 = -1;
							    StartCoroutine(lockClicks2());
							}
							else
								doubleClickStart2 = Time.time;
						}
					}
				}
			}
			else
				item = -1;
			if(item != -1)
			{
				// The selected cell is darkened, and the sell price again uses half of
				// przedmiotyCeny rounded down.
				GUI.Label(new Rect ((item % 7) * (plecakItemsJasne[0].width) + (16 * (item % 7)), (item / 7) * (plecakItemsJasne[0].height) + (10 * (item / 7)) , (plecakItemsJasne[0].width), (plecakItemsJasne[0].height)), plecakItemsCiemne [plecakDane[item]]);
				sprzedajZaText = (przedmiotyCeny[plecakDane[item]]/2).ToString();
			}
			else
				sprzedajZaText = "0";
			GUI.EndScrollView ();
			if(tutorial != 13 && tutorial != 14 && GUI.Button(new Rect(plecakPowrotOffset.x, plecakPowrotOffset.y, plecakPowrotSize.x, plecakPowrotSize.y), "", "przyciskZamknij") && Input.GetMouseButtonUp(0))
			{
				plecakTooltipText = "";
				if(tutorial == 15)
					tutorial = 16;
				plecak = false;
			}
			GUI.Label(new Rect(plecakTooltipOffset.x, plecakTooltipOffset.y, plecakTooltipSize.x, plecakTooltipSize.y), plecakTooltipText, "plecakTooltip");
			// plecakPrezent selects the mode. False offers selling, using and, when
			// plecakRozbudowany is set, storage transfer. True replaces all of these with a single
			// gift button for item ids 13 to 44.
			if(plecakPrezent == false)
			{
				if(item != -1)
					if(tutorial != 14 && GUI.Button(new Rect(plecakSprzedajOffset.x, plecakSprzedajOffset.y, plecakUzyjSize.x, plecakUzyjSize.y), "", "przyciskSprzedaj") && Input.GetMouseButtonUp(0))
					{
						audio.clip = kasaSound;
						audio.Play();
						// The sale removes the slot through "RemoveItem", with the slot index and
						// active pony packed in a Vector2. It then re-reads that pony's array from
						// PlecakController and recomputes the grid height before clearing the
						// selection.
						int cena = przedmiotyCeny[plecakDane[item]]/2;
						if(plecakDane[item] == 0)
							StartCoroutine(ShowTooltipPlecak("+"+cena+" PONYPENNIES"));
						else
							StartCoroutine(ShowTooltipPlecak("+"+cena+" PONYPENNIES"));
						kasa_total += cena;
						gameObject.SendMessage("RemoveItem", new Vector2(item, TapControlPC_Mobile.aktywnyKucyk));
						if(TapControlPC_Mobile.aktywnyKucyk == 0)
							plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray;
						else if(TapControlPC_Mobile.aktywnyKucyk == 1)
							plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray2;
						else if(TapControlPC_Mobile.aktywnyKucyk == 2)
							plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray3;
						plecakScrollViewSize.y = (plecakDane.Length/7) * plecakItemsJasne[0].height + (10 * (plecakDane.Length/7));
						if(plecakDane.Length%7 != 0)
							plecakScrollViewSize.y += plecakItemsJasne[0].height + 10;
						item = -1;
					}
				// The use button exists only for ids 0 to 12, 18 to 28 and 32 to 34. Food values
				// are: id 0 gives 10, 1 to 6 give 20, 7 to 9 give 30, 10 gives 20, 11 and 12 give
				// 30, and 32 to 34 give 60, each followed by PlecakJedzenie. Ids 18 to 22 call
				// PlecakPilki, 23 to 27 PlecakFajerwerki, and 28 PlecakKlasy.
				if(item != -1)
					if((plecakDane[item] >= 0 && plecakDane[item] < 13) || (plecakDane[item] >= 18 && plecakDane[item] < 29) || (plecakDane[item] >= 32 && plecakDane[item] < 35))
					{
						if(GUI.Button(new Rect(plecakUzyjOffset.x, plecakUzyjOffset.y, plecakUzyjSize.x, plecakUzyjSize.y), "", "przyciskUzyj") && Input.GetMouseButtonUp(0))
							if(plecakDane[item] == 0)
							{
								StartCoroutine(ShowTooltipPlecak("+1 HUNGER/THIRST"));
								// The value passed to AddGlod is ten times the tooltip's figure,
								// matching the 10 points per dot on the HUD's hunger row.
								AddGlod(10);
								PlecakJedzenie(item);
							}
							else if(plecakDane[item] > 0 && plecakDane[item] < 7)
							{
								StartCoroutine(ShowTooltipPlecak("+2 HUNGER/THIRST"));
								AddGlod(20);
								PlecakJedzenie(item);
							}
							else if(plecakDane[item] > 6 && plecakDane[item] < 10)
							{
								StartCoroutine(ShowTooltipPlecak("+3 HUNGER/THIRST"));
								AddGlod(30);
								PlecakJedzenie(item);
							}
							else if(plecakDane[item] == 10)
							{
								StartCoroutine(ShowTooltipPlecak("+2 HUNGER/THIRST"));
								AddGlod(20);
								PlecakJedzenie(item);
							}
							else if(plecakDane[item] > 10 && plecakDane[item] < 13)
							{
								StartCoroutine(ShowTooltipPlecak("+3 HUNGER/THIRST"));
								AddGlod(30);
								PlecakJedzenie(item);
							}
							else if(plecakDane[item] >= 18 && plecakDane[item] < 23)
								PlecakPilki(item);
							else if(plecakDane[item] >= 23 && plecakDane[item] < 28)
								PlecakFajerwerki(item);
							else if(plecakDane[item] == 28)
								PlecakKlasy(item);
							else if(plecakDane[item] == 32 || plecakDane[item] == 33 || plecakDane[item] == 34)
							{
								StartCoroutine(ShowTooltipPlecak("+6 HUNGER/THIRST"));
								AddGlod(60);
								PlecakJedzenie(item);
							}
					}
				// Transfer to storage is available only when the backpack was opened through
				// storage. The item's id goes to czasLink with "SpichlerzAddItem" before the slot
				// is removed by index from the active pony's backpack; the array and height are
				// then refreshed.
				if(item != -1 && plecakRozbudowany)
					if(GUI.Button(new Rect(plecakMagazynPrzeniesOffset.x, plecakMagazynPrzeniesOffset.y, plecakMagazynPrzejdzSize.x, plecakMagazynPrzejdzSize.y), "", "przyciskPrzeniesMagazyn") && Input.GetMouseButtonUp(0))
					{
						audio.clip = wezSound;
						audio.Play();
						czasLink.SendMessage("SpichlerzAddItem", plecakDane[item]);
						gameObject.SendMessage("RemoveItem", new Vector2(item, TapControlPC_Mobile.aktywnyKucyk));
						if(TapControlPC_Mobile.aktywnyKucyk == 0)
							plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray;
						else if(TapControlPC_Mobile.aktywnyKucyk == 1)
							plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray2;
						else if(TapControlPC_Mobile.aktywnyKucyk == 2)
							plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray3;
						plecakScrollViewSize.y = (plecakDane.Length/7) * plecakItemsJasne[0].height + (10 * (plecakDane.Length/7));
						if(plecakDane.Length%7 != 0)
							plecakScrollViewSize.y += plecakItemsJasne[0].height + 10;
						item = -1;
					}
				// Going back to storage clears plecakRozbudowany and closes this panel before
				// calling ShowSpichlerz.
				if(plecakRozbudowany)
					if(GUI.Button(new Rect(plecakMagazynPrzejdzOffset.x, plecakMagazynPrzejdzOffset.y, plecakMagazynPrzejdzSize.x, plecakMagazynPrzejdzSize.y), "", "przyciskPrzejdzMagazyn") && Input.GetMouseButtonUp(0))
					{
						plecakRozbudowany = false;
						plecak = false;
						ShowSpichlerz();
					}
			}
			else if(item != -1 && plecakDane[item] > 12 && plecakDane[item] < 45)
				if(GUI.Button(new Rect(plecakUzyjOffset.x, plecakUzyjOffset.y, plecakUzyjSize.x, plecakUzyjSize.y), "", "przyciskUzyj") && Input.GetMouseButtonUp(0))
				{
					dymekPlayerLink.gameObject.transform.gameObject.SendMessage("SetTarget", kucykiLink[TapControlPC_Mobile.aktywnyKucyk]);
					dymekTargetLink.gameObject.transform.gameObject.SendMessage("SetTarget", targetLink);
					playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "dajPrezent");
					targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "dajPrezent");
					wTrakcie = true;
					if(targetLink.tag == "KucykGlowny")
					{
						gameObject.SendMessage("RemoveItem", new Vector2(item, TapControlPC_Mobile.aktywnyKucyk));
						gameObject.SendMessage("AddItem", new Vector2(plecakDane[item], 0));
					}
					else if(targetLink.tag == "KucykPartner")
					{
						gameObject.SendMessage("RemoveItem", new Vector2(item, TapControlPC_Mobile.aktywnyKucyk));
						gameObject.SendMessage("AddItem", new Vector2(plecakDane[item], 1));
					}
					if(TapControlPC_Mobile.aktywnyKucyk == 0)
						plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray;
					else if(TapControlPC_Mobile.aktywnyKucyk == 1)
						plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray2;
					else if(TapControlPC_Mobile.aktywnyKucyk == 2)
						plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray3;
					plecakScrollViewSize.y = (plecakDane.Length/7) * plecakItemsJasne[0].height + (10 * (plecakDane.Length/7));
					if(plecakDane.Length%7 != 0)
						plecakScrollViewSize.y += plecakItemsJasne[0].height + 10;
					item = -1;
					plecakPrezent = false;
					plecak = false;
				}
			// As in storage, the arrows appear only beyond three full rows of seven items and step
			// 20 units per pass while held.
			if(plecakDane.Length > 21)
			{
				if(GUI.RepeatButton(new Rect(plecakArrowUpOffset.x, plecakArrowUpOffset.y, 50, 50), "", "arrowUp"))
					plecakScrollViewVector.y = plecakScrollViewVector.y-20;
				if(GUI.RepeatButton(new Rect(plecakArrowDownOffset.x, plecakArrowDownOffset.y, 50, 50), "", "arrowDown"))
					plecakScrollViewVector.y = plecakScrollViewVector.y+20;
			}
		}
		// The small menu is opened by its button or the "wyjscie" input button. The current time
		// scale is saved in ostatnieTimeScale before pausing. It is unavailable in building modes,
		// with panels open, and at tutorial steps 63 and 64.
		if(spi == 0 && spanie == 0 && !gratulacje && !male_menu && !ustawienia && !sklep && !statystyki && !statystyki2 && !statystyki3 && !spichlerz && !listaPrzyjaciol && !plecak && !puchary && !praca && !Budowanie.glue && !Budowanie.burzenie && tutorial != 63 && tutorial != 64)
		{
			if(GUI.Button(new Rect(menu_offset.x, menu_offset.y, menu_button_size.x, menu_button_size.y), ""))
			{
				ostatnieTimeScale = Time.timeScale;
				Time.timeScale = 0;
				male_menu = true;
			}
			if(Input.GetButtonDown("wyjscie"))
			{
				ostatnieTimeScale = Time.timeScale;
				Time.timeScale = 0;
				male_menu = true;
			}
		}
		// In the small menu, continue and save both restore ostatnieTimeScale. Save sends
		// "zapisz_xml" with 0 and leaves farma_numer_sceny untouched, while scene-changing paths
		// send 1. The main-menu entry is a RepeatButton without a mouse-up test, so pressing it is
		// enough.
		if (male_menu == true)
		{
			GUI.Label(new Rect(menu_texture_offset.x, menu_texture_offset.y, menu_texture.width, menu_texture.height), menu_texture);
			if(GUI.Button (new Rect(gramdalej_offset.x, gramdalej_offset.y, 264, 81), "", "gramdalej") && Input.GetMouseButtonUp (0))
			{
				Time.timeScale = ostatnieTimeScale;
				male_menu = false;
			}
			if(GUI.Button (new Rect(ustawienia_offset.x, ustawienia_offset.y, 264, 81), "", "ustawienia") && Input.GetMouseButtonUp (0))
			{
				male_menu = false;
				ustawienia = true;
			}
			if(GUI.Button(new Rect(zapisz_gre_offset.x, zapisz_gre_offset.y, 264, 81), "", "zapiszgre") && Input.GetMouseButtonUp (0))
			{
				Time.timeScale = ostatnieTimeScale;
				ZapiszDane();
				xml.SendMessage("zapisz_xml",(object)0);
				male_menu = false;
			}
			if(GUI.RepeatButton(new Rect(menu_glowne_offset.x, menu_glowne_offset.y, 264, 81), "", "menuglowne"))
			{
				Time.timeScale = 1;
				ZapiszDane();
				male_menu = false;
				farma_numer_sceny = menu_glowne_numer_sceny;
				xml.SendMessage("zapisz_xml",1);
			}
		}
		// The building shop is opened by the button, styled "budowanieButton"+wyglad, or the B
		// key, only for an adult pony with everything closed. At steps 4, 7, 17, 22, 29, 36, 41,
		// 48 and 53 opening it advances the step by one. Opening also stops placement and
		// demolition and sets Budowanie.usun_ukladany, which section 0 clears again.
		if(dorosly == 1 && spi == 0 && !dymkiRelacje && !listaKucykow && spanie == 0 && !gratulacje && !idzDo && !sklep && !ustawienia && !statystyki && !statystyki2 && !statystyki3 && !spichlerz && !male_menu && !gazeta && !plecak && !puchary && !praca && !listaPrzyjaciol && !Budowanie.glue && !Budowanie.burzenie)
		{
			if(tutorial == 0 || tutorial == 4 || tutorial == 7 || tutorial == 17 || tutorial == 22 || tutorial == 29 || tutorial == 36 || tutorial == 41 || tutorial == 48 || tutorial == 53)
			{
				if(GUI.Button(new Rect(sklep_offset.x, sklep_offset.y, sklep_button_size.x, sklep_button_size.y), "", "budowanieButton"+wyglad))
				{
					if(tutorial == 4)
						tutorial++;
					else if(tutorial == 7)
						tutorial++;
					else if(tutorial == 17)
						tutorial++;
					else if(tutorial == 22)
						tutorial++;
					else if(tutorial == 29)
						tutorial++;
					else if(tutorial == 36)
						tutorial++;
					else if(tutorial == 41)
						tutorial++;
					else if(tutorial == 48)
						tutorial++;
					else if(tutorial == 53)
						tutorial++;
					Budowanie.ukladaj = false;
					Budowanie.glue = false;
					Budowanie.usun_ukladany = true;
					Budowanie.glue = false;
					Budowanie.burzenie = false;
					Budowanie.edytor_kolizja = false;
					sklep_dzial=0;
					sklep = true;
				}
				if(Input.GetKeyDown(KeyCode.B))
				{
					if(tutorial == 4)
						tutorial++;
					else if(tutorial == 7)
						tutorial++;
					else if(tutorial == 17)
						tutorial++;
					else if(tutorial == 22)
						tutorial++;
					else if(tutorial == 29)
						tutorial++;
					else if(tutorial == 36)
						tutorial++;
					else if(tutorial == 41)
						tutorial++;
					else if(tutorial == 48)
						tutorial++;
					else if(tutorial == 53)
						tutorial++;
					Budowanie.ukladaj = false;
					Budowanie.glue = false;
					Budowanie.usun_ukladany = true;
					Budowanie.glue = false;
					Budowanie.burzenie = false;
					Budowanie.edytor_kolizja = false;
					sklep_dzial=0;
					sklep = true;
				}
			}
		}
		// GUI_sklep_tlo is indexed by sklep_dzial, so it needs seven backgrounds. Section 0 is the
		// category menu and sections 1 to 6 list items.
		if(sklep)
		{
			kucyk_GUI_kamera.enabled = false;
			GUI.Label(new Rect(0, 0, 1024, 768), GUI_sklep_tlo[sklep_dzial]);
			if(sklep_dzial == 0)
			{
				// Section 0 resets opis to 0 on every pass, so each item section is entered with
				// its first item selected. Sections 4 to 6 offer fewer than 20 items, and this
				// reset means opis starts inside their range.
				Budowanie.usun_ukladany = false;
				opis = 0;
				if(tutorial == 0)
				{
					// With the tutorial finished, all six category buttons are live. Each carries
					// its tooltip in GUIContent for the sklepMenuTooltip label below.
					if(GUI.RepeatButton(new Rect(buttony_duze_offset[0].x, buttony_duze_offset[0].y, buttony_duze[0].width, buttony_duze[0].height), new GUIContent("", sklepTooltipText[0]), "budowanieDekoracjeButton"))
						sklep_dzial=1;
					if(GUI.RepeatButton(new Rect(buttony_duze_offset[1].x, buttony_duze_offset[1].y, buttony_duze[0].width, buttony_duze[0].height), new GUIContent("", sklepTooltipText[1]), "budowanieRoslinyButton"))
						sklep_dzial=2;
					if(GUI.RepeatButton(new Rect(buttony_duze_offset[2].x, buttony_duze_offset[2].y, buttony_duze[0].width, buttony_duze[0].height), new GUIContent("", sklepTooltipText[2]), "budowanieOgrodzeniaButton"))
						sklep_dzial=3;
					if(GUI.RepeatButton(new Rect(buttony_duze_offset[3].x, buttony_duze_offset[3].y, buttony_duze[0].width, buttony_duze[0].height), new GUIContent("", sklepTooltipText[3]), "budowanieWyposazenieButton"))
						sklep_dzial=4;
					if(GUI.RepeatButton(new Rect(buttony_duze_offset[4].x, buttony_duze_offset[4].y, buttony_duze[0].width, buttony_duze[0].height), new GUIContent("", sklepTooltipText[4]), "budowanieStajnieButton"))
						sklep_dzial=5;
					if(GUI.RepeatButton(new Rect(buttony_duze_offset[5].x, buttony_duze_offset[5].y, buttony_duze[0].width, buttony_duze[0].height), new GUIContent("", sklepTooltipText[5]), "budowanieChodnikiButton"))
						sklep_dzial=6;
				}
				// During the tutorial, only the category the current step points at is clickable,
				// and pressing it sets the next step. Step 8 opens section 5 and becomes 9; step
				// 23 opens section 2 and becomes 24; steps 18, 30, 37, 42, 49 and 54 open section
				// 4 and each move up by one.
				if(tutorial == 8)
					if(GUI.RepeatButton(new Rect(buttony_duze_offset[4].x, buttony_duze_offset[4].y, buttony_duze[0].width, buttony_duze[0].height), new GUIContent("", sklepTooltipText[4]), "budowanieStajnieButton"))
					{
						sklep_dzial=5;
						tutorial = 9;
					}
				if(tutorial == 18)
					if(GUI.RepeatButton(new Rect(buttony_duze_offset[3].x, buttony_duze_offset[3].y, buttony_duze[0].width, buttony_duze[0].height), new GUIContent("", sklepTooltipText[3]), "budowanieWyposazenieButton"))
					{
						sklep_dzial=4;
						tutorial = 19;
					}
				if(tutorial == 23)
					if(GUI.RepeatButton(new Rect(buttony_duze_offset[1].x, buttony_duze_offset[1].y, buttony_duze[0].width, buttony_duze[0].height), new GUIContent("", sklepTooltipText[1]), "budowanieRoslinyButton"))
					{
						sklep_dzial=2;
						tutorial = 24;
					}
				if(tutorial == 30)
					if(GUI.RepeatButton(new Rect(buttony_duze_offset[3].x, buttony_duze_offset[3].y, buttony_duze[0].width, buttony_duze[0].height), new GUIContent("", sklepTooltipText[3]), "budowanieWyposazenieButton"))
					{
						sklep_dzial=4;
						tutorial = 31;
					}
				if(tutorial == 37)
					if(GUI.RepeatButton(new Rect(buttony_duze_offset[3].x, buttony_duze_offset[3].y, buttony_duze[0].width, buttony_duze[0].height), new GUIContent("", sklepTooltipText[3]), "budowanieWyposazenieButton"))
					{
						sklep_dzial=4;
						tutorial = 38;
					}
				if(tutorial == 42)
					if(GUI.RepeatButton(new Rect(buttony_duze_offset[3].x, buttony_duze_offset[3].y, buttony_duze[0].width, buttony_duze[0].height), new GUIContent("", sklepTooltipText[3]), "budowanieWyposazenieButton"))
					{
						sklep_dzial=4;
						tutorial = 43;
					}
				if(tutorial == 49)
					if(GUI.RepeatButton(new Rect(buttony_duze_offset[3].x, buttony_duze_offset[3].y, buttony_duze[0].width, buttony_duze[0].height), new GUIContent("", sklepTooltipText[3]), "budowanieWyposazenieButton"))
					{
						sklep_dzial=4;
						tutorial = 50;
					}
				if(tutorial == 54)
					if(GUI.RepeatButton(new Rect(buttony_duze_offset[3].x, buttony_duze_offset[3].y, buttony_duze[0].width, buttony_duze[0].height), new GUIContent("", sklepTooltipText[3]), "budowanieWyposazenieButton"))
					{
						sklep_dzial=4;
						tutorial = 55;
					}
				GUI.Label(new Rect(sklepTooltipOffset.x, sklepTooltipOffset.y, sklepTooltipSize.x, sklepTooltipSize.y), GUI.tooltip, "sklepMenuTooltip");
				if(tutorial == 0)
				{
					// Close and demolish are available only after the tutorial. At step 5 only
					// demolish is offered, and it moves the step to 6.
					if (GUI.Button(new Rect(powrot1_offset.x, powrot1_offset.y, 92, 92), "", "przyciskZamknij"))
						sklep=false;
					if (GUI.Button(new Rect(burzenie_offset.x, burzenie_offset.y, burzenie_button_size.x, burzenie_button_size.y), "", "sklepUsuwanieButton"))
					{
						sklep=false;
						Budowanie.burzenie=true;
					}
				}
				if(tutorial == 5)
					if (GUI.Button(new Rect(burzenie_offset.x, burzenie_offset.y, burzenie_button_size.x, burzenie_button_size.y), "", "sklepUsuwanieButton"))
					{
						sklep=false;
						Budowanie.burzenie=true;
						tutorial = 6;
					}
			}
			// Section 1 has twenty item buttons, all sized from buttony_male_dzial_1[0] plus 10.
			// Confirming stores (sklep_dzial - 1) * 20 + opis in Budowanie.obiekt_uloz, so each
			// section owns 20 object numbers. Item 7 here becomes 7, while item 7 in section 3
			// becomes 47.
			if(sklep_dzial == 1)
			{
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[0].x, buttony_male_dzial_offset[0].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 0;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[1].x, buttony_male_dzial_offset[1].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 1;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[2].x, buttony_male_dzial_offset[2].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 2;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[3].x, buttony_male_dzial_offset[3].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 3;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[4].x, buttony_male_dzial_offset[4].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 4;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[5].x, buttony_male_dzial_offset[5].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 5;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[6].x, buttony_male_dzial_offset[6].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 6;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[7].x, buttony_male_dzial_offset[7].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 7;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[8].x, buttony_male_dzial_offset[8].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 8;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[9].x, buttony_male_dzial_offset[9].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 9;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[10].x, buttony_male_dzial_offset[10].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 10;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[11].x, buttony_male_dzial_offset[11].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 11;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[12].x, buttony_male_dzial_offset[12].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 12;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[13].x, buttony_male_dzial_offset[13].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 13;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[14].x, buttony_male_dzial_offset[14].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 14;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[15].x, buttony_male_dzial_offset[15].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 15;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[16].x, buttony_male_dzial_offset[16].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 16;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[17].x, buttony_male_dzial_offset[17].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 17;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[18].x, buttony_male_dzial_offset[18].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 18;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[19].x, buttony_male_dzial_offset[19].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 19;

				// The chosen item is redrawn on top with its own texture, and its description from
				// opisy_dekoracje is shown beside the grid.
				GUI.Label(new Rect(buttony_male_dzial_offset[opis].x, buttony_male_dzial_offset[opis].y, buttony_male_dzial_1[opis].width+10, buttony_male_dzial_1[opis].height+10), buttony_male_dzial_1[opis]);
				GUI.Label(new Rect(opisy_offset.x, opisy_offset.y, 250, 533), opisy_dekoracje[opis], "NazwaGracza");
				if (GUI.RepeatButton(new Rect(powrot_offset.x, powrot_offset.y, 92, 92), "", "strzalkaPowrot2"))
					sklep_dzial=0;
				if (GUI.RepeatButton(new Rect(powrot1_offset.x, powrot1_offset.y, 92, 92), "", "przyciskZamknij"))
				{
					sklep=false;
					sklep_dzial=0;
				}
				if (GUI.RepeatButton(new Rect(wybierz_offset.x, wybierz_offset.y, 92, 92), "", "znaczekZielony"))
				{
					Budowanie.obiekt_uloz=(sklep_dzial-1)*20+opis;
					Budowanie.ukladaj=true;
					sklep_dzial=0;
					sklep=false;
				}
				GUI.Label(new Rect(kasa_total_offset.x, kasa_total_offset.y, kasa_total_size.x, kasa_total_size.y), kasa_total.ToString());
			}
			// Section 2 shows its full list only with the tutorial finished. At steps 24 and 25
			// only the scripted path exists: item 13 moves 24 to 25, then confirming moves 25 to
			// 26 and places object 20 + 13 = 33. At any other step this section draws only the
			// background.
			if(sklep_dzial == 2)
			{
				if(tutorial == 0)
				{	
					if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[0].x, buttony_male_dzial_offset[0].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						opis = 0;
					if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[1].x, buttony_male_dzial_offset[1].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						opis = 1;
					if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[2].x, buttony_male_dzial_offset[2].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						opis = 2;
					if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[3].x, buttony_male_dzial_offset[3].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						opis = 3;
					if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[4].x, buttony_male_dzial_offset[4].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						opis = 4;
					if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[5].x, buttony_male_dzial_offset[5].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						opis = 5;
					if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[6].x, buttony_male_dzial_offset[6].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						opis = 6;
					if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[7].x, buttony_male_dzial_offset[7].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						opis = 7;
					if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[8].x, buttony_male_dzial_offset[8].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						opis = 8;
					if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[9].x, buttony_male_dzial_offset[9].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						opis = 9;
					if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[10].x, buttony_male_dzial_offset[10].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						opis = 10;
					if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[11].x, buttony_male_dzial_offset[11].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						opis = 11;
					if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[12].x, buttony_male_dzial_offset[12].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						opis = 12;
					if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[13].x, buttony_male_dzial_offset[13].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						opis = 13;
					if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[14].x, buttony_male_dzial_offset[14].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						opis = 14;
					if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[15].x, buttony_male_dzial_offset[15].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						opis = 15;
					GUI.Label(new Rect(buttony_male_dzial_offset[opis].x, buttony_male_dzial_offset[opis].y, buttony_male_dzial_1[opis].width+10, buttony_male_dzial_2[opis].height+10), buttony_male_dzial_2[opis]);
					GUI.Label(new Rect(opisy_offset.x, opisy_offset.y, 250, 533), opisy_rosliny[opis], "NazwaGracza");
					if (GUI.RepeatButton(new Rect(powrot_offset.x, powrot_offset.y, 92, 92), "", "strzalkaPowrot2"))
						sklep_dzial=0;
					if (GUI.RepeatButton(new Rect(powrot1_offset.x, powrot1_offset.y, 92, 92), "", "przyciskZamknij"))
					{
						sklep=false;
						sklep_dzial=0;
					}
					if (GUI.RepeatButton(new Rect(wybierz_offset.x, wybierz_offset.y, 92, 92), "", "znaczekZielony"))
					{
						Budowanie.obiekt_uloz=(sklep_dzial-1)*20+opis;
						Budowanie.ukladaj=true;
						sklep_dzial=0;
						sklep=false;
					}
					GUI.Label(new Rect(kasa_total_offset.x, kasa_total_offset.y, kasa_total_size.x, kasa_total_size.y), kasa_total.ToString());
				}
				if(tutorial == 24 || tutorial == 25)
				{
					if(tutorial == 24)
						if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[13].x, buttony_male_dzial_offset[13].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						{
							opis = 13;
							tutorial = 25;
						}
					GUI.Label(new Rect(buttony_male_dzial_offset[opis].x, buttony_male_dzial_offset[opis].y, buttony_male_dzial_1[opis].width+10, buttony_male_dzial_2[opis].height+10), buttony_male_dzial_2[opis]);
					GUI.Label(new Rect(opisy_offset.x, opisy_offset.y, 250, 533), opisy_rosliny[opis], "NazwaGracza");
					if(tutorial == 25)
						if (GUI.RepeatButton(new Rect(wybierz_offset.x, wybierz_offset.y, 92, 92), "", "znaczekZielony"))
						{
							tutorial = 26;
							Budowanie.obiekt_uloz=(sklep_dzial-1)*20+opis;
							Budowanie.ukladaj=true;
							sklep_dzial=0;
							sklep=false;
						}
					GUI.Label(new Rect(kasa_total_offset.x, kasa_total_offset.y, kasa_total_size.x, kasa_total_size.y), kasa_total.ToString());
				}
			}
			// Section 3 offers twenty items with no tutorial gating and confirms into object
			// numbers 40 to 59.
			if(sklep_dzial == 3)
			{
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[0].x, buttony_male_dzial_offset[0].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 0;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[1].x, buttony_male_dzial_offset[1].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 1;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[2].x, buttony_male_dzial_offset[2].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 2;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[3].x, buttony_male_dzial_offset[3].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 3;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[4].x, buttony_male_dzial_offset[4].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 4;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[5].x, buttony_male_dzial_offset[5].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 5;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[6].x, buttony_male_dzial_offset[6].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 6;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[7].x, buttony_male_dzial_offset[7].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 7;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[8].x, buttony_male_dzial_offset[8].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 8;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[9].x, buttony_male_dzial_offset[9].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 9;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[10].x, buttony_male_dzial_offset[10].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 10;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[11].x, buttony_male_dzial_offset[11].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 11;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[12].x, buttony_male_dzial_offset[12].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 12;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[13].x, buttony_male_dzial_offset[13].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 13;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[14].x, buttony_male_dzial_offset[14].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 14;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[15].x, buttony_male_dzial_offset[15].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 15;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[16].x, buttony_male_dzial_offset[16].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 16;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[17].x, buttony_male_dzial_offset[17].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 17;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[18].x, buttony_male_dzial_offset[18].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 18;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[19].x, buttony_male_dzial_offset[19].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 19;
				
				GUI.Label(new Rect(buttony_male_dzial_offset[opis].x, buttony_male_dzial_offset[opis].y, buttony_male_dzial_1[opis].width+10, buttony_male_dzial_3[opis].height+10), buttony_male_dzial_3[opis]);
				GUI.Label(new Rect(opisy_offset.x, opisy_offset.y, 250, 533), opisy_ogrodzenia[opis], "NazwaGracza");
				if(GUI.RepeatButton(new Rect(powrot_offset.x, powrot_offset.y, 92, 92), "", "strzalkaPowrot2"))
					sklep_dzial=0;
				if(GUI.RepeatButton(new Rect(powrot1_offset.x, powrot1_offset.y, 92, 92), "", "przyciskZamknij"))
				{
					sklep=false;
					sklep_dzial=0;
				}
				if(GUI.RepeatButton(new Rect(wybierz_offset.x, wybierz_offset.y, 92, 92), "", "znaczekZielony"))
				{
					Budowanie.obiekt_uloz=(sklep_dzial-1)*20+opis;
					Budowanie.ukladaj=true;
					sklep_dzial=0;
					sklep=false;
				}
				GUI.Label(new Rect(kasa_total_offset.x, kasa_total_offset.y, kasa_total_size.x, kasa_total_size.y), kasa_total.ToString());
			}
			// Section 4 has nine items when the tutorial is finished. Tutorial steps pair a pick
			// with a confirm: 19 picks item 5, 20 confirms to 21 (object 65). Likewise 31 to 33
			// uses item 0, 38 to 40 item 4, 43 to 45 item 3, 50 to 52 item 1 and 55 to 57 item 2.
			// No back or close buttons exist during these steps.
			if(sklep_dzial == 4)
			{
				if(tutorial == 0)
				{
					if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[0].x, buttony_male_dzial_offset[0].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						opis = 0;
					if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[1].x, buttony_male_dzial_offset[1].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						opis = 1;
					if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[2].x, buttony_male_dzial_offset[2].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						opis = 2;
					if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[3].x, buttony_male_dzial_offset[3].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						opis = 3;
					if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[4].x, buttony_male_dzial_offset[4].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						opis = 4;
					if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[5].x, buttony_male_dzial_offset[5].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						opis = 5;
					if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[6].x, buttony_male_dzial_offset[6].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						opis = 6;
					if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[7].x, buttony_male_dzial_offset[7].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						opis = 7;
					if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[8].x, buttony_male_dzial_offset[8].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						opis = 8;
					GUI.Label(new Rect(buttony_male_dzial_offset[opis].x, buttony_male_dzial_offset[opis].y, buttony_male_dzial_1[opis].width+10, buttony_male_dzial_1[opis].height+10), buttony_male_dzial_4[opis]);
					GUI.Label(new Rect(opisy_offset.x, opisy_offset.y, 250, 533), opisy_wyposazenie[opis], "NazwaGracza");
					if (GUI.RepeatButton(new Rect(powrot_offset.x, powrot_offset.y, 92, 92), "", "strzalkaPowrot2"))
						sklep_dzial=0;
					if (GUI.RepeatButton(new Rect(powrot1_offset.x, powrot1_offset.y, 92, 92), "", "przyciskZamknij"))
					{
						sklep=false;
						sklep_dzial=0;
					}
					if (GUI.RepeatButton(new Rect(wybierz_offset.x, wybierz_offset.y, 92, 92), "", "znaczekZielony"))
					{
						Budowanie.obiekt_uloz=(sklep_dzial-1)*20+opis;
						Budowanie.ukladaj=true;
						sklep_dzial=0;
						sklep=false;
					}
					GUI.Label(new Rect(kasa_total_offset.x, kasa_total_offset.y, kasa_total_size.x, kasa_total_size.y), kasa_total.ToString());
				}
				if(tutorial == 19 || tutorial == 20 || tutorial == 31 || tutorial == 32 || tutorial == 38 || tutorial == 39 || tutorial == 43 || tutorial == 44 || tutorial == 50 || tutorial == 51 || tutorial == 55 || tutorial == 56)
				{
					if(tutorial == 19)
						if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[5].x, buttony_male_dzial_offset[5].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						{
							opis = 5;
							tutorial = 20;
						}
					if(tutorial == 31)
						if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[0].x, buttony_male_dzial_offset[0].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						{
							opis = 0;
							tutorial = 32;
						}
					if(tutorial == 38)
						if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[4].x, buttony_male_dzial_offset[4].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						{
							opis = 4;
							tutorial = 39;
						}
					if(tutorial == 43)
						if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[3].x, buttony_male_dzial_offset[3].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						{
							opis = 3;
							tutorial = 44;
						}
					if(tutorial == 50)
						if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[1].x, buttony_male_dzial_offset[1].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						{
							opis = 1;
							tutorial = 51;
						}
					if(tutorial == 55)
						if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[2].x, buttony_male_dzial_offset[2].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
						{
							opis = 2;
							tutorial = 56;
						}
					GUI.Label(new Rect(buttony_male_dzial_offset[opis].x, buttony_male_dzial_offset[opis].y, buttony_male_dzial_1[opis].width+10, buttony_male_dzial_1[opis].height+10), buttony_male_dzial_4[opis]);
					GUI.Label(new Rect(opisy_offset.x, opisy_offset.y, 250, 533), opisy_wyposazenie[opis], "NazwaGracza");
					if(tutorial == 20)
						if (GUI.RepeatButton(new Rect(wybierz_offset.x, wybierz_offset.y, 92, 92), "", "znaczekZielony"))
						{
							tutorial = 21;
							Budowanie.obiekt_uloz=(sklep_dzial-1)*20+opis;
							Budowanie.ukladaj=true;
							sklep_dzial=0;
							sklep=false;
						}
					// From step 32 onwards, the confirm button is sized from
					// buttony_male_dzial_1[0] instead of the fixed 92 units used elsewhere.
					if(tutorial == 32)
						if(GUI.RepeatButton(new Rect(wybierz_offset.x, wybierz_offset.y, buttony_male_dzial_1[0].width, buttony_male_dzial_1[0].height), "", "znaczekZielony"))
						{
							tutorial = 33;
							Budowanie.obiekt_uloz=(sklep_dzial-1)*20+opis;
							Budowanie.ukladaj=true;
							sklep_dzial=0;
							sklep=false;
						}
					if(tutorial == 39)
						if(GUI.RepeatButton(new Rect(wybierz_offset.x, wybierz_offset.y, buttony_male_dzial_1[0].width, buttony_male_dzial_1[0].height), "", "znaczekZielony"))
						{
							tutorial = 40;
							Budowanie.obiekt_uloz=(sklep_dzial-1)*20+opis;
							Budowanie.ukladaj=true;
							sklep_dzial=0;
							sklep=false;
						}
					if(tutorial == 44)
						if(GUI.RepeatButton(new Rect(wybierz_offset.x, wybierz_offset.y, buttony_male_dzial_1[0].width, buttony_male_dzial_1[0].height), "", "znaczekZielony"))
						{
							tutorial = 45;
							Budowanie.obiekt_uloz=(sklep_dzial-1)*20+opis;
							Budowanie.ukladaj=true;
							sklep_dzial=0;
							sklep=false;
						}
					if(tutorial == 51)
						if(GUI.RepeatButton(new Rect(wybierz_offset.x, wybierz_offset.y, buttony_male_dzial_1[0].width, buttony_male_dzial_1[0].height), "", "znaczekZielony"))
						{
							tutorial = 52;
							Budowanie.obiekt_uloz=(sklep_dzial-1)*20+opis;
							Budowanie.ukladaj=true;
							sklep_dzial=0;
							sklep=false;
						}
					if(tutorial == 56)
						if(GUI.RepeatButton(new Rect(wybierz_offset.x, wybierz_offset.y, buttony_male_dzial_1[0].width, buttony_male_dzial_1[0].height), "", "znaczekZielony"))
						{
							tutorial = 57;
							Budowanie.obiekt_uloz=(sklep_dzial-1)*20+opis;
							Budowanie.ukladaj=true;
							sklep_dzial=0;
							sklep=false;
						}
					GUI.Label(new Rect(kasa_total_offset.x, kasa_total_offset.y, kasa_total_size.x, kasa_total_size.y), kasa_total.ToString());
				}
			}
			// Section 5 has six items, objects 80 to 85. At step 9 the back and close buttons are
			// hidden, so confirming is the only way out, and it moves the step to 10.
			if(sklep_dzial == 5)
			{
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[0].x, buttony_male_dzial_offset[0].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 0;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[1].x, buttony_male_dzial_offset[1].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 1;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[2].x, buttony_male_dzial_offset[2].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 2;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[3].x, buttony_male_dzial_offset[3].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 3;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[4].x, buttony_male_dzial_offset[4].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 4;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[5].x, buttony_male_dzial_offset[5].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 5;
				GUI.Label(new Rect(buttony_male_dzial_offset[opis].x, buttony_male_dzial_offset[opis].y, buttony_male_dzial_1[opis].width+10, buttony_male_dzial_1[opis].height+10), buttony_male_dzial_5[opis]);
				GUI.Label(new Rect(opisy_offset.x, opisy_offset.y, 250, 533), opisy_stajnie[opis], "NazwaGracza");
				if(tutorial != 9)
				{
					if(GUI.RepeatButton(new Rect(powrot_offset.x, powrot_offset.y, 92, 92), "", "strzalkaPowrot2"))
						sklep_dzial=0;
					if (GUI.RepeatButton(new Rect(powrot1_offset.x, powrot1_offset.y, 92, 92), "", "przyciskZamknij"))
					{
						sklep=false;
						sklep_dzial=0;
					}
				}
				if(GUI.RepeatButton(new Rect(wybierz_offset.x+1, wybierz_offset.y+2, 92, 92), "", "znaczekZielony"))
				{
					Budowanie.obiekt_uloz=(sklep_dzial-1)*20+opis;
					Budowanie.ukladaj=true;
					if(tutorial == 9)
						tutorial = 10;
					sklep_dzial=0;
					sklep=false;
				}
				GUI.Label(new Rect(kasa_total_offset.x, kasa_total_offset.y, kasa_total_size.x, kasa_total_size.y), kasa_total.ToString());
			}
			// Section 6 has five items, so opis stays within 0 to 4 and confirms into objects 100
			// to 104.
			if(sklep_dzial == 6)
			{
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[0].x, buttony_male_dzial_offset[0].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 0;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[1].x, buttony_male_dzial_offset[1].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 1;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[2].x, buttony_male_dzial_offset[2].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 2;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[3].x, buttony_male_dzial_offset[3].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 3;
				if(GUI.RepeatButton(new Rect(buttony_male_dzial_offset[4].x, buttony_male_dzial_offset[4].y, buttony_male_dzial_1[0].width+10, buttony_male_dzial_1[0].height+10), ""))
					opis = 4;
				GUI.Label(new Rect(buttony_male_dzial_offset[opis].x, buttony_male_dzial_offset[opis].y, buttony_male_dzial_1[opis].width+10, buttony_male_dzial_1[opis].height+10), buttony_male_dzial_6[opis]);
				GUI.Label(new Rect(opisy_offset.x, opisy_offset.y, 250, 533), opisy_chodniki[opis], "NazwaGracza");
				if (GUI.RepeatButton(new Rect(powrot_offset.x, powrot_offset.y, 92, 92), "", "strzalkaPowrot2"))
					sklep_dzial=0;
				if (GUI.RepeatButton(new Rect(powrot1_offset.x, powrot1_offset.y, 92, 92), "", "przyciskZamknij"))
				{
					sklep=false;
					sklep_dzial=0;
				}
				if (GUI.RepeatButton(new Rect(wybierz_offset.x, wybierz_offset.y, 92, 92), "", "znaczekZielony"))
				{
					Budowanie.obiekt_uloz=(sklep_dzial-1)*20+opis;
					Budowanie.ukladaj=true;
					sklep_dzial=0;
					sklep=false;
				}
				GUI.Label(new Rect(kasa_total_offset.x, kasa_total_offset.y, kasa_total_size.x, kasa_total_size.y), kasa_total.ToString());
			}
		}
		// The tutorial overlay is drawn while tutorial is not 0 and no statistics, storage, menu,
		// settings, travel, trophies or praca panel is open. It can therefore appear over the
		// backpack, the shop, the newspaper and the friends list.
		if(!gratulacje && tutorial != 0)
			if(!statystyki && !statystyki2 && !statystyki3 && !spichlerz && !male_menu && !ustawienia && !idzDo && !puchary && !praca)
			{
				if(tutorial > 0)
				{
					// Images and offsets are indexed from step 1 and drawn at half the texture's
					// size; a null entry draws nothing for that step.
					if(tutorial_images[tutorial-1] != null)
						GUI.Label(new Rect(tutorial_offset[tutorial-1].x, tutorial_offset[tutorial-1].y, tutorial_images[tutorial-1].width / 2, tutorial_images[tutorial-1].height / 2), tutorial_images[tutorial-1]);
					// Steps with no player action advance on their own through SetTutorial with
					// the next value: 2 to 3 to 4, 16 to 17, 27 to 28 to 29, 34 to 35 to 36, 46 to
					// 47 to 48, 58 to 59, 60 to 61 to 62, and 74 to 0. A new coroutine is started
					// on every pass while the step holds.
					if(tutorial == 2)
						StartCoroutine(SetTutorial(3));
					else if(tutorial == 3)
						StartCoroutine(SetTutorial(4));
					else if(tutorial == 16)
						StartCoroutine(SetTutorial(17));
					else if(tutorial == 27)
						StartCoroutine(SetTutorial(28));
					else if(tutorial == 28)
						StartCoroutine(SetTutorial(29));
					else if(tutorial == 34)
						StartCoroutine(SetTutorial(35));
					else if(tutorial == 35)
						StartCoroutine(SetTutorial(36));
					else if(tutorial == 46)
						StartCoroutine(SetTutorial(47));
					else if(tutorial == 47)
						StartCoroutine(SetTutorial(48));
					else if(tutorial == 58)
						StartCoroutine(SetTutorial(59));
					else if(tutorial == 60)
						StartCoroutine(SetTutorial(61));
					else if(tutorial == 61)
						StartCoroutine(SetTutorial(62));
					else if(tutorial == 74)
						StartCoroutine(SetTutorial(0));
				}
				
			}
	}
	else
	{
		// The loading screen adds one dot at y 706 per progress point, up to 14. The first three
		// sit at 220, 260 and 300, and the rest are 40.3 apart from there. Progress 5 shows dots
		// at 220, 260, 300, 340.3 and 380.6, and 14 or more shows all of them.
		GUI.DrawTexture(new Rect(0, 0, 1024, 768), display);
		if(progress >= 1)
			GUI.DrawTexture(new Rect(220, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
		if(progress >= 2)
			GUI.DrawTexture(new Rect(260, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
		if(progress >= 3)
			GUI.DrawTexture(new Rect(300, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
		if(progress >= 4)
			GUI.DrawTexture(new Rect(340.3f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
		if(progress >= 5)
			GUI.DrawTexture(new Rect(380.6f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
		if(progress >= 6)
			GUI.DrawTexture(new Rect(420.9f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
		if(progress >= 7)
			GUI.DrawTexture(new Rect(461.2f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
		if(progress >= 8)
			GUI.DrawTexture(new Rect(501.5f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
		if(progress >= 9)
			GUI.DrawTexture(new Rect(541.8f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
		if(progress >= 10)
			GUI.DrawTexture(new Rect(582.1f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
		if(progress >= 11)
			GUI.DrawTexture(new Rect(622.4f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
		if(progress >= 12)
			GUI.DrawTexture(new Rect(662.7f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
		if(progress >= 13)
			GUI.DrawTexture(new Rect(703, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
		if(progress >= 14)
			GUI.DrawTexture(new Rect(743.3f, 706, loadingPoint.width, loadingPoint.height), loadingPoint);
	}
}

}
