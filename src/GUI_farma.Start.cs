/*
 * Loads a saved profile into this component's fields when the scene starts. Unity runs Awake
 * before Start. Awake copies the sound, effects and appearance settings from
 * SettingsControllerScript and hides the cursor. Start then fills the topic-name table and records
 * the time scale. If a profile is selected, it loads that profile's XML file and copies one pony's
 * values into the shared fields the rest of the class uses. The first pony reads unsuffixed fields
 * and the second and third read fields ending in 2 and 3, while tutorial, scenario, newspaper,
 * stable and completed-scenario values come from unsuffixed fields for every pony.
 */
using UnityEngine;
using System.IO;

public partial class GUI_farma : MonoBehaviour {

	/// <summary>
	/// Order inside Start matters: the profile is loaded first, then the tutorial flag is adjusted
	/// from the loaded scenario, and ScaleGUI runs only after both.
	/// </summary>
	void Start () {

		// spichlerz is cleared on every Start, because no profile field sets it.
		spichlerz = false;

		// The array needs at least 12 slots for indexes 0 to 11, or these assignments throw
		// IndexOutOfRangeException.
		lubiRozmawiacString[0] = "Money";
		lubiRozmawiacString[1] = "Children";
		lubiRozmawiacString[2] = "House";
		lubiRozmawiacString[3] = "Family";
		lubiRozmawiacString[4] = "Ponies";
		lubiRozmawiacString[5] = "Weather";
		lubiRozmawiacString[6] = "Work";
		lubiRozmawiacString[7] = "Entertainment";
		lubiRozmawiacString[8] = "Looks";
		lubiRozmawiacString[9] = "Latest trends";
		lubiRozmawiacString[10] = "Hobbies";
		// Index 11 is the only entry with no matching per-topic field among the eleven
		// lubiRozmawiacO… values loaded below; entries 0 to 10 line up with them in the same
		// order.
		lubiRozmawiacString[11] = "None";

		// Captures Time.timeScale as it stands at scene start, before any loading work in this
		// method.
		lastTimeScale = Time.timeScale;

		// Profile numbers start at 1, and 0 means no profile is being played.
		numerProfilu = MENU.grany_profil;

		// With profile 0 the whole load is skipped, so every loaded field keeps the value it held
		// before Start.
		if (numerProfilu != 0)
		{
			// The array slot is the profile number minus one, so profile 3 reads
			// persistentDataPath/_DataFiles/profil3.xml into profilData[2]. The loaded container
			// is stored back into the array, so later reads of profilData see this file's
			// contents.
			profilData[MENU.grany_profil-1] = GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil" + MENU.grany_profil + ".xml"));
			// All of a profile's ponies live in the single record Kucyki[0], told apart by field
			// suffix. The index here picks that record, not the pony.
			aktywnyKucyk = profilData[MENU.grany_profil-1].Kucyki[0].AktywnyKucyk;
			// These five values are read before the branch, so they are set whatever AktywnyKucyk
			// holds. dzieckoDorosly reads Dorosly3 for every active pony.
			dzieckoDorosly = profilData[MENU.grany_profil-1].Kucyki[0].Dorosly3;
			rodzajStajni = profilData[MENU.grany_profil-1].Kucyki[0].RodzajStajni;
			rodzajFarmy = profilData[MENU.grany_profil-1].Kucyki[0].RodzajFarmy;
			myID = profilData[MENU.grany_profil-1].Kucyki[0].MyID;

			// Only the values 0, 1 and 2 are handled. Any other value runs no branch, leaving
			// every per-pony field at its pre-Start value while the five fields above are still
			// updated.
			if (aktywnyKucyk == 0)
			{
				nazwa_gracza = profilData[MENU.grany_profil-1].Kucyki[0].Imie;
				plec = profilData[MENU.grany_profil-1].Kucyki[0].Plec;
				zawod = profilData[MENU.grany_profil-1].Kucyki[0].Zawod;
				// Tutorial comes from the same shared field in every branch and may be zeroed
				// again after the branches.
				tutorial = profilData[MENU.grany_profil-1].Kucyki[0].Tutorial;
				kasa_total = profilData[MENU.grany_profil-1].Kucyki[0].Pieniadze;

				udzialWMinigrach = profilData[MENU.grany_profil-1].Kucyki[0].UdzialWMinigrach;
				zwyciestwaWMinigrach = profilData[MENU.grany_profil-1].Kucyki[0].ZwyciestwaWMinigrach;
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
				// The single lubiRozmawiacO value and the eleven per-topic values below are loaded
				// separately. Nothing in this method keeps them consistent with each other.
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
				
				puchar1 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar1;
				puchar2 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar2;
				puchar3 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar3;
				puchar4 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar4;
				puchar5 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar5;
				
				// The scenario number is shared by all ponies. It later decides whether the
				// tutorial flag survives.
				scenariusz = profilData[MENU.grany_profil-1].Kucyki[0].Scenariusz;
				
				statUroda = profilData[MENU.grany_profil-1].Kucyki[0].Uroda;
				statWiedza = profilData[MENU.grany_profil-1].Kucyki[0].Wiedza;
				statTowarzyskosc = profilData[MENU.grany_profil-1].Kucyki[0].Towarzyskosc;
				statKondycja = profilData[MENU.grany_profil-1].Kucyki[0].Kondycja;
				
				obecnaPraca = profilData[MENU.grany_profil-1].Kucyki[0].Praca;
				
				// Newspaper fields have no per-pony copies, so every branch reads these same seven
				// fields.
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

				// Soap, perfume and brush come from the suffixed fields in the other branches.
				mydlo = profilData[MENU.grany_profil-1].Kucyki[0].Mydlo;
				perfumy = profilData[MENU.grany_profil-1].Kucyki[0].Perfumy;
				szczotka = profilData[MENU.grany_profil-1].Kucyki[0].Szczotka;

				// dekoracje, szczotkownia, prysznic, iloscMarchewek, iloscGruszek,
				// iloscPrzyjaciol2, kamien and jablon are assigned only in this branch. When the
				// second or third pony is active they keep the value they had before Start.
				dekoracje = profilData[MENU.grany_profil-1].Kucyki[0].Dekoracje;
				ukonczonyScenariusz = profilData[MENU.grany_profil-1].Kucyki[0].UkonczonyScenariusz;
				stajnia = profilData[MENU.grany_profil-1].Kucyki[0].Stajnia;
				szczotkownia = profilData[MENU.grany_profil-1].Kucyki[0].Szczotkownia;
				prysznic = profilData[MENU.grany_profil-1].Kucyki[0].Prysznic;
				iloscMarchewek = profilData[MENU.grany_profil-1].Kucyki[0].IloscMarchewek;
				iloscGruszek = profilData[MENU.grany_profil-1].Kucyki[0].IloscGruszek;
				// iloscPrzyjaciol2 is fed from the unsuffixed IloscPrzyjaciol field.
				iloscPrzyjaciol2 = profilData[MENU.grany_profil-1].Kucyki[0].IloscPrzyjaciol;
				// The first and second ponies both read the unsuffixed marriage times. Only the
				// third reads CzasMalzenstwaStart3 and CzasMalzenstwa3.
				czasMalzenstwaStart = profilData[MENU.grany_profil-1].Kucyki[0].CzasMalzenstwaStart;
				czasMalzenstwa = profilData[MENU.grany_profil-1].Kucyki[0].CzasMalzenstwa;

				kamien = profilData[MENU.grany_profil-1].Kucyki[0].Kamien;
				jablon = profilData[MENU.grany_profil-1].Kucyki[0].Jablon;
				
				// dorosly reads Dorosly here, Dorosly2 for the second pony and Dorosly3 for the
				// third. It is separate from dzieckoDorosly, which is set above the branch.
				dorosly = profilData[MENU.grany_profil-1].Kucyki[0].Dorosly;
				gralKonkurs = profilData[MENU.grany_profil-1].Kucyki[0].GralKonkurs;
				spi = profilData[MENU.grany_profil-1].Kucyki[0].Spi;
			}
			else if (aktywnyKucyk == 1)
			{
				// Second pony (aktywnyKucyk 1): the same assignments as the first branch, but from
				// fields suffixed 2 wherever such a field exists.
				nazwa_gracza = profilData[MENU.grany_profil-1].Kucyki[0].Imie2;
				plec = profilData[MENU.grany_profil-1].Kucyki[0].Plec2;
				zawod = profilData[MENU.grany_profil-1].Kucyki[0].Zawod2;
				// Tutorial has no suffixed copy and is read from the shared field as in the other
				// branches.
				tutorial = profilData[MENU.grany_profil-1].Kucyki[0].Tutorial;
				kasa_total = profilData[MENU.grany_profil-1].Kucyki[0].Pieniadze2;

				udzialWMinigrach = profilData[MENU.grany_profil-1].Kucyki[0].UdzialWMinigrach2;
				zwyciestwaWMinigrach = profilData[MENU.grany_profil-1].Kucyki[0].ZwyciestwaWMinigrach2;
				statGlod = profilData[MENU.grany_profil-1].Kucyki[0].Glod2;
				statEnergia = profilData[MENU.grany_profil-1].Kucyki[0].Energia2;
				statHigiena = profilData[MENU.grany_profil-1].Kucyki[0].Higiena2;
				statSzczescie = profilData[MENU.grany_profil-1].Kucyki[0].Szczescie2;
				wiekStart = profilData[MENU.grany_profil-1].Kucyki[0].WiekStart2;
				wiek = profilData[MENU.grany_profil-1].Kucyki[0].Wiek2;
				stanCywilny = profilData[MENU.grany_profil-1].Kucyki[0].StanCywilny2;
				aspiracje = profilData[MENU.grany_profil-1].Kucyki[0].Aspiracje2;
				zdrowie = profilData[MENU.grany_profil-1].Kucyki[0].Zdrowie2;
				// This branch reads its own Dzieci2 field. Pony 0 reads Dzieci and pony 2
				// reads Dzieci3.
				dzieci = profilData[MENU.grany_profil-1].Kucyki[0].Dzieci2;
				awanse = profilData[MENU.grany_profil-1].Kucyki[0].Awanse2;
				dziennyPrzychod = profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychod2;
				dziennyPrzychodStart = profilData[MENU.grany_profil-1].Kucyki[0].DziennyPrzychodStart2;
				przepracowanyCzas = profilData[MENU.grany_profil-1].Kucyki[0].PrzepracowanyCzas2;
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
				
				puchar1 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar12;
				puchar2 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar22;
				puchar3 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar32;
				puchar4 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar42;
				puchar5 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar52;
				
				// Scenariusz is shared, so switching ponies does not change the scenario.
				scenariusz = profilData[MENU.grany_profil-1].Kucyki[0].Scenariusz;
				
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
				
				mydlo = profilData[MENU.grany_profil-1].Kucyki[0].Mydlo2;
				perfumy = profilData[MENU.grany_profil-1].Kucyki[0].Perfumy2;
				szczotka = profilData[MENU.grany_profil-1].Kucyki[0].Szczotka2;

				// Only the stable and the marriage times are read from shared fields in this tail.
				// The farm items the first branch loads are not assigned here.
				stajnia = profilData[MENU.grany_profil-1].Kucyki[0].Stajnia;
				czasMalzenstwaStart = profilData[MENU.grany_profil-1].Kucyki[0].CzasMalzenstwaStart;
				czasMalzenstwa = profilData[MENU.grany_profil-1].Kucyki[0].CzasMalzenstwa;

				dorosly = profilData[MENU.grany_profil-1].Kucyki[0].Dorosly2;
				// The completed-scenario flag is shared and read unsuffixed by all three branches.
				ukonczonyScenariusz = profilData[MENU.grany_profil-1].Kucyki[0].UkonczonyScenariusz;

				gralKonkurs = profilData[MENU.grany_profil-1].Kucyki[0].GralKonkurs2;
				spi = profilData[MENU.grany_profil-1].Kucyki[0].Spi2;
			}
			else if (aktywnyKucyk == 2)
			{
				// Third pony (aktywnyKucyk 2): fields suffixed 3, with the same shared exceptions
				// as the second pony, except that marriage times are also suffixed here.
				nazwa_gracza = profilData[MENU.grany_profil-1].Kucyki[0].Imie3;
				plec = profilData[MENU.grany_profil-1].Kucyki[0].Plec3;
				zawod = profilData[MENU.grany_profil-1].Kucyki[0].Zawod3;
				// Tutorial is again the shared field.
				tutorial = profilData[MENU.grany_profil-1].Kucyki[0].Tutorial;
				kasa_total = profilData[MENU.grany_profil-1].Kucyki[0].Pieniadze3;

				udzialWMinigrach = profilData[MENU.grany_profil-1].Kucyki[0].UdzialWMinigrach3;
				zwyciestwaWMinigrach = profilData[MENU.grany_profil-1].Kucyki[0].ZwyciestwaWMinigrach3;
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
				
				puchar1 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar13;
				puchar2 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar23;
				puchar3 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar33;
				puchar4 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar43;
				puchar5 = profilData[MENU.grany_profil-1].Kucyki[0].Puchar53;
				
				scenariusz = profilData[MENU.grany_profil-1].Kucyki[0].Scenariusz;
				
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
				
				mydlo = profilData[MENU.grany_profil-1].Kucyki[0].Mydlo3;
				perfumy = profilData[MENU.grany_profil-1].Kucyki[0].Perfumy3;
				szczotka = profilData[MENU.grany_profil-1].Kucyki[0].Szczotka3;

				stajnia = profilData[MENU.grany_profil-1].Kucyki[0].Stajnia;
				// This is the only branch that reads suffixed marriage times. For the other ponies
				// the same two fields come from the unsuffixed versions.
				czasMalzenstwaStart = profilData[MENU.grany_profil-1].Kucyki[0].CzasMalzenstwaStart3;
				czasMalzenstwa = profilData[MENU.grany_profil-1].Kucyki[0].CzasMalzenstwa3;

				// Dorosly3 is the same field dzieckoDorosly was read from above, so with the third
				// pony active both hold the same value.
				dorosly = profilData[MENU.grany_profil-1].Kucyki[0].Dorosly3;
				ukonczonyScenariusz = profilData[MENU.grany_profil-1].Kucyki[0].UkonczonyScenariusz;

				gralKonkurs = profilData[MENU.grany_profil-1].Kucyki[0].GralKonkurs3;
				spi = profilData[MENU.grany_profil-1].Kucyki[0].Spi3;
			}
		}
		// This check runs whether or not a profile was loaded. For example, a save with Scenariusz
		// 2 and Tutorial 1 ends Start with tutorial 0, while Scenariusz 1 keeps the saved tutorial
		// value.
		if(scenariusz != 1)
			tutorial = 0;

		// ScaleGUI is called last, once the Awake settings and all profile values are in place.
		ScaleGUI();
	}

	/// <summary>
	/// Unity calls Awake on this component before its Start, so MusicVolume, EfektyVolume and
	/// wyglad are already set when the profile loads. They reflect whatever
	/// SettingsControllerScript's static fields hold when this object wakes.
	/// </summary>
	public void Awake()
	{
		// Screen.showCursor is Unity's older property for showing or hiding the system cursor.
		// Setting it false hides the cursor while this component is active.
		Screen.showCursor = false;
		// The volumes are copied once here, so later changes to SettingsControllerScript are not
		// picked up unless this code or others reassign them.
		MusicVolume = SettingsControllerScript.soundVolume;
		EfektyVolume = SettingsControllerScript.effectsVolume;
		// The explicit int cast converts the stored setting to the integer kept in wyglad. For a
		// floating value the fractional part is dropped.
		wyglad = (int)SettingsControllerScript.wyglad;
		// progress is set to 1 every time the component wakes, and nothing in Start changes it
		// afterward.
		progress = 1;
	}
}
