/*
 * Copies one player profile between this component's live fields and profilData, and between
 * profilData and one XML file per profile. ZapiszDane first asks other scripts, through
 * SendMessage, to save their own parts, then copies the fields into
 * profilData[MENU.grany_profil-1].Kucyki[0] and writes that object to disk. WczytajDane replaces
 * the same slot with the object loaded from disk and copies it back into the fields. One Kucyki[0]
 * object holds up to three ponies told apart by a name suffix (none, 2 or 3), and aktywnyKucyk
 * picks which set each method touches. Fields without a suffix, such as the clock, newspaper and
 * Plansza flags, are written and read whichever pony is active.
 */
using UnityEngine;

public partial class GUI_miasto_park : MonoBehaviour {
	
	/// <summary>
	/// Does nothing when MENU.grany_profil is 0. Otherwise the slot index is MENU.grany_profil-1,
	/// so profile 1 uses profilData[0] and the file profil1.xml. The disk write comes after every
	/// field copy, so the file holds the state at the moment of the call. If aktywnyKucyk is
	/// outside 0 to 2, no branch runs, yet the trailing Dorosly3 write, the Plansza flags and the
	/// file save still happen.
	/// </summary>
	public virtual void ZapiszDane() {
		if (MENU.grany_profil != 0) {
			// Unity's SendMessage calls the named method on every script on this GameObject,
			// synchronously, so these receivers finish before any field below is copied. These
			// calls pass numerProfilu while the slot and the file below use MENU.grany_profil. The
			// pieces end up under the same profile only when those two values agree.
			gameObject.SendMessage("GetAI", numerProfilu);
			// These two messages go to czasLink's GameObject rather than this one, so only scripts
			// attached to that object receive SaveOwoce and SaveSpichlerz.
			czasLink.SendMessage("SaveOwoce", numerProfilu);
			czasLink.SendMessage("SaveSpichlerz", numerProfilu);
			// SendMessage carries a single argument, so the profile number and the active pony
			// travel packed in one Vector2. Profile 2 with pony 1 arrives as (2, 1), and both
			// numbers become floats on the way.
			gameObject.SendMessage("SavePlecak", new Vector2(numerProfilu, aktywnyKucyk));
			// Pony 0 writes the unsuffixed fields. It is the only branch that calls SprawdzPostep
			// and writes Dekoracje, Szczotkownia, Prysznic, IloscMarchewek, IloscGruszek,
			// IloscPrzyjaciol and Postep. When pony 1 or 2 is saved, those fields in profilData
			// keep whatever they already held.
			if (aktywnyKucyk == 0) {
				// Called before the copies, so anything it changes in the fields below is included
				// in this save.
				SprawdzPostep();
				// Tutorial has no suffixed form in any branch, so the profile keeps one tutorial
				// value shared by its ponies.
				profilData[MENU.grany_profil-1].Kucyki[0].Tutorial = tutorial;
				profilData[MENU.grany_profil-1].Kucyki[0].Zawod = zawod;
				profilData[MENU.grany_profil-1].Kucyki[0].Pieniadze = kasa_total;
				profilData[MENU.grany_profil-1].Kucyki[0].Glod = statGlod;
				profilData[MENU.grany_profil-1].Kucyki[0].Energia = statEnergia;
				profilData[MENU.grany_profil-1].Kucyki[0].Higiena = statHigiena;
				profilData[MENU.grany_profil-1].Kucyki[0].Szczescie = statSzczescie;
				profilData[MENU.grany_profil-1].Kucyki[0].WiekStart = wiekStart;
				profilData[MENU.grany_profil-1].Kucyki[0].Wiek = wiek;
				profilData[MENU.grany_profil-1].Kucyki[0].StanCywilny = stanCywilny;
				profilData[MENU.grany_profil-1].Kucyki[0].Aspiracje = aspiracje;
				profilData[MENU.grany_profil-1].Kucyki[0].Zdrowie = zdrowie;
				profilData[MENU.grany_profil-1].Kucyki[0].Dzieci = dzieci;
				profilData[MENU.grany_profil-1].Kucyki[0].Awanse = awanse;
				profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychod = dziennyPrzychod;
				profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychodStart = dziennyPrzychodStart;
				profilData[MENU.grany_profil-1].Kucyki[0].PrzepracowanyCzas = przepracowanyCzas;
				profilData[MENU.grany_profil-1].Kucyki[0].UdzialWMinigrach = udzialWMinigrach;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacO = lubiRozmawiacO;
				profilData[MENU.grany_profil-1].Kucyki[0].UlubionyKucyk = ulubionyKucyk;
				profilData[MENU.grany_profil-1].Kucyki[0].NielubianyKucyk = nielubianyKucyk;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOPieniadzach = lubiRozmawiacOPieniadzach;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacODzieciach = lubiRozmawiacODzieciach;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacODomu = lubiRozmawiacODomu;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacORodzinie = lubiRozmawiacORodzinie;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOKucykach = lubiRozmawiacOKucykach;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOPogodzie = lubiRozmawiacOPogodzie;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOPracy = lubiRozmawiacOPracy;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOZabawie = lubiRozmawiacOZabawie;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOUrodzie = lubiRozmawiacOUrodzie;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOTrendach = lubiRozmawiacOTrendach;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOZainteresowaniach = lubiRozmawiacOZainteresowaniach;


				// These come from static fields on CzasController, and every branch writes them to
				// the same unsuffixed fields. The clock, day counter and weather state therefore
				// belong to the profile, not to a pony. WczytajDane does not copy them back.
				profilData[MENU.grany_profil-1].Kucyki[0].Dodano = CzasController.dodano;
				profilData[MENU.grany_profil-1].Kucyki[0].Dzien = CzasController.dzienGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].Godzina = CzasController.godzinaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].Minuta = CzasController.minutaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].LicznikDni = CzasController.licznikDniGlobal;
				// lokacja is stored as the text its ToString returns. WczytajDane does not turn
				// OstatniaLokacja back into a value.
				profilData[MENU.grany_profil-1].Kucyki[0].OstatniaLokacja = lokacja.ToString();
				profilData[MENU.grany_profil-1].Kucyki[0].Pogoda = CzasController.pogodaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].Gazeta = CzasController.gazetaGlobal;

				// Four more CzasController statics, saved next to the clock. Like the clock, they
				// are shared by the ponies and are not read back by WczytajDane.
				profilData[MENU.grany_profil-1].Kucyki[0].RandPogoda = CzasController.randPogodaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].RandCzasTrwania = CzasController.randCzasTrwaniaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].CzasLosowaniaPogody = CzasController.czasLosowaniaPogodyGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].DzienLosowaniaPogody = CzasController.dzienLosowaniaPogodyGlobal;

				// The cup fields are per pony. Branch 1 writes Puchar12 to Puchar52 and branch 2
				// writes Puchar13 to Puchar53, with the pony suffix placed after the cup number.
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar1 = puchar1;
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar2 = puchar2;
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar3 = puchar3;
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar4 = puchar4;
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar5 = puchar5;

				// Position and rotation are read from playerLink when the save runs. Unity reports
				// eulerAngles in degrees from 0 to 360, so a heading of -90 is stored as 270.
				// WczytajDane does not restore these six values.
				profilData[MENU.grany_profil-1].Kucyki[0].lastPosX = playerLink.position.x;
				profilData[MENU.grany_profil-1].Kucyki[0].lastPosY = playerLink.position.y;
				profilData[MENU.grany_profil-1].Kucyki[0].lastPosZ = playerLink.position.z;
				profilData[MENU.grany_profil-1].Kucyki[0].lastRotX = playerLink.eulerAngles.x;
				profilData[MENU.grany_profil-1].Kucyki[0].lastRotY = playerLink.eulerAngles.y;
				profilData[MENU.grany_profil-1].Kucyki[0].lastRotZ = playerLink.eulerAngles.z;

				profilData[MENU.grany_profil-1].Kucyki[0].Uroda = statUroda;
				profilData[MENU.grany_profil-1].Kucyki[0].Wiedza = statWiedza;
				profilData[MENU.grany_profil-1].Kucyki[0].Towarzyskosc = statTowarzyskosc;
				profilData[MENU.grany_profil-1].Kucyki[0].Kondycja = statKondycja;
				// This is a literal that matches the branch. WczytajDane reads it first to decide
				// which field set to load, so the pony saved last is the pony loaded next.
				profilData[MENU.grany_profil-1].Kucyki[0].AktywnyKucyk = 0;
				profilData[MENU.grany_profil-1].Kucyki[0].Praca = obecnaPraca;
				// The Gazeta fields have no suffix in any branch, so the ponies see the same
				// newspaper contents after a switch.
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzenia = gazetaWydarzenia;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzeniaJutro = gazetaWydarzeniaJutro;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursy = gazetaKonkursy;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursyJutro = gazetaKonkursyJutro;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca1 = gazetaPraca1;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca2 = gazetaPraca2;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca3 = gazetaPraca3;
				// The job count, the per-job values and the course fields are per pony. Branches 1
				// and 2 write the same list with suffix 2 or 3.
				profilData[MENU.grany_profil-1].Kucyki[0].IloscZawodow = iloscZawodow;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodFryzjer = zawodFryzjer;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodKucharz = zawodKucharz;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodNauczyciel = zawodNauczyciel;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodLekarz = zawodLekarz;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodHandlowiec = zawodHandlowiec;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodTrener = zawodTrener;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodKelner = zawodKelner;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodAktor = zawodAktor;
				profilData[MENU.grany_profil-1].Kucyki[0].BiezacyKurs = biezacyKurs;
				profilData[MENU.grany_profil-1].Kucyki[0].KursCzas = kursCzas;

				// These nine values come from CzasController statics but are stored per pony,
				// unlike the clock above. WczytajDane does not copy them back into CzasController.
				profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszWiedza = CzasController.zmiejszWiedza;
				profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszTowarzyskosc = CzasController.zmiejszTowarzyskosc;
				profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszUroda = CzasController.zmiejszUroda;
				profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszKondycja = CzasController.zmiejszKondycja;
				profilData[MENU.grany_profil-1].Kucyki[0].NieJe = CzasController.nieJe;
				profilData[MENU.grany_profil-1].Kucyki[0].NieMyjeSie = CzasController.nieMyjeSie;
				profilData[MENU.grany_profil-1].Kucyki[0].NieSpi = CzasController.nieSpi;
				profilData[MENU.grany_profil-1].Kucyki[0].Skaleczenie = CzasController.skaleczenie;
				profilData[MENU.grany_profil-1].Kucyki[0].BolZeba = CzasController.bolZeba;

				// Dekoracje is written only in this branch and read only in the pony 0 branch of
				// WczytajDane.
				profilData[MENU.grany_profil-1].Kucyki[0].Dekoracje = dekoracje;
				// UkonczonyScenariusz and Stajnia have no suffix and are written in every branch,
				// so the file keeps the value from whichever pony was active at the last save.
				profilData[MENU.grany_profil-1].Kucyki[0].UkonczonyScenariusz = ukonczonyScenariusz;
				profilData[MENU.grany_profil-1].Kucyki[0].Stajnia = stajnia;

				// Branches 0 and 1 both write this unsuffixed pair, so ponies 0 and 1 share one
				// pair of fields. Only pony 2 has its own, suffixed 3.
				profilData[MENU.grany_profil-1].Kucyki[0].CzasMalzenstwaStart = czasMalzenstwaStart;
				profilData[MENU.grany_profil-1].Kucyki[0].CzasMalzenstwa = czasMalzenstwa;

				// Spichlerz, Studnia and the Kompostownik value below are CzasController statics.
				// Every branch writes them into the same shared fields.
				profilData[MENU.grany_profil-1].Kucyki[0].Spichlerz = CzasController.spichlerz;
				profilData[MENU.grany_profil-1].Kucyki[0].Studnia = CzasController.studnia;

				// Szczotkownia through Kompostownik complete the fields that only pony 0 saves,
				// apart from Kompostownik, which every branch writes.
				profilData[MENU.grany_profil-1].Kucyki[0].Szczotkownia = szczotkownia;
				profilData[MENU.grany_profil-1].Kucyki[0].Prysznic = prysznic;

				profilData[MENU.grany_profil-1].Kucyki[0].IloscMarchewek = iloscMarchewek;
				profilData[MENU.grany_profil-1].Kucyki[0].IloscGruszek = iloscGruszek;
				// The source is iloscPrzyjaciol2 even for pony 0. WczytajDane reads
				// IloscPrzyjaciol back into the same field.
				profilData[MENU.grany_profil-1].Kucyki[0].IloscPrzyjaciol = iloscPrzyjaciol2;
				profilData[MENU.grany_profil-1].Kucyki[0].Kompostownik = CzasController.kompostownik;

				// This is pony 0's Dorosly. The write that follows the branches puts
				// dzieckoDorosly into Dorosly3, not into this field.
				profilData[MENU.grany_profil-1].Kucyki[0].Dorosly = dorosly;
				// Postep has no suffixed counterpart, and the other branches leave it untouched.
				profilData[MENU.grany_profil-1].Kucyki[0].Postep = postep;
				profilData[MENU.grany_profil-1].Kucyki[0].GralKonkurs = gralKonkurs;
			} else if (aktywnyKucyk == 1) {
				// This is still the shared Tutorial field, as in branch 0.
				profilData[MENU.grany_profil-1].Kucyki[0].Tutorial = tutorial;
				profilData[MENU.grany_profil-1].Kucyki[0].Zawod2 = zawod;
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
				// This branch writes the suffixed Dzieci2 field.
				profilData[MENU.grany_profil-1].Kucyki[0].Dzieci2 = dzieci;
				profilData[MENU.grany_profil-1].Kucyki[0].Awanse2 = awanse;
				profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychod2 = dziennyPrzychod;
				profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychodStart2 = dziennyPrzychodStart;
				profilData[MENU.grany_profil-1].Kucyki[0].PrzepracowanyCzas2 = przepracowanyCzas;
				profilData[MENU.grany_profil-1].Kucyki[0].UdzialWMinigrach2 = udzialWMinigrach;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacO2 = lubiRozmawiacO;
				profilData[MENU.grany_profil-1].Kucyki[0].UlubionyKucyk2 = ulubionyKucyk;
				profilData[MENU.grany_profil-1].Kucyki[0].NielubianyKucyk2 = nielubianyKucyk;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOPieniadzach2 = lubiRozmawiacOPieniadzach;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacODzieciach2 = lubiRozmawiacODzieciach;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacODomu2 = lubiRozmawiacODomu;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacORodzinie2 = lubiRozmawiacORodzinie;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOKucykach2 = lubiRozmawiacOKucykach;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOPogodzie2 = lubiRozmawiacOPogodzie;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOPracy2 = lubiRozmawiacOPracy;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOZabawie2 = lubiRozmawiacOZabawie;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOUrodzie2 = lubiRozmawiacOUrodzie;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOTrendach2 = lubiRozmawiacOTrendach;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOZainteresowaniach2 = lubiRozmawiacOZainteresowaniach;


				// The shared clock, weather and newspaper block repeats branch 0's writes
				// unchanged.
				profilData[MENU.grany_profil-1].Kucyki[0].Dodano = CzasController.dodano;
				profilData[MENU.grany_profil-1].Kucyki[0].Dzien = CzasController.dzienGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].Godzina = CzasController.godzinaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].Minuta = CzasController.minutaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].LicznikDni = CzasController.licznikDniGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].OstatniaLokacja = lokacja.ToString();
				profilData[MENU.grany_profil-1].Kucyki[0].Pogoda = CzasController.pogodaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].Gazeta = CzasController.gazetaGlobal;

				profilData[MENU.grany_profil-1].Kucyki[0].RandPogoda = CzasController.randPogodaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].RandCzasTrwania = CzasController.randCzasTrwaniaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].CzasLosowaniaPogody = CzasController.czasLosowaniaPogodyGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].DzienLosowaniaPogody = CzasController.dzienLosowaniaPogodyGlobal;

				// The suffix follows the cup number, so Puchar12 is pony 1's first cup, not a
				// twelfth cup.
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar12 = puchar1;
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar22 = puchar2;
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar32 = puchar3;
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar42 = puchar4;
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar52 = puchar5;

				// Pony 1 has its own saved position and rotation, lastPosX2 through lastRotZ2,
				// taken from playerLink the same way as for pony 0.
				profilData[MENU.grany_profil-1].Kucyki[0].lastPosX2 = playerLink.position.x;
				profilData[MENU.grany_profil-1].Kucyki[0].lastPosY2 = playerLink.position.y;
				profilData[MENU.grany_profil-1].Kucyki[0].lastPosZ2 = playerLink.position.z;
				profilData[MENU.grany_profil-1].Kucyki[0].lastRotX2 = playerLink.eulerAngles.x;
				profilData[MENU.grany_profil-1].Kucyki[0].lastRotY2 = playerLink.eulerAngles.y;
				profilData[MENU.grany_profil-1].Kucyki[0].lastRotZ2 = playerLink.eulerAngles.z;

				profilData[MENU.grany_profil-1].Kucyki[0].Uroda2 = statUroda;
				profilData[MENU.grany_profil-1].Kucyki[0].Wiedza2 = statWiedza;
				profilData[MENU.grany_profil-1].Kucyki[0].Towarzyskosc2 = statTowarzyskosc;
				profilData[MENU.grany_profil-1].Kucyki[0].Kondycja2 = statKondycja;
				// Marks pony 1 as the one WczytajDane loads next time.
				profilData[MENU.grany_profil-1].Kucyki[0].AktywnyKucyk = 1;
				profilData[MENU.grany_profil-1].Kucyki[0].Praca2 = obecnaPraca;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzenia = gazetaWydarzenia;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzeniaJutro = gazetaWydarzeniaJutro;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursy = gazetaKonkursy;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursyJutro = gazetaKonkursyJutro;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca1 = gazetaPraca1;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca2 = gazetaPraca2;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca3 = gazetaPraca3;
				// The job and course values go into the suffix 2 fields, mirroring branch 0 field
				// for field.
				profilData[MENU.grany_profil-1].Kucyki[0].IloscZawodow2 = iloscZawodow;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodFryzjer2 = zawodFryzjer;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodKucharz2 = zawodKucharz;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodNauczyciel2 = zawodNauczyciel;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodLekarz2 = zawodLekarz;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodHandlowiec2 = zawodHandlowiec;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodTrener2 = zawodTrener;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodKelner2 = zawodKelner;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodAktor2 = zawodAktor;
				profilData[MENU.grany_profil-1].Kucyki[0].BiezacyKurs2 = biezacyKurs;
				profilData[MENU.grany_profil-1].Kucyki[0].KursCzas2 = kursCzas;


				// These are the same CzasController statics as in branch 0, written into pony 1's
				// suffixed fields.
				profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszWiedza2 = CzasController.zmiejszWiedza;
				profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszTowarzyskosc2 = CzasController.zmiejszTowarzyskosc;
				profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszUroda2 = CzasController.zmiejszUroda;
				profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszKondycja2 = CzasController.zmiejszKondycja;
				profilData[MENU.grany_profil-1].Kucyki[0].NieJe2 = CzasController.nieJe;
				profilData[MENU.grany_profil-1].Kucyki[0].NieMyjeSie2 = CzasController.nieMyjeSie;
				profilData[MENU.grany_profil-1].Kucyki[0].NieSpi2 = CzasController.nieSpi;
				profilData[MENU.grany_profil-1].Kucyki[0].Skaleczenie2 = CzasController.skaleczenie;
				profilData[MENU.grany_profil-1].Kucyki[0].BolZeba2 = CzasController.bolZeba;
				
				// Stajnia stays shared. This branch does not write Dekoracje, Szczotkownia,
				// Prysznic or the counts that branch 0 saves.
				profilData[MENU.grany_profil-1].Kucyki[0].Stajnia = stajnia;

				// These are the unsuffixed fields that branch 0 also writes, so saving while pony
				// 1 is active replaces the values pony 0 left there.
				profilData[MENU.grany_profil-1].Kucyki[0].CzasMalzenstwaStart = czasMalzenstwaStart;
				profilData[MENU.grany_profil-1].Kucyki[0].CzasMalzenstwa = czasMalzenstwa;

				profilData[MENU.grany_profil-1].Kucyki[0].Spichlerz = CzasController.spichlerz;
				profilData[MENU.grany_profil-1].Kucyki[0].Studnia = CzasController.studnia;

				profilData[MENU.grany_profil-1].Kucyki[0].Kompostownik = CzasController.kompostownik;

				// Dorosly2 holds pony 1's value. WczytajDane reads it back into dorosly when pony
				// 1 is active.
				profilData[MENU.grany_profil-1].Kucyki[0].Dorosly2 = dorosly;

				// This is shared, as in branch 0. GralKonkurs2 below is pony 1's own.
				profilData[MENU.grany_profil-1].Kucyki[0].UkonczonyScenariusz = ukonczonyScenariusz;
				profilData[MENU.grany_profil-1].Kucyki[0].GralKonkurs2 = gralKonkurs;
			} else if (aktywnyKucyk == 2) {
				// Pony 2 writes the suffix 3 fields. The shared block matches the other two
				// branches.
				profilData[MENU.grany_profil-1].Kucyki[0].Tutorial = tutorial;
				profilData[MENU.grany_profil-1].Kucyki[0].Zawod3 = zawod;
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
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOPieniadzach3 = lubiRozmawiacOPieniadzach;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacODzieciach3 = lubiRozmawiacODzieciach;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacODomu3 = lubiRozmawiacODomu;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacORodzinie3 = lubiRozmawiacORodzinie;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOKucykach3 = lubiRozmawiacOKucykach;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOPogodzie3 = lubiRozmawiacOPogodzie;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOPracy3 = lubiRozmawiacOPracy;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOZabawie3 = lubiRozmawiacOZabawie;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOUrodzie3 = lubiRozmawiacOUrodzie;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOTrendach3 = lubiRozmawiacOTrendach;
				profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOZainteresowaniach3 = lubiRozmawiacOZainteresowaniach;

				// The same shared clock, weather and newspaper fields as the other branches.
				profilData[MENU.grany_profil-1].Kucyki[0].Dodano = CzasController.dodano;
				profilData[MENU.grany_profil-1].Kucyki[0].Dzien = CzasController.dzienGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].Godzina = CzasController.godzinaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].Minuta = CzasController.minutaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].LicznikDni = CzasController.licznikDniGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].OstatniaLokacja = lokacja.ToString();
				profilData[MENU.grany_profil-1].Kucyki[0].Pogoda = CzasController.pogodaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].Gazeta = CzasController.gazetaGlobal;

				profilData[MENU.grany_profil-1].Kucyki[0].RandPogoda = CzasController.randPogodaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].RandCzasTrwania = CzasController.randCzasTrwaniaGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].CzasLosowaniaPogody = CzasController.czasLosowaniaPogodyGlobal;
				profilData[MENU.grany_profil-1].Kucyki[0].DzienLosowaniaPogody = CzasController.dzienLosowaniaPogodyGlobal;

				// Puchar13 to Puchar53 are pony 2's five cups.
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar13 = puchar1;
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar23 = puchar2;
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar33 = puchar3;
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar43 = puchar4;
				profilData[MENU.grany_profil-1].Kucyki[0].Puchar53 = puchar5;

				// Pony 2's saved position and rotation, from playerLink.
				profilData[MENU.grany_profil-1].Kucyki[0].lastPosX3 = playerLink.position.x;
				profilData[MENU.grany_profil-1].Kucyki[0].lastPosY3 = playerLink.position.y;
				profilData[MENU.grany_profil-1].Kucyki[0].lastPosZ3 = playerLink.position.z;
				profilData[MENU.grany_profil-1].Kucyki[0].lastRotX3 = playerLink.eulerAngles.x;
				profilData[MENU.grany_profil-1].Kucyki[0].lastRotY3 = playerLink.eulerAngles.y;
				profilData[MENU.grany_profil-1].Kucyki[0].lastRotZ3 = playerLink.eulerAngles.z;

				profilData[MENU.grany_profil-1].Kucyki[0].Uroda3 = statUroda;
				profilData[MENU.grany_profil-1].Kucyki[0].Wiedza3 = statWiedza;
				profilData[MENU.grany_profil-1].Kucyki[0].Towarzyskosc3 = statTowarzyskosc;
				profilData[MENU.grany_profil-1].Kucyki[0].Kondycja3 = statKondycja;
				// Marks pony 2 as the one WczytajDane loads next time.
				profilData[MENU.grany_profil-1].Kucyki[0].AktywnyKucyk = 2;
				profilData[MENU.grany_profil-1].Kucyki[0].Praca3 = obecnaPraca;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzenia = gazetaWydarzenia;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzeniaJutro = gazetaWydarzeniaJutro;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursy = gazetaKonkursy;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursyJutro = gazetaKonkursyJutro;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca1 = gazetaPraca1;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca2 = gazetaPraca2;
				profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca3 = gazetaPraca3;
				// The job and course values go into the suffix 3 fields.
				profilData[MENU.grany_profil-1].Kucyki[0].IloscZawodow3 = iloscZawodow;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodFryzjer3 = zawodFryzjer;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodKucharz3 = zawodKucharz;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodNauczyciel3 = zawodNauczyciel;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodLekarz3 = zawodLekarz;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodHandlowiec3 = zawodHandlowiec;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodTrener3 = zawodTrener;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodKelner3 = zawodKelner;
				profilData[MENU.grany_profil-1].Kucyki[0].ZawodAktor3 = zawodAktor;
				profilData[MENU.grany_profil-1].Kucyki[0].BiezacyKurs3 = biezacyKurs;
				profilData[MENU.grany_profil-1].Kucyki[0].KursCzas3 = kursCzas;

				// The same CzasController statics again, stored under pony 2's suffix.
				profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszWiedza3 = CzasController.zmiejszWiedza;
				profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszTowarzyskosc3 = CzasController.zmiejszTowarzyskosc;
				profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszUroda3 = CzasController.zmiejszUroda;
				profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszKondycja3 = CzasController.zmiejszKondycja;
				profilData[MENU.grany_profil-1].Kucyki[0].NieJe3 = CzasController.nieJe;
				profilData[MENU.grany_profil-1].Kucyki[0].NieMyjeSie3 = CzasController.nieMyjeSie;
				profilData[MENU.grany_profil-1].Kucyki[0].NieSpi3 = CzasController.nieSpi;
				profilData[MENU.grany_profil-1].Kucyki[0].Skaleczenie3 = CzasController.skaleczenie;
				profilData[MENU.grany_profil-1].Kucyki[0].BolZeba3 = CzasController.bolZeba;

				profilData[MENU.grany_profil-1].Kucyki[0].Stajnia = stajnia;

				// Only this branch uses a suffixed marriage pair, so pony 2's values stay apart
				// from the pair ponies 0 and 1 share.
				profilData[MENU.grany_profil-1].Kucyki[0].CzasMalzenstwaStart3 = czasMalzenstwaStart;
				profilData[MENU.grany_profil-1].Kucyki[0].CzasMalzenstwa3 = czasMalzenstwa;

				profilData[MENU.grany_profil-1].Kucyki[0].Spichlerz = CzasController.spichlerz;
				profilData[MENU.grany_profil-1].Kucyki[0].Studnia = CzasController.studnia;

				profilData[MENU.grany_profil-1].Kucyki[0].Kompostownik = CzasController.kompostownik;

				// Set here, then set again after the branches to dzieckoDorosly. The second write
				// is the value that Save stores.
				profilData[MENU.grany_profil-1].Kucyki[0].Dorosly3 = dorosly;
				
				// This is shared, as in the other branches. GralKonkurs3 below is pony 2's own.
				profilData[MENU.grany_profil-1].Kucyki[0].UkonczonyScenariusz = ukonczonyScenariusz;
				profilData[MENU.grany_profil-1].Kucyki[0].GralKonkurs3 = gralKonkurs;
			}

			// Runs whichever pony is active, after the branch, so the saved Dorosly3 always equals
			// dzieckoDorosly. WczytajDane reads Dorosly3 into dzieckoDorosly for every pony and,
			// for pony 2, also into dorosly.
			profilData[MENU.grany_profil-1].Kucyki[0].Dorosly3 = dzieckoDorosly;
			
			// The Plansza flags are written outside the branches, so the ponies of a profile share
			// them. They are written even when aktywnyKucyk matched no branch.
			profilData[MENU.grany_profil-1].Kucyki[0].PlanszaMiasto = planszaMiasto;
			profilData[MENU.grany_profil-1].Kucyki[0].PlanszaPark = planszaPark;
			profilData[MENU.grany_profil-1].Kucyki[0].PlanszaStaw = planszaStaw;
			profilData[MENU.grany_profil-1].Kucyki[0].PlanszaLas = planszaLas;
			profilData[MENU.grany_profil-1].Kucyki[0].PlanszaCentrumRozrywki = planszaCentrumRozrywki;
			profilData[MENU.grany_profil-1].Kucyki[0].PlanszaParkWodny = planszaParkWodny;
			profilData[MENU.grany_profil-1].Kucyki[0].PlanszaCyrk2 = planszaCyrk2;
			profilData[MENU.grany_profil-1].Kucyki[0].PlanszaSkatepark = planszaSkatepark;
			profilData[MENU.grany_profil-1].Kucyki[0].PlanszaSklep = planszaSklep;
			profilData[MENU.grany_profil-1].Kucyki[0].PlanszaSzkola = planszaSzkola;
			profilData[MENU.grany_profil-1].Kucyki[0].PlanszaApteka = planszaApteka;
			profilData[MENU.grany_profil-1].Kucyki[0].PlanszaSalonPieknosci = planszaSalonPieknosci;
			profilData[MENU.grany_profil-1].Kucyki[0].PlanszaTeatr = planszaTeatr;
			profilData[MENU.grany_profil-1].Kucyki[0].PlanszaPlacZabaw = planszaPlacZabaw;
			profilData[MENU.grany_profil-1].Kucyki[0].PlanszaBiblioteka = planszaBiblioteka;
			profilData[MENU.grany_profil-1].Kucyki[0].PlanszaUniwersytet = planszaUniwersytet;
			profilData[MENU.grany_profil-1].Kucyki[0].PlanszaKawiarnia = planszaKawiarnia;
			profilData[MENU.grany_profil-1].Kucyki[0].PlanszaRestauracja = planszaRestauracja;
			profilData[MENU.grany_profil-1].Kucyki[0].PlanszaDyskoteka = planszaDyskoteka;
			profilData[MENU.grany_profil-1].Kucyki[0].PlanszaCyrk = planszaCyrk;
			profilData[MENU.grany_profil-1].Kucyki[0].PlanszaAmfiteatr = planszaAmfiteatr;
			
			// This is the last step, and the only write to disk. The relative part already holds
			// its slash, so Path.Combine joins persistentDataPath and "_DataFiles/profil2.xml" for
			// profile 2. WczytajDane builds the same path.
			profilData[MENU.grany_profil-1].Save(System.IO.Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + MENU.grany_profil + ".xml"));
		}
	}
	
	/// <summary>
	/// Reads the open profile's XML file into the fields that ZapiszDane writes back. The active pony
	/// picks the set of fields, as in ZapiszDane: no suffix for pony 0, 2 for pony 1 and 3 for pony 2.
	/// </summary>
	public virtual void WczytajDane() {
		// The guard tests numerProfilu, while the slot and the file use MENU.grany_profil. When
		// numerProfilu is 0, no field changes, and only the tutorial check at the end runs, using
		// the scenariusz already in memory.
		if (numerProfilu != 0) {
			// The loaded object replaces the slot outright, so any values held in profilData for
			// this profile but not yet saved are gone. Profile 3 reads profil3.xml into
			// profilData[2].
			profilData[MENU.grany_profil-1] = GameContainer.Load(System.IO.Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + MENU.grany_profil + ".xml"));
			// Read before any branch because it selects the branch. A value outside 0 to 2 loads
			// only the shared values above and the Plansza flags below.
			aktywnyKucyk = profilData[MENU.grany_profil-1].Kucyki[0].AktywnyKucyk;
			// Also copied into the static on TapControlPC_Mobile, so that class works with the
			// same active pony as this one.
			TapControlPC_Mobile.aktywnyKucyk = aktywnyKucyk;
			// Dorosly3 is read into dzieckoDorosly for every pony, matching the write that
			// ZapiszDane makes after its branches.
			dzieckoDorosly = profilData[MENU.grany_profil-1].Kucyki[0].Dorosly3;
			// RodzajStajni, RodzajFarmy and Scenariusz are read here but not written by
			// ZapiszDane. The file keeps whatever values it was created with.
			rodzajStajni = profilData[MENU.grany_profil-1].Kucyki[0].RodzajStajni;
			rodzajFarmy = profilData[MENU.grany_profil-1].Kucyki[0].RodzajFarmy;
			// The scenariusz set here is the value the tutorial check at the end of the method
			// tests.
			scenariusz = profilData[MENU.grany_profil-1].Kucyki[0].Scenariusz;
			// Pony 0 also restores Dekoracje, Szczotkownia, Prysznic, IloscMarchewek,
			// IloscGruszek, IloscPrzyjaciol and Postep. The other branches leave those fields at
			// their in-memory values.
			if (aktywnyKucyk == 0) {
				// Imie, Plec and ZwyciestwaWMinigrach are loaded per pony but are not among the
				// fields ZapiszDane writes.
				nazwa_gracza = profilData[MENU.grany_profil-1].Kucyki[0].Imie;
				plec = profilData[MENU.grany_profil-1].Kucyki[0].Plec;
				zwyciestwaWMinigrach = profilData[MENU.grany_profil-1].Kucyki[0].ZwyciestwaWMinigrach;
				// Tutorial is one shared value. The check at the end of the method can still reset
				// it to 0.
				tutorial = profilData[MENU.grany_profil-1].Kucyki[0].Tutorial;
				zawod = profilData[MENU.grany_profil-1].Kucyki[0].Zawod;
				kasa_total = profilData[MENU.grany_profil-1].Kucyki[0].Pieniadze;
				statGlod = profilData[MENU.grany_profil-1].Kucyki[0].Glod;
				statEnergia = profilData[MENU.grany_profil-1].Kucyki[0].Energia;
				statHigiena = profilData[MENU.grany_profil-1].Kucyki[0].Higiena;
				statSzczescie = profilData[MENU.grany_profil-1].Kucyki[0].Szczescie;
				wiekStart = profilData[MENU.grany_profil-1].Kucyki[0].WiekStart;
				wiek = profilData[MENU.grany_profil-1].Kucyki[0].Wiek;
				stanCywilny = profilData[MENU.grany_profil-1].Kucyki[0].StanCywilny;
				aspiracje = profilData[MENU.grany_profil-1].Kucyki[0].Aspiracje;
				zdrowie = profilData[MENU.grany_profil-1].Kucyki[0].Zdrowie;
				dzieci = profilData[MENU.grany_profil-1].Kucyki[0].Dzieci;
				awanse = profilData[MENU.grany_profil-1].Kucyki[0].Awanse;
				dziennyPrzychod = profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychod;
				dziennyPrzychodStart = profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychodStart;
				przepracowanyCzas = profilData[MENU.grany_profil-1].Kucyki[0].PrzepracowanyCzas;
				udzialWMinigrach = profilData[MENU.grany_profil-1].Kucyki[0].UdzialWMinigrach;
				lubiRozmawiacO = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacO;
				ulubionyKucyk = profilData[MENU.grany_profil-1].Kucyki[0].UlubionyKucyk;
				nielubianyKucyk = profilData[MENU.grany_profil-1].Kucyki[0].NielubianyKucyk;
				lubiRozmawiacOPieniadzach = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOPieniadzach;
				lubiRozmawiacODzieciach = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacODzieciach;
				lubiRozmawiacODomu = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacODomu;
				lubiRozmawiacORodzinie = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacORodzinie;
				lubiRozmawiacOKucykach = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOKucykach;
				lubiRozmawiacOPogodzie = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOPogodzie;
				lubiRozmawiacOPracy = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOPracy;
				lubiRozmawiacOZabawie = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOZabawie;
				lubiRozmawiacOUrodzie = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOUrodzie;
				lubiRozmawiacOTrendach = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOTrendach;
				lubiRozmawiacOZainteresowaniach = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOZainteresowaniach;
				// Cups, skill stats and the current job come from the unsuffixed fields that
				// branch 0 of ZapiszDane writes.
				puchar1 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar1;
				puchar2 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar2;
				puchar3 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar3;
				puchar4 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar4;
				puchar5 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar5;
				statUroda = profilData[MENU.grany_profil-1].Kucyki[0].Uroda;
				statWiedza = profilData[MENU.grany_profil-1].Kucyki[0].Wiedza;
				statTowarzyskosc = profilData[MENU.grany_profil-1].Kucyki[0].Towarzyskosc;
				statKondycja = profilData[MENU.grany_profil-1].Kucyki[0].Kondycja;
				obecnaPraca = profilData[MENU.grany_profil-1].Kucyki[0].Praca;
				// The Gazeta fields are shared, so each branch reads the same unsuffixed values.
				gazetaWydarzenia = profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzenia;
				gazetaWydarzeniaJutro = profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzeniaJutro;
				gazetaKonkursy = profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursy;
				gazetaKonkursyJutro = profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursyJutro;
				gazetaPraca1 = profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca1;
				gazetaPraca2 = profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca2;
				gazetaPraca3 = profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca3;
				iloscZawodow = profilData[MENU.grany_profil-1].Kucyki[0].IloscZawodow;
				zawodFryzjer = profilData[MENU.grany_profil-1].Kucyki[0].ZawodFryzjer;
				zawodKucharz = profilData[MENU.grany_profil-1].Kucyki[0].ZawodKucharz;
				zawodNauczyciel = profilData[MENU.grany_profil-1].Kucyki[0].ZawodNauczyciel;
				zawodLekarz = profilData[MENU.grany_profil-1].Kucyki[0].ZawodLekarz;
				zawodHandlowiec = profilData[MENU.grany_profil-1].Kucyki[0].ZawodHandlowiec;
				zawodTrener = profilData[MENU.grany_profil-1].Kucyki[0].ZawodTrener;
				zawodKelner = profilData[MENU.grany_profil-1].Kucyki[0].ZawodKelner;
				zawodAktor = profilData[MENU.grany_profil-1].Kucyki[0].ZawodAktor;
				biezacyKurs = profilData[MENU.grany_profil-1].Kucyki[0].BiezacyKurs;
				kursCzas = profilData[MENU.grany_profil-1].Kucyki[0].KursCzas;
				// The fields from here down to gralKonkurs include the ones only pony 0 restores,
				// plus the shared Stajnia and UkonczonyScenariusz.
				dekoracje = profilData[MENU.grany_profil-1].Kucyki[0].Dekoracje;
				ukonczonyScenariusz = profilData[MENU.grany_profil-1].Kucyki[0].UkonczonyScenariusz;
				stajnia = profilData[MENU.grany_profil-1].Kucyki[0].Stajnia;
				czasMalzenstwaStart = profilData[MENU.grany_profil-1].Kucyki[0].CzasMalzenstwaStart;
				czasMalzenstwa = profilData[MENU.grany_profil-1].Kucyki[0].CzasMalzenstwa;
				szczotkownia = profilData[MENU.grany_profil-1].Kucyki[0].Szczotkownia;
				prysznic = profilData[MENU.grany_profil-1].Kucyki[0].Prysznic;
				iloscMarchewek = profilData[MENU.grany_profil-1].Kucyki[0].IloscMarchewek;
				iloscGruszek = profilData[MENU.grany_profil-1].Kucyki[0].IloscGruszek;
				// Loaded into iloscPrzyjaciol2, the same field ZapiszDane reads for
				// IloscPrzyjaciol, so the value makes the round trip intact.
				iloscPrzyjaciol2 = profilData[MENU.grany_profil-1].Kucyki[0].IloscPrzyjaciol;
				dorosly = profilData[MENU.grany_profil-1].Kucyki[0].Dorosly;
				postep = profilData[MENU.grany_profil-1].Kucyki[0].Postep;
				gralKonkurs = profilData[MENU.grany_profil-1].Kucyki[0].GralKonkurs;
			} else if (aktywnyKucyk == 1) {
				// Pony 1 reads the suffix 2 fields, mirroring branch 1 of ZapiszDane, and also the
				// suffix 2 name, Plec and ZwyciestwaWMinigrach.
				nazwa_gracza = profilData[MENU.grany_profil-1].Kucyki[0].Imie2;
				plec = profilData[MENU.grany_profil-1].Kucyki[0].Plec2;
				zwyciestwaWMinigrach = profilData[MENU.grany_profil-1].Kucyki[0].ZwyciestwaWMinigrach2;
				// This is the shared Tutorial field again, whichever pony is active.
				tutorial = profilData[MENU.grany_profil-1].Kucyki[0].Tutorial;
				zawod = profilData[MENU.grany_profil-1].Kucyki[0].Zawod2;
				kasa_total = profilData[MENU.grany_profil-1].Kucyki[0].Pieniadze2;
				statGlod = profilData[MENU.grany_profil-1].Kucyki[0].Glod2;
				statEnergia = profilData[MENU.grany_profil-1].Kucyki[0].Energia2;
				statHigiena = profilData[MENU.grany_profil-1].Kucyki[0].Higiena2;
				statSzczescie = profilData[MENU.grany_profil-1].Kucyki[0].Szczescie2;
				wiekStart = profilData[MENU.grany_profil-1].Kucyki[0].WiekStart2;
				wiek = profilData[MENU.grany_profil-1].Kucyki[0].Wiek2;
				stanCywilny = profilData[MENU.grany_profil-1].Kucyki[0].StanCywilny2;
				aspiracje = profilData[MENU.grany_profil-1].Kucyki[0].Aspiracje2;
				zdrowie = profilData[MENU.grany_profil-1].Kucyki[0].Zdrowie2;
				dzieci = profilData[MENU.grany_profil-1].Kucyki[0].Dzieci2;
				awanse = profilData[MENU.grany_profil-1].Kucyki[0].Awanse2;
				dziennyPrzychod = profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychod2;
				dziennyPrzychodStart = profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychodStart2;
				przepracowanyCzas = profilData[MENU.grany_profil-1].Kucyki[0].PrzepracowanyCzas2;
				udzialWMinigrach = profilData[MENU.grany_profil-1].Kucyki[0].UdzialWMinigrach2;
				lubiRozmawiacO = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacO2;
				ulubionyKucyk = profilData[MENU.grany_profil-1].Kucyki[0].UlubionyKucyk2;
				nielubianyKucyk = profilData[MENU.grany_profil-1].Kucyki[0].NielubianyKucyk2;
				lubiRozmawiacOPieniadzach = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOPieniadzach2;
				lubiRozmawiacODzieciach = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacODzieciach2;
				lubiRozmawiacODomu = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacODomu2;
				lubiRozmawiacORodzinie = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacORodzinie2;
				lubiRozmawiacOKucykach = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOKucykach2;
				lubiRozmawiacOPogodzie = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOPogodzie2;
				lubiRozmawiacOPracy = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOPracy2;
				lubiRozmawiacOZabawie = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOZabawie2;
				lubiRozmawiacOUrodzie = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOUrodzie2;
				lubiRozmawiacOTrendach = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOTrendach2;
				lubiRozmawiacOZainteresowaniach = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOZainteresowaniach2;
				// Puchar12 to Puchar52 map back to puchar1 to puchar5.
				puchar1 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar12;
				puchar2 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar22;
				puchar3 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar32;
				puchar4 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar42;
				puchar5 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar52;
				statUroda = profilData[MENU.grany_profil-1].Kucyki[0].Uroda2;
				statWiedza = profilData[MENU.grany_profil-1].Kucyki[0].Wiedza2;
				statTowarzyskosc = profilData[MENU.grany_profil-1].Kucyki[0].Towarzyskosc2;
				statKondycja = profilData[MENU.grany_profil-1].Kucyki[0].Kondycja2;
				obecnaPraca = profilData[MENU.grany_profil-1].Kucyki[0].Praca2;
				gazetaWydarzenia = profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzenia;
				gazetaWydarzeniaJutro = profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzeniaJutro;
				gazetaKonkursy = profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursy;
				gazetaKonkursyJutro = profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursyJutro;
				gazetaPraca1 = profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca1;
				gazetaPraca2 = profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca2;
				gazetaPraca3 = profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca3;
				iloscZawodow = profilData[MENU.grany_profil-1].Kucyki[0].IloscZawodow2;
				zawodFryzjer = profilData[MENU.grany_profil-1].Kucyki[0].ZawodFryzjer2;
				zawodKucharz = profilData[MENU.grany_profil-1].Kucyki[0].ZawodKucharz2;
				zawodNauczyciel = profilData[MENU.grany_profil-1].Kucyki[0].ZawodNauczyciel2;
				zawodLekarz = profilData[MENU.grany_profil-1].Kucyki[0].ZawodLekarz2;
				zawodHandlowiec = profilData[MENU.grany_profil-1].Kucyki[0].ZawodHandlowiec2;
				zawodTrener = profilData[MENU.grany_profil-1].Kucyki[0].ZawodTrener2;
				zawodKelner = profilData[MENU.grany_profil-1].Kucyki[0].ZawodKelner2;
				zawodAktor = profilData[MENU.grany_profil-1].Kucyki[0].ZawodAktor2;
				biezacyKurs = profilData[MENU.grany_profil-1].Kucyki[0].BiezacyKurs2;
				kursCzas = profilData[MENU.grany_profil-1].Kucyki[0].KursCzas2;
				// Stajnia is shared, so its value comes from the last save, whatever pony was
				// active then.
				stajnia = profilData[MENU.grany_profil-1].Kucyki[0].Stajnia;
				// This is the unsuffixed marriage pair, the same one that pony 0 loads.
				czasMalzenstwaStart = profilData[MENU.grany_profil-1].Kucyki[0].CzasMalzenstwaStart;
				czasMalzenstwa = profilData[MENU.grany_profil-1].Kucyki[0].CzasMalzenstwa;
				// dorosly comes from Dorosly2. dzieckoDorosly was already set from Dorosly3 above.
				dorosly = profilData[MENU.grany_profil-1].Kucyki[0].Dorosly2;
				ukonczonyScenariusz = profilData[MENU.grany_profil-1].Kucyki[0].UkonczonyScenariusz;
				gralKonkurs = profilData[MENU.grany_profil-1].Kucyki[0].GralKonkurs2;
			} else if (aktywnyKucyk == 2) {
				// Pony 2 reads the suffix 3 fields, mirroring branch 2 of ZapiszDane.
				nazwa_gracza = profilData[MENU.grany_profil-1].Kucyki[0].Imie3;
				plec = profilData[MENU.grany_profil-1].Kucyki[0].Plec3;
				zwyciestwaWMinigrach = profilData[MENU.grany_profil-1].Kucyki[0].ZwyciestwaWMinigrach3;
				tutorial = profilData[MENU.grany_profil-1].Kucyki[0].Tutorial;
				zawod = profilData[MENU.grany_profil-1].Kucyki[0].Zawod3;
				kasa_total = profilData[MENU.grany_profil-1].Kucyki[0].Pieniadze3;
				statGlod = profilData[MENU.grany_profil-1].Kucyki[0].Glod3;
				statEnergia = profilData[MENU.grany_profil-1].Kucyki[0].Energia3;
				statHigiena = profilData[MENU.grany_profil-1].Kucyki[0].Higiena3;
				statSzczescie = profilData[MENU.grany_profil-1].Kucyki[0].Szczescie3;
				wiekStart = profilData[MENU.grany_profil-1].Kucyki[0].WiekStart3;
				wiek = profilData[MENU.grany_profil-1].Kucyki[0].Wiek3;
				stanCywilny = profilData[MENU.grany_profil-1].Kucyki[0].StanCywilny3;
				aspiracje = profilData[MENU.grany_profil-1].Kucyki[0].Aspiracje3;
				zdrowie = profilData[MENU.grany_profil-1].Kucyki[0].Zdrowie3;
				dzieci = profilData[MENU.grany_profil-1].Kucyki[0].Dzieci3;
				awanse = profilData[MENU.grany_profil-1].Kucyki[0].Awanse3;
				dziennyPrzychod = profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychod3;
				dziennyPrzychodStart = profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychodStart3;
				przepracowanyCzas = profilData[MENU.grany_profil-1].Kucyki[0].PrzepracowanyCzas3;
				udzialWMinigrach = profilData[MENU.grany_profil-1].Kucyki[0].UdzialWMinigrach3;
				lubiRozmawiacO = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacO3;
				ulubionyKucyk = profilData[MENU.grany_profil-1].Kucyki[0].UlubionyKucyk3;
				nielubianyKucyk = profilData[MENU.grany_profil-1].Kucyki[0].NielubianyKucyk3;
				lubiRozmawiacOPieniadzach = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOPieniadzach3;
				lubiRozmawiacODzieciach = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacODzieciach3;
				lubiRozmawiacODomu = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacODomu3;
				lubiRozmawiacORodzinie = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacORodzinie3;
				lubiRozmawiacOKucykach = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOKucykach3;
				lubiRozmawiacOPogodzie = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOPogodzie3;
				lubiRozmawiacOPracy = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOPracy3;
				lubiRozmawiacOZabawie = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOZabawie3;
				lubiRozmawiacOUrodzie = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOUrodzie3;
				lubiRozmawiacOTrendach = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOTrendach3;
				lubiRozmawiacOZainteresowaniach = profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacOZainteresowaniach3;
				// Puchar13 to Puchar53 map back to puchar1 to puchar5.
				puchar1 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar13;
				puchar2 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar23;
				puchar3 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar33;
				puchar4 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar43;
				puchar5 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar53;
				statUroda = profilData[MENU.grany_profil-1].Kucyki[0].Uroda3;
				statWiedza = profilData[MENU.grany_profil-1].Kucyki[0].Wiedza3;
				statTowarzyskosc = profilData[MENU.grany_profil-1].Kucyki[0].Towarzyskosc3;
				statKondycja = profilData[MENU.grany_profil-1].Kucyki[0].Kondycja3;
				obecnaPraca = profilData[MENU.grany_profil-1].Kucyki[0].Praca3;
				gazetaWydarzenia = profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzenia;
				gazetaWydarzeniaJutro = profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzeniaJutro;
				gazetaKonkursy = profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursy;
				gazetaKonkursyJutro = profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursyJutro;
				gazetaPraca1 = profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca1;
				gazetaPraca2 = profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca2;
				gazetaPraca3 = profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca3;
				iloscZawodow = profilData[MENU.grany_profil-1].Kucyki[0].IloscZawodow3;
				zawodFryzjer = profilData[MENU.grany_profil-1].Kucyki[0].ZawodFryzjer3;
				zawodKucharz = profilData[MENU.grany_profil-1].Kucyki[0].ZawodKucharz3;
				zawodNauczyciel = profilData[MENU.grany_profil-1].Kucyki[0].ZawodNauczyciel3;
				zawodLekarz = profilData[MENU.grany_profil-1].Kucyki[0].ZawodLekarz3;
				zawodHandlowiec = profilData[MENU.grany_profil-1].Kucyki[0].ZawodHandlowiec3;
				zawodTrener = profilData[MENU.grany_profil-1].Kucyki[0].ZawodTrener3;
				zawodKelner = profilData[MENU.grany_profil-1].Kucyki[0].ZawodKelner3;
				zawodAktor = profilData[MENU.grany_profil-1].Kucyki[0].ZawodAktor3;
				biezacyKurs = profilData[MENU.grany_profil-1].Kucyki[0].BiezacyKurs3;
				kursCzas = profilData[MENU.grany_profil-1].Kucyki[0].KursCzas3;
				stajnia = profilData[MENU.grany_profil-1].Kucyki[0].Stajnia;
				// Pony 2 alone reads the suffixed marriage pair.
				czasMalzenstwaStart = profilData[MENU.grany_profil-1].Kucyki[0].CzasMalzenstwaStart3;
				czasMalzenstwa = profilData[MENU.grany_profil-1].Kucyki[0].CzasMalzenstwa3;
				// When pony 2 is active, dorosly and dzieckoDorosly both come from Dorosly3, so
				// the two fields start with the same value.
				dorosly = profilData[MENU.grany_profil-1].Kucyki[0].Dorosly3;
				ukonczonyScenariusz = profilData[MENU.grany_profil-1].Kucyki[0].UkonczonyScenariusz;
				gralKonkurs = profilData[MENU.grany_profil-1].Kucyki[0].GralKonkurs3;
			}
			// The Plansza flags are shared by the ponies and are loaded after the branch, whatever
			// aktywnyKucyk holds.
			planszaMiasto = profilData[MENU.grany_profil-1].Kucyki[0].PlanszaMiasto;
			planszaPark = profilData[MENU.grany_profil-1].Kucyki[0].PlanszaPark;
			planszaStaw = profilData[MENU.grany_profil-1].Kucyki[0].PlanszaStaw;
			planszaLas = profilData[MENU.grany_profil-1].Kucyki[0].PlanszaLas;
			planszaCentrumRozrywki = profilData[MENU.grany_profil-1].Kucyki[0].PlanszaCentrumRozrywki;
			planszaParkWodny = profilData[MENU.grany_profil-1].Kucyki[0].PlanszaParkWodny;
			planszaCyrk2 = profilData[MENU.grany_profil-1].Kucyki[0].PlanszaCyrk2;
			planszaSkatepark = profilData[MENU.grany_profil-1].Kucyki[0].PlanszaSkatepark;
			planszaSklep = profilData[MENU.grany_profil-1].Kucyki[0].PlanszaSklep;
			planszaSzkola = profilData[MENU.grany_profil-1].Kucyki[0].PlanszaSzkola;
			planszaApteka = profilData[MENU.grany_profil-1].Kucyki[0].PlanszaApteka;
			planszaSalonPieknosci = profilData[MENU.grany_profil-1].Kucyki[0].PlanszaSalonPieknosci;
			planszaTeatr = profilData[MENU.grany_profil-1].Kucyki[0].PlanszaTeatr;
			planszaPlacZabaw = profilData[MENU.grany_profil-1].Kucyki[0].PlanszaPlacZabaw;
			planszaBiblioteka = profilData[MENU.grany_profil-1].Kucyki[0].PlanszaBiblioteka;
			planszaUniwersytet = profilData[MENU.grany_profil-1].Kucyki[0].PlanszaUniwersytet;
			planszaKawiarnia = profilData[MENU.grany_profil-1].Kucyki[0].PlanszaKawiarnia;
			planszaRestauracja = profilData[MENU.grany_profil-1].Kucyki[0].PlanszaRestauracja;
			planszaDyskoteka = profilData[MENU.grany_profil-1].Kucyki[0].PlanszaDyskoteka;
			planszaCyrk = profilData[MENU.grany_profil-1].Kucyki[0].PlanszaCyrk;
			planszaAmfiteatr = profilData[MENU.grany_profil-1].Kucyki[0].PlanszaAmfiteatr;
		}
		// As on the farm, the tutorial runs only in scenario 1.
		if (scenariusz != 1)
			tutorial = 0;
	}
}
