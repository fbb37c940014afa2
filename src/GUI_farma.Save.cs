/*
 * Copies the current farm-scene state of the active profile into its in-memory record and then
 * writes that record to an XML file. ZapiszDane first has other components save their own data
 * through SendMessage: fruit, the granary and three backpack slots. It then copies fields of this
 * class and static CzasController values into profilData[MENU.grany_profil-1].Kucyki[0]. The
 * static TapControlPC_Mobile.aktywnyKucyk picks which field set gets the per-character values:
 * unsuffixed names for 0, names ending in "2" for 1, names ending in "3" for 2. After that, data
 * for all three characters is written from the scene, and Save writes the file.
 */
using Boo.Lang.Runtime;
using UnityEngine;

public partial class GUI_farma : MonoBehaviour {
	
	/// <summary>
	/// Changes profilData in memory and then writes it out. Any record field not assigned on the
	/// path taken keeps the value the record already held, whether that came from loading or from
	/// an earlier save.
	/// </summary>
	public virtual void ZapiszDane() {
		// When numerProfilu is 0, nothing runs: no SendMessage calls, no copying and no file
		// write. The record slot below is chosen by MENU.grany_profil, not by numerProfilu.
		if (numerProfilu != 0) {
			// Unity's SendMessage calls the named method on every MonoBehaviour of czasLink's
			// GameObject and returns when those calls finish, so these helper saves complete
			// before the copying starts. With the default options, a missing receiver logs an
			// error instead of throwing.
			czasLink.SendMessage("SaveOwoce", numerProfilu);
			czasLink.SendMessage("SaveSpichlerz", numerProfilu);
			// SendMessage takes a single argument, so the Vector2 packs two numbers into it. x is
			// the profile number and y picks the slot, which is 0, 1 and 2 in the three calls.
			gameObject.SendMessage("SavePlecak", new Vector2(numerProfilu, 0));
			gameObject.SendMessage("SavePlecak", new Vector2(numerProfilu, 1));
			gameObject.SendMessage("SavePlecak", new Vector2(numerProfilu, 2));
			// Fetched here but only used after the character branches, to read the sleeping-place
			// arrays.
			var tap = playerLink.GetComponent<TapControlPC_Mobile>();
			
			// aktywnyKucyk is static and selects which of the three suffixed field sets gets the
			// current stats. Any value other than 0, 1 or 2 skips all three branches, yet the
			// fields after the branches are still written and the file is still saved.
			if (TapControlPC_Mobile.aktywnyKucyk == 0) {
				// Only character 0's branch calls SprawdzPostep. The call comes before postep is
				// copied further down, so the saved Postep is the value after that call.
				SprawdzPostep();
				// grany_profil is used as a 1-based number: profile 1 maps to profilData[0] and
				// profile 3 to profilData[2]. All three characters share the one Kucyki[0] record,
				// and name suffixes keep their values apart.
				profilData[MENU.grany_profil-1].Kucyki[0].Tutorial = tutorial;
				// kasa_total is saved here as Pieniadze, as Pieniadze2 for character 1 and as
				// Pieniadze3 for character 2. The need stats below follow the same pattern.
				profilData[MENU.grany_profil-1].Kucyki[0].Pieniadze= kasa_total;
				profilData[MENU.grany_profil-1].Kucyki[0].Glod= statGlod;
				profilData[MENU.grany_profil-1].Kucyki[0].Energia= statEnergia;
				profilData[MENU.grany_profil-1].Kucyki[0].Higiena= statHigiena;
				profilData[MENU.grany_profil-1].Kucyki[0].Szczescie= statSzczescie;
				profilData[MENU.grany_profil-1].Kucyki[0].WiekStart= wiekStart;
				profilData[MENU.grany_profil-1].Kucyki[0].Wiek= wiek;
				profilData[MENU.grany_profil-1].Kucyki[0].StanCywilny= stanCywilny;
				profilData[MENU.grany_profil-1].Kucyki[0].Aspiracje= aspiracje;
				profilData[MENU.grany_profil-1].Kucyki[0].Zdrowie= zdrowie;
				profilData[MENU.grany_profil-1].Kucyki[0].Dzieci= dzieci;
				profilData[MENU.grany_profil-1].Kucyki[0].Awanse= awanse;
				profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychod= dziennyPrzychod;
				profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychodStart= dziennyPrzychodStart;
				profilData[MENU.grany_profil-1].Kucyki[0].PrzepracowanyCzas = przepracowanyCzas;
				profilData[MENU.grany_profil-1].Kucyki[0].UdzialWMinigrach = udzialWMinigrach;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacO= lubiRozmawiacO;
				profilData[MENU.grany_profil-1].Kucyki[0].UlubionyKucyk= ulubionyKucyk;
				profilData[MENU.grany_profil-1].Kucyki[0].NielubianyKucyk= nielubianyKucyk;
				// These clock values come from CzasController statics, not from this class. Every
				// branch writes them without a suffix, so the three characters share one game
				// clock in the file.
				profilData[MENU.grany_profil-1].Kucyki[0].Dodano= CzasController.dodano;
				profilData[MENU.grany_profil-1].Kucyki[0].Dzien= CzasController.dzienGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].Godzina= CzasController.godzinaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].Minuta= CzasController.minutaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].LicznikDni= CzasController.licznikDniGlobal;
				// Every branch stores this same literal as the last location.
				profilData[MENU.grany_profil-1].Kucyki[0].OstatniaLokacja= "farma";
				// The player's position and Euler rotation are stored as six separate floats, read
				// from the transform at the moment of saving.
				profilData[MENU.grany_profil-1].Kucyki[0].posX = playerLink.position.x;
				profilData[MENU.grany_profil-1].Kucyki[0].posY = playerLink.position.y;
				profilData[MENU.grany_profil-1].Kucyki[0].posZ = playerLink.position.z;
				profilData[MENU.grany_profil-1].Kucyki[0].rotX = playerLink.eulerAngles.x;
				profilData[MENU.grany_profil-1].Kucyki[0].rotY = playerLink.eulerAngles.y;
				profilData[MENU.grany_profil-1].Kucyki[0].rotZ = playerLink.eulerAngles.z;
	
				// For character 0, the partner transform fills posX2..rotZ2. These are the same
				// fields into which character 1's branch writes its own player transform.
				profilData[MENU.grany_profil-1].Kucyki[0].posX2 = kucykPartnerLink.position.x;
				profilData[MENU.grany_profil-1].Kucyki[0].posY2 = kucykPartnerLink.position.y;
				profilData[MENU.grany_profil-1].Kucyki[0].posZ2 = kucykPartnerLink.position.z;
				profilData[MENU.grany_profil-1].Kucyki[0].rotX2 = kucykPartnerLink.eulerAngles.x;
				profilData[MENU.grany_profil-1].Kucyki[0].rotY2 = kucykPartnerLink.eulerAngles.y;
				profilData[MENU.grany_profil-1].Kucyki[0].rotZ2 = kucykPartnerLink.eulerAngles.z;
	
				// Like the clock, weather and newspaper state are global and unsuffixed in all
				// three branches.
				profilData[MENU.grany_profil-1].Kucyki[0].Pogoda = CzasController.pogodaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].Gazeta = CzasController.gazetaGlobal;
				
				// The random weather values are stored next to the time and day of the weather
				// roll, so the record holds both the current weather and when it was rolled.
				profilData[MENU.grany_profil-1].Kucyki[0].RandPogoda = CzasController.randPogodaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].RandCzasTrwania = CzasController.randCzasTrwaniaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].CzasLosowaniaPogody = CzasController.czasLosowaniaPogodyGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].DzienLosowaniaPogody = CzasController.dzienLosowaniaPogodyGlobal;
				
				
				// Trophies and the four skill stats (beauty, knowledge, sociability, condition)
				// follow the per-character suffix pattern.
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar1 = puchar1;
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar2 = puchar2;
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar3 = puchar3;
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar4 = puchar4;
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar5 = puchar5;
				profilData[MENU.grany_profil-1].Kucyki[0].Uroda = statUroda;
				profilData[MENU.grany_profil-1].Kucyki[0].Wiedza = statWiedza;
				profilData[MENU.grany_profil-1].Kucyki[0].Towarzyskosc = statTowarzyskosc;
				profilData[MENU.grany_profil-1].Kucyki[0].Kondycja = statKondycja;
				// Stores which character was active at save time, which tells which suffix set
				// this save just refreshed.
				profilData[MENU.grany_profil-1].Kucyki[0].AktywnyKucyk = TapControlPC_Mobile.aktywnyKucyk;
				
				// Newspaper content is unsuffixed in every branch, so each save replaces it with
				// the current values whichever character is active.
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzenia = gazetaWydarzenia;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzeniaJutro = gazetaWydarzeniaJutro;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursy = gazetaKonkursy;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursyJutro = gazetaKonkursyJutro;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca1 = gazetaPraca1;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca2 = gazetaPraca2;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca3 = gazetaPraca3;
				
				// The profession count and flags are unsuffixed here and carry "2" or "3" in the
				// other branches.
				profilData[MENU.grany_profil-1].Kucyki[0].IloscZawodow = iloscZawodow;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodFryzjer = zawodFryzjer;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodKucharz = zawodKucharz;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodNauczyciel = zawodNauczyciel;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodLekarz = zawodLekarz;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodHandlowiec = zawodHandlowiec;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodTrener = zawodTrener;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodKelner = zawodKelner;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodAktor = zawodAktor;
				
				// These stat-decrease values and the neglect values below come from CzasController
				// statics rather than this class, but they are still stored per character by
				// suffix.
				profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszWiedza = CzasController.zmiejszWiedza;
				profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszTowarzyskosc = CzasController.zmiejszTowarzyskosc;
				profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszUroda = CzasController.zmiejszUroda;
				profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszKondycja = CzasController.zmiejszKondycja;
				
				profilData[MENU.grany_profil-1].Kucyki[0].NieJe = CzasController.nieJe;
				profilData[MENU.grany_profil-1].Kucyki[0].NieMyjeSie = CzasController.nieMyjeSie;
				profilData[MENU.grany_profil-1].Kucyki[0].NieSpi = CzasController.nieSpi;
				
				
				// Hygiene items and the injury values are per character, while Stajnia and the
				// marriage times below are unsuffixed in this branch.
				profilData[MENU.grany_profil-1].Kucyki[0].Mydlo = mydlo;
				profilData[MENU.grany_profil-1].Kucyki[0].Perfumy = perfumy;
				profilData[MENU.grany_profil-1].Kucyki[0].Szczotka = szczotka;
				profilData[MENU.grany_profil-1].Kucyki[0].Skaleczenie = CzasController.skaleczenie;
				profilData[MENU.grany_profil-1].Kucyki[0].BolZeba = CzasController.bolZeba;
				// Dekoracje, Szczotkownia, Prysznic, the carrot and pear counts, IloscPrzyjaciol,
				// Kamien, Jablon and Postep are written only in this branch. Saving while
				// character 1 or 2 is active leaves them as they already were in the record.
				profilData[MENU.grany_profil-1].Kucyki[0].Dekoracje = dekoracje;
				profilData[MENU.grany_profil-1].Kucyki[0].UkonczonyScenariusz = ukonczonyScenariusz;
				profilData[MENU.grany_profil-1].Kucyki[0].Stajnia = stajnia;
				// The marriage times are unsuffixed here and for character 1, but go to the "3"
				// variants for character 2.
				profilData[MENU.grany_profil-1].Kucyki[0].CzasMalzenstwaStart = czasMalzenstwaStart;
				profilData[MENU.grany_profil-1].Kucyki[0].CzasMalzenstwa = czasMalzenstwa;
				
				// Farm buildings held by CzasController are shared and unsuffixed in all three
				// branches.
				profilData[MENU.grany_profil-1].Kucyki[0].Spichlerz = CzasController.spichlerz;
				profilData[MENU.grany_profil-1].Kucyki[0].Studnia = CzasController.studnia;
				
				profilData[MENU.grany_profil-1].Kucyki[0].Szczotkownia = szczotkownia;
				profilData[MENU.grany_profil-1].Kucyki[0].Prysznic = prysznic;
				profilData[MENU.grany_profil-1].Kucyki[0].IloscMarchewek = iloscMarchewek;
				profilData[MENU.grany_profil-1].Kucyki[0].IloscGruszek = iloscGruszek;
				// The value comes from the field iloscPrzyjaciol2 but goes into the record field
				// IloscPrzyjaciol.
				profilData[MENU.grany_profil-1].Kucyki[0].IloscPrzyjaciol = iloscPrzyjaciol2;
				profilData[MENU.grany_profil-1].Kucyki[0].Kompostownik = CzasController.kompostownik;
				profilData[MENU.grany_profil-1].Kucyki[0].Kamien = kamien;
				profilData[MENU.grany_profil-1].Kucyki[0].Jablon = jablon;
				profilData[MENU.grany_profil-1].Kucyki[0].Dorosly = dorosly;
				profilData[MENU.grany_profil-1].Kucyki[0].Postep = postep;
				profilData[MENU.grany_profil-1].Kucyki[0].GralKonkurs = gralKonkurs;
				profilData[MENU.grany_profil-1].Kucyki[0].Spi = spi;
			}
			else if (TapControlPC_Mobile.aktywnyKucyk == 1) {
				profilData[MENU.grany_profil-1].Kucyki[0].Tutorial = tutorial;
				profilData[MENU.grany_profil-1].Kucyki[0].Pieniadze2 = kasa_total;
				profilData[MENU.grany_profil-1].Kucyki[0].Glod2 = statGlod;
				profilData[MENU.grany_profil-1].Kucyki[0].Energia2 = statEnergia;
				profilData[MENU.grany_profil-1].Kucyki[0].Higiena2 = statHigiena;
				profilData[MENU.grany_profil-1].Kucyki[0].Szczescie2 = statSzczescie;
				profilData[MENU.grany_profil-1].Kucyki[0].WiekStart2 = wiekStart;
				profilData[MENU.grany_profil-1].Kucyki[0].Wiek2 = wiek;
				profilData[MENU.grany_profil-1].Kucyki[0].StanCywilny2 = stanCywilny;
				profilData[MENU.grany_profil-1].Kucyki[0].Aspiracje2 = aspiracje;
				profilData[MENU.grany_profil-1].Kucyki[0].Zdrowie2 = zdrowie;
				// This branch writes the "2" variant of Dzieci, not the field character 0 writes.
				profilData[MENU.grany_profil-1].Kucyki[0].Dzieci2 = dzieci;
				profilData[MENU.grany_profil-1].Kucyki[0].Awanse2 = awanse;
				profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychod2 = dziennyPrzychod;
				profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychodStart2 = dziennyPrzychodStart;
				profilData[MENU.grany_profil-1].Kucyki[0].PrzepracowanyCzas2 = przepracowanyCzas;
				profilData[MENU.grany_profil-1].Kucyki[0].UdzialWMinigrach2 = udzialWMinigrach;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacO2 = lubiRozmawiacO;
				profilData[MENU.grany_profil-1].Kucyki[0].UlubionyKucyk2 = ulubionyKucyk;
				profilData[MENU.grany_profil-1].Kucyki[0].NielubianyKucyk2 = nielubianyKucyk;
				// These are the same shared clock fields that character 0's branch writes.
				profilData[MENU.grany_profil-1].Kucyki[0].Dodano= CzasController.dodano;
				profilData[MENU.grany_profil-1].Kucyki[0].Dzien= CzasController.dzienGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].Godzina= CzasController.godzinaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].Minuta= CzasController.minutaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].LicznikDni= CzasController.licznikDniGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].OstatniaLokacja= "farma";

				// These are the fields that character 0's branch fills from the partner transform.
				// Here they get the active player's own transform.
				profilData[MENU.grany_profil-1].Kucyki[0].posX2 = playerLink.position.x;
				profilData[MENU.grany_profil-1].Kucyki[0].posY2 = playerLink.position.y;
				profilData[MENU.grany_profil-1].Kucyki[0].posZ2 = playerLink.position.z;
				profilData[MENU.grany_profil-1].Kucyki[0].rotX2 = playerLink.eulerAngles.x;
				profilData[MENU.grany_profil-1].Kucyki[0].rotY2 = playerLink.eulerAngles.y;
				profilData[MENU.grany_profil-1].Kucyki[0].rotZ2 = playerLink.eulerAngles.z;

				// Weather, newspaper and roll data are written exactly as in character 0's branch.
				profilData[MENU.grany_profil-1].Kucyki[0].Pogoda = CzasController.pogodaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].Gazeta = CzasController.gazetaGlobal;
				
				profilData[MENU.grany_profil-1].Kucyki[0].RandPogoda = CzasController.randPogodaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].RandCzasTrwania = CzasController.randCzasTrwaniaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].CzasLosowaniaPogody = CzasController.czasLosowaniaPogodyGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].DzienLosowaniaPogody = CzasController.dzienLosowaniaPogodyGlobal;
				
				
				// The suffix is added after the trophy number, so Puchar12 means trophy 1 of
				// character 1, not trophy 12.
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar12 = puchar1;
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar22 = puchar2;
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar32 = puchar3;
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar42 = puchar4;
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar52 = puchar5;
				profilData[MENU.grany_profil-1].Kucyki[0].Uroda2 = statUroda;
				profilData[MENU.grany_profil-1].Kucyki[0].Wiedza2 = statWiedza;
				profilData[MENU.grany_profil-1].Kucyki[0].Towarzyskosc2 = statTowarzyskosc;
				profilData[MENU.grany_profil-1].Kucyki[0].Kondycja2 = statKondycja;
				// The same unsuffixed field as in the other branches, here set to 1.
				profilData[MENU.grany_profil-1].Kucyki[0].AktywnyKucyk = TapControlPC_Mobile.aktywnyKucyk;
				
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzenia = gazetaWydarzenia;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzeniaJutro = gazetaWydarzeniaJutro;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursy = gazetaKonkursy;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursyJutro = gazetaKonkursyJutro;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca1 = gazetaPraca1;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca2 = gazetaPraca2;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca3 = gazetaPraca3;
				
				// The profession fields use the "2" suffix. The newspaper job offers above stay
				// unsuffixed.
				profilData[MENU.grany_profil-1].Kucyki[0].IloscZawodow2 = iloscZawodow;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodFryzjer2 = zawodFryzjer;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodKucharz2 = zawodKucharz;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodNauczyciel2 = zawodNauczyciel;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodLekarz2 = zawodLekarz;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodHandlowiec2 = zawodHandlowiec;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodTrener2 = zawodTrener;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodKelner2 = zawodKelner;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodAktor2 = zawodAktor;
				
				profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszWiedza2 = CzasController.zmiejszWiedza;
				profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszTowarzyskosc2 = CzasController.zmiejszTowarzyskosc;
				profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszUroda2 = CzasController.zmiejszUroda;
				profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszKondycja2 = CzasController.zmiejszKondycja;
				
				// The neglect values from CzasController are stored in character 1's own slots.
				profilData[MENU.grany_profil-1].Kucyki[0].NieJe2 = CzasController.nieJe;
				profilData[MENU.grany_profil-1].Kucyki[0].NieMyjeSie2 = CzasController.nieMyjeSie;
				profilData[MENU.grany_profil-1].Kucyki[0].NieSpi2 = CzasController.nieSpi;
				
				profilData[MENU.grany_profil-1].Kucyki[0].Mydlo2 = mydlo;
				profilData[MENU.grany_profil-1].Kucyki[0].Perfumy2 = perfumy;
				profilData[MENU.grany_profil-1].Kucyki[0].Szczotka2 = szczotka;
				profilData[MENU.grany_profil-1].Kucyki[0].Skaleczenie2 = CzasController.skaleczenie;
				profilData[MENU.grany_profil-1].Kucyki[0].BolZeba2 = CzasController.bolZeba;
				// Stajnia and both marriage times stay unsuffixed for this character, so they
				// share storage with character 0.
				profilData[MENU.grany_profil-1].Kucyki[0].Stajnia = stajnia;
				profilData[MENU.grany_profil-1].Kucyki[0].CzasMalzenstwaStart = czasMalzenstwaStart;
				profilData[MENU.grany_profil-1].Kucyki[0].CzasMalzenstwa = czasMalzenstwa;
				
				// The shared buildings are written again, including Kompostownik, which character
				// 0's branch writes later in its list.
				profilData[MENU.grany_profil-1].Kucyki[0].Spichlerz = CzasController.spichlerz;
				profilData[MENU.grany_profil-1].Kucyki[0].Studnia = CzasController.studnia;
				profilData[MENU.grany_profil-1].Kucyki[0].Kompostownik = CzasController.kompostownik;
				// Dorosly2 takes dorosly. The trailing code after the branches writes only
				// Dorosly3, so this value survives.
				profilData[MENU.grany_profil-1].Kucyki[0].Dorosly2 = dorosly;
				profilData[MENU.grany_profil-1].Kucyki[0].UkonczonyScenariusz = ukonczonyScenariusz;
				profilData[MENU.grany_profil-1].Kucyki[0].GralKonkurs2 = gralKonkurs;
				profilData[MENU.grany_profil-1].Kucyki[0].Spi2 = spi;
			}
			else if (TapControlPC_Mobile.aktywnyKucyk == 2) {
				profilData[MENU.grany_profil-1].Kucyki[0].Tutorial = tutorial;
				profilData[MENU.grany_profil-1].Kucyki[0].Pieniadze3 = kasa_total;
				profilData[MENU.grany_profil-1].Kucyki[0].Glod3 = statGlod;
				profilData[MENU.grany_profil-1].Kucyki[0].Energia3 = statEnergia;
				profilData[MENU.grany_profil-1].Kucyki[0].Higiena3 = statHigiena;
				profilData[MENU.grany_profil-1].Kucyki[0].Szczescie3 = statSzczescie;
				profilData[MENU.grany_profil-1].Kucyki[0].WiekStart3 = wiekStart;
				profilData[MENU.grany_profil-1].Kucyki[0].Wiek3 = wiek;
				profilData[MENU.grany_profil-1].Kucyki[0].StanCywilny3 = stanCywilny;
				profilData[MENU.grany_profil-1].Kucyki[0].Aspiracje3 = aspiracje;
				profilData[MENU.grany_profil-1].Kucyki[0].Zdrowie3 = zdrowie;
				profilData[MENU.grany_profil-1].Kucyki[0].Dzieci3 = dzieci;
				profilData[MENU.grany_profil-1].Kucyki[0].Awanse3 = awanse;
				profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychod3 = dziennyPrzychod;
				profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychodStart3 = dziennyPrzychodStart;
				profilData[MENU.grany_profil-1].Kucyki[0].PrzepracowanyCzas3 = przepracowanyCzas;
				profilData[MENU.grany_profil-1].Kucyki[0].UdzialWMinigrach3 = udzialWMinigrach;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacO3 = lubiRozmawiacO;
				profilData[MENU.grany_profil-1].Kucyki[0].UlubionyKucyk3 = ulubionyKucyk;
				profilData[MENU.grany_profil-1].Kucyki[0].NielubianyKucyk3 = nielubianyKucyk;
				
				// The shared clock and location fields are written here just as in the other
				// branches.
				profilData[MENU.grany_profil-1].Kucyki[0].Dodano= CzasController.dodano;
				profilData[MENU.grany_profil-1].Kucyki[0].Dzien= CzasController.dzienGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].Godzina= CzasController.godzinaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].Minuta= CzasController.minutaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].LicznikDni= CzasController.licznikDniGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].OstatniaLokacja= "farma";
				
				// The player transform goes to posX3..rotZ3. This branch writes no partner
				// transform.
				profilData[MENU.grany_profil-1].Kucyki[0].posX3 = playerLink.position.x;
				profilData[MENU.grany_profil-1].Kucyki[0].posY3 = playerLink.position.y;
				profilData[MENU.grany_profil-1].Kucyki[0].posZ3 = playerLink.position.z;
				profilData[MENU.grany_profil-1].Kucyki[0].rotX3 = playerLink.eulerAngles.x;
				profilData[MENU.grany_profil-1].Kucyki[0].rotY3 = playerLink.eulerAngles.y;
				profilData[MENU.grany_profil-1].Kucyki[0].rotZ3 = playerLink.eulerAngles.z;

				
				profilData[MENU.grany_profil-1].Kucyki[0].Pogoda = CzasController.pogodaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].Gazeta = CzasController.gazetaGlobal;
				
				profilData[MENU.grany_profil-1].Kucyki[0].RandPogoda = CzasController.randPogodaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].RandCzasTrwania = CzasController.randCzasTrwaniaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].CzasLosowaniaPogody = CzasController.czasLosowaniaPogodyGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].DzienLosowaniaPogody = CzasController.dzienLosowaniaPogodyGlobal;
				
				// Puchar13 means trophy 1 of character 2, following the same number-then-suffix
				// order.
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar13 = puchar1;
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar23 = puchar2;
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar33 = puchar3;
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar43 = puchar4;
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar53 = puchar5;
				profilData[MENU.grany_profil-1].Kucyki[0].Uroda3 = statUroda;
				profilData[MENU.grany_profil-1].Kucyki[0].Wiedza3 = statWiedza;
				profilData[MENU.grany_profil-1].Kucyki[0].Towarzyskosc3 = statTowarzyskosc;
				profilData[MENU.grany_profil-1].Kucyki[0].Kondycja3 = statKondycja;
				profilData[MENU.grany_profil-1].Kucyki[0].AktywnyKucyk = TapControlPC_Mobile.aktywnyKucyk;
				
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzenia = gazetaWydarzenia;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzeniaJutro = gazetaWydarzeniaJutro;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursy = gazetaKonkursy;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursyJutro = gazetaKonkursyJutro;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca1 = gazetaPraca1;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca2 = gazetaPraca2;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca3 = gazetaPraca3;
				
				// The profession flags for character 2 use the "3" suffix.
				profilData[MENU.grany_profil-1].Kucyki[0].IloscZawodow3 = iloscZawodow;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodFryzjer3 = zawodFryzjer;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodKucharz3 = zawodKucharz;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodNauczyciel3 = zawodNauczyciel;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodLekarz3 = zawodLekarz;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodHandlowiec3 = zawodHandlowiec;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodTrener3 = zawodTrener;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodKelner3 = zawodKelner;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodAktor3 = zawodAktor;
				
				profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszWiedza3 = CzasController.zmiejszWiedza;
				profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszTowarzyskosc3 = CzasController.zmiejszTowarzyskosc;
				profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszUroda3 = CzasController.zmiejszUroda;
				profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszKondycja3 = CzasController.zmiejszKondycja;
				
				profilData[MENU.grany_profil-1].Kucyki[0].NieJe3 = CzasController.nieJe;
				profilData[MENU.grany_profil-1].Kucyki[0].NieMyjeSie3 = CzasController.nieMyjeSie;
				profilData[MENU.grany_profil-1].Kucyki[0].NieSpi3 = CzasController.nieSpi;
				
				// Stajnia below stays unsuffixed even for this character.
				profilData[MENU.grany_profil-1].Kucyki[0].Mydlo3 = mydlo;
				profilData[MENU.grany_profil-1].Kucyki[0].Perfumy3 = perfumy;
				profilData[MENU.grany_profil-1].Kucyki[0].Szczotka3 = szczotka;
				profilData[MENU.grany_profil-1].Kucyki[0].Skaleczenie3 = CzasController.skaleczenie;
				profilData[MENU.grany_profil-1].Kucyki[0].BolZeba3 = CzasController.bolZeba;
				profilData[MENU.grany_profil-1].Kucyki[0].Stajnia = stajnia;
				// Only this branch writes the marriage times with a suffix.
				profilData[MENU.grany_profil-1].Kucyki[0].CzasMalzenstwaStart3 = czasMalzenstwaStart;
				profilData[MENU.grany_profil-1].Kucyki[0].CzasMalzenstwa3 = czasMalzenstwa;
				
				profilData[MENU.grany_profil-1].Kucyki[0].Spichlerz = CzasController.spichlerz;
				profilData[MENU.grany_profil-1].Kucyki[0].Studnia = CzasController.studnia;
				profilData[MENU.grany_profil-1].Kucyki[0].Kompostownik = CzasController.kompostownik;
				// Right after the branches, Dorosly3 is assigned again from dzieckoDorosly, which
				// replaces this value.
				profilData[MENU.grany_profil-1].Kucyki[0].Dorosly3 = dorosly;
				profilData[MENU.grany_profil-1].Kucyki[0].UkonczonyScenariusz = ukonczonyScenariusz;
				profilData[MENU.grany_profil-1].Kucyki[0].GralKonkurs3 = gralKonkurs;
				profilData[MENU.grany_profil-1].Kucyki[0].Spi3 = spi;
			}
			// Runs for every active character after the branch, so Dorosly3 always ends up holding
			// dzieckoDorosly. When character 2 is active, this replaces the dorosly value just
			// written.
			profilData[MENU.grany_profil-1].Kucyki[0].Dorosly3 = dzieckoDorosly;
			// RodzajStajni is shared and written whichever character is active.
			profilData[MENU.grany_profil-1].Kucyki[0].RodzajStajni = rodzajStajni;
			// Entries 0, 1 and 2 map to StajniaSpanieID, StajniaSpanieID2 and StajniaSpanieID3. A
			// null entry leaves its ID field unchanged from the value already in the record. A
			// non-null entry is read through its MyObjectID component.
			if (tap.stajniaSpanie[0] != null) profilData[MENU.grany_profil-1].Kucyki[0].StajniaSpanieID = tap.stajniaSpanie[0].GetComponent<MyObjectID>().id;
			if (tap.stajniaSpanie[1] != null) profilData[MENU.grany_profil-1].Kucyki[0].StajniaSpanieID2 = tap.stajniaSpanie[1].GetComponent<MyObjectID>().id;
			if (tap.stajniaSpanie[2] != null) profilData[MENU.grany_profil-1].Kucyki[0].StajniaSpanieID3 = tap.stajniaSpanie[2].GetComponent<MyObjectID>().id;
			// myID is saved once for the whole record, outside the per-character branches.
			profilData[MENU.grany_profil-1].Kucyki[0].MyID = myID;
				// Unlike the stable IDs above, the sleeping places are copied with no null check,
				// straight from tap's array.
				profilData[MENU.grany_profil-1].Kucyki[0].MiejsceDoSpania = tap.miejsceDoSpania[0];
				profilData[MENU.grany_profil-1].Kucyki[0].MiejsceDoSpania2 = tap.miejsceDoSpania[1];
				profilData[MENU.grany_profil-1].Kucyki[0].MiejsceDoSpania3 = tap.miejsceDoSpania[2];
			// transform.Find returns null when there is no child named KUCYK_LO, and reading
			// .gameObject from it then throws. That exception ends the method before the file is
			// written. kucykiLink needs at least three entries.
			profilData[MENU.grany_profil-1].Kucyki[0].KucykLOTag = kucykiLink[0].transform.Find("KUCYK_LO").gameObject.tag;
			profilData[MENU.grany_profil-1].Kucyki[0].KucykLOTag2 = kucykiLink[1].transform.Find("KUCYK_LO").gameObject.tag;
			profilData[MENU.grany_profil-1].Kucyki[0].KucykLOTag3 = kucykiLink[2].transform.Find("KUCYK_LO").gameObject.tag;
			// Serializes the whole profile record to a file under Application.persistentDataPath.
			// For example, grany_profil 2 writes profilData[1] to _DataFiles/profil2.xml there.
			// Path.Combine joins the base path and the relative part, which keeps its forward
			// slash.
			profilData[MENU.grany_profil-1].Save(System.IO.Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + MENU.grany_profil + ".xml"));
		}
	}
}
