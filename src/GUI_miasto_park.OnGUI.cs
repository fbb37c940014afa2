/*
 * Draws every screen of GUI_miasto_park's immediate-mode interface on each GUI pass, and turns
 * button presses and keys into changes of instance flags, shared fields and scene-load requests.
 * Each pass scales GUI.matrix, places a cursor window at the mouse and sets the skin. It then
 * draws the praca overlay when praca is set and, unless hide is set, either the loading screen or
 * the location interface. Inside the location interface, a set of boolean flags (statystyki,
 * statystyki2, statystyki3, idzDo, gazeta, plecak, puchary, male_menu, ustawienia,
 * listaPrzyjaciol, the minigry flags and the gratulacje flags) picks which screen appears, and
 * most entry buttons require the other flags to be clear, so normally one screen is open at a
 * time. Leaving the scene usually sets Time.timeScale to 1, calls ZapiszDane, often records
 * LocationController fields, stamps timeLerp, stores a scene index in farma_numer_sceny and sets
 * loading, which later passes render as the loading screen.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = System.Array;

public partial class GUI_miasto_park : MonoBehaviour
{
    /// <summary>
    /// Unity calls OnGUI once for every GUI event, such as layout, repaint and each input event, so
    /// this body can run several times within one frame. A flag changed in one pass is seen by
    /// later passes, and several screens rely on that, such as the welcome boards, loading and the
    /// statystyki pages. Buttons only return true in the pass that handles the click event, so work
    /// inside a button branch runs once per click.
    /// </summary>
    public virtual void OnGUI() {
        // Builds a translate-and-scale matrix. A layout point p ends up at p times (screenWidth /
        // HorizontalResolution, screenHeight / VerticalResolution), shifted by (guiOffsetX,
        // guiOffsetY). For example, with screenWidth 2048 and HorizontalResolution 1024, every x
        // and width below is doubled before the offset is added. Every Rect in the rest of the
        // method, including the full-area 1024 by 768 labels, is written in these unscaled layout
        // units.
        GUI.matrix = Matrix4x4.TRS(new Vector3(this.guiOffsetX, this.guiOffsetY, 0.0f), Quaternion.identity, new Vector3(this.screenWidth / this.HorizontalResolution, this.screenHeight / this.VerticalResolution, 1.0f));

        // Window 500 is a CursorScale by CursorScale square placed one unit right of and below
        // Event.current.mousePosition, and WindowLoop draws its contents in GroundStyle with no
        // title. It is rebuilt on every pass so it follows the mouse. It is created before
        // GUI.skin is assigned, and its style is passed explicitly.
        GUI.Window(500, new Rect(Event.current.mousePosition.x + 1.0f, Event.current.mousePosition.y + 1.0f, (float) this.CursorScale, (float) this.CursorScale), this.WindowLoop, string.Empty, this.GroundStyle);
        // The cursor window is raised again on every pass so it stays in front of any other
        // window, including window 0 that the Relations branch opens further down.
        GUI.BringWindowToFront(500);
        // From here on every control uses guiSkin. String style names such as "przyciskZamknij",
        // "kasa" or "farmaButton0" are looked up in this skin, so each name used below must exist
        // in it for the control to get its intended look.
        GUI.skin = this.guiSkin;
        // Loop counter for the praca progress dots. It is declared at method scope but only used
        // inside the praca block.
        int pracaIndex;
        // The praca overlay is drawn before the hide and loading checks, so it shows even while
        // hide is set or the loading screen is up, and the location UI below is drawn on top of it
        // in the same pass. The base HUD further down lists praca among its blocking flags, so
        // while praca is set the HUD background is not drawn over this overlay.
        if (praca) {
            // Each of the eight recognised obecnaPraca strings picks one index from 0 to 7 of
            // ekranPracaTloImages and fills the whole 1024 by 768 area. Any other value, for
            // example "brak", matches no branch and draws no background, while the dots and the
            // rest of the block still draw.
            if (obecnaPraca == "salonPieknosci")
                GUI.Label(new Rect(0.0f, 0.0f, 1024f, 768f), this.ekranPracaTloImages[0]);
            else if (obecnaPraca == "apteka")
                GUI.Label(new Rect(0.0f, 0.0f, 1024f, 768f), this.ekranPracaTloImages[1]);
            else if (obecnaPraca == "restauracja")
                GUI.Label(new Rect(0.0f, 0.0f, 1024f, 768f), this.ekranPracaTloImages[2]);
            else if (obecnaPraca == "teatr")
                GUI.Label(new Rect(0.0f, 0.0f, 1024f, 768f), this.ekranPracaTloImages[3]);
            else if (obecnaPraca == "szkola")
                GUI.Label(new Rect(0.0f, 0.0f, 1024f, 768f), this.ekranPracaTloImages[4]);
            else if (obecnaPraca == "sklep")
                GUI.Label(new Rect(0.0f, 0.0f, 1024f, 768f), this.ekranPracaTloImages[5]);
            else if (obecnaPraca == "placZabaw")
                GUI.Label(new Rect(0.0f, 0.0f, 1024f, 768f), this.ekranPracaTloImages[6]);
            else if (obecnaPraca == "kawiarnia")
                GUI.Label(new Rect(0.0f, 0.0f, 1024f, 768f), this.ekranPracaTloImages[7]);
            // Draws pracaProgress + 1 dots, so progress 0 already shows one dot. Dot i sits at
            // pracaStartPoint.x + i * kropka3Odstep on the fixed row pracaStartPoint.y. For
            // example, progress 2, start x 100 and spacing 30 give dots at 100, 130 and 160. A
            // pracaProgress of -1 or lower draws none. The math is done in double and then cast
            // back to float, so fractional spacing is kept.
            for (pracaIndex = 0; pracaIndex < this.pracaProgress + 1; ++pracaIndex)
                GUI.DrawTexture(new Rect((float) ((double) pracaIndex * (double) this.kropka3Odstep + (double) this.pracaStartPoint.x), this.pracaStartPoint.y, this.kropka3Size.x, this.kropka3Size.y), this.pracaZielonaKropkaTexture);
            // When pracaKoniec is set, an extra label image is drawn at ekranPracaLabelOffset. Its
            // index in ekranPracaLabelImages matches the one used for the background above, so an
            // unknown obecnaPraca also gets no end label.
            if (this.pracaKoniec) {
                if (obecnaPraca == "salonPieknosci")
                    GUI.Label(new Rect(this.ekranPracaLabelOffset.x, this.ekranPracaLabelOffset.y, this.ekranPracaLabelSize.x, this.ekranPracaLabelSize.y), this.ekranPracaLabelImages[0]);
                else if (obecnaPraca == "apteka")
                    GUI.Label(new Rect(this.ekranPracaLabelOffset.x, this.ekranPracaLabelOffset.y, this.ekranPracaLabelSize.x, this.ekranPracaLabelSize.y), this.ekranPracaLabelImages[1]);
                else if (obecnaPraca == "restauracja")
                    GUI.Label(new Rect(this.ekranPracaLabelOffset.x, this.ekranPracaLabelOffset.y, this.ekranPracaLabelSize.x, this.ekranPracaLabelSize.y), this.ekranPracaLabelImages[2]);
                else if (obecnaPraca == "teatr")
                    GUI.Label(new Rect(this.ekranPracaLabelOffset.x, this.ekranPracaLabelOffset.y, this.ekranPracaLabelSize.x, this.ekranPracaLabelSize.y), this.ekranPracaLabelImages[3]);
                else if (obecnaPraca == "szkola")
                    GUI.Label(new Rect(this.ekranPracaLabelOffset.x, this.ekranPracaLabelOffset.y, this.ekranPracaLabelSize.x, this.ekranPracaLabelSize.y), this.ekranPracaLabelImages[4]);
                else if (obecnaPraca == "sklep")
                    GUI.Label(new Rect(this.ekranPracaLabelOffset.x, this.ekranPracaLabelOffset.y, this.ekranPracaLabelSize.x, this.ekranPracaLabelSize.y), this.ekranPracaLabelImages[5]);
                else if (obecnaPraca == "placZabaw")
                    GUI.Label(new Rect(this.ekranPracaLabelOffset.x, this.ekranPracaLabelOffset.y, this.ekranPracaLabelSize.x, this.ekranPracaLabelSize.y), this.ekranPracaLabelImages[6]);
                else if (obecnaPraca == "kawiarnia")
                    GUI.Label(new Rect(this.ekranPracaLabelOffset.x, this.ekranPracaLabelOffset.y, this.ekranPracaLabelSize.x, this.ekranPracaLabelSize.y), this.ekranPracaLabelImages[7]);
            }
            // pracaFirstTime makes StartPraca start only once even though OnGUI runs several times
            // per frame. Setting the flag straight after StartCoroutine stops later passes from
            // starting a second copy. This method never clears it, so another start needs the flag
            // reset to false somewhere else.
            if (!this.pracaFirstTime) {
                // StartPraca runs as a coroutine, so it continues across frames independently of
                // OnGUI. The overlay above only reflects whatever pracaProgress and pracaKoniec
                // hold on each pass.
                this.StartCoroutine(this.StartPraca());
                this.pracaFirstTime = true;
            }
        }
        // Index for the zawodyArray icons on the first statystyki page. It is declared out here
        // only because it is shared with no other block.
        int zawodIndex;
        // hide suppresses both the loading screen and every location screen. The cursor window and
        // the praca overlay above are still drawn while it is set.
        if (!this.hide) {
            // While loading is true only the loading screen is drawn. The else branch holding all
            // location screens is skipped, so no button below can fire until loading is cleared.
            if (this.loading) {
                // The display texture covers the whole layout area as the loading backdrop. The
                // dots below are drawn over it.
                GUI.DrawTexture(new Rect(0.0f, 0.0f, 1024f, 768f), this.display);
                // Each whole unit of progress adds one more loadingPoint dot on the row y 706. The
                // fourteen thresholds 1 to 14 map to x 220, 260 and 300, then to 340.3 and up in
                // steps of about 40.3, ending at 743.3. Each dot uses the texture's own pixel
                // width and height. For example, progress 3.5 passes thresholds 1, 2 and 3, so
                // dots appear at 220, 260 and 300.
                if ((double) this.progress >= 1.0)
                    GUI.DrawTexture(new Rect(220f, 706f, (float) this.loadingPoint.width, (float) this.loadingPoint.height), this.loadingPoint);
                if ((double) this.progress >= 2.0)
                    GUI.DrawTexture(new Rect(260f, 706f, (float) this.loadingPoint.width, (float) this.loadingPoint.height), this.loadingPoint);
                if ((double) this.progress >= 3.0)
                    GUI.DrawTexture(new Rect(300f, 706f, (float) this.loadingPoint.width, (float) this.loadingPoint.height), this.loadingPoint);
                if ((double) this.progress >= 4.0)
                    GUI.DrawTexture(new Rect(340.3f, 706f, (float) this.loadingPoint.width, (float) this.loadingPoint.height), this.loadingPoint);
                if ((double) this.progress >= 5.0)
                    GUI.DrawTexture(new Rect(380.6f, 706f, (float) this.loadingPoint.width, (float) this.loadingPoint.height), this.loadingPoint);
                if ((double) this.progress >= 6.0)
                    GUI.DrawTexture(new Rect(420.9f, 706f, (float) this.loadingPoint.width, (float) this.loadingPoint.height), this.loadingPoint);
                if ((double) this.progress >= 7.0)
                    GUI.DrawTexture(new Rect(461.2f, 706f, (float) this.loadingPoint.width, (float) this.loadingPoint.height), this.loadingPoint);
                if ((double) this.progress >= 8.0)
                    GUI.DrawTexture(new Rect(501.5f, 706f, (float) this.loadingPoint.width, (float) this.loadingPoint.height), this.loadingPoint);
                if ((double) this.progress >= 9.0)
                    GUI.DrawTexture(new Rect(541.8f, 706f, (float) this.loadingPoint.width, (float) this.loadingPoint.height), this.loadingPoint);
                if ((double) this.progress >= 10.0)
                    GUI.DrawTexture(new Rect(582.1f, 706f, (float) this.loadingPoint.width, (float) this.loadingPoint.height), this.loadingPoint);
                if ((double) this.progress >= 11.0)
                    GUI.DrawTexture(new Rect(622.4f, 706f, (float) this.loadingPoint.width, (float) this.loadingPoint.height), this.loadingPoint);
                if ((double) this.progress >= 12.0)
                    GUI.DrawTexture(new Rect(662.7f, 706f, (float) this.loadingPoint.width, (float) this.loadingPoint.height), this.loadingPoint);
                if ((double) this.progress >= 13.0)
                    GUI.DrawTexture(new Rect(703f, 706f, (float) this.loadingPoint.width, (float) this.loadingPoint.height), this.loadingPoint);
                // At progress 14 or more all fourteen dots are drawn and OnGUI returns straight
                // away. Below 14 the method also ends, because the location UI is in the else
                // branch.
                if ((double) this.progress >= 14.0) {
                    GUI.DrawTexture(new Rect(743.3f, 706f, (float) this.loadingPoint.width, (float) this.loadingPoint.height), this.loadingPoint);
                    return;
                }
            }
            else {
                // Welcome boards appear only when scenariusz is 1. Only the first board in this
                // else-if chain whose plansza counter for the current lokacja is still 0 is drawn,
                // over the full area. Every other location screen is in the final else, so none of
                // them appear until that board is dismissed.
                if (scenariusz == 1 && this.lokacja == lokacje.miasto && this.planszaMiasto == 0) {
                    // planszePowitalne is indexed 0 to 7 by board: miasto, park, staw, las,
                    // centrumRozrywki, and then the three minigry boards.
                    GUI.Label(new Rect(0.0f, 0.0f, 1024f, 768f), this.planszePowitalne[0]);
                    // The close button reuses the statystyki back-button rect, moved down by 5
                    // units. It fires only if the left mouse button was also released this frame.
                    // Setting planszaMiasto to 1 makes the condition false on the next pass, so
                    // the board shows only until it is closed.
                    if (GUI.Button(new Rect(this.statystyki_button_back_offset.x, (float) (this.statystyki_button_back_offset.y + 5), this.statystyki_button_back_size.x, this.statystyki_button_back_size.y), string.Empty, "przyciskZamknij") && Input.GetMouseButtonUp(0))
                        this.planszaMiasto = 1;
                }
                else if (scenariusz == 1 && this.lokacja == lokacje.park && this.planszaPark == 0) {
                    // Same pattern for the park board. planszaPark becomes 1 when the board is
                    // closed.
                    GUI.Label(new Rect(0.0f, 0.0f, 1024f, 768f), this.planszePowitalne[1]);
                    if (GUI.Button(new Rect(this.statystyki_button_back_offset.x, (float) (this.statystyki_button_back_offset.y + 5), this.statystyki_button_back_size.x, this.statystyki_button_back_size.y), string.Empty, "przyciskZamknij") && Input.GetMouseButtonUp(0))
                        this.planszaPark = 1;
                }
                else if (scenariusz == 1 && this.lokacja == lokacje.staw && this.planszaStaw == 0) {
                    // Same pattern for the staw board, cleared through planszaStaw.
                    GUI.Label(new Rect(0.0f, 0.0f, 1024f, 768f), this.planszePowitalne[2]);
                    if (GUI.Button(new Rect(this.statystyki_button_back_offset.x, (float) (this.statystyki_button_back_offset.y + 5), this.statystyki_button_back_size.x, this.statystyki_button_back_size.y), string.Empty, "przyciskZamknij") && Input.GetMouseButtonUp(0))
                        this.planszaStaw = 1;
                }
                else if (scenariusz == 1 && this.lokacja == lokacje.las && this.planszaLas == 0) {
                    // Same pattern for the las board, cleared through planszaLas.
                    GUI.Label(new Rect(0.0f, 0.0f, 1024f, 768f), this.planszePowitalne[3]);
                    if (GUI.Button(new Rect(this.statystyki_button_back_offset.x, (float) (this.statystyki_button_back_offset.y + 5), this.statystyki_button_back_size.x, this.statystyki_button_back_size.y), string.Empty, "przyciskZamknij") && Input.GetMouseButtonUp(0))
                        this.planszaLas = 1;
                }
                else if (scenariusz == 1 && this.lokacja == lokacje.centrumRozrywki && this.planszaCentrumRozrywki == 0) {
                    // The general centrumRozrywki board is tested before the three minigry boards
                    // for the same location. Each of those boards can therefore only appear after
                    // planszaCentrumRozrywki is 1, even if its minigry flag is already set.
                    GUI.Label(new Rect(0.0f, 0.0f, 1024f, 768f), this.planszePowitalne[4]);
                    if (GUI.Button(new Rect(this.statystyki_button_back_offset.x, (float) (this.statystyki_button_back_offset.y + 5), this.statystyki_button_back_size.x, this.statystyki_button_back_size.y), string.Empty, "przyciskZamknij") && Input.GetMouseButtonUp(0))
                        this.planszaCentrumRozrywki = 1;
                }
                else if (scenariusz == 1 && this.lokacja == lokacje.centrumRozrywki && minigry3 && this.planszaParkWodny == 0) {
                    // Shown at centrumRozrywki when minigry3 is set and planszaParkWodny is still
                    // 0. If more than one minigry flag is set, the chain order decides: minigry3
                    // is checked first, then minigry1, then minigry2.
                    GUI.Label(new Rect(0.0f, 0.0f, 1024f, 768f), this.planszePowitalne[5]);
                    if (GUI.Button(new Rect(this.statystyki_button_back_offset.x, (float) (this.statystyki_button_back_offset.y + 5), this.statystyki_button_back_size.x, this.statystyki_button_back_size.y), string.Empty, "przyciskZamknij") && Input.GetMouseButtonUp(0))
                        this.planszaParkWodny = 1;
                }
                else if (scenariusz == 1 && this.lokacja == lokacje.centrumRozrywki && minigry1 && this.planszaCyrk2 == 0) {
                    // Board for minigry1, cleared through planszaCyrk2.
                    GUI.Label(new Rect(0.0f, 0.0f, 1024f, 768f), this.planszePowitalne[6]);
                    if (GUI.Button(new Rect(this.statystyki_button_back_offset.x, (float) (this.statystyki_button_back_offset.y + 5), this.statystyki_button_back_size.x, this.statystyki_button_back_size.y), string.Empty, "przyciskZamknij") && Input.GetMouseButtonUp(0))
                        this.planszaCyrk2 = 1;
                }
                else if (scenariusz == 1 && this.lokacja == lokacje.centrumRozrywki && minigry2 && this.planszaSkatepark == 0) {
                    // Board for minigry2, cleared through planszaSkatepark.
                    GUI.Label(new Rect(0.0f, 0.0f, 1024f, 768f), this.planszePowitalne[7]);
                    if (GUI.Button(new Rect(this.statystyki_button_back_offset.x, (float) (this.statystyki_button_back_offset.y + 5), this.statystyki_button_back_size.x, this.statystyki_button_back_size.y), string.Empty, "przyciskZamknij") && Input.GetMouseButtonUp(0))
                        this.planszaSkatepark = 1;
                }
                else {
                    // The base HUD is drawn only when none of these screen flags is set. That
                    // includes plecak, puchary and praca, so opening any of them removes the HUD
                    // background, the farm and statystyki images and the stat dots, and the
                    // overlay's own background takes their place.
                    if (!gratulacje && !statystyki && !statystyki2 && !statystyki3 && !ustawienia && !listaPrzyjaciol && !plecak && !puchary && !praca && (!gratulacjeMalzenstwo && !gratulacjeDziecko)) {
                        // wyglad picks the visual variant for the HUD background and its two
                        // button images. The settings screen keeps wyglad between 0 and 2, so
                        // GUI_tlo, farmaButtonTexture and statystykiButtonTexture each need at
                        // least three entries.
                        GUI.Label(new Rect(0.0f, 0.0f, 1024f, 768f), this.GUI_tlo[this.wyglad]);
                        // The farm and statystyki images are drawn here as plain labels. The
                        // buttons that react to clicks are laid over the same rects further down,
                        // with stricter conditions such as the tutorial checks, so the image can
                        // be visible while its button is not active.
                        GUI.Label(new Rect(this.powrotFarma_button_offset.x, this.powrotFarma_button_offset.y, this.powrotFarma_button_size.x, this.powrotFarma_button_size.y), this.farmaButtonTexture[this.wyglad]);
                        GUI.Label(new Rect(this.statystyki_button_offset.x, this.statystyki_button_offset.y, this.statystyki_button_size.x, this.statystyki_button_size.y), this.statystykiButtonTexture[this.wyglad]);
                        // The acquaintance prompt shows while dymki is set and none of male_menu,
                        // gazeta, idzDo, plecak or puchary is open. It offers two bubble-styled
                        // buttons.
                        if (this.dymki && !male_menu && (!gazeta && !idzDo) && (!plecak && !puchary)) {
                            // Accepting writes to the AIFriendController on targetLink for the
                            // slot chosen by aktywnyKucyk. Slot 0 sets the friend and its start
                            // day and raises iloscPrzyjaciol2. Slot 1 sets the second friend flag
                            // and start day. Slot 2 only sets the third friend flag. Any other
                            // aktywnyKucyk value skips all three, but the prompt still closes.
                            if (GUI.Button(new Rect(this.buttonZapoznajOffset.x, this.buttonZapoznajOffset.y, this.buttonZapoznajSize.x, this.buttonZapoznajSize.y), string.Empty, "DYMEK_zapoznaj_sie") && Input.GetMouseButtonUp(0)) {
                                if (aktywnyKucyk == 0) {
                                    // iloscPrzyjaciol2 counts only slot 0 acceptances. The
                                    // scenariusz 1 goal on the third statystyki page ticks once it
                                    // is above 4, that is, from the fifth accepted friend.
                                    ++iloscPrzyjaciol2;
                                    this.targetLink.gameObject.GetComponent<AIFriendController>().SetFriend(true);
                                    // The start of the acquaintance is stored as
                                    // CzasController.licznikDniGlobal at the moment of acceptance,
                                    // so later age-of-friendship values can be counted in the same
                                    // day units.
                                    this.targetLink.gameObject.GetComponent<AIFriendController>().czasZnajomosciStart = CzasController.licznikDniGlobal;
                                }
                                else if (aktywnyKucyk == 1) {
                                    this.targetLink.gameObject.GetComponent<AIFriendController>().SetFriend2(true);
                                    this.targetLink.gameObject.GetComponent<AIFriendController>().czasZnajomosciStart2 = CzasController.licznikDniGlobal;
                                }
                                else if (aktywnyKucyk == 2) {
                                    this.targetLink.gameObject.GetComponent<AIFriendController>().SetFriend3(true);
                                }
                                // Switching from dymki to dymkiRelacje closes this prompt. The
                                // Relations window check below runs later in the same pass, so the
                                // window opens in the same pass as the click.
                                this.dymkiRelacje = true;
                                this.dymki = false;
                            }
                            // Declining clears dymki, sends HideRelacje to the player object and
                            // HideImieRozmowa to the target and all its children, then sets
                            // targetLink to null. The HideRelacje call passes DontRequireReceiver,
                            // so no error is logged if nothing handles it.
                            if (GUI.Button(new Rect(this.buttonNieZapoznajOffset.x, this.buttonNieZapoznajOffset.y, this.buttonNieZapoznajSize.x, this.buttonNieZapoznajSize.y), string.Empty, "DYMEK_nie_zapoznawaj_sie") && Input.GetMouseButtonUp(0)) {
                                this.dymki = false;
                                this.playerLink.transform.gameObject.SendMessage("HideRelacje", SendMessageOptions.DontRequireReceiver);
                                this.targetLink.transform.gameObject.BroadcastMessage("HideImieRozmowa");
                                this.targetLink = null;
                            }
                        }
                        // Window 0, titled "Relations", is drawn by WindowFunction while dymki2 or
                        // dymkiRelacje holds and no blocking screen is open. The returned rect is
                        // stored back in windowRect, so a dragged position survives from pass to
                        // pass.
                        if (!male_menu && !gazeta && (!idzDo && !plecak) && !puchary && (this.dymki2 || this.dymkiRelacje)) {
                            this.windowRect = GUI.Window(0, this.windowRect, this.WindowFunction, "Relations");
                            // Focus is forced on window 0 on every pass it is shown, so it keeps
                            // keyboard focus over the cursor window.
                            GUI.FocusWindow(0);
                            // rozmawial is cleared on every pass in which the Relations window is
                            // drawn, not only when it first opens.
                            this.rozmawial = false;
                        }
                        // Enables the HUD character camera and resets its object to the default
                        // local position on every HUD pass. The statystyki page moves the same
                        // object elsewhere, and this line puts it back once that page closes and
                        // the HUD returns.
                        this.kucyk_GUI_kamera.enabled = true;
                        this.kucyk_GUI_object.localPosition = this.kucyk_GUI_kamera_default;
                        GUI.Label(new Rect(this.nazwa_offset.x, this.nazwa_offset.y, this.nazwa_size.x, this.nazwa_size.y), this.nazwa_gracza, "NazwaGracza");
                        // kasa_total is shown with ToString and no formatting, so large values
                        // appear as plain digits.
                        GUI.Label(new Rect(this.kasa_total_main_offset.x, this.kasa_total_main_offset.y, this.kasa_total_main_size.x, this.kasa_total_main_size.y), kasa_total.ToString(), "kasa");
                        // dzienText is indexed directly by CzasController.dzienGlobal, so that
                        // value must stay within dzienText's length.
                        GUI.Label(new Rect(this.dzienTextOffset.x, this.dzienTextOffset.y, this.dzienTextSize.x, this.dzienTextSize.y), this.dzienText[CzasController.dzienGlobal], "labelDzien");
                        // Joins godzinaString, a colon and minutaString into czasText.
                        // RuntimeServices.op_Addition acts here as string concatenation. The text
                        // is rebuilt on every HUD pass, so it follows CzasController's strings
                        // live.
                        this.czasText = RuntimeServices.op_Addition(RuntimeServices.op_Addition(CzasController.godzinaString, ":"), CzasController.minutaString);
                        GUI.Label(new Rect(this.czasTextOffset.x, this.czasTextOffset.y, this.czasTextSize.x, this.czasTextSize.y), this.czasText, "labelCzas");
                        // The friends-list camera is switched off whenever the HUD is drawn. Only
                        // the listaPrzyjaciol screen turns it on.
                        this.kucyk_listaPrzyjaciol_kamera.enabled = false;
                        // Weather icon rules: for "slonce", image 0 is used for godzinaGlobal
                        // above 4 and below 21, meaning 5 through 20 for whole hours, and image 2
                        // otherwise. For example, hour 21 or hour 3 gives image 2. "deszcz" always
                        // uses image 1, and any other pogodaGlobal value draws no icon.
                        if (CzasController.pogodaGlobal == "slonce") {
                            if (CzasController.godzinaGlobal > 4 && CzasController.godzinaGlobal < 21) {
                                GUI.Label(new Rect(this.pogodaOffsetGUI.x, this.pogodaOffsetGUI.y, this.pogodaSizeGUI.x, this.pogodaSizeGUI.y), this.pogodaImagesGUI[0]);
                            } else {
                                GUI.Label(new Rect(this.pogodaOffsetGUI.x, this.pogodaOffsetGUI.y, this.pogodaSizeGUI.x, this.pogodaSizeGUI.y), this.pogodaImagesGUI[2]);
                            }
                        } else if (CzasController.pogodaGlobal == "deszcz") {
                            GUI.Label(new Rect(this.pogodaOffsetGUI.x, this.pogodaOffsetGUI.y, this.pogodaSizeGUI.x, this.pogodaSizeGUI.y), this.pogodaImagesGUI[1]);
                        }
                        // The trophy image is drawn as a label here. The clickable "pucharGUI"
                        // button on the same rect exists only under the stricter dorosly and
                        // tutorial conditions further down.
                        GUI.Label(new Rect(this.pucharOffsetGUI.x, this.pucharOffsetGUI.y, this.pucharSizeGUI.x, this.pucharSizeGUI.y), string.Empty, "pucharGUI");
                        // Ten dots per need. Dot i is green while i is below statGlod / 10 and
                        // yellow otherwise, and dot i sits at glodStartPoint.x + i * kropkaOdstep.
                        // With an integer stat of 73 the quotient is 7, so dots 0 to 6 are green
                        // and 7 to 9 yellow. Values of 100 or more make all ten green, and values
                        // below 10 make all ten yellow.
                        for (int index = 0; index < 10; ++index) {
                            if (index < statGlod / 10)
                                GUI.DrawTexture(new Rect((float) ((double) index * (double) this.kropkaOdstep + (double) this.glodStartPoint.x), this.glodStartPoint.y, this.kropkaSize.x, this.kropkaSize.y), this.kropkaZielonaTexture);
                            else
                                GUI.DrawTexture(new Rect((float) ((double) index * (double) this.kropkaOdstep + (double) this.glodStartPoint.x), this.glodStartPoint.y, this.kropkaSize.x, this.kropkaSize.y), this.kropkaZoltaTexture);
                        }
                        // Same ten-dot rule for statEnergia on the energiaStartPoint row.
                        for (int index = 0; index < 10; ++index) {
                            if (index < statEnergia / 10)
                                GUI.DrawTexture(new Rect((float) ((double) index * (double) this.kropkaOdstep + (double) this.energiaStartPoint.x), this.energiaStartPoint.y, this.kropkaSize.x, this.kropkaSize.y), this.kropkaZielonaTexture);
                            else
                                GUI.DrawTexture(new Rect((float) ((double) index * (double) this.kropkaOdstep + (double) this.energiaStartPoint.x), this.energiaStartPoint.y, this.kropkaSize.x, this.kropkaSize.y), this.kropkaZoltaTexture);
                        }
                        // Same ten-dot rule for statHigiena on the higienaStartPoint row.
                        for (int index = 0; index < 10; ++index) {
                            if (index < statHigiena / 10)
                                GUI.DrawTexture(new Rect((float) ((double) index * (double) this.kropkaOdstep + (double) this.higienaStartPoint.x), this.higienaStartPoint.y, this.kropkaSize.x, this.kropkaSize.y), this.kropkaZielonaTexture);
                            else
                                GUI.DrawTexture(new Rect((float) ((double) index * (double) this.kropkaOdstep + (double) this.higienaStartPoint.x), this.higienaStartPoint.y, this.kropkaSize.x, this.kropkaSize.y), this.kropkaZoltaTexture);
                        }
                        // statSzczescie is compared with exact English strings. "Happy",
                        // "Unhappy", "In love", "Dirty", "Hungry", "Tired" and "Ill" map to
                        // szczescieBuzki indexes 0 to 6, and "Lonely" draws index 1, the same face
                        // as "Unhappy". Any other string, including a difference in case, draws no
                        // face.
                        if (this.statSzczescie == "Happy")
                            GUI.Label(new Rect(this.szczescieBuzkaOffset.x, this.szczescieBuzkaOffset.y, this.szczescieBuzkaSize.x, this.szczescieBuzkaSize.y), this.szczescieBuzki[0]);
                        else if (this.statSzczescie == "Unhappy")
                            GUI.Label(new Rect(this.szczescieBuzkaOffset.x, this.szczescieBuzkaOffset.y, this.szczescieBuzkaSize.x, this.szczescieBuzkaSize.y), this.szczescieBuzki[1]);
                        else if (this.statSzczescie == "In love")
                            GUI.Label(new Rect(this.szczescieBuzkaOffset.x, this.szczescieBuzkaOffset.y, this.szczescieBuzkaSize.x, this.szczescieBuzkaSize.y), this.szczescieBuzki[2]);
                        else if (this.statSzczescie == "Dirty")
                            GUI.Label(new Rect(this.szczescieBuzkaOffset.x, this.szczescieBuzkaOffset.y, this.szczescieBuzkaSize.x, this.szczescieBuzkaSize.y), this.szczescieBuzki[3]);
                        else if (this.statSzczescie == "Hungry")
                            GUI.Label(new Rect(this.szczescieBuzkaOffset.x, this.szczescieBuzkaOffset.y, this.szczescieBuzkaSize.x, this.szczescieBuzkaSize.y), this.szczescieBuzki[4]);
                        else if (this.statSzczescie == "Tired")
                            GUI.Label(new Rect(this.szczescieBuzkaOffset.x, this.szczescieBuzkaOffset.y, this.szczescieBuzkaSize.x, this.szczescieBuzkaSize.y), this.szczescieBuzki[5]);
                        else if (this.statSzczescie == "Ill")
                            GUI.Label(new Rect(this.szczescieBuzkaOffset.x, this.szczescieBuzkaOffset.y, this.szczescieBuzkaSize.x, this.szczescieBuzkaSize.y), this.szczescieBuzki[6]);
                        else if (this.statSzczescie == "Lonely")
                            GUI.Label(new Rect(this.szczescieBuzkaOffset.x, this.szczescieBuzkaOffset.y, this.szczescieBuzkaSize.x, this.szczescieBuzkaSize.y), this.szczescieBuzki[1]);
                    }
                    // The farm-image button opens the idzDo travel panel. It needs no open screen,
                    // clicks not blocked by zablokujKlikanie, praca off and tutorial at 0 or 69.
                    // Its style name is "farmaButton" joined with wyglad, for example
                    // "farmaButton2". At tutorial 69 pressing it moves tutorial to 70, which
                    // reduces the panel to the farm button only.
                    if (!gratulacje && !zablokujKlikanie && (!gratulacjeMalzenstwo && !gratulacjeDziecko) && (!idzDo && !statystyki && (!statystyki2 && !statystyki3) && !ustawienia) && (!male_menu && !listaPrzyjaciol && !plecak && !puchary) && !praca && (tutorial == 0 || tutorial == 69) && GUI.Button(new Rect(this.powrotFarma_button_offset.x, this.powrotFarma_button_offset.y, this.powrotFarma_button_size.x, this.powrotFarma_button_size.y), string.Empty, RuntimeServices.op_Addition("farmaButton", (object)this.wyglad)) && Input.GetMouseButtonUp(0)) {
                        if (tutorial == 69)
                            tutorial = 70;
                        idzDo = true;
                    }
                    // Travel panel. While tutorial is 70 the close button and every destination
                    // except the farm are left out, so the farm is the only way out and pressing
                    // it moves the tutorial on to 71.
                    if (idzDo && !male_menu) {
                        GUI.Label(new Rect(this.idzDoTloOffset.x, this.idzDoTloOffset.y, this.idzDoTloSize.x, this.idzDoTloSize.y), this.idzDoTlo);
                        // The close button is hidden during tutorial step 70 and otherwise just
                        // clears idzDo.
                        if (tutorial != 70 && GUI.Button(new Rect(this.idzDoPowrotOffset.x, this.idzDoPowrotOffset.y, this.idzDoPowrotSize.x, this.idzDoPowrotSize.y), string.Empty, "przyciskZamknij") && Input.GetMouseButtonUp(0))
                            idzDo = false;
                        // Each destination button is left out when lokacja already equals that
                        // place, except the farm, which is always offered. Each button carries its
                        // tooltip in GUIContent. The tooltip label at the end of the panel shows
                        // whichever tooltip belongs to the control under the mouse.
                        if ((this.lokacja != lokacje.miasto && tutorial != 70 && GUI.Button(new Rect(this.idzDoButtonOffset[0].x, this.idzDoButtonOffset[0].y, this.idzDoButtonSize.x, this.idzDoButtonSize.y), new GUIContent(string.Empty, this.idzDoTooltipText[0]), "idzDoMiasto")) && Input.GetMouseButtonUp(0)) {
                            // Resets timeScale to 1 before saving and loading, undoing a pause or
                            // the 2 and 3 speeds set by the speed buttons or the small menu.
                            Time.timeScale = 1f;
                            // ZapiszDane is called before the location fields change and before
                            // loading is set, so the save reflects the state at the moment the
                            // player left.
                            this.ZapiszDane();
                            // lastLocation receives the enum member name of the current lokacja,
                            // for example "park" for lokacje.park, so the string matches the enum
                            // spelling.
                            LocationController.lastLocation = this.lokacja.ToString();
                            idzDo = false;
                            // timeLerp stores the time at which the loading phase began.
                            this.timeLerp = Time.time;
                            // farma_numer_sceny holds the scene index that loading works toward.
                            // Here it is the miasto scene index.
                            this.farma_numer_sceny = this.miastoNumerSceny;
                            // Setting loading routes every later pass to the loading-screen branch
                            // and hides all location screens.
                            this.loading = true;
                        }
                        // The farm destination is offered in every location and also during
                        // tutorial 70, where it moves tutorial to 71. Its scene index is taken
                        // from farmaNumerSceny[rodzajFarmy], so rodzajFarmy must be a valid index
                        // into that array.
                        if (GUI.Button(new Rect(this.idzDoButtonOffset[1].x, this.idzDoButtonOffset[1].y, this.idzDoButtonSize.x, this.idzDoButtonSize.y), new GUIContent(string.Empty, this.idzDoTooltipText[1]), "idzDoFarma") && Input.GetMouseButtonUp(0)) {
                            Time.timeScale = 1f;
                            if (tutorial == 70)
                                tutorial = 71;
                            this.ZapiszDane();
                            LocationController.lastLocation = this.lokacja.ToString();
                            idzDo = false;
                            this.timeLerp = Time.time;
                            this.farma_numer_sceny = this.farmaNumerSceny[rodzajFarmy];
                            this.loading = true;
                        }
                        // Same travel steps for centrumRozrywki. The button is hidden there and
                        // during tutorial 70.
                        if ((this.lokacja != lokacje.centrumRozrywki && tutorial != 70 && GUI.Button(new Rect(this.idzDoButtonOffset[2].x, this.idzDoButtonOffset[2].y, this.idzDoButtonSize.x, this.idzDoButtonSize.y), new GUIContent(string.Empty, this.idzDoTooltipText[2]), "idzDoCentrumRozrywki")) && Input.GetMouseButtonUp(0)) {
                            Time.timeScale = 1f;
                            this.ZapiszDane();
                            LocationController.lastLocation = this.lokacja.ToString();
                            idzDo = false;
                            this.timeLerp = Time.time;
                            this.farma_numer_sceny = this.centrumRozrywkiNumerSceny;
                            this.loading = true;
                        }
                        // Same travel steps for park.
                        if ((this.lokacja != lokacje.park && tutorial != 70 && GUI.Button(new Rect(this.idzDoButtonOffset[3].x, this.idzDoButtonOffset[3].y, this.idzDoButtonSize.x, this.idzDoButtonSize.y), new GUIContent(string.Empty, this.idzDoTooltipText[3]), "idzDoPark")) && Input.GetMouseButtonUp(0)) {
                            Time.timeScale = 1f;
                            this.ZapiszDane();
                            LocationController.lastLocation = this.lokacja.ToString();
                            idzDo = false;
                            this.timeLerp = Time.time;
                            this.farma_numer_sceny = this.parkNumerSceny;
                            this.loading = true;
                        }
                        // Same travel steps for staw.
                        if ((this.lokacja != lokacje.staw && tutorial != 70 && GUI.Button(new Rect(this.idzDoButtonOffset[4].x, this.idzDoButtonOffset[4].y, this.idzDoButtonSize.x, this.idzDoButtonSize.y), new GUIContent(string.Empty, this.idzDoTooltipText[4]), "idzDoStaw")) && Input.GetMouseButtonUp(0)) {
                            Time.timeScale = 1f;
                            this.ZapiszDane();
                            LocationController.lastLocation = this.lokacja.ToString();
                            idzDo = false;
                            this.timeLerp = Time.time;
                            this.farma_numer_sceny = this.stawNumerSceny;
                            this.loading = true;
                        }
                        // Same travel steps for las. Here the lokacja and tutorial checks sit
                        // outside the parentheses, but the result is the same.
                        if (this.lokacja != lokacje.las && tutorial != 70 && (GUI.Button(new Rect(this.idzDoButtonOffset[5].x, this.idzDoButtonOffset[5].y, this.idzDoButtonSize.x, this.idzDoButtonSize.y), new GUIContent(string.Empty, this.idzDoTooltipText[5]), "idzDoLas") && Input.GetMouseButtonUp(0))) {
                            Time.timeScale = 1f;
                            this.ZapiszDane();
                            LocationController.lastLocation = this.lokacja.ToString();
                            idzDo = false;
                            this.timeLerp = Time.time;
                            this.farma_numer_sceny = this.lasNumerSceny;
                            this.loading = true;
                        }
                        // GUI.tooltip holds the tooltip of the hovered control among those already
                        // drawn, so this label has to come after the destination buttons. With no
                        // button hovered it shows an empty string.
                        GUI.Label(new Rect(this.idzDoTooltipOffset.x, this.idzDoTooltipOffset.y, this.idzDoTooltipSize.x, this.idzDoTooltipSize.y), GUI.tooltip, "tooltipMid");
                    }
                    // The statystyki button and the S key are active only with tutorial exactly 0,
                    // praca off and no screen open. Neither sets the statystyki flag here; both
                    // start the GetAllData coroutine, and opening the page is left to that
                    // coroutine.
                    if (!gratulacje && !zablokujKlikanie && !gratulacjeMalzenstwo && !gratulacjeDziecko && (!statystyki && !statystyki2 && !statystyki3) && (!male_menu && !ustawienia && !listaPrzyjaciol && (!plecak && !puchary)) && (tutorial == 0 && !praca)) {
                        if (GUI.Button(new Rect(this.statystyki_button_offset.x, this.statystyki_button_offset.y, this.statystyki_button_size.x, this.statystyki_button_size.y), string.Empty, RuntimeServices.op_Addition("statystykiButton", (object)this.wyglad)))
                            this.StartCoroutine(this.GetAllData());
                        // The S key is read inside OnGUI, and GetKeyDown stays true for the whole
                        // frame in which the key went down.
                        if (Input.GetKeyDown(KeyCode.S))
                            this.StartCoroutine(this.GetAllData());
                    }
                    // First statistics page. Close restores lastTimeScale and clears the flag.
                    // "przyciskDalej2" goes to statystyki2 and "strzalkaPowrot2" to statystyki3,
                    // so the three pages form a loop in both directions.
                    if (statystyki) {
                        GUI.Label(new Rect(0.0f, 0.0f, 1024f, 768f), this.statystyki_tlo);
                        if (GUI.Button(new Rect(this.statystyki_button_back_offset.x, this.statystyki_button_back_offset.y, this.statystyki_button_back_size.x, this.statystyki_button_back_size.y), string.Empty, "przyciskZamknij") && Input.GetMouseButtonUp(0)) {
                            // The saved time scale restored here is lastTimeScale, which is a
                            // different field from the ostatnieTimeScale used by the small menu.
                            Time.timeScale = this.lastTimeScale;
                            statystyki = false;
                        }
                        if (GUI.Button(new Rect(this.statystykiDalejOffset.x, this.statystykiDalejOffset.y, this.statystykiDalejSize.x, this.statystykiDalejSize.y), string.Empty, "przyciskDalej2") && Input.GetMouseButtonUp(0)) {
                            statystyki = false;
                            statystyki2 = true;
                        }
                        if (GUI.Button(new Rect(this.statystyki3PowrotOffset.x, this.statystyki3PowrotOffset.y, this.statystyki3PowrotSize.x, this.statystyki3PowrotSize.y), string.Empty, "strzalkaPowrot2") && Input.GetMouseButtonUp(0)) {
                            statystyki = false;
                            statystyki3 = true;
                        }
                        // Age in days counts the starting day as day 1. For example, wiekStart 10
                        // and licznikDniGlobal 12 give 3. The value is stored in wiek on every
                        // pass the page is open.
                        this.wiek = CzasController.licznikDniGlobal - this.wiekStart + 1;
                        GUI.Label(new Rect(this.statystyki_label_szczescie_offset.x, this.statystyki_label_szczescie_offset.y, this.statystyki_label_text_size.x, this.statystyki_label_text_size.y), this.statSzczescie, "statystykiNapisy");
                        // The singular " day" is used only when wiek is exactly 1. Every other
                        // value, including 0 or negatives, gets " days".
                        if (this.wiek == 1)
                            GUI.Label(new Rect(this.statystyki_label_wiek_offset.x, this.statystyki_label_wiek_offset.y, this.statystyki_label_text_size.x, this.statystyki_label_text_size.y), RuntimeServices.op_Addition(this.wiek.ToString(), " day"), "statystykiNapisy");
                        else
                            GUI.Label(new Rect(this.statystyki_label_wiek_offset.x, this.statystyki_label_wiek_offset.y, this.statystyki_label_text_size.x, this.statystyki_label_text_size.y), RuntimeServices.op_Addition(this.wiek.ToString(), " days"), "statystykiNapisy");
                        GUI.Label(new Rect(this.statystyki_label_stanCywilny_offset.x, this.statystyki_label_stanCywilny_offset.y, this.statystyki_label_text_size.x, this.statystyki_label_text_size.y), this.stanCywilny, "statystykiNapisy");
                        GUI.Label(new Rect(this.statystyki_label_aspiracje_offset.x, this.statystyki_label_aspiracje_offset.y, this.statystyki_label_text_size.x, this.statystyki_label_text_size.y), this.aspiracje, "statystykiNapisy");
                        GUI.Label(new Rect(this.statystyki_label_zdrowie_offset.x, this.statystyki_label_zdrowie_offset.y, this.statystyki_label_text_size.x, this.statystyki_label_text_size.y), this.zdrowie, "statystykiNapisy");
                        // dzieci is this instance's child counter. awanse, dziennyPrzychod and
                        // przepracowanyCzas on the next lines are read without this and shown as
                        // plain ToString values.
                        GUI.Label(new Rect(this.statystyki_label_dzieci_offset.x, this.statystyki_label_dzieci_offset.y, this.statystyki_label_text_size.x, this.statystyki_label_text_size.y), this.dzieci.ToString(), "statystykiNapisy");
                        GUI.Label(new Rect(this.statystyki_label_awanse_offset.x, this.statystyki_label_awanse_offset.y, this.statystyki_label_text_size.x, this.statystyki_label_text_size.y), awanse.ToString(), "statystykiNapisy");
                        GUI.Label(new Rect(this.statystyki_label_dziennyPrzychod_offset.x, this.statystyki_label_dziennyPrzychod_offset.y, this.statystyki_label_text_size.x, this.statystyki_label_text_size.y), dziennyPrzychod.ToString(), "statystykiNapisy");
                        GUI.Label(new Rect(this.statystyki_label_godzinyPracy_offset.x, this.statystyki_label_godzinyPracy_offset.y, this.statystyki_label_text_size.x, this.statystyki_label_text_size.y), przepracowanyCzas.ToString(), "statystykiNapisy");
                        GUI.Label(new Rect(this.statystyki_label_udzialWMinigrach_offset.x, this.statystyki_label_udzialWMinigrach_offset.y, this.statystyki_label_text_size.x, this.statystyki_label_text_size.y), this.udzialWMinigrach.ToString(), "statystykiNapisy");
                        GUI.Label(new Rect(this.statystyki_label_zwyciestwaWMinigrach_offset.x, this.statystyki_label_zwyciestwaWMinigrach_offset.y, this.statystyki_label_text_size.x, this.statystyki_label_text_size.y), this.zwyciestwaWMinigrach.ToString(), "statystykiNapisy");
                        // iloscPrzyjaciol is shown as stored, as a string. The same string is
                        // parsed with parseInt below to decide whether the friends list can open.
                        GUI.Label(new Rect(this.statystyki_label_listaPrzyjaciol_offset.x, this.statystyki_label_listaPrzyjaciol_offset.y, this.statystyki_label_text_size.x, this.statystyki_label_text_size.y), this.iloscPrzyjaciol, "statystykiNapisy");
                        // Topics of 10 characters or fewer are shown unchanged. Anything 11
                        // characters or longer is cut to its first 11 characters and a dot is
                        // added, so a string of exactly 11 characters also gains a trailing dot.
                        // For example, "abcdefghijklmn" becomes "abcdefghijk.".
                        if (this.lubiRozmawiacO.Length < 11)
                            GUI.Label(new Rect(this.statystyki_label_lubiRozmawiacO_offset.x, this.statystyki_label_lubiRozmawiacO_offset.y, this.statystyki_label_text_size.x, this.statystyki_label_text_size.y), this.lubiRozmawiacO, "statystykiNapisy");
                        else
                            GUI.Label(new Rect(this.statystyki_label_lubiRozmawiacO_offset.x, this.statystyki_label_lubiRozmawiacO_offset.y, this.statystyki_label_text_size.x, this.statystyki_label_text_size.y), RuntimeServices.op_Addition(this.lubiRozmawiacO.Substring(0, 11), "."), "statystykiNapisy");
                        GUI.Label(new Rect(this.statystyki_label_ulubionyKucyk_offset.x, this.statystyki_label_ulubionyKucyk_offset.y, this.statystyki_label_text_size.x, this.statystyki_label_text_size.y), this.ulubionyKucyk, "statystykiNapisy");
                        GUI.Label(new Rect(this.statystyki_label_nielubianyKucyk_offset.x, this.statystyki_label_nielubianyKucyk_offset.y, this.statystyki_label_text_size.x, this.statystyki_label_text_size.y), this.nielubianyKucyk, "statystykiNapisy");
                        // The friends-list button exists only when iloscPrzyjaciol parses to a
                        // number above 0. Opening it clears the previous selection and sets the
                        // scroll content height to 80 units per przyjacieleDane entry, matching
                        // the 80-unit rows drawn in the list. For example, 6 friends give a
                        // content height of 480.
                        if (UnityBuiltins.parseInt(this.iloscPrzyjaciol) > 0 && GUI.Button(new Rect(this.statystyki_button_listaPrzyjaciol_offset.x, this.statystyki_button_listaPrzyjaciol_offset.y, this.statystyki_button_listaPrzyjaciol_size.x, this.statystyki_button_listaPrzyjaciol_size.y), this.statystyki_button_listaPrzyjaciol_texture) && Input.GetMouseButtonUp(0)) {
                            statystyki = false;
                            this.przyjacieleSelected = false;
                            this.przyjacieleScrollViewSize.y = (float) (Extensions.get_length((Array) this.przyjacieleDane) * 80);
                            listaPrzyjaciol = true;
                        }
                        // Moves the character display object to its statystyki position for as
                        // long as this page is open. The HUD block resets it to the default
                        // position once the page closes.
                        this.kucyk_GUI_object.localPosition = this.kucyk_GUI_kamera_statystyki;
                        GUI.Label(new Rect(this.nazwa_statystyki_offset.x, this.nazwa_statystyki_offset.y, this.nazwa_size.x, this.nazwa_size.y), this.nazwa_gracza, "NazwaGracza");
                        // Plec_Images is indexed by plec, so plec must be a valid index. The
                        // friends list uses the same array for each friend's Plec.
                        GUI.Label(new Rect(this.plec_offset.x, this.plec_offset.y, this.plec_size.x, this.plec_size.y), this.Plec_Images[this.plec]);
                        // The zawod icons sit 50 units apart on one row inside a horizontal scroll
                        // view. scrollViewZawodyVector is stored back so the arrow buttons below
                        // can move it by one icon width.
                        this.scrollViewZawodyVector = GUI.BeginScrollView(new Rect(this.scrollViewZawodyPositionOffset.x, this.scrollViewZawodyPositionOffset.y, this.scrollViewZawodyPositionSize.x, this.scrollViewZawodyPositionSize.y), this.scrollViewZawodyVector, new Rect(this.scrollViewZawodyOffset.x, this.scrollViewZawodyOffset.y, this.scrollViewZawodySize.x, this.scrollViewZawodySize.y));
                        // Each zawodyArray entry is an index into Zawod_Images, and icon k is
                        // placed at x = k * 50 inside the view.
                        for (zawodIndex = 0; zawodIndex < Extensions.get_length((Array) this.zawodyArray); ++zawodIndex)
                            GUI.Label(new Rect((float) (zawodIndex * 50), 0.0f, 50f, 50f), this.Zawod_Images[this.zawodyArray[zawodIndex]]);
                        GUI.EndScrollView();
                        // The left arrow appears only while the view is scrolled right of 0. Each
                        // press moves it back 50 units, one icon.
                        if (!((double) this.scrollViewZawodyVector.x <= 0.0) && GUI.Button(new Rect(this.zawodStrzalkaLewoOffset.x, this.zawodStrzalkaLewoOffset.y, this.zawodStrzalkaSize.x, this.zawodStrzalkaSize.y), this.zawodStrzalkaLewoTexture))
                            this.scrollViewZawodyVector.x = this.scrollViewZawodyVector.x - 50f;
                        // The right arrow needs more than four entries and disappears once the
                        // offset reaches 200. Starting from 0, four presses of 50 reach that
                        // limit, so the view never scrolls past 200 whatever the array length.
                        if (Extensions.get_length((Array) this.zawodyArray) > 4 && !((double) this.scrollViewZawodyVector.x >= 200.0) && GUI.Button(new Rect(this.zawodStrzalkaPrawoOffset.x, this.zawodStrzalkaPrawoOffset.y, this.zawodStrzalkaSize.x, this.zawodStrzalkaSize.y), this.zawodStrzalkaPrawoTexture))
                            this.scrollViewZawodyVector.x = this.scrollViewZawodyVector.x + 50f;
                    }
                    // Second statistics page. Close restores lastTimeScale, "przyciskDalej2" goes
                    // to statystyki3 and the back arrow returns to statystyki.
                    if (statystyki2) {
                        GUI.Label(new Rect(0.0f, 0.0f, 1024f, 768f), this.statystyki2Tlo);
                        if (GUI.Button(new Rect(this.statystyki_button_back_offset.x, this.statystyki_button_back_offset.y, this.statystyki_button_back_size.x, this.statystyki_button_back_size.y), string.Empty, "przyciskZamknij") && Input.GetMouseButtonUp(0)) {
                            Time.timeScale = this.lastTimeScale;
                            statystyki2 = false;
                        }
                        if (GUI.Button(new Rect(this.statystykiDalejOffset.x, this.statystykiDalejOffset.y, this.statystykiDalejSize.x, this.statystykiDalejSize.y), string.Empty, "przyciskDalej2") && Input.GetMouseButtonUp(0)) {
                            statystyki2 = false;
                            statystyki3 = true;
                        }
                        if (GUI.Button(new Rect(this.statystyki3PowrotOffset.x, this.statystyki3PowrotOffset.y, this.statystyki3PowrotSize.x, this.statystyki3PowrotSize.y), string.Empty, "strzalkaPowrot2") && Input.GetMouseButtonUp(0)) {
                            statystyki2 = false;
                            statystyki = true;
                        }
                        // These rows divide by 100 and draw only green dots, leaving positions at
                        // or above the quotient blank. With an integer statUroda of 450 the
                        // quotient is 4, so four dots appear. Values of 1000 or more fill all ten.
                        // Spacing and size come from kropka2Odstep and kropka2Size.
                        for (int index = 0; index < 10; ++index)
                            if (index < statUroda / 100)
                                GUI.DrawTexture(new Rect((float) ((double) index * (double) this.kropka2Odstep + (double) this.urodaStatStartPoint.x), this.urodaStatStartPoint.y, this.kropka2Size.x, this.kropka2Size.y), this.kropkaZielonaTexture);
                        // Same hundred-per-dot rule for statWiedza.
                        for (int index = 0; index < 10; ++index)
                            if (index < statWiedza / 100)
                                GUI.DrawTexture(new Rect((float) ((double) index * (double) this.kropka2Odstep + (double) this.wiedzaStatStartPoint.x), this.wiedzaStatStartPoint.y, this.kropka2Size.x, this.kropka2Size.y), this.kropkaZielonaTexture);
                        // Same hundred-per-dot rule for statTowarzyskosc.
                        for (int index = 0; index < 10; ++index)
                            if (index < statTowarzyskosc / 100)
                                GUI.DrawTexture(new Rect((float) ((double) index * (double) this.kropka2Odstep + (double) this.towarzyskoscStatStartPoint.x), this.towarzyskoscStatStartPoint.y, this.kropka2Size.x, this.kropka2Size.y), this.kropkaZielonaTexture);
                        // Same hundred-per-dot rule for statKondycja.
                        for (int index = 0; index < 10; ++index)
                            if (index < statKondycja / 100)
                                GUI.DrawTexture(new Rect((float) ((double) index * (double) this.kropka2Odstep + (double) this.kondycjaStatStartPoint.x), this.kondycjaStatStartPoint.y, this.kropka2Size.x, this.kropka2Size.y), this.kropkaZielonaTexture);
                    }
                    // Third statistics page. Its background is statystyki3Tlo[scenariusz - 1], so
                    // scenariusz must be 1 or more. Each scenario ticks its goals with ptaszekTak
                    // or ptaszekNie at its own offset array, and ukonczonyScenariusz equal to 1
                    // ticks every goal regardless of the other values.
                    if (statystyki3) {
                        GUI.Label(new Rect(0.0f, 0.0f, 1024f, 768f), this.statystyki3Tlo[scenariusz - 1]);
                        if (GUI.Button(new Rect(this.statystyki_button_back_offset.x, this.statystyki_button_back_offset.y, this.statystyki_button_back_size.x, this.statystyki_button_back_size.y), string.Empty, "przyciskZamknij") && Input.GetMouseButtonUp(0)) {
                            Time.timeScale = this.lastTimeScale;
                            statystyki3 = false;
                        }
                        // Dalej on this page wraps round to the first page, closing the loop
                        // statystyki, statystyki2, statystyki3.
                        if (GUI.Button(new Rect(this.statystykiDalejOffset.x, this.statystykiDalejOffset.y, this.statystykiDalejSize.x, this.statystykiDalejSize.y), string.Empty, "przyciskDalej2") && Input.GetMouseButtonUp(0)) {
                            statystyki3 = false;
                            statystyki = true;
                        }
                        if (GUI.Button(new Rect(this.statystyki3PowrotOffset.x, this.statystyki3PowrotOffset.y, this.statystyki3PowrotSize.x, this.statystyki3PowrotSize.y), string.Empty, "strzalkaPowrot2") && Input.GetMouseButtonUp(0)) {
                            statystyki3 = false;
                            statystyki2 = true;
                        }
                        if (scenariusz == 1) {
                            // For scenariusz 1 the first goal needs stajnia above 0.
                            if (this.stajnia > 0 || this.ukonczonyScenariusz == 1)
                                GUI.Label(new Rect(this.ptaszekOffsetSamouczek[0].x, this.ptaszekOffsetSamouczek[0].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekTak);
                            else
                                GUI.Label(new Rect(this.ptaszekOffsetSamouczek[0].x, this.ptaszekOffsetSamouczek[0].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekNie);
                            // Both szczotkownia and prysznic must be above 0, since && binds
                            // tighter than the || that adds the completed-scenario case.
                            if (szczotkownia > 0 && prysznic > 0 || this.ukonczonyScenariusz == 1)
                                GUI.Label(new Rect(this.ptaszekOffsetSamouczek[1].x, this.ptaszekOffsetSamouczek[1].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekTak);
                            else
                                GUI.Label(new Rect(this.ptaszekOffsetSamouczek[1].x, this.ptaszekOffsetSamouczek[1].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekNie);
                            // Both iloscMarchewek and iloscGruszek must be 5 or more, because the
                            // tests are strict greater-than 4.
                            if (iloscMarchewek > 4 && iloscGruszek > 4 || this.ukonczonyScenariusz == 1)
                                GUI.Label(new Rect(this.ptaszekOffsetSamouczek[2].x, this.ptaszekOffsetSamouczek[2].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekTak);
                            else
                                GUI.Label(new Rect(this.ptaszekOffsetSamouczek[2].x, this.ptaszekOffsetSamouczek[2].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekNie);
                            // Any obecnaPraca other than the exact string "brak" counts as done.
                            if (obecnaPraca != "brak" || this.ukonczonyScenariusz == 1)
                                GUI.Label(new Rect(this.ptaszekOffsetSamouczek[3].x, this.ptaszekOffsetSamouczek[3].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekTak);
                            else
                                GUI.Label(new Rect(this.ptaszekOffsetSamouczek[3].x, this.ptaszekOffsetSamouczek[3].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekNie);
                            // Needs iloscPrzyjaciol2 of 5 or more, the slot 0 acceptance counter
                            // raised in the acquaintance prompt.
                            if (iloscPrzyjaciol2 > 4 || this.ukonczonyScenariusz == 1)
                                GUI.Label(new Rect(this.ptaszekOffsetSamouczek[4].x, this.ptaszekOffsetSamouczek[4].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekTak);
                            else
                                GUI.Label(new Rect(this.ptaszekOffsetSamouczek[4].x, this.ptaszekOffsetSamouczek[4].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekNie);
                        }
                        else if (scenariusz == 2) {
                            // For scenariusz 2 the saved profile is read from
                            // profilData[MENU.grany_profil - 1].Kucyki[0], so a grany_profil of 1
                            // reads profilData[0]. The first two goals each accept a non-"Single"
                            // StanCywilny either in that saved entry or in this instance's
                            // stanCywilny.
                            if (this.profilData[MENU.grany_profil - 1].Kucyki[0].StanCywilny != "Single" || this.stanCywilny != "Single" || this.ukonczonyScenariusz == 1)
                                GUI.Label(new Rect(this.ptaszekOffsetSingiel[0].x, this.ptaszekOffsetSingiel[0].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekTak);
                            else
                                GUI.Label(new Rect(this.ptaszekOffsetSingiel[0].x, this.ptaszekOffsetSingiel[0].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekNie);
                            if (this.profilData[MENU.grany_profil - 1].Kucyki[0].StanCywilny != "Single" || this.stanCywilny != "Single" || this.ukonczonyScenariusz == 1)
                                GUI.Label(new Rect(this.ptaszekOffsetSingiel[1].x, this.ptaszekOffsetSingiel[1].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekTak);
                            else
                                GUI.Label(new Rect(this.ptaszekOffsetSingiel[1].x, this.ptaszekOffsetSingiel[1].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekNie);
                            // The third goal ticks when either the saved entry's Dzieci or this
                            // instance's dzieci is above 0.
                            if (this.profilData[MENU.grany_profil - 1].Kucyki[0].Dzieci > 0 || this.dzieci > 0 || this.ukonczonyScenariusz == 1)
                                GUI.Label(new Rect(this.ptaszekOffsetSingiel[2].x, this.ptaszekOffsetSingiel[2].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekTak);
                            else
                                GUI.Label(new Rect(this.ptaszekOffsetSingiel[2].x, this.ptaszekOffsetSingiel[2].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekNie);
                        }
                        else if (scenariusz == 3) {
                            // For scenariusz 3 the first goal uses the same child test as above.
                            if (this.profilData[MENU.grany_profil - 1].Kucyki[0].Dzieci > 0 || this.dzieci > 0 || this.ukonczonyScenariusz == 1)
                                GUI.Label(new Rect(this.ptaszekOffsetPara[0].x, this.ptaszekOffsetPara[0].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekTak);
                            else
                                GUI.Label(new Rect(this.ptaszekOffsetPara[0].x, this.ptaszekOffsetPara[0].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekNie);
                            // Dorosly3 in the saved entry must be exactly 1, with no live field as
                            // an alternative.
                            if (this.profilData[MENU.grany_profil - 1].Kucyki[0].Dorosly3 == 1 || this.ukonczonyScenariusz == 1)
                                GUI.Label(new Rect(this.ptaszekOffsetPara[1].x, this.ptaszekOffsetPara[1].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekTak);
                            else
                                GUI.Label(new Rect(this.ptaszekOffsetPara[1].x, this.ptaszekOffsetPara[1].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekNie);
                            // Two or more awanse from either the saved entry or the live counter
                            // tick this goal.
                            if (this.profilData[MENU.grany_profil - 1].Kucyki[0].Awanse >= 2 || awanse >= 2 || this.ukonczonyScenariusz == 1)
                                GUI.Label(new Rect(this.ptaszekOffsetPara[2].x, this.ptaszekOffsetPara[2].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekTak);
                            else
                                GUI.Label(new Rect(this.ptaszekOffsetPara[2].x, this.ptaszekOffsetPara[2].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekNie);
                        }
                        else if (scenariusz == 4) {
                            // For scenariusz 4 the tests are strict: awanse 2 or more, kasa_total
                            // above 100000 and dekoracje above 10000. For example, exactly 100000
                            // leaves the second goal unticked.
                            if (awanse >= 2 || this.ukonczonyScenariusz == 1)
                                GUI.Label(new Rect(this.ptaszekOffsetMilionerzy[0].x, this.ptaszekOffsetMilionerzy[0].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekTak);
                            else
                                GUI.Label(new Rect(this.ptaszekOffsetMilionerzy[0].x, this.ptaszekOffsetMilionerzy[0].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekNie);
                            if (kasa_total > 100000 || this.ukonczonyScenariusz == 1)
                                GUI.Label(new Rect(this.ptaszekOffsetMilionerzy[1].x, this.ptaszekOffsetMilionerzy[1].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekTak);
                            else
                                GUI.Label(new Rect(this.ptaszekOffsetMilionerzy[1].x, this.ptaszekOffsetMilionerzy[1].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekNie);
                            if (dekoracje > 10000 || this.ukonczonyScenariusz == 1)
                                GUI.Label(new Rect(this.ptaszekOffsetMilionerzy[2].x, this.ptaszekOffsetMilionerzy[2].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekTak);
                            else
                                GUI.Label(new Rect(this.ptaszekOffsetMilionerzy[2].x, this.ptaszekOffsetMilionerzy[2].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekNie);
                        }
                        else if (scenariusz == 5) {
                            // For scenariusz 5 each of the five goals ticks when its puchar value
                            // is 0, and otherwise shows ptaszekNie.
                            if (this.puchar1 == 0 || this.ukonczonyScenariusz == 1)
                                GUI.Label(new Rect(this.ptaszekOffsetMistrzSportu[0].x, this.ptaszekOffsetMistrzSportu[0].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekTak);
                            else
                                GUI.Label(new Rect(this.ptaszekOffsetMistrzSportu[0].x, this.ptaszekOffsetMistrzSportu[0].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekNie);
                            if (this.puchar2 == 0 || this.ukonczonyScenariusz == 1)
                                GUI.Label(new Rect(this.ptaszekOffsetMistrzSportu[1].x, this.ptaszekOffsetMistrzSportu[1].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekTak);
                            else
                                GUI.Label(new Rect(this.ptaszekOffsetMistrzSportu[1].x, this.ptaszekOffsetMistrzSportu[1].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekNie);
                            if (this.puchar3 == 0 || this.ukonczonyScenariusz == 1)
                                GUI.Label(new Rect(this.ptaszekOffsetMistrzSportu[2].x, this.ptaszekOffsetMistrzSportu[2].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekTak);
                            else
                                GUI.Label(new Rect(this.ptaszekOffsetMistrzSportu[2].x, this.ptaszekOffsetMistrzSportu[2].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekNie);
                            if (this.puchar4 == 0 || this.ukonczonyScenariusz == 1)
                                GUI.Label(new Rect(this.ptaszekOffsetMistrzSportu[3].x, this.ptaszekOffsetMistrzSportu[3].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekTak);
                            else
                                GUI.Label(new Rect(this.ptaszekOffsetMistrzSportu[3].x, this.ptaszekOffsetMistrzSportu[3].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekNie);
                            if (this.puchar5 == 0 || this.ukonczonyScenariusz == 1)
                                GUI.Label(new Rect(this.ptaszekOffsetMistrzSportu[4].x, this.ptaszekOffsetMistrzSportu[4].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekTak);
                            else
                                GUI.Label(new Rect(this.ptaszekOffsetMistrzSportu[4].x, this.ptaszekOffsetMistrzSportu[4].y, this.ptaszekSize.x, this.ptaszekSize.y), this.ptaszekNie);
                        }
                    }
                    // gratulacje screen. "gratulacjeGrajDalej" only clears the flag and returns to
                    // the location. "gratulacjeWyjscie" resets time, saves and loads
                    // menu_glowne_numer_sceny.
                    if (gratulacje) {
                        GUI.Label(new Rect(0.0f, 0.0f, 1024f, 768f), this.gratulacjeTlo);
                        if (GUI.Button(new Rect(this.gratulacjeGrajDalejOffset.x, this.gratulacjeGrajDalejOffset.y, this.gratulacjePrzyciskiSize.x, this.gratulacjePrzyciskiSize.y), string.Empty, "gratulacjeGrajDalej") && Input.GetMouseButtonUp(0))
                            gratulacje = false;
                        if (GUI.Button(new Rect(this.gratulacjeWyjscieOffset.x, this.gratulacjeWyjscieOffset.y, this.gratulacjePrzyciskiSize.x, this.gratulacjePrzyciskiSize.y), string.Empty, "gratulacjeWyjscie") && Input.GetMouseButtonUp(0)) {
                            Time.timeScale = 1f;
                            this.ZapiszDane();
                            gratulacje = false;
                            this.timeLerp = Time.time;
                            this.farma_numer_sceny = this.menu_glowne_numer_sceny;
                            this.loading = true;
                        }
                    }
                    // Friends list. Its camera is enabled on every pass the list is open. Closing
                    // disables the camera, sends LPSetDefaultPosition to kucykListaPrzyjaciol and
                    // returns to the first statystyki page rather than to the HUD.
                    if (listaPrzyjaciol) {
                        GUI.Label(new Rect(0.0f, 0.0f, 1024f, 768f), this.listaPrzyjaciolTlo);
                        this.kucyk_listaPrzyjaciol_kamera.enabled = true;
                        if (GUI.Button(new Rect(this.statystyki_button_back_offset.x, this.statystyki_button_back_offset.y, this.statystyki_button_back_size.x, this.statystyki_button_back_size.y), string.Empty, "przyciskZamknij") && Input.GetMouseButtonUp(0)) {
                            this.kucyk_listaPrzyjaciol_kamera.enabled = false;
                            this.kucykListaPrzyjaciol.SendMessage("LPSetDefaultPosition");
                            listaPrzyjaciol = false;
                            statystyki = true;
                        }
                        // The content rect height, przyjacieleScrollViewSize.y, was set to 80
                        // units per friend when the list was opened from statystyki.
                        this.przyjacieleScrollViewVector = GUI.BeginScrollView(new Rect(this.przyjacieleScrollViewPositionOffset.x, this.przyjacieleScrollViewPositionOffset.y, this.przyjacieleScrollViewPositionSize.x, this.przyjacieleScrollViewPositionSize.y), this.przyjacieleScrollViewVector, new Rect(this.przyjacieleScrollViewOffset.x, this.przyjacieleScrollViewOffset.y, this.przyjacieleScrollViewSize.x, this.przyjacieleScrollViewSize.y));
                        // Row i is 80 units tall at y = i * 80, with the gender icon in the left
                        // 80 units and an invisible "puste" button 220 wide at the right edge of
                        // the view. Clicking a row pushes that friend's look to
                        // kucykListaPrzyjaciol through SendMessage, then sends UpdateData and
                        // LPSetGoodPosition, and records the row in selected. This button does not
                        // check Input.GetMouseButtonUp.
                        for (int index = 0; index < Extensions.get_length((Array) this.przyjacieleDane); ++index) {
                            if (GUI.Button(new Rect((float) ((double) this.przyjacieleScrollViewPositionSize.x - 220.0), (float) (index * 80), 220f, 80f), this.przyjacieleDane[index].Imie, "puste")) {
                                this.kucykListaPrzyjaciol.SendMessage("LPSetSiersc", (object) this.przyjacieleDane[index].KolorSiersci);
                                this.kucykListaPrzyjaciol.SendMessage("LPSetUbranie", (object) this.przyjacieleDane[index].Ubranko);
                                this.kucykListaPrzyjaciol.SendMessage("LPSetTatuaz", (object) this.przyjacieleDane[index].Tatuaz);
                                this.kucykListaPrzyjaciol.SendMessage("LPSetRodzajGrzywy", (object) this.przyjacieleDane[index].Grzywa);
                                this.kucykListaPrzyjaciol.SendMessage("LPSetRodzajOgona", (object) this.przyjacieleDane[index].Ogon);
                                this.kucykListaPrzyjaciol.SendMessage("LPSetKolorGrzywy", (object) this.przyjacieleDane[index].KolorGrzywy);
                                this.kucykListaPrzyjaciol.SendMessage("LPSetKolorOgona", (object) this.przyjacieleDane[index].KolorOgona);
                                // UpdateData is sent only after all seven LPSet messages, so it
                                // runs once every appearance value has been handed over. Moving it
                                // earlier would apply only part of the friend's look.
                                this.kucykListaPrzyjaciol.SendMessage("UpdateData");
                                this.kucykListaPrzyjaciol.SendMessage("LPSetGoodPosition");
                                this.przyjacieleSelected = true;
                                // selected stays as the row index until another row is clicked.
                                // The detail labels below read przyjacieleDane[selected], so they
                                // assume the list has not shrunk since the click.
                                this.selected = index;
                            }
                            GUI.Label(new Rect(0.0f, (float) (index * 80), 80f, 80f), this.Plec_Images[this.przyjacieleDane[index].Plec]);
                        }
                        GUI.EndScrollView();
                        // RepeatButton returns true on every pass while it is held, so the list
                        // moves 50 units per pass rather than per click. Arrow up subtracts and
                        // arrow down adds.
                        if (GUI.RepeatButton(new Rect(this.przyjacieleArrowUpOffset.x, this.przyjacieleArrowUpOffset.y, 50f, 50f), string.Empty, "arrowUp"))
                            this.przyjacieleScrollViewVector.y = this.przyjacieleScrollViewVector.y - 50f;
                        if (GUI.RepeatButton(new Rect(this.przyjacieleArrowDownOffset.x, this.przyjacieleArrowDownOffset.y, 50f, 50f), string.Empty, "arrowDown"))
                            this.przyjacieleScrollViewVector.y = this.przyjacieleScrollViewVector.y + 50f;
                        // With no friend selected only an empty label is drawn in place of the
                        // detail block.
                        if (!this.przyjacieleSelected)
                            GUI.Label(new Rect(this.przyjacieleNothingOffset.x, this.przyjacieleNothingOffset.y, 300f, 50f), string.Empty);
                        else {
                            // Each detail row pairs a right-aligned caption at its offset with a
                            // "labelLeft" value 310 units further right.
                            GUI.Label(new Rect(this.labelPlecOffset.x, this.labelPlecOffset.y, 300f, 50f), "Gander: ", "labelRight");
                            // Gender and profession texts come from the lookup arrays tekstPlec
                            // and tekstPraca, indexed by the friend's Plec and Zawod.
                            GUI.Label(new Rect((float) ((double) this.labelPlecOffset.x + 310.0), this.labelPlecOffset.y, 300f, 50f), this.tekstPlec[this.przyjacieleDane[this.selected].Plec], "labelLeft");
                            GUI.Label(new Rect(this.labelWiekOffset.x, this.labelWiekOffset.y, 300f, 50f), "Age: ", "labelRight");
                            // Wiek is joined to " days" with op_Addition, which turns the number
                            // into text first.
                            GUI.Label(new Rect((float) ((double) this.labelWiekOffset.x + 310.0), this.labelWiekOffset.y, 300f, 50f), RuntimeServices.op_Addition((object) this.przyjacieleDane[this.selected].Wiek, " days"), "labelLeft");
                            GUI.Label(new Rect(this.labelAspiracjeOffset.x, this.labelAspiracjeOffset.y, 300f, 50f), "Aspirations: ", "labelRight");
                            GUI.Label(new Rect((float) ((double) this.labelAspiracjeOffset.x + 310.0), this.labelAspiracjeOffset.y, 300f, 50f), this.przyjacieleDane[this.selected].Aspiracje, "labelLeft");
                            GUI.Label(new Rect(this.labelPracaOffset.x, this.labelPracaOffset.y, 300f, 50f), "Profession: ", "labelRight");
                            GUI.Label(new Rect((float) ((double) this.labelPracaOffset.x + 310.0), this.labelPracaOffset.y, 300f, 50f), this.tekstPraca[this.przyjacieleDane[this.selected].Zawod], "labelLeft");
                            GUI.Label(new Rect(this.labelStanCywilnyOffset.x, this.labelStanCywilnyOffset.y, 300f, 50f), "Marital status: ", "labelRight");
                            GUI.Label(new Rect((float) ((double) this.labelStanCywilnyOffset.x + 310.0), this.labelStanCywilnyOffset.y, 300f, 50f), this.przyjacieleDane[this.selected].Status, "labelLeft");
                            GUI.Label(new Rect(this.labelStopienZnajomosciOffset.x, this.labelStopienZnajomosciOffset.y, 300f, 50f), "Friendship level: ", "labelRight");
                            // The stored levels "beloved" and "ukochana" are both shown as
                            // "friend", except while stanCywilny is "Single". In that case
                            // "beloved" shows as "beloved" for plec 1 and "ukochana" shows as
                            // "beloved" for plec 0, and the other plec sees "friend". For plec
                            // values other than 0 or 1 no value label is drawn. Any other stored
                            // level is shown as it is.
                            if (this.przyjacieleDane[this.selected].StopienZnajomosci == "beloved") {
                                if (this.stanCywilny == "Single") {
                                    if (this.plec == 0)
                                        GUI.Label(new Rect((float) ((double) this.labelStopienZnajomosciOffset.x + 310.0), this.labelStopienZnajomosciOffset.y, 300f, 50f), "friend", "labelLeft");
                                    else if (this.plec == 1)
                                        GUI.Label(new Rect((float) ((double) this.labelStopienZnajomosciOffset.x + 310.0), this.labelStopienZnajomosciOffset.y, 300f, 50f), "beloved", "labelLeft");
                                }
                                else if (this.plec == 0)
                                    GUI.Label(new Rect((float) ((double) this.labelStopienZnajomosciOffset.x + 310.0), this.labelStopienZnajomosciOffset.y, 300f, 50f), "friend", "labelLeft");
                                else if (this.plec == 1)
                                    GUI.Label(new Rect((float) ((double) this.labelStopienZnajomosciOffset.x + 310.0), this.labelStopienZnajomosciOffset.y, 300f, 50f), "friend", "labelLeft");
                            }
                            else if (this.przyjacieleDane[this.selected].StopienZnajomosci == "ukochana") {
                                if (this.stanCywilny == "Single") {
                                    if (this.plec == 0)
                                        GUI.Label(new Rect((float) ((double) this.labelStopienZnajomosciOffset.x + 310.0), this.labelStopienZnajomosciOffset.y, 300f, 50f), "beloved", "labelLeft");
                                    else if (this.plec == 1)
                                        GUI.Label(new Rect((float) ((double) this.labelStopienZnajomosciOffset.x + 310.0), this.labelStopienZnajomosciOffset.y, 300f, 50f), "friend", "labelLeft");
                                }
                                else if (this.plec == 0)
                                    GUI.Label(new Rect((float) ((double) this.labelStopienZnajomosciOffset.x + 310.0), this.labelStopienZnajomosciOffset.y, 300f, 50f), "friend", "labelLeft");
                                else if (this.plec == 1)
                                    GUI.Label(new Rect((float) ((double) this.labelStopienZnajomosciOffset.x + 310.0), this.labelStopienZnajomosciOffset.y, 300f, 50f), "friend", "labelLeft");
                            }
                            else
                                GUI.Label(new Rect((float) ((double) this.labelStopienZnajomosciOffset.x + 310.0), this.labelStopienZnajomosciOffset.y, 300f, 50f), this.przyjacieleDane[this.selected].StopienZnajomosci, "labelLeft");
                            // The disliked topic comes straight from the friend record.
                            GUI.Label(new Rect(this.labelNieLubiRozmawiacOOffset.x, this.labelNieLubiRozmawiacOOffset.y, 300f, 50f), "Doesn't like to talk about: ", "labelRight");
                            GUI.Label(new Rect((float) ((double) this.labelNieLubiRozmawiacOOffset.x + 310.0), this.labelNieLubiRozmawiacOOffset.y, 300f, 50f), this.przyjacieleDane[this.selected].NielubianyTemat, "labelLeft");
                            // Only the first liked topic has a caption. The four value labels
                            // after it have none and use the same 310-unit shift, so they line up
                            // under the first value.
                            GUI.Label(new Rect(this.labelLubiRozmawiacO1Offset.x, this.labelLubiRozmawiacO1Offset.y, 300f, 50f), "Likes to talk about: ", "labelRight");
                            GUI.Label(new Rect((float) ((double) this.labelLubiRozmawiacO1Offset.x + 310.0), this.labelLubiRozmawiacO1Offset.y, 300f, 50f), this.przyjacieleDane[this.selected].UlubionyTemat1, "labelLeft");
                            GUI.Label(new Rect((float) ((double) this.labelLubiRozmawiacO2Offset.x + 310.0), this.labelLubiRozmawiacO2Offset.y, 300f, 50f), this.przyjacieleDane[this.selected].UlubionyTemat2, "labelLeft");
                            GUI.Label(new Rect((float) ((double) this.labelLubiRozmawiacO3Offset.x + 310.0), this.labelLubiRozmawiacO3Offset.y, 300f, 50f), this.przyjacieleDane[this.selected].UlubionyTemat3, "labelLeft");
                            GUI.Label(new Rect((float) ((double) this.labelLubiRozmawiacO4Offset.x + 310.0), this.labelLubiRozmawiacO4Offset.y, 300f, 50f), this.przyjacieleDane[this.selected].UlubionyTemat4, "labelLeft");
                            GUI.Label(new Rect((float) ((double) this.labelLubiRozmawiacO5Offset.x + 310.0), this.labelLubiRozmawiacO5Offset.y, 300f, 50f), this.przyjacieleDane[this.selected].UlubionyTemat5, "labelLeft");
                        }
                    }
                    // Settings. The back arrow returns to male_menu, because settings can only be
                    // opened from there, and Time.timeScale is not touched, so the pause set by
                    // the menu stays in force.
                    if (ustawienia) {
                        GUI.Label(new Rect(0.0f, 0.0f, 1024f, 768f), this.ustawienia_tlo);
                        if (GUI.Button(new Rect(this.powrot_ustawienia_offset.x, this.powrot_ustawienia_offset.y, 92f, 92f), string.Empty, "strzalkaPowrot2") && Input.GetMouseButtonUp(0)) {
                            ustawienia = false;
                            male_menu = true;
                        }
                        // The minus and plus buttons keep wyglad between 0 and 2, each appearing
                        // only while a step in its direction is possible. Both use the x of
                        // mius_plus_ustawienia_size for width and height, so they are square.
                        if (this.wyglad > 0 && GUI.Button(new Rect(this.minus_ustawienia_offset.x, this.minus_ustawienia_offset.y, this.mius_plus_ustawienia_size.x, this.mius_plus_ustawienia_size.x), string.Empty, "ustawieniaMinus") && Input.GetMouseButtonUp(0))
                            --this.wyglad;
                        if (this.wyglad < 2 && GUI.Button(new Rect(this.plus_ustawienia_offset.x, this.plus_ustawienia_offset.y, this.mius_plus_ustawienia_size.x, this.mius_plus_ustawienia_size.x), string.Empty, "ustawieniaPlus") && Input.GetMouseButtonUp(0))
                            ++this.wyglad;
                        // Both volume sliders range from 0 to 100. The values are stored as floats
                        // and passed on as they are.
                        this.MusicVolume = GUI.HorizontalSlider(new Rect(this.MusicVolume_offset.x, this.MusicVolume_offset.y, 350f, 100f), this.MusicVolume, 0.0f, 100f);
                        this.EfektyVolume = GUI.HorizontalSlider(new Rect(this.EfektyVolume_offset.x, this.EfektyVolume_offset.y, 350f, 100f), this.EfektyVolume, 0.0f, 100f);
                        // The wyglad slider returns a float that is cast to int, which truncates.
                        // A slider value of 1.9 gives 1, so 2 is reached only at the far right
                        // end. Because this runs after the buttons, it is the last write to wyglad
                        // in each pass.
                        this.wyglad = (int) GUI.HorizontalSlider(new Rect(this.wyglad_offset.x, this.wyglad_offset.y, 350f, 100f), (float) this.wyglad, 0.0f, 2f);
                        // The chosen values are copied to SettingsControllerScript's fields on
                        // every pass while settings are open, not only when they change.
                        SettingsControllerScript.soundVolume = this.MusicVolume;
                        SettingsControllerScript.effectsVolume = this.EfektyVolume;
                        SettingsControllerScript.wyglad = this.wyglad;
                    }
                    // Each of minigry1, minigry2 and minigry3 opens a menu at centrumRozrywki only
                    // when that flag alone is set and none of the listed screens is open. This
                    // menu offers "minigryBalansowanie" and "minigryStrzelnica". The close button
                    // clears only minigry1.
                    if (this.lokacja == lokacje.centrumRozrywki && minigry1 && (!minigry2 && !minigry3) && (!male_menu && !gazeta && (!idzDo && !gratulacje) && (!gratulacjeDziecko && !statystyki && (!listaPrzyjaciol && !plecak)) && (!puchary && !praca))) {
                        GUI.Label(new Rect(this.minigryMenuOffset.x, this.minigryMenuOffset.y, this.minigryMenuSize.x, this.minigryMenuSize.y), this.minigryMenuTLO);
                        if (GUI.Button(new Rect(this.minigryMenuPowrotOffset.x, this.minigryMenuPowrotOffset.y, this.minigryMenuPowrotSize.x, this.minigryMenuPowrotSize.y), string.Empty, "przyciskZamknij") && Input.GetMouseButtonUp(0))
                            minigry1 = false;
                        if (GUI.Button(new Rect(this.minigryMenuButtonsOffset[0].x, this.minigryMenuButtonsOffset[0].y, this.minigryMenuButtonsSize.x, this.minigryMenuButtonsSize.y), new GUIContent(string.Empty, this.tooltipMinigryText[0]), "minigryBalansowanie") && Input.GetMouseButtonUp(0)) {
                            // A minigame is refused while a need is empty. statGlod, statEnergia
                            // and statHigiena are checked in that order, and StartBlokada receives
                            // 0, 1 or 2 for the first one that is 0. For example, glod 30 with
                            // energia 0 and higiena 0 gives StartBlokada(1).
                            if (statGlod == 0)
                                this.StartCoroutine(this.StartBlokada(0));
                            else if (statEnergia == 0)
                                this.StartCoroutine(this.StartBlokada(1));
                            else if (statHigiena == 0) {
                                this.StartCoroutine(this.StartBlokada(2));
                            }
                            else {
                                // Launching resets time, counts one more udzialWMinigrach and then
                                // calls ZapiszDane, so the save already includes the new count. It
                                // then writes the game type to LocationController, with konkurs
                                // false, minigra true and "centrumRozrywki" as the place to return
                                // to, before loading minigraNumerSceny.
                                Time.timeScale = 1f;
                                ++this.udzialWMinigrach;
                                this.ZapiszDane();
                                LocationController.lastLocation = "centrumRozrywki";
                                LocationController.rodzajGry = gry.balansowanie;
                                LocationController.konkurs = false;
                                LocationController.minigra = true;
                                this.timeLerp = Time.time;
                                this.farma_numer_sceny = this.minigraNumerSceny;
                                // Clearing the menu flag before loading means the menu is not
                                // redrawn if the loading branch later ends and the location UI
                                // returns.
                                minigry1 = false;
                                this.loading = true;
                            }
                        }
                        // Same launch steps for the strzelnica game, using button slot 1 and
                        // tooltip 1.
                        if (GUI.Button(new Rect(this.minigryMenuButtonsOffset[1].x, this.minigryMenuButtonsOffset[1].y, this.minigryMenuButtonsSize.x, this.minigryMenuButtonsSize.y), new GUIContent(string.Empty, this.tooltipMinigryText[1]), "minigryStrzelnica") && Input.GetMouseButtonUp(0)) {
                            if (statGlod == 0)
                                this.StartCoroutine(this.StartBlokada(0));
                            else if (statEnergia == 0)
                                this.StartCoroutine(this.StartBlokada(1));
                            else if (statHigiena == 0) {
                                this.StartCoroutine(this.StartBlokada(2));
                            }
                            else {
                                Time.timeScale = 1f;
                                ++this.udzialWMinigrach;
                                this.ZapiszDane();
                                LocationController.lastLocation = "centrumRozrywki";
                                LocationController.rodzajGry = gry.strzelnica;
                                LocationController.konkurs = false;
                                LocationController.minigra = true;
                                this.timeLerp = Time.time;
                                this.farma_numer_sceny = this.minigraNumerSceny;
                                minigry1 = false;
                                this.loading = true;
                            }
                        }
                        // The tooltip label comes after both game buttons so GUI.tooltip can carry
                        // the hovered button's text.
                        GUI.Label(new Rect(this.tooltipMinigryOffset.x, this.tooltipMinigryOffset.y, this.tooltipMinigrySize.x, this.tooltipMinigrySize.y), GUI.tooltip, "tooltipMid");
                        // blokada is not changed in this method. It only decides whether
                        // blokadaTexture is drawn over the menu.
                        if (this.blokada)
                            GUI.Label(new Rect(this.blokadaOffset.x, this.blokadaOffset.y, this.blokadaSize.x, this.blokadaSize.y), this.blokadaTexture);
                    }
                    // The minigry2 menu offers "minigryMemory" and "minigryPuzzle" in button slots
                    // 0 and 1 with tooltips 2 and 3, and its close button clears minigry2.
                    if (this.lokacja == lokacje.centrumRozrywki && !minigry1 && (minigry2 && !minigry3) && (!male_menu && !gazeta && (!idzDo && !gratulacje) && (!gratulacjeDziecko && !statystyki && (!listaPrzyjaciol && !plecak)) && (!puchary && !praca))) {
                        GUI.Label(new Rect(this.minigryMenuOffset.x, this.minigryMenuOffset.y, this.minigryMenuSize.x, this.minigryMenuSize.y), this.minigryMenuTLO);
                        if (GUI.Button(new Rect(this.minigryMenuPowrotOffset.x, this.minigryMenuPowrotOffset.y, this.minigryMenuPowrotSize.x, this.minigryMenuPowrotSize.y), string.Empty, "przyciskZamknij") && Input.GetMouseButtonUp(0))
                            minigry2 = false;
                        // Same need checks and launch steps as the other menus, with gry.memory.
                        if (GUI.Button(new Rect(this.minigryMenuButtonsOffset[0].x, this.minigryMenuButtonsOffset[0].y, this.minigryMenuButtonsSize.x, this.minigryMenuButtonsSize.y), new GUIContent(string.Empty, this.tooltipMinigryText[2]), "minigryMemory") && Input.GetMouseButtonUp(0)) {
                            if (statGlod == 0)
                                this.StartCoroutine(this.StartBlokada(0));
                            else if (statEnergia == 0)
                                this.StartCoroutine(this.StartBlokada(1));
                            else if (statHigiena == 0) {
                                this.StartCoroutine(this.StartBlokada(2));
                            }
                            else {
                                Time.timeScale = 1f;
                                ++this.udzialWMinigrach;
                                this.ZapiszDane();
                                LocationController.lastLocation = "centrumRozrywki";
                                LocationController.rodzajGry = gry.memory;
                                LocationController.konkurs = false;
                                LocationController.minigra = true;
                                this.timeLerp = Time.time;
                                this.farma_numer_sceny = this.minigraNumerSceny;
                                minigry2 = false;
                                this.loading = true;
                            }
                        }
                        // Same launch steps with gry.puzzle.
                        if (GUI.Button(new Rect(this.minigryMenuButtonsOffset[1].x, this.minigryMenuButtonsOffset[1].y, this.minigryMenuButtonsSize.x, this.minigryMenuButtonsSize.y), new GUIContent(string.Empty, this.tooltipMinigryText[3]), "minigryPuzzle") && Input.GetMouseButtonUp(0)) {
                            if (statGlod == 0)
                                this.StartCoroutine(this.StartBlokada(0));
                            else if (statEnergia == 0)
                                this.StartCoroutine(this.StartBlokada(1));
                            else if (statHigiena == 0) {
                                this.StartCoroutine(this.StartBlokada(2));
                            }
                            else {
                                Time.timeScale = 1f;
                                ++this.udzialWMinigrach;
                                this.ZapiszDane();
                                LocationController.lastLocation = "centrumRozrywki";
                                LocationController.rodzajGry = gry.puzzle;
                                LocationController.konkurs = false;
                                LocationController.minigra = true;
                                this.timeLerp = Time.time;
                                this.farma_numer_sceny = this.minigraNumerSceny;
                                minigry2 = false;
                                this.loading = true;
                            }
                        }
                        GUI.Label(new Rect(this.tooltipMinigryOffset.x, this.tooltipMinigryOffset.y, this.tooltipMinigrySize.x, this.tooltipMinigrySize.y), GUI.tooltip, "tooltipMid");
                        if (this.blokada)
                            GUI.Label(new Rect(this.blokadaOffset.x, this.blokadaOffset.y, this.blokadaSize.x, this.blokadaSize.y), this.blokadaTexture);
                    }
                    // The minigry3 menu has a single game, "minigryWyscigi", in button slot 2 with
                    // tooltip 4, and its close button clears minigry3.
                    if (this.lokacja == lokacje.centrumRozrywki && !minigry1 && (!minigry2 && minigry3) && (!male_menu && !gazeta && (!idzDo && !gratulacje) && (!gratulacjeDziecko && !statystyki && (!listaPrzyjaciol && !plecak)) && (!puchary && !praca))) {
                        GUI.Label(new Rect(this.minigryMenuOffset.x, this.minigryMenuOffset.y, this.minigryMenuSize.x, this.minigryMenuSize.y), this.minigryMenuTLO);
                        if (GUI.Button(new Rect(this.minigryMenuPowrotOffset.x, this.minigryMenuPowrotOffset.y, this.minigryMenuPowrotSize.x, this.minigryMenuPowrotSize.y), string.Empty, "przyciskZamknij") && Input.GetMouseButtonUp(0))
                            minigry3 = false;
                        // Same need checks and launch steps, with gry.wyscigi.
                        if (GUI.Button(new Rect(this.minigryMenuButtonsOffset[2].x, this.minigryMenuButtonsOffset[2].y, this.minigryMenuButtonsSize.x, this.minigryMenuButtonsSize.y), new GUIContent(string.Empty, this.tooltipMinigryText[4]), "minigryWyscigi") && Input.GetMouseButtonUp(0)) {
                            if (statGlod == 0)
                                this.StartCoroutine(this.StartBlokada(0));
                            else if (statEnergia == 0)
                                this.StartCoroutine(this.StartBlokada(1));
                            else if (statHigiena == 0) {
                                this.StartCoroutine(this.StartBlokada(2));
                            }
                            else {
                                Time.timeScale = 1f;
                                ++this.udzialWMinigrach;
                                this.ZapiszDane();
                                LocationController.lastLocation = "centrumRozrywki";
                                LocationController.rodzajGry = gry.wyscigi;
                                LocationController.konkurs = false;
                                LocationController.minigra = true;
                                this.timeLerp = Time.time;
                                this.farma_numer_sceny = this.minigraNumerSceny;
                                minigry3 = false;
                                this.loading = true;
                            }
                        }
                        GUI.Label(new Rect(this.tooltipMinigryOffset.x, this.tooltipMinigryOffset.y, this.tooltipMinigrySize.x, this.tooltipMinigrySize.y), GUI.tooltip, "tooltipMid");
                        if (this.blokada)
                            GUI.Label(new Rect(this.blokadaOffset.x, this.blokadaOffset.y, this.blokadaSize.x, this.blokadaSize.y), this.blokadaTexture);
                    }
                    // Speed controls need tutorial 0 and no screen open. Four unlabelled buttons
                    // set timeScale to 0, 1, 2 or 3. Because of the else-if chain, buttons after
                    // the one that fires are not drawn in that pass. The Space key also pauses.
                    if (!gratulacje && !zablokujKlikanie && (!gratulacjeMalzenstwo && !gratulacjeDziecko) && (!gazeta && !idzDo && (!male_menu && !minigry1) && (!minigry2 && !minigry3 && (!statystyki && !statystyki2 && (!statystyki3 && !ustawienia) && (!listaPrzyjaciol && !male_menu && (!puchary && !praca))))) && tutorial == 0) {
                        if (GUI.Button(new Rect(this.speedButtonOffset[0].x, this.speedButtonOffset[0].y, this.speedButtonSize[0].x, this.speedButtonSize[0].y), string.Empty))
                            Time.timeScale = 0.0f;
                        else if (GUI.Button(new Rect(this.speedButtonOffset[1].x, this.speedButtonOffset[1].y, this.speedButtonSize[1].x, this.speedButtonSize[1].y), string.Empty))
                            Time.timeScale = 1f;
                        else if (GUI.Button(new Rect(this.speedButtonOffset[2].x, this.speedButtonOffset[2].y, this.speedButtonSize[2].x, this.speedButtonSize[2].y), string.Empty))
                            Time.timeScale = 2f;
                        else if (GUI.Button(new Rect(this.speedButtonOffset[3].x, this.speedButtonOffset[3].y, this.speedButtonSize[3].x, this.speedButtonSize[3].y), string.Empty))
                            Time.timeScale = 3f;
                        if (Input.GetKeyDown(KeyCode.Space))
                            Time.timeScale = 0.0f;
                    }
                    // The newspaper opens from its button or the G key, only when dorosly is 1,
                    // tutorial is 0 and no other screen or gazeta page is already open. It always
                    // opens on page 1.
                    if (dorosly == 1 && !zablokujKlikanie && (!gratulacje && !gratulacjeMalzenstwo) && (!gratulacjeDziecko && !gazeta && (!this.gazeta_page1 && !this.gazeta_page2)) && (!male_menu && !ustawienia && (!statystyki && !statystyki2 && (!statystyki3 && !listaPrzyjaciol))) && (!idzDo && !plecak && !puchary) && tutorial == 0) {
                        if (GUI.Button(new Rect(this.gazetaButtonOffset.x, this.gazetaButtonOffset.y, this.gazetaButtonSize.x, this.gazetaButtonSize.y), string.Empty, "gazetaButton")) {
                            gazeta = true;
                            this.gazeta_page1 = true;
                        }
                        if (Input.GetKeyDown(KeyCode.G)) {
                            gazeta = true;
                            this.gazeta_page1 = true;
                        }
                    }
                    // Newspaper pages. Page 1 shows today's event, weather, name days and three
                    // job offers. Page 2 shows tomorrow's event, gazetaRepertuarText, today's and
                    // tomorrow's konkurs texts and the entry button. gazeta_page1 wins if both
                    // page flags are ever set.
                    if (gazeta && !male_menu && (!ustawienia && !statystyki && (!statystyki2 && !statystyki3)) && (!listaPrzyjaciol && !idzDo && (!plecak && !praca))) {
                        if (this.gazeta_page1) {
                            GUI.Label(new Rect(this.gazetaPageOffset.x, this.gazetaPageOffset.y, this.gazetaPageSize.x, this.gazetaPageSize.y), this.gazetaPages[0]);
                            // gazetaWydarzenia indexes both the big and small event text arrays,
                            // so both need an entry at that index.
                            GUI.Label(new Rect(this.gazetaWydarzeniaBigOffset.x, this.gazetaWydarzeniaBigOffset.y, this.gazetaWydarzeniaBigSize.x, this.gazetaWydarzeniaBigSize.y), this.gazetaWydarzeniaBigText[gazetaWydarzenia], "gazetaWydarzeniaBig");
                            GUI.Label(new Rect(this.gazetaWydarzeniaSmallOffset.x, this.gazetaWydarzeniaSmallOffset.y, this.gazetaWydarzeniaSmallSize.x, this.gazetaWydarzeniaSmallSize.y), this.gazetaWydarzeniaSmallText[gazetaWydarzenia], "gazetaWydarzeniaSmall");
                            GUI.Label(new Rect(this.gazetaPogodaNaDzisOffset.x, this.gazetaPogodaNaDzisOffset.y, this.gazetaWydarzeniaBigSize.x, this.gazetaWydarzeniaBigSize.y), "WHEATHER FOR TODAY: ", "gazetaWydarzeniaBig");
                            // Only "slonce" and "deszcz" have a newspaper weather image; any other
                            // pogodaGlobal leaves that spot empty.
                            if (CzasController.pogodaGlobal == "slonce")
                                GUI.Label(new Rect(this.pogodaOffsetGazeta.x, this.pogodaOffsetGazeta.y, this.pogodaSizeGazeta.x, this.pogodaSizeGazeta.y), this.pogodaImagesGazeta[0]);
                            else if (CzasController.pogodaGlobal == "deszcz")
                                GUI.Label(new Rect(this.pogodaOffsetGazeta.x, this.pogodaOffsetGazeta.y, this.pogodaSizeGazeta.x, this.pogodaSizeGazeta.y), this.pogodaImagesGazeta[1]);
                            GUI.Label(new Rect(this.gazetaImieninyDzisOffset.x, this.gazetaImieninyDzisOffset.y, this.gazetaWydarzeniaBigSize.x, this.gazetaWydarzeniaBigSize.y), "NAMES'S DAY OF: ", "gazetaWydarzeniaBig");
                            GUI.Label(new Rect(this.gazetaImieninyJutroOffset.x, this.gazetaImieninyJutroOffset.y, this.gazetaWydarzeniaBigSize.x, this.gazetaWydarzeniaBigSize.y), "NAMES'S DAY FOR TOMORROW: ", "gazetaWydarzeniaBig");
                            // Name days cycle every 60 days. For example, day counter 125 shows
                            // imieniny[5] and tomorrow imieniny[6], and on day 59 tomorrow wraps
                            // to imieniny[0]. Both names are upper-cased for display.
                            GUI.Label(new Rect(this.gazetaImieninyDzisImieOffset.x, this.gazetaImieninyDzisImieOffset.y, this.gazetaWydarzeniaSmallSize.x, this.gazetaWydarzeniaSmallSize.y), this.imieniny[CzasController.licznikDniGlobal % 60].ToUpper(), "gazetaWydarzeniaSmall");
                            GUI.Label(new Rect(this.gazetaImieninyJutroImieOffset.x, this.gazetaImieninyJutroImieOffset.y, this.gazetaWydarzeniaSmallSize.x, this.gazetaWydarzeniaSmallSize.y), this.imieniny[(CzasController.licznikDniGlobal + 1) % 60].ToUpper(), "gazetaWydarzeniaSmall");
                            // Offer 1 shows the texts at gazetaPraca1. Each of the three offers
                            // has its own "gazetaIdzDo" button that turns its index into a
                            // LocationController.praca string and loads the miasto scene.
                            GUI.Label(new Rect(this.gazetaPracaBigOffset[0].x, this.gazetaPracaBigOffset[0].y, this.gazetaPracaBigSize.x, this.gazetaPracaBigSize.y), this.gazetaPracaBigText[gazetaPraca1], "gazetaPracaBig");
                            GUI.Label(new Rect(this.gazetaPracaSmallOffset[0].x, this.gazetaPracaSmallOffset[0].y, this.gazetaPracaSmallSize.x, this.gazetaPracaSmallSize.y), this.gazetaPracaSmallText[gazetaPraca1], "gazetaPracaSmall");
                            if (GUI.Button(new Rect(this.gazetaIdzDoButtonOffset[0].x, this.gazetaIdzDoButtonOffset[0].y, this.gazetaIdzDoButtonSize.x, this.gazetaIdzDoButtonSize.y), string.Empty, "gazetaIdzDo") && Input.GetMouseButtonUp(0)) {
                                // Indexes 0 to 7 map to the eight praca strings listed. Any other
                                // index leaves LocationController.praca as it was, while the save
                                // and load below still happen.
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
                                // After picking the praca the same exit steps follow: reset time,
                                // save, record lastLocation, stamp timeLerp, choose
                                // miastoNumerSceny, close the paper and start loading.
                                Time.timeScale = 1f;
                                this.ZapiszDane();
                                LocationController.lastLocation = this.lokacja.ToString();
                                this.timeLerp = Time.time;
                                this.farma_numer_sceny = this.miastoNumerSceny;
                                gazeta = false;
                                this.loading = true;
                            }
                            // Offer 2 repeats the pattern using gazetaPraca2 and offset slot 1.
                            GUI.Label(new Rect(this.gazetaPracaBigOffset[1].x, this.gazetaPracaBigOffset[1].y, this.gazetaPracaBigSize.x, this.gazetaPracaBigSize.y), this.gazetaPracaBigText[gazetaPraca2], "gazetaPracaBig");
                            GUI.Label(new Rect(this.gazetaPracaSmallOffset[1].x, this.gazetaPracaSmallOffset[1].y, this.gazetaPracaSmallSize.x, this.gazetaPracaSmallSize.y), this.gazetaPracaSmallText[gazetaPraca2], "gazetaPracaSmall");
                            if (GUI.Button(new Rect(this.gazetaIdzDoButtonOffset[1].x, this.gazetaIdzDoButtonOffset[1].y, this.gazetaIdzDoButtonSize.x, this.gazetaIdzDoButtonSize.y), string.Empty, "gazetaIdzDo") && Input.GetMouseButtonUp(0)) {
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
                                Time.timeScale = 1f;
                                this.ZapiszDane();
                                LocationController.lastLocation = this.lokacja.ToString();
                                this.timeLerp = Time.time;
                                this.farma_numer_sceny = this.miastoNumerSceny;
                                gazeta = false;
                                this.loading = true;
                            }
                            // Offer 3 repeats the pattern using gazetaPraca3 and offset slot 2.
                            GUI.Label(new Rect(this.gazetaPracaBigOffset[2].x, this.gazetaPracaBigOffset[2].y, this.gazetaPracaBigSize.x, this.gazetaPracaBigSize.y), this.gazetaPracaBigText[gazetaPraca3], "gazetaPracaBig");
                            GUI.Label(new Rect(this.gazetaPracaSmallOffset[2].x, this.gazetaPracaSmallOffset[2].y, this.gazetaPracaSmallSize.x, this.gazetaPracaSmallSize.y), this.gazetaPracaSmallText[gazetaPraca3], "gazetaPracaSmall");
                            if (GUI.Button(new Rect(this.gazetaIdzDoButtonOffset[2].x, this.gazetaIdzDoButtonOffset[2].y, this.gazetaIdzDoButtonSize.x, this.gazetaIdzDoButtonSize.y), string.Empty, "gazetaIdzDo") && Input.GetMouseButtonUp(0)) {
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
                                Time.timeScale = 1f;
                                this.ZapiszDane();
                                LocationController.lastLocation = this.lokacja.ToString();
                                this.timeLerp = Time.time;
                                this.farma_numer_sceny = this.miastoNumerSceny;
                                gazeta = false;
                                this.loading = true;
                            }
                            // "gazetaPowrot" closes the newspaper entirely. The "gazeta2" button
                            // below switches to page 2 without closing it.
                            if (GUI.Button(new Rect(this.gazetaPage1PowrotOffset.x, this.gazetaPage1PowrotOffset.y, this.gazetaPage1PowrotSize.x, this.gazetaPage1PowrotSize.y), string.Empty, "gazetaPowrot") && Input.GetMouseButtonUp(0)) {
                                this.gazeta_page1 = false;
                                gazeta = false;
                            }
                            if (GUI.Button(new Rect(this.gazetaPage1NextOffset.x, this.gazetaPage1NextOffset.y, this.gazetaPage1NextSize.x, this.gazetaPage1NextSize.y), string.Empty, "gazeta2") && Input.GetMouseButtonUp(0)) {
                                this.gazeta_page1 = false;
                                this.gazeta_page2 = true;
                            }
                        }
                        else if (this.gazeta_page2) {
                            GUI.Label(new Rect(this.gazetaPageOffset.x, this.gazetaPageOffset.y, this.gazetaPageSize.x, this.gazetaPageSize.y), this.gazetaPages[1]);
                            // Tomorrow's event uses gazetaWydarzeniaBigText for its heading, the
                            // same array as today's, while its small text comes from the separate
                            // gazetaWydarzeniaJutroSmallText array.
                            GUI.Label(new Rect(this.gazetaWydarzeniaJutroBigOffset.x, this.gazetaWydarzeniaJutroBigOffset.y, this.gazetaWydarzeniaJutroBigSize.x, this.gazetaWydarzeniaJutroBigSize.y), this.gazetaWydarzeniaBigText[gazetaWydarzeniaJutro], "gazetaWydarzeniaBig");
                            GUI.Label(new Rect(this.gazetaWydarzeniaJutroSmallOffset.x, this.gazetaWydarzeniaJutroSmallOffset.y, this.gazetaWydarzeniaJutroSmallSize.x, this.gazetaWydarzeniaJutroSmallSize.y), this.gazetaWydarzeniaJutroSmallText[gazetaWydarzeniaJutro], "gazetaWydarzeniaSmall");
                            GUI.Label(new Rect(this.gazetaRepertuarNapisOffset.x, this.gazetaRepertuarNapisOffset.y, this.gazetaWydarzeniaBigSize.x, this.gazetaWydarzeniaBigSize.y), "PROGRAMME", "gazetaWydarzeniaBig");
                            // Four fixed entries of gazetaRepertuarText are drawn, so that array
                            // needs at least four items.
                            GUI.Label(new Rect(this.gazetaRepertuarTextOffset[0].x, this.gazetaRepertuarTextOffset[0].y, this.gazetaRepertuarTextSize.x, this.gazetaRepertuarTextSize.y), this.gazetaRepertuarText[0], "gazetaLabelText");
                            GUI.Label(new Rect(this.gazetaRepertuarTextOffset[1].x, this.gazetaRepertuarTextOffset[1].y, this.gazetaRepertuarTextSize.x, this.gazetaRepertuarTextSize.y), this.gazetaRepertuarText[1], "gazetaLabelText");
                            GUI.Label(new Rect(this.gazetaRepertuarTextOffset[2].x, this.gazetaRepertuarTextOffset[2].y, this.gazetaRepertuarTextSize.x, this.gazetaRepertuarTextSize.y), this.gazetaRepertuarText[2], "gazetaLabelText");
                            GUI.Label(new Rect(this.gazetaRepertuarTextOffset[3].x, this.gazetaRepertuarTextOffset[3].y, this.gazetaRepertuarTextSize.x, this.gazetaRepertuarTextSize.y), this.gazetaRepertuarText[3], "gazetaLabelText");
                            // The konkurs headings share gazetaKonkursyBigText for tomorrow and
                            // today, each with its own small-text array.
                            GUI.Label(new Rect(this.gazetaKonkursyJutroBigOffset.x, this.gazetaKonkursyJutroBigOffset.y, this.gazetaWydarzeniaJutroBigSize.x, this.gazetaWydarzeniaJutroBigSize.y), this.gazetaKonkursyBigText[gazetaKonkursyJutro], "gazetaWydarzeniaBig");
                            GUI.Label(new Rect(this.gazetaKonkursyJutroSmallOffset.x, this.gazetaKonkursyJutroSmallOffset.y, this.gazetaWydarzeniaJutroSmallSize.x, this.gazetaWydarzeniaJutroSmallSize.y), this.gazetaKonkursyJutroSmallText[gazetaKonkursyJutro], "gazetaWydarzeniaSmall");
                            GUI.Label(new Rect(this.gazetaKonkursyBigOffset.x, this.gazetaKonkursyBigOffset.y, this.gazetaWydarzeniaBigSize.x, this.gazetaWydarzeniaBigSize.y), this.gazetaKonkursyBigText[gazetaKonkursy], "gazetaWydarzeniaBig");
                            GUI.Label(new Rect(this.gazetaKonkursySmallOffset.x, this.gazetaKonkursySmallOffset.y, this.gazetaWydarzeniaSmallSize.x, this.gazetaWydarzeniaSmallSize.y), this.gazetaKonkursySmallText[gazetaKonkursy], "gazetaWydarzeniaSmall");
                            // Entering the konkurs needs gralKonkurs to be 0. gazetaKonkursy 0 to
                            // 4 selects memory, puzzle, strzelnica, balansowanie or wyscigi, and
                            // any other index leaves rodzajGry unchanged. When gralKonkurs is not
                            // 0, ShowTooltipGralKonkurs is started instead and nothing loads.
                            if (GUI.Button(new Rect(this.gazetaWezUdzialButtonOffset.x, this.gazetaWezUdzialButtonOffset.y, this.gazetaWezUdzialButtonSize.x, this.gazetaWezUdzialButtonSize.y), string.Empty, "gazetaWezUdzial") && Input.GetMouseButtonUp(0)) {
                                if (this.gralKonkurs == 0) {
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
                                    Time.timeScale = 1f;
                                    this.ZapiszDane();
                                    LocationController.lastLocation = this.lokacja.ToString();
                                    // konkurs is set to true here, while the minigry menus set it
                                    // to false. minigra is not assigned on this path, so it keeps
                                    // whatever value it already has.
                                    LocationController.konkurs = true;
                                    this.timeLerp = Time.time;
                                    this.farma_numer_sceny = this.minigraNumerSceny;
                                    gazeta = false;
                                    this.loading = true;
                                }
                                else {
                                    this.StartCoroutine(this.ShowTooltipGralKonkurs());
                                }
                            }
                            // gralKonkursTooltip is drawn on every page-2 pass, so it shows
                            // whatever text the coroutine has placed in it, or nothing when it is
                            // empty.
                            GUI.Label(new Rect(this.gralKonkursOffset.x, this.gralKonkursOffset.y, this.gralKonkursSize.x, this.gralKonkursSize.y), this.gralKonkursTooltip, "gralKonkurs");
                            if (GUI.Button(new Rect(this.gazetaPage2PowrotOffset.x, this.gazetaPage2PowrotOffset.y, this.gazetaPage2PowrotSize.x, this.gazetaPage2PowrotSize.y), string.Empty, "gazetaPowrot") && Input.GetMouseButtonUp(0)) {
                                this.gazeta_page2 = false;
                                gazeta = false;
                            }
                            // "gazeta1" returns to page 1 without closing the newspaper.
                            if (GUI.Button(new Rect(this.gazetaPage2NextOffset.x, this.gazetaPage2NextOffset.y, this.gazetaPage2NextSize.x, this.gazetaPage2NextSize.y), string.Empty, "gazeta1") && Input.GetMouseButtonUp(0)) {
                                this.gazeta_page2 = false;
                                this.gazeta_page1 = true;
                            }
                        }
                    }
                    // The trophy button and the P key open puchary, only when dorosly is 1,
                    // tutorial is 0 and no screen is open.
                    if (dorosly == 1 && !zablokujKlikanie && (!gratulacje && !gratulacjeMalzenstwo) && (!gratulacjeDziecko && !puchary && (!plecak && !male_menu) && (!ustawienia && !statystyki && (!statystyki2 && !statystyki3 && !listaPrzyjaciol)) && (!idzDo && !praca && tutorial == 0))) {
                        if (GUI.Button(new Rect(this.pucharOffsetGUI.x, this.pucharOffsetGUI.y, this.pucharSizeGUI.x, this.pucharSizeGUI.y), string.Empty, "pucharGUI"))
                            puchary = true;
                        if (Input.GetKeyDown(KeyCode.P))
                            puchary = true;
                    }
                    // Trophy screen. Each puchar value from 0 to 2 picks one of three images in
                    // that trophy's block of pucharyImages: trophy k uses index 3 * k + value, so
                    // puchar3 at 1 shows image 7. A value of 3 draws only an empty label that
                    // still carries the tooltip.
                    if (puchary) {
                        GUI.Label(new Rect(0.0f, 0.0f, 1024f, 768f), this.puchary_tlo);
                        if (this.puchar1 != 3)
                            GUI.Label(new Rect(this.pucharyOffset[0].x, this.pucharyOffset[0].y, this.pucharySize[0].x, this.pucharySize[0].y), new GUIContent(this.pucharyImages[0 + this.puchar1], this.pucharyTooltipText[0]), "pucharyTooltip");
                        else
                            GUI.Label(new Rect(this.pucharyOffset[0].x, this.pucharyOffset[0].y, this.pucharySize[0].x, this.pucharySize[0].y), new GUIContent(string.Empty, this.pucharyTooltipText[0]), "pucharyTooltip");
                        if (this.puchar2 != 3)
                            GUI.Label(new Rect(this.pucharyOffset[1].x, this.pucharyOffset[1].y, this.pucharySize[1].x, this.pucharySize[1].y), new GUIContent(this.pucharyImages[3 + this.puchar2], this.pucharyTooltipText[1]), "pucharyTooltip");
                        else
                            GUI.Label(new Rect(this.pucharyOffset[1].x, this.pucharyOffset[1].y, this.pucharySize[1].x, this.pucharySize[1].y), new GUIContent(string.Empty, this.pucharyTooltipText[1]), "pucharyTooltip");
                        if (this.puchar3 != 3)
                            GUI.Label(new Rect(this.pucharyOffset[2].x, this.pucharyOffset[2].y, this.pucharySize[2].x, this.pucharySize[2].y), new GUIContent(this.pucharyImages[6 + this.puchar3], this.pucharyTooltipText[2]), "pucharyTooltip");
                        else
                            GUI.Label(new Rect(this.pucharyOffset[2].x, this.pucharyOffset[2].y, this.pucharySize[2].x, this.pucharySize[2].y), new GUIContent(string.Empty, this.pucharyTooltipText[2]), "pucharyTooltip");
                        if (this.puchar4 != 3)
                            GUI.Label(new Rect(this.pucharyOffset[3].x, this.pucharyOffset[3].y, this.pucharySize[3].x, this.pucharySize[3].y), new GUIContent(this.pucharyImages[9 + this.puchar4], this.pucharyTooltipText[3]), "pucharyTooltip");
                        else
                            GUI.Label(new Rect(this.pucharyOffset[3].x, this.pucharyOffset[3].y, this.pucharySize[3].x, this.pucharySize[3].y), new GUIContent(string.Empty, this.pucharyTooltipText[3]), "pucharyTooltip");
                        if (this.puchar5 != 3)
                            GUI.Label(new Rect(this.pucharyOffset[4].x, this.pucharyOffset[4].y, this.pucharySize[4].x, this.pucharySize[4].y), new GUIContent(this.pucharyImages[12 + this.puchar5], this.pucharyTooltipText[4]), "pucharyTooltip");
                        else
                            GUI.Label(new Rect(this.pucharyOffset[4].x, this.pucharyOffset[4].y, this.pucharySize[4].x, this.pucharySize[4].y), new GUIContent(string.Empty, this.pucharyTooltipText[4]), "pucharyTooltip");
                        // Shows the tooltip of the hovered trophy label. It is placed after all
                        // five labels so GUI.tooltip is already filled.
                        GUI.Label(new Rect(this.pucharyOffsetTooltip.x, this.pucharyOffsetTooltip.y, this.pucharySizeTooltip.x, this.pucharySizeTooltip.y), GUI.tooltip);
                        // The close button reuses the backpack's plecakPowrotOffset and
                        // plecakPowrotSize.
                        if (GUI.Button(new Rect(this.plecakPowrotOffset.x, this.plecakPowrotOffset.y, this.plecakPowrotSize.x, this.plecakPowrotSize.y), string.Empty, "przyciskZamknij") && Input.GetMouseButtonUp(0))
                            puchary = false;
                    }
                    if (!gratulacje && !zablokujKlikanie && (!gratulacjeMalzenstwo && !gratulacjeDziecko) && (!plecak && !male_menu && (!ustawienia && !statystyki) && (!statystyki2 && !statystyki3 && (!listaPrzyjaciol && !idzDo) && !puchary && (!praca && tutorial == 0)))) {
                        if (GUI.Button(new Rect(this.plecakButtonOffset.x, this.plecakButtonOffset.y, this.plecakButtonSize.x, this.plecakButtonSize.y), string.Empty)) {
                            // plecakDane is taken from PlecakController's array for the active
                            // slot: plecakItemsArray, plecakItemsArray2 or plecakItemsArray3. With
                            // any other aktywnyKucyk value plecakDane keeps its previous contents.
                            if (aktywnyKucyk == 0)
                                this.plecakDane = this.gameObject.GetComponent<PlecakController>().plecakItemsArray;
                            else if (aktywnyKucyk == 1)
                                this.plecakDane = this.gameObject.GetComponent<PlecakController>().plecakItemsArray2;
                            else if (aktywnyKucyk == 2)
                                this.plecakDane = this.gameObject.GetComponent<PlecakController>().plecakItemsArray3;
                            // item -1 means no backpack cell is selected. The price label and the
                            // use and sell buttons depend on it.
                            this.item = -1;
                            // The scroll content height for a 7-column grid is the number of full
                            // rows times (icon height + 10), plus one more row of icon height + 10
                            // when the count is not a multiple of 7. For example, 16 items with
                            // 60-unit icons give 2 * 60 + 20 = 140, then 140 + 70 = 210 for the
                            // third, partial row.
                            this.plecakScrollViewSize.y = (float) (Extensions.get_length((Array) this.plecakDane) / 7 * this.plecakItemsJasne[0].height + 10 * (Extensions.get_length((Array) this.plecakDane) / 7));
                            if (Extensions.get_length((Array) this.plecakDane) % 7 != 0)
                                this.plecakScrollViewSize.y = this.plecakScrollViewSize.y + (float) (this.plecakItemsJasne[0].height + 10);
                            // The HUD character camera is turned off while the backpack is open.
                            // The HUD block turns it back on once the backpack closes.
                            this.kucyk_GUI_kamera.enabled = false;
                            this.plecakTooltipText = string.Empty;
                            plecak = true;
                        }
                        if (Input.GetKeyDown(KeyCode.I)) {
                            if (aktywnyKucyk == 0)
                                this.plecakDane = this.gameObject.GetComponent<PlecakController>().plecakItemsArray;
                            else if (aktywnyKucyk == 1)
                                this.plecakDane = this.gameObject.GetComponent<PlecakController>().plecakItemsArray2;
                            else if (aktywnyKucyk == 2)
                                this.plecakDane = this.gameObject.GetComponent<PlecakController>().plecakItemsArray3;
                            this.item = -1;
                            this.plecakScrollViewSize.y = (float) (Extensions.get_length((Array) this.plecakDane) / 7 * this.plecakItemsJasne[0].height + 10 * (Extensions.get_length((Array) this.plecakDane) / 7));
                            if (Extensions.get_length((Array) this.plecakDane) % 7 != 0)
                                this.plecakScrollViewSize.y = this.plecakScrollViewSize.y + (float) (this.plecakItemsJasne[0].height + 10);
                            this.kucyk_GUI_kamera.enabled = false;
                            this.plecakTooltipText = string.Empty;
                            plecak = true;
                        }
                    }
                    // Backpack screen. It shows the money total, the sell price of the selected
                    // item and a 7-column grid of items inside a scroll view.
                    if (plecak) {
                        GUI.Label(new Rect(0.0f, 0.0f, 1024f, 768f), this.plecak_tlo);
                        GUI.Label(new Rect(this.kasaTotaTloRect.x, this.kasaTotaTloRect.y, this.kasaTotaTloRect.width, this.kasaTotaTloRect.height), this.kasaTlo);
                        GUI.Label(new Rect(this.cenaNapisRect.x, this.cenaNapisRect.y, this.cenaNapisRect.width, this.cenaNapisRect.height), "Sell for:", "kasa");
                        GUI.Label(new Rect(this.kasaTotalNapisRect.x, this.kasaTotalNapisRect.y, this.kasaTotalNapisRect.width, this.kasaTotalNapisRect.height), "Money:", "kasa");
                        GUI.Label(new Rect(this.kasaTotalTextRect.x, this.kasaTotalTextRect.y, this.kasaTotalTextRect.width, this.kasaTotalTextRect.height), kasa_total.ToString(), "kasa");
                        // sprzedajZaText is drawn before the grid code recomputes it, so the label
                        // shows the value from the previous pass.
                        GUI.Label(new Rect(this.cenaTextRect.x, this.cenaTextRect.y, this.cenaTextRect.width, this.cenaTextRect.height), this.sprzedajZaText, "kasa");
                        GUI.Label(new Rect(this.plecakSprzedajOffset.x, this.plecakSprzedajOffset.y, this.plecakUzyjSize.x, this.plecakUzyjSize.y), this.textureSwinka);
                        this.plecakScrollViewVector = GUI.BeginScrollView(new Rect(this.plecakScrollViewPositionOffset.x, this.plecakScrollViewPositionOffset.y, this.plecakScrollViewPositionSize.x, this.plecakScrollViewPositionSize.y), this.plecakScrollViewVector, new Rect(this.plecakScrollViewOffset.x, this.plecakScrollViewOffset.y, this.plecakScrollViewSize.x, this.plecakScrollViewSize.y));
                        if (Extensions.get_length((Array) this.plecakDane) > 0) {
                            for (int index = 0; index < Extensions.get_length((Array) this.plecakDane); ++index) {
                                // Cell i sits in column i % 7 and row i / 7, with 16 units between
                                // columns and 10 between rows, sized by plecakItemsJasne[0]. For
                                // example, with 60 by 60 icons item 9 is column 2, row 1, at (152,
                                // 70). Each plecakDane value indexes plecakItemsJasne.
                                GUI.Label(new Rect((float) (index % 7 * this.plecakItemsJasne[0].width + 16 * (index % 7)), (float) (index / 7 * this.plecakItemsJasne[0].height + 10 * (index / 7)), (float) this.plecakItemsJasne[0].width, (float) this.plecakItemsJasne[0].height), this.plecakItemsJasne[this.plecakDane[index]]);
                                // An invisible button over each cell sets item to that index
                                // whenever it returns true, before the double-click logic is
                                // checked.
                                if (GUI.Button(new Rect((float) (index % 7 * this.plecakItemsJasne[0].width + 16 * (index % 7)), (float) (index / 7 * this.plecakItemsJasne[0].height + 10 * (index / 7)), (float) this.plecakItemsJasne[0].width, (float) this.plecakItemsJasne[0].height), string.Empty)) {
                                    this.item = index;
                                    // A left-button release on a cell counts as a double click
                                    // when the previous release came less than doubleClickTime
                                    // earlier. In that case OnDoubleClickPlecak(index, 0) runs,
                                    // the start resets to -1 and lockClicks starts. Otherwise the
                                    // release time becomes the new start. The start time is shared
                                    // across all cells.
                                    if (Input.GetMouseButtonUp(0)) {
                                        // While disableClicks is set, OnGUI returns at once, so
                                        // nothing after this point is drawn in this pass.
                                        if (this.disableClicks)
                                            return;
                                        if (this.doubleClickStart > 0 && (double) (Time.time - this.doubleClickStart) < (double) this.doubleClickTime) {
                                            this.OnDoubleClickPlecak(index, 0);
                                            this.doubleClickStart = -1;
                                            this.StartCoroutine(this.lockClicks());
                                        }
                                        else
                                            this.doubleClickStart = Time.time;
                                    }
                                    else if (Input.GetMouseButtonUp(1)) {
                                        // The right button mirrors the left one with its own
                                        // fields, disableClicks2, doubleClickStart2,
                                        // doubleClickTime2 and lockClicks2, and passes 1 to
                                        // OnDoubleClickPlecak.
                                        if (this.disableClicks2)
                                            return;
                                        if (this.doubleClickStart2 > 0 && (double) (Time.time - this.doubleClickStart2) < (double) this.doubleClickTime2) {
                                            this.OnDoubleClickPlecak(index, 1);
                                            this.doubleClickStart2 = -1;
                                            this.StartCoroutine(this.lockClicks2());
                                        }
                                        else
                                            this.doubleClickStart2 = Time.time;
                                    }
                                }
                            }
                        }
                        else
                            this.item = -1;
                        // The selected cell is drawn again with its plecakItemsCiemne image on
                        // top. The sell price is half of przedmiotyCeny for that item, rounded
                        // down by integer division, so a price of 15 sells for 7. With no
                        // selection the price text is "0".
                        if (this.item != -1) {
                            GUI.Label(new Rect((float) (this.item % 7 * this.plecakItemsJasne[0].width + 16 * (this.item % 7)), (float) (this.item / 7 * this.plecakItemsJasne[0].height + 10 * (this.item / 7)), (float) this.plecakItemsJasne[0].width, (float) this.plecakItemsJasne[0].height), this.plecakItemsCiemne[this.plecakDane[this.item]]);
                            this.sprzedajZaText = (this.przedmiotyCeny[this.plecakDane[this.item]] / 2).ToString();
                        }
                        else
                            this.sprzedajZaText = "0";
                        GUI.EndScrollView();
                        // Closing clears the tooltip text, the selection and plecakPrezent, so the
                        // next opening starts in the normal use-or-sell mode.
                        if (GUI.Button(new Rect(this.plecakPowrotOffset.x, this.plecakPowrotOffset.y, this.plecakPowrotSize.x, this.plecakPowrotSize.y), string.Empty, "przyciskZamknij") && Input.GetMouseButtonUp(0)) {
                            this.plecakTooltipText = string.Empty;
                            this.item = -1;
                            this.plecakPrezent = false;
                            plecak = false;
                        }
                        GUI.Label(new Rect(this.plecakTooltipOffset.x, this.plecakTooltipOffset.y, this.plecakTooltipSize.x, this.plecakTooltipSize.y), this.plecakTooltipText, "plecakTooltip");
                        // There are two modes. Without plecakPrezent the selected item can be used
                        // or sold. With plecakPrezent set, an item whose value is from 13 to 44
                        // can be given to targetLink.
                        if (!this.plecakPrezent) {
                            if (this.item != -1) {
                                // Use is offered only for item values 0 to 12, 18 to 28 and 32 to
                                // 34. Food adds to glod: 0 adds 10; 1 to 6 and 10 add 20; 7 to 9
                                // and 11 to 12 add 30; 32 to 34 add 60. Values 18 to 22 go to
                                // PlecakPilki, 23 to 27 to PlecakFajerwerki and 28 to PlecakKlasy.
                                if ((this.plecakDane[this.item] >= 0 && this.plecakDane[this.item] < 13 || this.plecakDane[this.item] >= 18 && this.plecakDane[this.item] < 29 || this.plecakDane[this.item] >= 32 && this.plecakDane[this.item] < 35) && (GUI.Button(new Rect(this.plecakUzyjOffset.x, this.plecakUzyjOffset.y, this.plecakUzyjSize.x, this.plecakUzyjSize.y), string.Empty, "przyciskUzyj") && Input.GetMouseButtonUp(0))) {
                                    if (this.plecakDane[this.item] == 0) {
                                        this.StartCoroutine(this.ShowTooltipPlecak("+1 HUNGER/THIRST"));
                                        // The tooltip figure is the AddGlod amount divided by ten,
                                        // matching one HUD dot per 10 points.
                                        this.AddGlod(10);
                                        // PlecakJedzenie receives the grid index, not the item
                                        // value, so it refers to the cell currently selected in
                                        // plecakDane.
                                        this.PlecakJedzenie(this.item);
                                    }
                                    else if (this.plecakDane[this.item] > 0 && this.plecakDane[this.item] < 7) {
                                        this.StartCoroutine(this.ShowTooltipPlecak("+2 HUNGER/THIRST"));
                                        this.AddGlod(20);
                                        this.PlecakJedzenie(this.item);
                                    }
                                    else if (this.plecakDane[this.item] > 6 && this.plecakDane[this.item] < 10) {
                                        this.StartCoroutine(this.ShowTooltipPlecak("+3 HUNGER/THIRST"));
                                        this.AddGlod(30);
                                        this.PlecakJedzenie(this.item);
                                    }
                                    else if (this.plecakDane[this.item] == 10) {
                                        this.StartCoroutine(this.ShowTooltipPlecak("+2 HUNGER/THIRST"));
                                        this.AddGlod(20);
                                        this.PlecakJedzenie(this.item);
                                    }
                                    else if (this.plecakDane[this.item] > 10 && this.plecakDane[this.item] < 13) {
                                        this.StartCoroutine(this.ShowTooltipPlecak("+3 HUNGER/THIRST"));
                                        this.AddGlod(30);
                                        this.PlecakJedzenie(this.item);
                                    }
                                    else if (this.plecakDane[this.item] >= 18 && this.plecakDane[this.item] < 23) {
                                        this.PlecakPilki(this.item);
                                    }
                                    else if (this.plecakDane[this.item] >= 23 && this.plecakDane[this.item] < 28) {
                                        this.PlecakFajerwerki(this.item);
                                    }
                                    else if (this.plecakDane[this.item] == 28) {
                                        this.PlecakKlasy(this.item);
                                    }
                                    else if (this.plecakDane[this.item] == 32 || this.plecakDane[this.item] == 33 || this.plecakDane[this.item] == 34) {
                                        this.StartCoroutine(this.ShowTooltipPlecak("+6 HUNGER/THIRST"));
                                        this.AddGlod(60);
                                        this.PlecakJedzenie(this.item);
                                    }
                                }
                                // Selling plays kasaSound, adds half the price, rounded down, to
                                // kasa_total and sends RemoveItem. It then reloads plecakDane for
                                // the slot, recomputes the grid height with the same row formula
                                // and clears the selection. Because it checks item again, it is
                                // skipped when use already cleared it in this pass.
                                if (this.item != -1 && GUI.Button(new Rect(this.plecakSprzedajOffset.x, this.plecakSprzedajOffset.y, this.plecakUzyjSize.x, this.plecakUzyjSize.y), string.Empty, "przyciskSprzedaj") && Input.GetMouseButtonUp(0)) {
                                    this.audio.clip = this.kasaSound;
                                    this.audio.Play();
                                    int cena = this.przedmiotyCeny[this.plecakDane[this.item]] / 2;
                                    if (this.plecakDane[this.item] == 0)
                                        this.StartCoroutine(this.ShowTooltipPlecak(RuntimeServices.op_Addition(RuntimeServices.op_Addition("+", (object) cena), " PONYPENNIES")));
                                    else
                                        this.StartCoroutine(this.ShowTooltipPlecak(RuntimeServices.op_Addition(RuntimeServices.op_Addition("+", (object) cena), " PONYPENNIES")));
                                    kasa_total += cena;
                                    // SendMessage passes a single argument, so the item index and
                                    // the active slot are packed into a Vector2 as floats.
                                    this.gameObject.SendMessage("RemoveItem", (object) new Vector2((float) this.item, (float) TapControlPC_Mobile.aktywnyKucyk));
                                    // The array is read again from PlecakController after removal,
                                    // so later passes and the height formula below use the updated
                                    // contents.
                                    if (TapControlPC_Mobile.aktywnyKucyk == 0)
                                        this.plecakDane = this.gameObject.GetComponent<PlecakController>().plecakItemsArray;
                                    else if (TapControlPC_Mobile.aktywnyKucyk == 1)
                                        this.plecakDane = this.gameObject.GetComponent<PlecakController>().plecakItemsArray2;
                                    else if (TapControlPC_Mobile.aktywnyKucyk == 2)
                                        this.plecakDane = this.gameObject.GetComponent<PlecakController>().plecakItemsArray3;
                                    this.plecakScrollViewSize.y = (float) (Extensions.get_length((Array) this.plecakDane) / 7 * this.plecakItemsJasne[0].height + 10 * (Extensions.get_length((Array) this.plecakDane) / 7));
                                    if (Extensions.get_length((Array) this.plecakDane) % 7 != 0)
                                        this.plecakScrollViewSize.y = this.plecakScrollViewSize.y + (float) (this.plecakItemsJasne[0].height + 10);
                                    this.item = -1;
                                }
                            }
                        }
                        else if (this.item != -1 && this.plecakDane[this.item] > 12 && (this.plecakDane[this.item] < 45 && GUI.Button(new Rect(this.plecakUzyjOffset.x, this.plecakUzyjOffset.y, this.plecakUzyjSize.x, this.plecakUzyjSize.y), string.Empty, "przyciskUzyj") && Input.GetMouseButtonUp(0))) {
                            // Giving a gift shows the player's dymek, points the target's dymek at
                            // targetLink and plays "dajPrezent" on both. It then calls DajPrezent
                            // with the item value, today's imieniny name from the same 60-day
                            // cycle as the newspaper, and aktywnyKucyk.
                            this.dymekPlayerLink.transform.gameObject.SendMessage("ShowDymek");
                            this.dymekTargetLink.transform.gameObject.SendMessage("SetTarget", (object) this.targetLink);
                            this.playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", (object) "dajPrezent");
                            this.targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", (object) "dajPrezent");
                            this.targetLink.gameObject.GetComponent<AIFriendController>().DajPrezent(this.plecakDane[this.item], this.imieniny[CzasController.licznikDniGlobal % 60], aktywnyKucyk);
                            // wTrakcie is set after the gift is handed over. This method does not
                            // clear it.
                            this.wTrakcie = true;
                            // The given item is removed and the list reloaded in the same way as
                            // when selling.
                            this.gameObject.SendMessage("RemoveItem", (object) new Vector2((float) this.item, (float) TapControlPC_Mobile.aktywnyKucyk));
                            if (TapControlPC_Mobile.aktywnyKucyk == 0)
                                this.plecakDane = this.gameObject.GetComponent<PlecakController>().plecakItemsArray;
                            else if (TapControlPC_Mobile.aktywnyKucyk == 1)
                                this.plecakDane = this.gameObject.GetComponent<PlecakController>().plecakItemsArray2;
                            else if (TapControlPC_Mobile.aktywnyKucyk == 2)
                                this.plecakDane = this.gameObject.GetComponent<PlecakController>().plecakItemsArray3;
                            this.plecakScrollViewSize.y = (float) (Extensions.get_length((Array) this.plecakDane) / 7 * this.plecakItemsJasne[0].height + 10 * (Extensions.get_length((Array) this.plecakDane) / 7));
                            if (Extensions.get_length((Array) this.plecakDane) % 7 != 0)
                                this.plecakScrollViewSize.y = this.plecakScrollViewSize.y + (float) (this.plecakItemsJasne[0].height + 10);
                            // Giving closes the backpack and leaves gift mode, so the next opening
                            // is in normal mode.
                            this.item = -1;
                            this.plecakPrezent = false;
                            plecak = false;
                        }
                        // The scroll arrows appear only with more than 21 items, more than three
                        // full rows of 7. While held they move the view 20 units per pass.
                        if (Extensions.get_length((Array) this.plecakDane) > 21) {
                            if (GUI.RepeatButton(new Rect(this.plecakArrowUpOffset.x, this.plecakArrowUpOffset.y, 50f, 50f), string.Empty, "arrowUp"))
                                this.plecakScrollViewVector.y = this.plecakScrollViewVector.y - 20f;
                            if (GUI.RepeatButton(new Rect(this.plecakArrowDownOffset.x, this.plecakArrowDownOffset.y, 50f, 50f), string.Empty, "arrowDown"))
                                this.plecakScrollViewVector.y = this.plecakScrollViewVector.y + 20f;
                        }
                    }
                    // The menu button and the "wyjscie" input open male_menu. Both save the
                    // current Time.timeScale in ostatnieTimeScale and then pause, so the earlier
                    // speed can be restored. They are unavailable during tutorial 70 or while
                    // another screen is open.
                    if (!gratulacje && !gratulacjeMalzenstwo && (!gratulacjeDziecko && !male_menu) && (!ustawienia && !statystyki && (!statystyki2 && !statystyki3) && !listaPrzyjaciol && (!plecak && !puchary && (!praca && tutorial != 70)))) {
                        if (GUI.Button(new Rect(this.menu_offset.x, this.menu_offset.y, this.menu_button_size.x, this.menu_button_size.y), string.Empty)) {
                            this.ostatnieTimeScale = Time.timeScale;
                            Time.timeScale = 0.0f;
                            male_menu = true;
                        }
                        // Input.GetButtonDown reads the input axis named "wyjscie", which must be
                        // defined in the project's Input Manager.
                        if (Input.GetButtonDown("wyjscie")) {
                            this.ostatnieTimeScale = Time.timeScale;
                            Time.timeScale = 0.0f;
                            male_menu = true;
                        }
                    }
                    // Small menu. "gramdalej" restores ostatnieTimeScale and closes. "ustawienia"
                    // opens settings with time still paused. "zapiszgre" restores time, saves and
                    // sends GetAI with numerProfilu. "menuglowne" saves and loads the main-menu
                    // scene.
                    if (male_menu) {
                        GUI.Label(new Rect(this.menu_texture_offset.x, this.menu_texture_offset.y, (float) this.menu_texture.width, (float) this.menu_texture.height), this.menu_texture);
                        if (GUI.Button(new Rect(this.gramdalej_offset.x, this.gramdalej_offset.y, 264f, 81f), string.Empty, "gramdalej") && Input.GetMouseButtonUp(0)) {
                            Time.timeScale = this.ostatnieTimeScale;
                            male_menu = false;
                        }
                        if (GUI.Button(new Rect(this.ustawienia_offset.x, this.ustawienia_offset.y, 264f, 81f), string.Empty, "ustawienia") && Input.GetMouseButtonUp(0)) {
                            male_menu = false;
                            ustawienia = true;
                        }
                        if (GUI.Button(new Rect(this.zapisz_gre_offset.x, this.zapisz_gre_offset.y, 264f, 81f), string.Empty, "zapiszgre") && Input.GetMouseButtonUp(0)) {
                            Time.timeScale = this.ostatnieTimeScale;
                            this.ZapiszDane();
                            this.gameObject.SendMessage("GetAI", (object) this.numerProfilu);
                            male_menu = false;
                        }
                        // This button has no Input.GetMouseButtonUp(0) check, unlike the other
                        // three menu buttons.
                        if (GUI.Button(new Rect(this.menu_glowne_offset.x, this.menu_glowne_offset.y, 264f, 81f), string.Empty, "menuglowne")) {
                            Time.timeScale = 1f;
                            this.ZapiszDane();
                            male_menu = false;
                            this.timeLerp = Time.time;
                            this.farma_numer_sceny = this.menu_glowne_numer_sceny;
                            this.loading = true;
                        }
                    }
                    // Tutorial images are drawn at half their texture size for steps 65, 68, 69
                    // and 70. Other nonzero steps draw nothing here, but still disable the
                    // controls that require tutorial 0.
                    if (!gratulacje && tutorial != 0 && (!statystyki && !statystyki2 && (!statystyki3 && !male_menu)) && (!ustawienia && !puchary && !praca)) {
                        if (tutorial == 65)
                            GUI.Label(new Rect(this.tutorial_offset[0].x, this.tutorial_offset[0].y, (float) (this.tutorial_images[0].width / 2), (float) (this.tutorial_images[0].height / 2)), this.tutorial_images[0]);
                        else if (tutorial == 68) {
                            // At step 68 the image is shown and SetTutorial(69) is started on
                            // every pass while tutorial is still 68, which can be several times
                            // before the step changes.
                            GUI.Label(new Rect(this.tutorial_offset[1].x, this.tutorial_offset[1].y, (float) (this.tutorial_images[1].width / 2), (float) (this.tutorial_images[1].height / 2)), this.tutorial_images[1]);
                            if (tutorial == 68)
                                this.StartCoroutine(this.SetTutorial(69));
                        }
                        else if (tutorial == 69)
                            GUI.Label(new Rect(this.tutorial_offset[2].x, this.tutorial_offset[2].y, (float) (this.tutorial_images[2].width / 2), (float) (this.tutorial_images[2].height / 2)), this.tutorial_images[2]);
                        else if (tutorial == 70)
                            GUI.Label(new Rect(this.tutorial_offset[3].x, this.tutorial_offset[3].y, (float) (this.tutorial_images[3].width / 2), (float) (this.tutorial_images[3].height / 2)), this.tutorial_images[3]);
                    }
                    // Confirming the marriage screen saves, sets malzenstwo to 0 and loads the
                    // profile's farm map.
                    if (gratulacjeMalzenstwo) {
                        GUI.Label(new Rect(0.0f, 0.0f, 1024f, 768f), this.malzenstwoTlo);
                        if (GUI.Button(new Rect(this.gratulacjePowrotOffset.x, this.gratulacjePowrotOffset.y, this.gratulacjePowrotSize.x, this.gratulacjePowrotSize.y), string.Empty, "znaczekPotwierdz")) {
                            Time.timeScale = 1f;
                            this.ZapiszDane();
                            this.malzenstwo = 0;
                            this.timeLerp = Time.time;
                            this.farma_numer_sceny = this.farmaNumerSceny[rodzajFarmy];
                            this.loading = true;
                            gratulacjeMalzenstwo = false;
                        }
                    }
                    // Everything below is the child-naming screen. Without gratulacjeDziecko,
                    // OnGUI ends here.
                    if (!gratulacjeDziecko)
                        return;
                    GUI.Label(new Rect(0.0f, 0.0f, 1024f, 768f), this.dzieckoTlo);
                    // Confirming needs a name longer than 2 characters. The button is drawn before
                    // the text field, so it checks the text from the previous pass.
                    // UstawDaneDziecka runs before ZapiszDane, so whatever it sets is included in
                    // the save, and then the farm scene for rodzajFarmy loads.
                    if (GUI.Button(new Rect(this.gratulacjePowrotOffset.x, this.gratulacjePowrotOffset.y, this.gratulacjePowrotSize.x, this.gratulacjePowrotSize.y), string.Empty, "znaczekPotwierdz") && this.dzieckoTextFieldText.Length > 2) {
                        Time.timeScale = 1f;
                        this.UstawDaneDziecka();
                        this.ZapiszDane();
                        this.timeLerp = Time.time;
                        this.farma_numer_sceny = this.farmaNumerSceny[rodzajFarmy];
                        this.loading = true;
                        gratulacjeDziecko = false;
                    }
                    // plecDziecka 0 and 1 choose the prompt text. Any other value keeps the
                    // previous dzieckoLabelText.
                    if (this.plecDziecka == 0)
                        this.dzieckoLabelText = "Enter boy's name:";
                    else if (this.plecDziecka == 1)
                        this.dzieckoLabelText = "Enter girl's name:";
                    GUI.Label(new Rect(this.dzieckoLabelOffset.x, this.dzieckoLabelOffset.y, this.dzieckoLabelSize.x, this.dzieckoLabelSize.y), this.dzieckoLabelText, "dzieckoLabel");
                    // The field accepts at most 11 characters. Together with the more-than-2 check
                    // on confirm, an accepted name is 3 to 11 characters long.
                    this.dzieckoTextFieldText = GUI.TextField(new Rect(this.dzieckoTextFieldOffset.x, this.dzieckoTextFieldOffset.y, this.dzieckoTextFieldSize.x, this.dzieckoTextFieldSize.y), this.dzieckoTextFieldText, 11);
                }
            }
        }
    }
}
