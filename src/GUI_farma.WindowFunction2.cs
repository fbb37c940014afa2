public partial class GUI_farma : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Draws a scrollable list of interaction bubbles for the pony the player is facing, inside an
    /// IMGUI window, and acts on the one released with the left mouse button. It first counts the
    /// visible rows from the active pony index, the name of the target's parent object and the
    /// profile's adult flag, and sizes the scroll content from that count. Most bubbles set
    /// wTrakcie to lock out further clicks, raise sociability counters, point the two speech-bubble
    /// objects at the player pony and the target, and send the same animation name to both ponies
    /// by SendMessage. The two minigame bubbles set the next scene and save instead, and the gift
    /// bubble opens the backpack. Arrow buttons scroll the list, an exit button ends the talk, and
    /// the whole window stays draggable.
    /// </summary>
    public virtual void WindowFunction2(int windowID) {
        // The parent object's name classifies the target. Only the exact strings "KucykPartner",
        // "KUCYK" and "KucykDziecko" unlock extra rows below.
        var parentGO = targetLink.parent.gameObject.name;
        // Fourteen rows are always drawn, matching dymkiOffset indices 0 to 13.
        var ile = 14;
        // This is the same three-way condition that gates rows 14 to 22 further down, and it adds
        // exactly those nine rows. If the two copies drift apart, the scroll height stops matching
        // the drawn bubbles. MENU.grany_profil is used as a one-based index into profilData.
        if ((TapControlPC_Mobile.aktywnyKucyk != 2 && (parentGO == "KucykPartner" || parentGO == "KUCYK"))
                || (TapControlPC_Mobile.aktywnyKucyk != 2 && parentGO == "KucykDziecko" && profilData[MENU.grany_profil - 1].Kucyki[0].Dorosly3 == 1)
                || (TapControlPC_Mobile.aktywnyKucyk == 2 && profilData[MENU.grany_profil - 1].Kucyki[0].Dorosly3 == 1)) {
            ile += 9;
        }
        // These two rows match the partner-only topics at dymkiOffset 23 and 24, drawn under the
        // same nested test further down.
        if (TapControlPC_Mobile.aktywnyKucyk != 2) {
            if (parentGO == "KucykPartner" || parentGO == "KUCYK") {
                ile += 2;
            }
        }
        // Each row takes the bubble height plus one pixel. For example, with all conditions met,
        // ile is 14 + 9 + 2 = 25, and with dymkiSize.y of 40 the content is 41 * 25 = 1025 pixels
        // tall.
        scrollViewSize.y = (dymkiSize.y + 1) * ile;
        // BeginScrollView returns the new scroll position, which is written back so the position
        // survives between GUI events. Every rect until EndScrollView is in content coordinates.
        scrollViewVector = UnityEngine.GUI.BeginScrollView(new UnityEngine.Rect(scrollViewPositionOffset.x, scrollViewPositionOffset.y, scrollViewPositionSize.x, scrollViewPositionSize.y), scrollViewVector, new UnityEngine.Rect(scrollViewOffset.x, scrollViewOffset.y, scrollViewSize.x, scrollViewSize.y));
        // GUI.Button is the first operand, so it is always called and the bubble is always drawn.
        // wTrakcie and the left-button release only decide whether the click counts. This bubble
        // ends the talk with no stat change and no speech-bubble targets.
        if ((UnityEngine.GUI.Button(new UnityEngine.Rect(dymkiOffset[0].x, dymkiOffset[0].y, dymkiSize.x, dymkiSize.y), string.Empty, "DYMEK_nie_rozmawiaj") && (wTrakcie == false) && UnityEngine.Input.GetMouseButtonUp(0))) {
            playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "nie_rozmawiaj");
            targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "nie_rozmawiaj");
            // Setting wTrakcie makes every other button in this window ignore clicks until
            // something elsewhere clears it.
            wTrakcie = true;
        }
        // Topic bubbles follow one order: lock with wTrakcie, add one to the shared
        // CzasController.zmiejszTowarzyskosc counter, add one sociability point, aim the speech
        // bubbles, then start the matching animation on both ponies.
        if ((UnityEngine.GUI.Button(new UnityEngine.Rect(dymkiOffset[1].x, dymkiOffset[1].y, dymkiSize.x, dymkiSize.y), string.Empty, "DYMEK_dowcip_o_policjantach") && (wTrakcie == false) && UnityEngine.Input.GetMouseButtonUp(0))) {
            wTrakcie = true;
            // zmiejszTowarzyskosc is incremented, not assigned, so repeated interactions
            // accumulate in the shared static.
            CzasController.zmiejszTowarzyskosc += 1;
            AddTowarzyskosc(1);
            // The player's speech bubble follows kucykiLink entry number
            // TapControlPC_Mobile.aktywnyKucyk, and the target's bubble follows targetLink.
            dymekPlayerLink.transform.gameObject.SendMessage("SetTarget", kucykiLink[TapControlPC_Mobile.aktywnyKucyk]);
            dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
            playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "dowcip_o_policjantach");
            targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "dowcip_o_policjantach");
        }
        if ((UnityEngine.GUI.Button(new UnityEngine.Rect(dymkiOffset[2].x, dymkiOffset[2].y, dymkiSize.x, dymkiSize.y), string.Empty, "DYMEK_dowcip_o_blondynkach") && (wTrakcie == false) && UnityEngine.Input.GetMouseButtonUp(0))) {
            wTrakcie = true;
            CzasController.zmiejszTowarzyskosc += 1;
            AddTowarzyskosc(1);
            dymekPlayerLink.transform.gameObject.SendMessage("SetTarget", kucykiLink[TapControlPC_Mobile.aktywnyKucyk]);
            dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
            playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "dowcip_o_blondynkach");
            targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "dowcip_o_blondynkach");
        }
        // Besides the common stat changes, the topic bubbles at indices 3 to 10 each raise their
        // own lubiRozmawiac counter by one, so the counts record how often each topic was chosen.
        if ((UnityEngine.GUI.Button(new UnityEngine.Rect(dymkiOffset[3].x, dymkiOffset[3].y, dymkiSize.x, dymkiSize.y), string.Empty, "DYMEK_rozmowa_o_kucykach") && (wTrakcie == false) && UnityEngine.Input.GetMouseButtonUp(0))) {
            wTrakcie = true;
            CzasController.zmiejszTowarzyskosc += 1;
            AddTowarzyskosc(1);
            lubiRozmawiacOKucykach += 1;
            dymekPlayerLink.transform.gameObject.SendMessage("SetTarget", kucykiLink[TapControlPC_Mobile.aktywnyKucyk]);
            dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
            // The animation string sent to the ponies ("porozmawiaj_...") differs from the GUI
            // style name ("DYMEK_rozmowa_..."). Changing one does not change the other.
            playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_kucykach");
            targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_kucykach");
        }
        if ((UnityEngine.GUI.Button(new UnityEngine.Rect(dymkiOffset[4].x, dymkiOffset[4].y, dymkiSize.x, dymkiSize.y), string.Empty, "DYMEK_rozmowa_o_pieniadzach") && (wTrakcie == false) && UnityEngine.Input.GetMouseButtonUp(0))) {
            wTrakcie = true;
            CzasController.zmiejszTowarzyskosc += 1;
            AddTowarzyskosc(1);
            lubiRozmawiacOPieniadzach += 1;
            dymekPlayerLink.transform.gameObject.SendMessage("SetTarget", kucykiLink[TapControlPC_Mobile.aktywnyKucyk]);
            dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
            playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_pieniadzach");
            targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_pieniadzach");
        }
        if ((UnityEngine.GUI.Button(new UnityEngine.Rect(dymkiOffset[5].x, dymkiOffset[5].y, dymkiSize.x, dymkiSize.y), string.Empty, "DYMEK_rozmowa_o_pogodzie") && (wTrakcie == false) && UnityEngine.Input.GetMouseButtonUp(0))) {
            wTrakcie = true;
            CzasController.zmiejszTowarzyskosc += 1;
            AddTowarzyskosc(1);
            lubiRozmawiacOPogodzie += 1;
            dymekPlayerLink.transform.gameObject.SendMessage("SetTarget", kucykiLink[TapControlPC_Mobile.aktywnyKucyk]);
            dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
            playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_pogodzie");
            targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_pogodzie");
        }
        if ((UnityEngine.GUI.Button(new UnityEngine.Rect(dymkiOffset[6].x, dymkiOffset[6].y, dymkiSize.x, dymkiSize.y), string.Empty, "DYMEK_rozmowa_o_pracy") && (wTrakcie == false) && UnityEngine.Input.GetMouseButtonUp(0))) {
            wTrakcie = true;
            CzasController.zmiejszTowarzyskosc += 1;
            AddTowarzyskosc(1);
            lubiRozmawiacOPracy += 1;
            dymekPlayerLink.transform.gameObject.SendMessage("SetTarget", kucykiLink[TapControlPC_Mobile.aktywnyKucyk]);
            dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
            playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_pracy");
            targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_pracy");
        }
        if ((UnityEngine.GUI.Button(new UnityEngine.Rect(dymkiOffset[7].x, dymkiOffset[7].y, dymkiSize.x, dymkiSize.y), string.Empty, "DYMEK_rozmowa_o_trendach") && (wTrakcie == false) && UnityEngine.Input.GetMouseButtonUp(0))) {
            wTrakcie = true;
            CzasController.zmiejszTowarzyskosc += 1;
            AddTowarzyskosc(1);
            lubiRozmawiacOTrendach += 1;
            dymekPlayerLink.transform.gameObject.SendMessage("SetTarget", kucykiLink[TapControlPC_Mobile.aktywnyKucyk]);
            dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
            playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_trendach");
            targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_trendach");
        }
        if ((UnityEngine.GUI.Button(new UnityEngine.Rect(dymkiOffset[8].x, dymkiOffset[8].y, dymkiSize.x, dymkiSize.y), string.Empty, "DYMEK_rozmowa_o_urodzie") && (wTrakcie == false) && UnityEngine.Input.GetMouseButtonUp(0))) {
            wTrakcie = true;
            CzasController.zmiejszTowarzyskosc += 1;
            AddTowarzyskosc(1);
            lubiRozmawiacOUrodzie += 1;
            dymekPlayerLink.transform.gameObject.SendMessage("SetTarget", kucykiLink[TapControlPC_Mobile.aktywnyKucyk]);
            dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
            playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_urodzie");
            targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_urodzie");
        }
        if ((UnityEngine.GUI.Button(new UnityEngine.Rect(dymkiOffset[9].x, dymkiOffset[9].y, dymkiSize.x, dymkiSize.y), string.Empty, "DYMEK_rozmowa_o_zabawie") && (wTrakcie == false) && UnityEngine.Input.GetMouseButtonUp(0))) {
            wTrakcie = true;
            CzasController.zmiejszTowarzyskosc += 1;
            AddTowarzyskosc(1);
            lubiRozmawiacOZabawie += 1;
            dymekPlayerLink.transform.gameObject.SendMessage("SetTarget", kucykiLink[TapControlPC_Mobile.aktywnyKucyk]);
            dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
            playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_zabawie");
            targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_zabawie");
        }
        if ((UnityEngine.GUI.Button(new UnityEngine.Rect(dymkiOffset[10].x, dymkiOffset[10].y, dymkiSize.x, dymkiSize.y), string.Empty, "DYMEK_rozmowa_o_zainteresowaniach") && (wTrakcie == false) && UnityEngine.Input.GetMouseButtonUp(0))) {
            wTrakcie = true;
            CzasController.zmiejszTowarzyskosc += 1;
            AddTowarzyskosc(1);
            lubiRozmawiacOZainteresowaniach += 1;
            dymekPlayerLink.transform.gameObject.SendMessage("SetTarget", kucykiLink[TapControlPC_Mobile.aktywnyKucyk]);
            dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
            playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_zainteresowaniach");
            targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_zainteresowaniach");
        }
        // This bubble changes no stats. It only locks, aims the speech bubbles and plays
        // obraz_kucyka.
        if ((UnityEngine.GUI.Button(new UnityEngine.Rect(dymkiOffset[11].x, dymkiOffset[11].y, dymkiSize.x, dymkiSize.y), string.Empty, "DYMEK_obraz_kucyka") && (wTrakcie == false) && UnityEngine.Input.GetMouseButtonUp(0))) {
            wTrakcie = true;
            dymekPlayerLink.transform.gameObject.SendMessage("SetTarget", kucykiLink[TapControlPC_Mobile.aktywnyKucyk]);
            dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
            playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "obraz_kucyka");
            targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "obraz_kucyka");
        }
        // The apology adds sociability like a topic but raises no lubiRozmawiac counter.
        if ((UnityEngine.GUI.Button(new UnityEngine.Rect(dymkiOffset[12].x, dymkiOffset[12].y, dymkiSize.x, dymkiSize.y), string.Empty, "DYMEK_przepros_kucyka") && (wTrakcie == false) && UnityEngine.Input.GetMouseButtonUp(0))) {
            wTrakcie = true;
            CzasController.zmiejszTowarzyskosc += 1;
            AddTowarzyskosc(1);
            dymekPlayerLink.transform.gameObject.SendMessage("SetTarget", kucykiLink[TapControlPC_Mobile.aktywnyKucyk]);
            dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
            playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "przepros_kucyka");
            targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "przepros_kucyka");
        }
        // The ball game aims no speech bubbles. It starts the StartZabawaEvent coroutine alongside
        // the animation.
        if ((UnityEngine.GUI.Button(new UnityEngine.Rect(dymkiOffset[13].x, dymkiOffset[13].y, dymkiSize.x, dymkiSize.y), string.Empty, "zabawaPilka") && (wTrakcie == false) && UnityEngine.Input.GetMouseButtonUp(0))) {
            wTrakcie = true;
            // zmiejszKondycja is assigned 1 rather than incremented, unlike the sociability
            // counter on the next line.
            CzasController.zmiejszKondycja = 1;
            CzasController.zmiejszTowarzyskosc += 1;
            // The ball game grants five condition points and one sociability point.
            AddKondycja(5);
            AddTowarzyskosc(1);
            playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "zabawaPilka");
            targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "zabawaPilka");
            StartCoroutine_Auto(StartZabawaEvent());
        }
        // This must stay identical to the condition that added nine rows to ile, since it decides
        // whether bubbles 14 to 22 exist.
        if ((TapControlPC_Mobile.aktywnyKucyk != 2 && (parentGO == "KucykPartner" || parentGO == "KUCYK"))
                || (TapControlPC_Mobile.aktywnyKucyk != 2 && parentGO == "KucykDziecko" && profilData[MENU.grany_profil - 1].Kucyki[0].Dorosly3 == 1)
                || (TapControlPC_Mobile.aktywnyKucyk == 2 && profilData[MENU.grany_profil - 1].Kucyki[0].Dorosly3 == 1)) {
            // The minigame bubbles do not set wTrakcie. Instead they give five sociability and ten
            // condition points, count the entry in udzialWMinigrach, and record which minigame was
            // picked.
            if ((UnityEngine.GUI.Button(new UnityEngine.Rect(dymkiOffset[14].x, dymkiOffset[14].y, dymkiSize.x, dymkiSize.y), string.Empty, "balansowanieNaPilce") && (wTrakcie == false) && UnityEngine.Input.GetMouseButtonUp(0))) {
                // Time.timeScale is forced back to 1 here, so a paused or slowed state does not
                // carry into the minigame.
                UnityEngine.Time.timeScale = 1;
                CzasController.zmiejszKondycja = 1;
                CzasController.zmiejszTowarzyskosc += 1;
                AddTowarzyskosc(5);
                AddKondycja(10);
                udzialWMinigrach += 1;
                rodzajMinigierkiMulti = "balansowanie";
                // The opponent's look is set and the data saved before the location and scene
                // number are assigned.
                SetOponentLook();
                ZapiszDane();
                // LocationController.lastLocation and farma_numer_sceny are set before the
                // zapisz_xml message. SendMessage runs its receiver immediately, so that receiver
                // already sees the new values.
                LocationController.lastLocation = "farma";
                farma_numer_sceny = balansowanieMultiNumerSceny;
                // The integer argument 1 is passed unchanged to every zapisz_xml receiver on the
                // xml object.
                xml.SendMessage("zapisz_xml", 1);
            }
            // This follows the same steps as the balancing bubble, with the racing scene number
            // and "wyscigi" as the minigame kind.
            if ((UnityEngine.GUI.Button(new UnityEngine.Rect(dymkiOffset[15].x, dymkiOffset[15].y, dymkiSize.x, dymkiSize.y), string.Empty, "wspolneWyscigi") && (wTrakcie == false) && UnityEngine.Input.GetMouseButtonUp(0))) {
                UnityEngine.Time.timeScale = 1;
                CzasController.zmiejszKondycja = 1;
                CzasController.zmiejszTowarzyskosc += 1;
                AddTowarzyskosc(5);
                AddKondycja(10);
                udzialWMinigrach += 1;
                rodzajMinigierkiMulti = "wyscigi";
                // Both RaceTypeGUI scores are zeroed before the race scene is chosen, so results
                // from an earlier race are not shown.
                RaceTypeGUI.score = 0;
                RaceTypeGUI.score1 = 0;
                SetOponentLook();
                ZapiszDane();
                LocationController.lastLocation = "farma";
                farma_numer_sceny = wyscigiMultiNumerSceny;
                xml.SendMessage("zapisz_xml", 1);
            }
            // Compliment, comfort and gossip behave like topics but raise no lubiRozmawiac
            // counter.
            if ((UnityEngine.GUI.Button(new UnityEngine.Rect(dymkiOffset[16].x, dymkiOffset[16].y, dymkiSize.x, dymkiSize.y), string.Empty, "DYMEK_powiedz_komplement") && (wTrakcie == false) && UnityEngine.Input.GetMouseButtonUp(0))) {
                wTrakcie = true;
                CzasController.zmiejszTowarzyskosc += 1;
                AddTowarzyskosc(1);
                dymekPlayerLink.transform.gameObject.SendMessage("SetTarget", kucykiLink[TapControlPC_Mobile.aktywnyKucyk]);
                dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
                playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "powiedz_komplement");
                targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "powiedz_komplement");
            }
            if ((UnityEngine.GUI.Button(new UnityEngine.Rect(dymkiOffset[17].x, dymkiOffset[17].y, dymkiSize.x, dymkiSize.y), string.Empty, "DYMEK_pocieszanie") && (wTrakcie == false) && UnityEngine.Input.GetMouseButtonUp(0))) {
                wTrakcie = true;
                CzasController.zmiejszTowarzyskosc += 1;
                AddTowarzyskosc(1);
                dymekPlayerLink.transform.gameObject.SendMessage("SetTarget", kucykiLink[TapControlPC_Mobile.aktywnyKucyk]);
                dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
                playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "pocieszanie");
                targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "pocieszanie");
            }
            if ((UnityEngine.GUI.Button(new UnityEngine.Rect(dymkiOffset[18].x, dymkiOffset[18].y, dymkiSize.x, dymkiSize.y), string.Empty, "DYMEK_plotki") && (wTrakcie == false) && UnityEngine.Input.GetMouseButtonUp(0))) {
                wTrakcie = true;
                CzasController.zmiejszTowarzyskosc += 1;
                AddTowarzyskosc(1);
                dymekPlayerLink.transform.gameObject.SendMessage("SetTarget", kucykiLink[TapControlPC_Mobile.aktywnyKucyk]);
                dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
                playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "plotki");
                targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "plotki");
            }
            // The gift bubble grants two sociability points without setting wTrakcie. It opens the
            // backpack in gift mode instead of playing an animation.
            if ((UnityEngine.GUI.Button(new UnityEngine.Rect(dymkiOffset[19].x, dymkiOffset[19].y, dymkiSize.x, dymkiSize.y), string.Empty, "DYMEK_daj_prezent") && (wTrakcie == false) && UnityEngine.Input.GetMouseButtonUp(0))) {
                CzasController.zmiejszTowarzyskosc += 1;
                AddTowarzyskosc(2);
                // Here the field aktywnyKucyk picks the backpack, while the other branches read
                // TapControlPC_Mobile.aktywnyKucyk. For any value other than 0, 1 or 2, plecakDane
                // keeps whatever array it held before.
                if (aktywnyKucyk == 0) {
                    plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray;
                } else if (aktywnyKucyk == 1) {
                    plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray2;
                } else if (aktywnyKucyk == 2) {
                    plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray3;
                }
                // item is reset to -1 each time the gift backpack is opened.
                item = -1;
                // The backpack is laid out in rows of seven, each row the item height plus ten
                // pixels, and integer division counts only full rows. For example, 20 items at
                // height 64 give 2 * 64 + 10 * 2 = 148.
                plecakScrollViewSize.y = plecakDane.Length / 7 * plecakItemsJasne[0].height + 10 * (plecakDane.Length / 7);
                // A partial last row adds one more row height. Continuing the example, 20 % 7 is
                // 6, so 64 + 10 is added for a total of 222.
                if ((plecakDane.Length % 7 != 0)) {
                    plecakScrollViewSize.y += plecakItemsJasne[0].height + 10;
                }
                // The pony GUI camera is switched off and the tooltip cleared before both backpack
                // flags are raised.
                kucyk_GUI_kamera.enabled = false;
                plecakTooltipText = string.Empty;
                plecakPrezent = true;
                plecak = true;
            }
            // Hugging, stroking and smiling each grant two sociability points rather than one.
            // Otherwise they follow the topic pattern.
            if ((UnityEngine.GUI.Button(new UnityEngine.Rect(dymkiOffset[20].x, dymkiOffset[20].y, dymkiSize.x, dymkiSize.y), string.Empty, "usciskajKucyka") && (wTrakcie == false) && UnityEngine.Input.GetMouseButtonUp(0))) {
                wTrakcie = true;
                CzasController.zmiejszTowarzyskosc += 1;
                AddTowarzyskosc(2);
                dymekPlayerLink.transform.gameObject.SendMessage("SetTarget", kucykiLink[TapControlPC_Mobile.aktywnyKucyk]);
                dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
                playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "przytulanie");
                targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "przytulanie");
            }
            if ((UnityEngine.GUI.Button(new UnityEngine.Rect(dymkiOffset[21].x, dymkiOffset[21].y, dymkiSize.x, dymkiSize.y), string.Empty, "poglaszczKucyka") && (wTrakcie == false) && UnityEngine.Input.GetMouseButtonUp(0))) {
                wTrakcie = true;
                CzasController.zmiejszTowarzyskosc += 1;
                AddTowarzyskosc(2);
                dymekPlayerLink.transform.gameObject.SendMessage("SetTarget", kucykiLink[TapControlPC_Mobile.aktywnyKucyk]);
                dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
                playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "glaskanie");
                targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "glaskanie");
            }
            if ((UnityEngine.GUI.Button(new UnityEngine.Rect(dymkiOffset[22].x, dymkiOffset[22].y, dymkiSize.x, dymkiSize.y), string.Empty, "usmiechnijSieDoKucyka") && (wTrakcie == false) && UnityEngine.Input.GetMouseButtonUp(0))) {
                wTrakcie = true;
                CzasController.zmiejszTowarzyskosc += 1;
                AddTowarzyskosc(2);
                dymekPlayerLink.transform.gameObject.SendMessage("SetTarget", kucykiLink[TapControlPC_Mobile.aktywnyKucyk]);
                dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
                playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "usmiechnijSie");
                targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "usmiechnijSie");
            }
        }
        // Family and children topics appear only when the active pony index is not 2 and the
        // target's parent is "KucykPartner" or "KUCYK", matching the two extra rows counted for
        // ile.
        if (TapControlPC_Mobile.aktywnyKucyk != 2) {
            if (parentGO == "KucykPartner" || parentGO == "KUCYK") {
                if ((UnityEngine.GUI.Button(new UnityEngine.Rect(dymkiOffset[23].x, dymkiOffset[23].y, dymkiSize.x, dymkiSize.y), string.Empty, "DYMEK_rozmowa_o_rodzinie") && (wTrakcie == false) && UnityEngine.Input.GetMouseButtonUp(0))) {
                    wTrakcie = true;
                    CzasController.zmiejszTowarzyskosc += 1;
                    AddTowarzyskosc(1);
                    lubiRozmawiacORodzinie += 1;
                    dymekPlayerLink.transform.gameObject.SendMessage("SetTarget", kucykiLink[TapControlPC_Mobile.aktywnyKucyk]);
                    dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
                    playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_rodzinie");
                    targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_rodzinie");
                }
                if ((UnityEngine.GUI.Button(new UnityEngine.Rect(dymkiOffset[24].x, dymkiOffset[24].y, dymkiSize.x, dymkiSize.y), string.Empty, "DYMEK_rozmowa_o_dzieciach") && (wTrakcie == false) && UnityEngine.Input.GetMouseButtonUp(0))) {
                    wTrakcie = true;
                    CzasController.zmiejszTowarzyskosc += 1;
                    AddTowarzyskosc(1);
                    lubiRozmawiacODzieciach += 1;
                    dymekPlayerLink.transform.gameObject.SendMessage("SetTarget", kucykiLink[TapControlPC_Mobile.aktywnyKucyk]);
                    dymekTargetLink.transform.gameObject.SendMessage("SetTarget", targetLink);
                    playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_dzieciach");
                    targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "porozmawiaj_o_dzieciach");
                }
            }
        }
        // EndScrollView must pair with the BeginScrollView above. Controls after it use window
        // coordinates and do not scroll.
        UnityEngine.GUI.EndScrollView();
        // RepeatButton reports true on every GUI event while held, so holding the arrow moves the
        // list 30 pixels per event. The new offset reaches BeginScrollView on the next pass.
        if (UnityEngine.GUI.RepeatButton(new UnityEngine.Rect(arrowUpOffset.x, arrowUpOffset.y, 30, 30), string.Empty, "arrowUp")) {
            scrollViewVector.y = scrollViewVector.y - 30;
        }
        if (UnityEngine.GUI.RepeatButton(new UnityEngine.Rect(arrowDownOffset.x, arrowDownOffset.y, 30, 30), string.Empty, "arrowDown")) {
            scrollViewVector.y = scrollViewVector.y + 30;
        }
        // The exit button does the same as the first bubble, ending the talk with nie_rozmawiaj on
        // both ponies. It is also ignored while wTrakcie is set.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(arrowExitOffset.x, arrowExitOffset.y, 50, 50), string.Empty, "arrowExit") && (wTrakcie == false) && UnityEngine.Input.GetMouseButtonUp(0)) {
            playerLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "nie_rozmawiaj");
            targetLink.transform.gameObject.SendMessage("SetRelacjeAnimacja", "nie_rozmawiaj");
            wTrakcie = true;
        }
        // DragWindow comes last so the buttons above handle their clicks first. The 10000-pixel
        // rect lets the window be dragged from any point not taken by a control.
        UnityEngine.GUI.DragWindow(new UnityEngine.Rect(0, 0, 10000, 10000));
    }
}
