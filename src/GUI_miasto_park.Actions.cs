/*
 * Runs the park screen's actions: timed work shifts that pay and promote, sickness counters and
 * cures, marriage eligibility, partner and child records, scenario progress, backpack use and
 * sale, and clamped stat changes. Coroutines such as StartPraca, lockClicks, StartBlokada and the
 * tooltip ones set a shared flag or text, wait a fixed time, then clear it for the drawing code to
 * read. Partner data is written to the fields ending in 2 of
 * profilData[MENU.grany_profil-1].Kucyki[0], and child data to those ending in 3, mixed from the
 * fields ending in nothing and in 2. Shifts and backpack food change stats only through the
 * Add/Sub helpers at the end, which clamp one step at a time.
 */
using UnityEngine;
using System.Collections;

public partial class GUI_miasto_park : MonoBehaviour
{
	/// <summary>
	/// Plays a shift as 15 steps 0.1 s apart, about 1.5 s in all. pracaProgress shows 0 to 14, and
	/// pracaKoniec turns true on step 14, before the last wait. Only after the loop does the shift
	/// pay, count and recheck promotion.
	/// </summary>
	public IEnumerator StartPraca() {
		pracaProgress = 0;
		pracaKoniec = false;
		int pracaZm = 0;
	
		while(pracaZm < 15) {
			pracaProgress = pracaZm;
			if(pracaZm >= 14)
				pracaKoniec = true;
			yield return new WaitForSeconds(0.1f);
			pracaZm++;
		}
		// Pay is added before przepracowanyCzas grows and the raise is applied, so a new rate
		// counts from the next shift. Example: a restauracja worker on shift 49 is paid the old
		// rate, the count reaches 50, then awanse becomes 1 and pay becomes 80.
		kasa_total += dziennyPrzychod;
		przepracowanyCzas++;
		
		//podwyzka krocze	
		if(obecnaPraca == "salonPieknosci" )  {
			if(przepracowanyCzas >= 50 &&  przepracowanyCzas < 100) {
				awanse = 1;
				dziennyPrzychod = 60;
			}else if( przepracowanyCzas >= 100 && przepracowanyCzas < 175) {
				awanse= 2;
				dziennyPrzychod = 100;
			}else if( przepracowanyCzas >= 175) {
				awanse = 3;
				dziennyPrzychod = 150;
			}
		} else if(obecnaPraca== "restauracja") {
			if(przepracowanyCzas >= 50 &&  przepracowanyCzas < 100) {
				awanse = 1;
				dziennyPrzychod = 80;
			}else if( przepracowanyCzas >= 100 && przepracowanyCzas < 175) {
				awanse= 2;
				dziennyPrzychod = 150;
			}else if( przepracowanyCzas >= 175) {
				awanse = 3;
				dziennyPrzychod = 200;
			}
		} else if(obecnaPraca == "szkola") {
			if(przepracowanyCzas >= 50 &&  przepracowanyCzas < 100) {
				awanse = 1;
				dziennyPrzychod = 150;
			}else if( przepracowanyCzas >= 100 && przepracowanyCzas < 175) {
				awanse= 2;
				dziennyPrzychod = 220;
			}else if( przepracowanyCzas >= 175) {
				awanse = 3;
				dziennyPrzychod = 300;
			}
		} else if(obecnaPraca == "apteka" ) {
			if(przepracowanyCzas >= 50 &&  przepracowanyCzas < 100) {
				awanse = 1;
				dziennyPrzychod = 150;
			}else if( przepracowanyCzas >= 100 && przepracowanyCzas < 175) {
				awanse= 2;
				dziennyPrzychod = 220;
			}else if( przepracowanyCzas >= 175) {
				awanse = 3;
				dziennyPrzychod = 300;
			}
		} else if(obecnaPraca == "sklep") {
			if(przepracowanyCzas >= 50 &&  przepracowanyCzas < 100) {
				awanse = 1;
				dziennyPrzychod = 60;
			}else if( przepracowanyCzas >= 100 && przepracowanyCzas < 175) {
				awanse= 2;
				dziennyPrzychod = 100;
			}else if( przepracowanyCzas >= 175) {
				awanse = 3;
				dziennyPrzychod = 150;
			}
		} else if(obecnaPraca == "placZabaw")  {
			if(przepracowanyCzas >= 50 &&  przepracowanyCzas < 100) {
				awanse = 1;
				dziennyPrzychod = 150;
			}else if( przepracowanyCzas >= 100 && przepracowanyCzas < 175) {
				awanse= 2;
				dziennyPrzychod = 220;
			}else if( przepracowanyCzas >= 175) {
				awanse = 3;
				dziennyPrzychod = 300;
			}
		}else if(obecnaPraca == "kawiarnia" ) {
			if(przepracowanyCzas >= 50 &&  przepracowanyCzas < 100) {
				awanse = 1;
				dziennyPrzychod = 60;
			}else if( przepracowanyCzas >= 100 && przepracowanyCzas < 175) {
				awanse= 2;
				dziennyPrzychod = 100;
			}else if( przepracowanyCzas >= 175) {
				awanse = 3;
				dziennyPrzychod = 150;
			}
		}else if(obecnaPraca== "teatr" ) {
			if(przepracowanyCzas >= 50 &&  przepracowanyCzas < 100) {
				awanse = 1;
				dziennyPrzychod = 160;
			}else if( przepracowanyCzas >= 100 && przepracowanyCzas < 175) {
				awanse= 2;
				dziennyPrzychod = 230;
			}else if( przepracowanyCzas >= 175) {
				awanse = 3;
				dziennyPrzychod = 350;
			}
		}
	
	
		// A shift costs 5 hunger, energy and hygiene, each clamped at 0, then advances the clock
		// by one hour.
		SubGlod(5);
		SubEnergia(5);
		SubHigiena(5);
		// Unity's SendMessage reports an error when nothing on czasLink's object has an AddGodziny
		// method.
		czasLink.SendMessage("AddGodziny", 1);
		pracaFirstTime = false;
		// praca is cleared last, so anything that watches it sees the shift as running until pay,
		// stats and time are all done.
		praca = false;
	}
	
	/// <summary>
	/// Counts calls in a row in which each meter sits at exactly 0, in static counters on
	/// CzasController; any non-zero reading resets that counter. Example: hunger at 0 for three
	/// calls makes nieJe 3, and hunger at 1 on the fourth sets it back to 0.
	/// </summary>
	public void SprawdzChoroby() {
	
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
	
	/// <summary>
	/// Cures only when s matches the current ailment: 1 stomach ache, 2 cut, 3 headache, 4 tooth
	/// ache, 5 hair loss. It resets that ailment's CzasController counter and sets zdrowie to
	/// "Healthy". A wrong s, or one outside 1–5, does nothing. AddGlod sets bolZeba and AddKondycja
	/// sets skaleczenie, and those are the counters that s 4 and 2 clear.
	/// </summary>
	public void Lecz(int s) {
		if(s == 1 && zdrowie == "Stomach ache") {
			CzasController.nieJe = 0;
			zdrowie = "Healthy";
		} else if(s == 2 && zdrowie == "Cut") {
			CzasController.skaleczenie = 0;
			zdrowie = "Healthy";
		}else if(s == 3 && zdrowie == "Headache") {
			CzasController.nieSpi = 0;
			zdrowie = "Healthy";
		}else if(s == 4 && zdrowie == "Tooth ache") {
			CzasController.bolZeba = 0;
			zdrowie = "Healthy";
		}else if(s == 5 && zdrowie == "Hair loss") {
			CzasController.nieMyjeSie = 0;
			zdrowie = "Healthy";
		}
	}
	
	/// <summary>
	/// After 0.1 s, tutorial changes only if the left button went down in that very frame.
	/// GetMouseButtonDown is true only in the frame of the press, so a click at any other moment
	/// leaves tutorial as it was.
	/// </summary>
	public IEnumerator SetTutorial(int index) {
		yield return new WaitForSeconds(0.1f);
		if(Input.GetMouseButtonDown(0))
			tutorial = index;
	}
	
	/// <summary>
	/// Sets malzenstwo to 1 or 0 for the pony in targetLink. It needs that pony to be a friend and
	/// the player to be "Single". Then it needs rodzajStajni above 1, at least one gift and
	/// czasUkochany of 0 or more. Last comes a test that depends on the pony's aspiration. An
	/// aspiration not named below leaves malzenstwo at its previous value.
	/// </summary>
	public void SprawdzMalzenstwo() {
		AIFriendController gtarg = null;
		gtarg = targetLink.gameObject.GetComponent<AIFriendController>();
		
		if(gtarg.isFriend && stanCywilny == "Single" ) {
			AIKucykImie tmpAI = null;
			tmpAI = targetLink.gameObject.GetComponentInChildren<AIKucykImie>();
			string aspiracjeTmp = tmpAI.aspiracje;
			if(rodzajStajni > 1 && gtarg.prezent > 0 && gtarg.czasUkochany >= 0) {
			
				if(aspiracjeTmp == "Knowledge") {
					if(gtarg.prezent > 1 && statWiedza >= 700)
						malzenstwo = 1;
					else
						malzenstwo = 0;
				} else if(aspiracjeTmp == "Relations") {
					if(gtarg.prezent > 2 && statTowarzyskosc >= 600 && gtarg.czasUkochany >= 5)
						malzenstwo = 1;
					else
						malzenstwo = 0;
				} else if(aspiracjeTmp == "Family") {
					if(gtarg.prezent > 1 && statUroda >= 500 && gtarg.czasUkochany >= 5)
						malzenstwo = 1;
					else
						malzenstwo = 0;
				} else if(aspiracjeTmp == "Money") {
					// "Money" looks only at the player's cash and daily pay; beyond the outer
					// check it asks for no more gifts or time.
					if(kasa_total >= 10000 && dziennyPrzychod >= 150)
						malzenstwo = 1;
					else
						malzenstwo = 0;
				} else if(aspiracjeTmp == "Sports champion") {
					// Counts the cups whose value is 0. Example: puchar1 and puchar3 at 0 give
					// tmpSport 2, so with statKondycja 700 malzenstwo becomes 1.
					int tmpSport = 0;
					if(puchar1 == 0)
						tmpSport++;
					if(puchar2 == 0)
						tmpSport++;
					if(puchar3 == 0)
						tmpSport++;
					if(puchar4 == 0)
						tmpSport++;
					if(puchar5 == 0)
						tmpSport++;
					
					if(statKondycja >= 700 && tmpSport >= 2)
						malzenstwo = 1;
					else
						malzenstwo = 0;
				} else if(aspiracjeTmp == "Freedom") {
					if(gtarg.prezent > 4 && statUroda >= 600 && statTowarzyskosc >= 600 && gtarg.czasUkochany >= 10)
						malzenstwo = 1;
					else
						malzenstwo = 0;
				}
			}else
				malzenstwo = 0;
		
			
		} else {
			malzenstwo = 0;
		}
	}
	
	/// <summary>
	/// Builds the child record. The name and sex come from the GUI fields. Each look trait and the
	/// aspiration is picked by coin flip from the record's first or second value. Clothes, tattoo
	/// and glasses start at 0, and stats and money are fixed. The early return on profile 0 means
	/// the later check always passes.
	/// </summary>
	public void UstawDaneDziecka() {
	
		string tmp_t1StatDzieckoImie;
		tmp_t1StatDzieckoImie = dzieckoTextFieldText;
		
		int tmp_t2StatDzieckoPlec;
		tmp_t2StatDzieckoPlec = plecDziecka;
		
		if(MENU.grany_profil == 0)
			return;
		
		// Random.Range with ints excludes the upper bound, so it yields only 0 or 1 and one of the
		// two branches always runs.
		int p_sierscArray = Random.Range(0,2);
		int tmp_t3Stat_ts = 0;
		if(p_sierscArray == 0) {
			tmp_t3Stat_ts = profilData[MENU.grany_profil-1].Kucyki[0].KolorSiersci;
		} else if(p_sierscArray == 1) {
			tmp_t3Stat_ts = profilData[MENU.grany_profil-1].Kucyki[0].KolorSiersci2;
		}
		
		int p_grzywaArray = Random.Range(0,2);
		int tmp_t3Stat_gs = 0;
		if(p_grzywaArray == 0)
			tmp_t3Stat_gs = profilData[MENU.grany_profil-1].Kucyki[0].KolorGrzywy;
		else if(p_grzywaArray == 1)
			tmp_t3Stat_gs = profilData[MENU.grany_profil-1].Kucyki[0].KolorGrzywy2;
		
		int p_ogonArray = Random.Range(0,2);
		int tmp_t3Stat_os = 0;
		if(p_ogonArray == 0) {
			tmp_t3Stat_os = profilData[MENU.grany_profil-1].Kucyki[0].KolorOgona;
		}	
		else if(p_ogonArray == 1) {
			tmp_t3Stat_os = profilData[MENU.grany_profil-1].Kucyki[0].KolorOgona2;
		}
		
		int tmp_t3Stat_us = 0;
		int tmp_t3Stat_is = 0;
		int tmp_t3Stat_okularyS = 0;
		
		int p_grzywaArray2 = Random.Range(0,2);
		int tmp_t3Stat_gs2 = 0;
		if(p_grzywaArray2 == 0)
			tmp_t3Stat_gs2 = profilData[MENU.grany_profil-1].Kucyki[0].Grzywa;
		else if(p_grzywaArray2 == 1)
			tmp_t3Stat_gs2 = profilData[MENU.grany_profil-1].Kucyki[0].Grzywa2;
		
		int p_ogonArray2 = Random.Range(0,2);
		int tmp_t3Stat_os2 = 0;
		if(p_ogonArray2 == 0) 
			tmp_t3Stat_os2 = profilData[MENU.grany_profil-1].Kucyki[0].Ogon;
		else if(p_ogonArray2 == 1)
			tmp_t3Stat_os2 = profilData[MENU.grany_profil-1].Kucyki[0].Ogon2;
		
		// The child's age is measured from the current global day, with Wiek3 starting at 0.
		int tmp_wiek_start = CzasController.licznikDniGlobal;
		
		int p_aspArray = Random.Range(0,2);
		
		string tmp_ast = null;
		if(p_aspArray == 0)
			tmp_ast = profilData[MENU.grany_profil-1].Kucyki[0].Aspiracje;
		else if(p_aspArray == 1)
			tmp_ast = profilData[MENU.grany_profil-1].Kucyki[0].Aspiracje2;
			
		int tmp_pnd = 500;
		int tmp_sty = 100;
		int tmp_ene = 100;
		int tmp_hig = 100;
	
		int tmp_ind_1 = 220;
		int tmp_ind_2 = 120;
		int tmp_ind_3 = 220;
		int tmp_ind_4 = 120;
		string stSc2 = "Single";
		
		if(MENU.grany_profil != 0) {
		
			profilData[MENU.grany_profil-1].Kucyki[0].Imie3 = tmp_t1StatDzieckoImie;
			profilData[MENU.grany_profil-1].Kucyki[0].Plec3 = tmp_t2StatDzieckoPlec;
		
			profilData[MENU.grany_profil-1].Kucyki[0].KolorSiersci3 = tmp_t3Stat_ts;
			profilData[MENU.grany_profil-1].Kucyki[0].KolorGrzywy3 = tmp_t3Stat_gs;		
			profilData[MENU.grany_profil-1].Kucyki[0].KolorOgona3 = tmp_t3Stat_os;
		
		
			profilData[MENU.grany_profil-1].Kucyki[0].Ubranko3 = tmp_t3Stat_us;
			profilData[MENU.grany_profil-1].Kucyki[0].Tatuaz3 = tmp_t3Stat_is;
			profilData[MENU.grany_profil-1].Kucyki[0].Okulary3 = tmp_t3Stat_okularyS;
		
		
			profilData[MENU.grany_profil-1].Kucyki[0].Grzywa3 = tmp_t3Stat_gs2;
			profilData[MENU.grany_profil-1].Kucyki[0].Ogon3 = tmp_t3Stat_os2;
			profilData[MENU.grany_profil-1].Kucyki[0].Pieniadze3 = tmp_pnd;
		
		    profilData[MENU.grany_profil-1].Kucyki[0].Glod3 = tmp_sty;
			profilData[MENU.grany_profil-1].Kucyki[0].Energia3 = tmp_ene;
			profilData[MENU.grany_profil-1].Kucyki[0].Higiena3 = tmp_hig;
			profilData[MENU.grany_profil-1].Kucyki[0].Szczescie3 = "Happy";
			profilData[MENU.grany_profil-1].Kucyki[0].WiekStart3 = tmp_wiek_start;
			profilData[MENU.grany_profil-1].Kucyki[0].Wiek3 = 0;
		
			profilData[MENU.grany_profil-1].Kucyki[0].StanCywilny3 = stSc2;
			profilData[MENU.grany_profil-1].Kucyki[0].Aspiracje3 = tmp_ast;
			profilData[MENU.grany_profil-1].Kucyki[0].Zdrowie3 = "Healthy";
			profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacO3 = "None";
			profilData[MENU.grany_profil-1].Kucyki[0].UlubionyKucyk3 = "None";
			profilData[MENU.grany_profil-1].Kucyki[0].NielubianyKucyk3 = "None";
			// All five cups start at 3. The scenario and marriage checks count only cups at 0, so
			// none of these counts toward them.
			profilData[MENU.grany_profil-1].Kucyki[0].Puchar13 = 3;
			profilData[MENU.grany_profil-1].Kucyki[0].Puchar23 = 3;
			profilData[MENU.grany_profil-1].Kucyki[0].Puchar33 = 3;
			profilData[MENU.grany_profil-1].Kucyki[0].Puchar43 = 3;
			profilData[MENU.grany_profil-1].Kucyki[0].Puchar53 = 3;
			profilData[MENU.grany_profil-1].Kucyki[0].Uroda3 = tmp_ind_1;
			profilData[MENU.grany_profil-1].Kucyki[0].Wiedza3 = tmp_ind_2;
			profilData[MENU.grany_profil-1].Kucyki[0].Towarzyskosc3 = tmp_ind_3;
			profilData[MENU.grany_profil-1].Kucyki[0].Kondycja3 = tmp_ind_4;
			profilData[MENU.grany_profil-1].Kucyki[0].Praca3 = "brak";
			profilData[MENU.grany_profil-1].Kucyki[0].IloscZawodow3 = 0;
			profilData[MENU.grany_profil-1].Kucyki[0].ZawodFryzjer3 = 0;
			profilData[MENU.grany_profil-1].Kucyki[0].ZawodKucharz3 = 0;
			profilData[MENU.grany_profil-1].Kucyki[0].ZawodNauczyciel3 = 0;
			profilData[MENU.grany_profil-1].Kucyki[0].ZawodLekarz3 = 0;
			profilData[MENU.grany_profil-1].Kucyki[0].ZawodHandlowiec3 = 0;
			profilData[MENU.grany_profil-1].Kucyki[0].ZawodTrener3 = 0;
			profilData[MENU.grany_profil-1].Kucyki[0].ZawodKelner3 = 0;
			profilData[MENU.grany_profil-1].Kucyki[0].ZawodAktor3 = 0;
			profilData[MENU.grany_profil-1].Kucyki[0].Dorosly3 = 0;
			profilData[MENU.grany_profil-1].Kucyki[0].CzasMalzenstwaStart3 = -1;
			profilData[MENU.grany_profil-1].Kucyki[0].BiezacyKurs3 = "brak";
		}
	}
	/// <summary>
	/// Copies the AI pony in targetLink into the partner slot: name from its TextMesh, sex,
	/// profession, looks, age and aspiration. It adds random money, meters and stats. Hair and tail
	/// shapes get the same +1 as in SetOponentLook.
	/// </summary>
	public void UstawDanePartnera() {
	
		string u_tmpSc_3;
		string u_tmpSc_4 = null;
		string u_tmpSc_name = targetLink.gameObject.GetComponentInChildren<TextMesh>().text;
		
		int u_tmpSc_plec = targetLink.gameObject.GetComponentInChildren<AIKucykImie>().plec;
		int u_tmpSc_zawod = targetLink.gameObject.GetComponentInChildren<AIKucykImie>().zawod;
		
		int u_tmpSc1 = targetLink.gameObject.GetComponent<AIKucykSierscUbranieTatuaz>().Siersc;
		int u_tmpSc2 = targetLink.gameObject.GetComponent<AIShowFryzuraOgon>().kolorFryzura;
		int u_tmpSc3 = targetLink.gameObject.GetComponent<AIShowFryzuraOgon>().kolorOgon;
		int u_tmpSc4 = targetLink.gameObject.GetComponent<AIKucykSierscUbranieTatuaz>().Ubranie;
		int u_tmpSc5 = targetLink.gameObject.GetComponent<AIKucykSierscUbranieTatuaz>().Tatuaz;
		int u_tmpSc6 = targetLink.gameObject.GetComponentInChildren<AIKucykOkulary>().Kolor;
		int u_tmpSc7 = targetLink.gameObject.GetComponent<AIShowFryzuraOgon>().rand_fryzura + 1;
		int u_tmpSc8 = targetLink.gameObject.GetComponent<AIShowFryzuraOgon>().rand_ogon + 1;
		
		int u_tmpSc11 = targetLink.gameObject.GetComponentInChildren<AIKucykImie>().wiekStart;
		int u_tmpSc12 = targetLink.gameObject.GetComponentInChildren<AIKucykImie>().wiek;
		
		u_tmpSc_3 = targetLink.gameObject.GetComponentInChildren<AIKucykImie>().aspiracje;
		
		// Integer Random.Range excludes its maximum: money is 1000–1999, meters 50–99 and stats
		// 220–499.
		int u_tmpSc15 = Random.Range(1000,2000);
		int u_tmpSc16 = Random.Range(50,100);
		int u_tmpSc17 = Random.Range(50,100);
		int u_tmpSc18 = Random.Range(50,100);
		
		int u_tmpSc21 = Random.Range(220,500);
		int u_tmpSc22 = Random.Range(220,500);
		int u_tmpSc23 = Random.Range(220,500);
		int u_tmpSc24 = Random.Range(220,500);
	
		
		// StanCywilny2 becomes "Married" for plec 0 or 1 and stays null for any other value.
		if(plec == 0) {
			u_tmpSc_4 = "Married";
		} else if(plec == 1) {
			u_tmpSc_4 = "Married";
		}
		
		int u_tmpSc_fryzjer = 0;
		int u_tmpSc_kucharz = 0;
		int u_tmpSc_trener = 0;
		int u_tmpSc_aktor = 0;
		int u_tmpSc_nauczyciel = 0;
		int u_tmpSc_lekarz = 0;
		int u_tmpSc_handlowiec = 0;
		int u_tmpSc_kelner = 0;
		
		// Profession index 0–7 sets exactly one flag. Any other value leaves every flag at 0,
		// while IloscZawodow2 is still written as 1.
		if(u_tmpSc_zawod == 0)
			u_tmpSc_fryzjer = 1;
		else if(u_tmpSc_zawod == 1)
			u_tmpSc_lekarz = 1;
		else if(u_tmpSc_zawod == 2)
			u_tmpSc_kucharz = 1;
		else if(u_tmpSc_zawod == 3)
			u_tmpSc_aktor = 1;
		else if(u_tmpSc_zawod == 4)
			u_tmpSc_nauczyciel = 1;
		else if(u_tmpSc_zawod == 5)
			u_tmpSc_handlowiec = 1;
		else if(u_tmpSc_zawod == 6)
			u_tmpSc_trener = 1;
		else if(u_tmpSc_zawod == 7)
			u_tmpSc_kelner = 1;
		
		
		if(MENU.grany_profil != 0) {
			profilData[MENU.grany_profil-1].Kucyki[0].Imie2 = u_tmpSc_name;
			profilData[MENU.grany_profil-1].Kucyki[0].Plec2 = u_tmpSc_plec;
			profilData[MENU.grany_profil-1].Kucyki[0].Zawod2 = u_tmpSc_zawod;
		
			profilData[MENU.grany_profil-1].Kucyki[0].KolorSiersci2 = u_tmpSc1;
			profilData[MENU.grany_profil-1].Kucyki[0].KolorGrzywy2= u_tmpSc2;
			profilData[MENU.grany_profil-1].Kucyki[0].KolorOgona2 = u_tmpSc3;
		
		
			profilData[MENU.grany_profil-1].Kucyki[0].Ubranko2 = u_tmpSc4;
			profilData[MENU.grany_profil-1].Kucyki[0].Tatuaz2 = u_tmpSc5;
			profilData[MENU.grany_profil-1].Kucyki[0].Okulary2 = u_tmpSc6;
		
			profilData[MENU.grany_profil-1].Kucyki[0].Grzywa2= u_tmpSc7;
			profilData[MENU.grany_profil-1].Kucyki[0].Ogon2 = u_tmpSc8;
			profilData[MENU.grany_profil-1].Kucyki[0].Pieniadze2 = u_tmpSc15;
		
		    profilData[MENU.grany_profil-1].Kucyki[0].Glod2 = u_tmpSc16;
			profilData[MENU.grany_profil-1].Kucyki[0].Energia2 = u_tmpSc17;
			profilData[MENU.grany_profil-1].Kucyki[0].Higiena2 = u_tmpSc18;
		
			profilData[MENU.grany_profil-1].Kucyki[0].Szczescie2 = "Happy";
			// Stored negated plus one. Example: wiekStart 5 is saved as -4.
			profilData[MENU.grany_profil-1].Kucyki[0].WiekStart2 = -u_tmpSc11+1;
			profilData[MENU.grany_profil-1].Kucyki[0].Wiek2 = u_tmpSc12;
		
			profilData[MENU.grany_profil-1].Kucyki[0].StanCywilny2 = u_tmpSc_4;
			profilData[MENU.grany_profil-1].Kucyki[0].Aspiracje2= u_tmpSc_3;
			profilData[MENU.grany_profil-1].Kucyki[0].Zdrowie2 = "Healthy";
			profilData[MENU.grany_profil-1].Kucyki[0].LubiRozmawiacO2 = "None";
			profilData[MENU.grany_profil-1].Kucyki[0].UlubionyKucyk2 = "None";
			profilData[MENU.grany_profil-1].Kucyki[0].NielubianyKucyk2 = "None";
			profilData[MENU.grany_profil-1].Kucyki[0].Puchar12 = 3;
			profilData[MENU.grany_profil-1].Kucyki[0].Puchar22 = 3;
			profilData[MENU.grany_profil-1].Kucyki[0].Puchar32 = 3;
			profilData[MENU.grany_profil-1].Kucyki[0].Puchar42 = 3;
			profilData[MENU.grany_profil-1].Kucyki[0].Puchar52 = 3;
			profilData[MENU.grany_profil-1].Kucyki[0].Uroda2 = u_tmpSc21;
			profilData[MENU.grany_profil-1].Kucyki[0].Wiedza2 = u_tmpSc22;
			profilData[MENU.grany_profil-1].Kucyki[0].Towarzyskosc2 = u_tmpSc23;
			profilData[MENU.grany_profil-1].Kucyki[0].Kondycja2 = u_tmpSc24;
			profilData[MENU.grany_profil-1].Kucyki[0].Praca2 = "brak";
			profilData[MENU.grany_profil-1].Kucyki[0].IloscZawodow2 = 1;
			profilData[MENU.grany_profil-1].Kucyki[0].ZawodFryzjer2 = u_tmpSc_fryzjer; 
			profilData[MENU.grany_profil-1].Kucyki[0].ZawodKucharz2 = u_tmpSc_kucharz;
			profilData[MENU.grany_profil-1].Kucyki[0].ZawodNauczyciel2 = u_tmpSc_nauczyciel;
			profilData[MENU.grany_profil-1].Kucyki[0].ZawodLekarz2 = u_tmpSc_lekarz;
			profilData[MENU.grany_profil-1].Kucyki[0].ZawodHandlowiec2 = u_tmpSc_handlowiec;
			profilData[MENU.grany_profil-1].Kucyki[0].ZawodTrener2 = u_tmpSc_trener;
			profilData[MENU.grany_profil-1].Kucyki[0].ZawodKelner2 = u_tmpSc_kelner;
			profilData[MENU.grany_profil-1].Kucyki[0].ZawodAktor2 = u_tmpSc_aktor;
			profilData[MENU.grany_profil-1].Kucyki[0].Dorosly2 = 1;
			profilData[MENU.grany_profil-1].Kucyki[0].BiezacyKurs2 = "brak";
		}
	
		// Sent only after every value has been read from the target, so whatever LosujDane changes
		// there doesn't reach the saved record.
		targetLink.gameObject.BroadcastMessage("LosujDane");
	}
	
	
	/// <summary>
	/// Sets postep on a 0–10 scale for the current scenario; a finished scenario is pinned at 10.
	/// An unknown scenario number leaves 0. Scenario 1 gives 2 points for each of five goals:
	/// stable, brush room and shower, more than 4 carrots and pears, a job, and 5 or more friends.
	/// </summary>
	public void SprawdzPostep() {
		if(ukonczonyScenariusz == 0) {
			postep = 0;
			if(scenariusz == 1) {
				//zakup stajni
				if(stajnia > 0)
					postep += 2;
				
				//zakup lazienki
				if(szczotkownia > 0 && prysznic > 0)
					postep += 2;
				
				//jedzenie na zime
				if(iloscMarchewek > 4 && iloscGruszek > 4)
					postep += 2;
				
				//znalezc zatrudnienie
				if(obecnaPraca != "brak")
					postep += 2;
				
				//5 przyjaciol
				if(iloscPrzyjaciol2 > 4)
					postep += 2;
			} else if( scenariusz == 2) { 
						
				// This test appears twice, so leaving "Single" adds 6 and a child adds 4, which
				// reaches 10.
				if(stanCywilny != "Single")
					postep += 3;
				
				//miec chlopaka/dziewczyne
				if(stanCywilny != "Single")
					postep += 3;
				
				//dziecko
				if(dzieci > 0)
					postep += 4;
				
			} else if( scenariusz == 3) {
			
				if(dzieci > 0)
					postep += 3;
				
				// Reads the profile without the zero check used elsewhere, so scenario 3 needs
				// MENU.grany_profil of at least 1.
				if(profilData[MENU.grany_profil-1].Kucyki[0].Dorosly3 == 1)
					postep += 3;
				
				//stanowisko maneger
				
				if(awanse >= 2)		
					postep += 4;
				
			} else if( scenariusz == 4) {
							
				//stanowisko maneger
				if(awanse >= 2)		
					postep += 3;
				
				// Both limits are strict: exactly 100000 cash or 10000 decorations scores nothing.
				if(kasa_total > 100000)
					postep += 3;
				
				if(dekoracje > 10000)
					postep += 4;
				
			} else if(scenariusz == 5) {
				// Each cup at 0 is worth 2, so all five give 10.
				if(puchar1 == 0)
					postep += 2;
				if(puchar2 == 0)
					postep += 2;
				if(puchar3 == 0)
					postep += 2;
				if(puchar4 == 0)
					postep += 2;
				if(puchar5 == 0)
					postep += 2;
			}
				
		} else {
			postep = 10;
		}	
	}
	
	public void GralKonkurs(int k) {
		gralKonkurs = k;
	}
	
	/// <summary>
	/// The tooltip text is chosen by the player's sex, plec, which must be a valid index into
	/// gralKonkursText. It is cleared after 1 s.
	/// </summary>
	public IEnumerator ShowTooltipGralKonkurs() {
		gralKonkursTooltip = gralKonkursText[plec];
		yield return new WaitForSeconds(1);
		gralKonkursTooltip = "";
	}
	
	
	/// <summary>
	/// Blocks clicks for doubleClickBlockTime seconds. If two runs overlap, the first one to finish
	/// clears the flag while the second is still waiting; lockClicks2 behaves the same with its own
	/// flag and time.
	/// </summary>
	public IEnumerator lockClicks() {
		disableClicks = true;
		yield return new WaitForSeconds(doubleClickBlockTime);
		disableClicks = false;
	}
	
	public IEnumerator lockClicks2() {
		disableClicks2 = true;
		yield return new WaitForSeconds(doubleClickBlockTime2);
		disableClicks2 = false;
	}
		
	/// <summary>
	/// przycisk 0 uses the item in slot itemLocal and przycisk 1 sells it, and neither acts on slot
	/// -1 or in gift mode. On use, ids 0–12 and 32–34 feed, 18–22 go to PlecakPilki, 23–27 to
	/// PlecakFajerwerki and 28 to PlecakKlasy, and every other id does nothing. Hunger grows by 10
	/// for id 0, 20 for 1–6 and 10, 30 for 7–9 and 11–12, and 60 for 32–34. The tooltip shows a
	/// tenth of that.
	/// </summary>
	public void OnDoubleClickPlecak(int itemLocal, int przycisk) {
		if(przycisk == 0) {
			if(itemLocal != -1 && !plecakPrezent)
				if(
				(plecakDane[itemLocal] >= 0 && plecakDane[itemLocal] < 13)
				||(plecakDane[itemLocal] >= 18 && plecakDane[itemLocal] < 29)
				||(plecakDane[itemLocal] >= 32 && plecakDane[itemLocal] < 35)
				) {
					if(plecakDane[itemLocal] == 0) {
						StartCoroutine(ShowTooltipPlecak("+1 HUNGER/THIRST"));
						AddGlod(10);
						PlecakJedzenie(itemLocal);
					} else if(plecakDane[itemLocal] > 0 && plecakDane[itemLocal] < 7) {
						StartCoroutine(ShowTooltipPlecak("+2 HUNGER/THIRST"));
						AddGlod(20);
						PlecakJedzenie(itemLocal);
					} else if(plecakDane[itemLocal] > 6 && plecakDane[itemLocal] < 10) {
						StartCoroutine(ShowTooltipPlecak("+3 HUNGER/THIRST"));
						AddGlod(30);
						PlecakJedzenie(itemLocal);
					} else if(plecakDane[itemLocal] == 10) {
						StartCoroutine(ShowTooltipPlecak("+2 HUNGER/THIRST"));
						AddGlod(20);
						PlecakJedzenie(itemLocal);
					}else if(plecakDane[itemLocal] > 10 && plecakDane[itemLocal] < 13) {
						StartCoroutine(ShowTooltipPlecak("+3 HUNGER/THIRST"));
						AddGlod(30);
						PlecakJedzenie(itemLocal);
					} else if(plecakDane[itemLocal] >= 18 && plecakDane[itemLocal] < 23) {
						PlecakPilki(itemLocal);
					} else if(plecakDane[itemLocal] >= 23 && plecakDane[itemLocal] < 28) {
						PlecakFajerwerki(itemLocal);
					} else if(plecakDane[itemLocal] == 28) {
						PlecakKlasy(itemLocal);
					} else if(plecakDane[itemLocal] == 32 || plecakDane[itemLocal] == 33 || plecakDane[itemLocal] == 34 ) {
						StartCoroutine(ShowTooltipPlecak("+6 HUNGER/THIRST"));
						AddGlod(60);
						PlecakJedzenie(itemLocal);
					}
					
				}
		} else if(przycisk == 1) {
			if(itemLocal != -1 && !plecakPrezent) {
				audio.clip = kasaSound;
				audio.Play();
				// Integer division halves the price and rounds down. Example: a price of 15 sells
				// for 7.
				int tmpSell = przedmiotyCeny[plecakDane[itemLocal]]/2;
				if(plecakDane[item] == 0)
					StartCoroutine(ShowTooltipPlecak("+"+tmpSell+" PONYPENNIES"));
				else
					StartCoroutine(ShowTooltipPlecak("+"+tmpSell+" PONYPENNIES"));
				
				kasa_total = kasa_total + tmpSell;
				// The Vector2 carries the slot and the active pony. Unity's SendMessage runs
				// RemoveItem at once, so re-reading the controller's array just below picks up the
				// removal.
				gameObject.SendMessage("RemoveItem",new Vector2(itemLocal,TapControlPC_Mobile.aktywnyKucyk));
				
				if(TapControlPC_Mobile.aktywnyKucyk == 0)
					plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray;
				else if(TapControlPC_Mobile.aktywnyKucyk == 1)
					plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray2;
				else if(TapControlPC_Mobile.aktywnyKucyk == 2)
					plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray3;
				
				// The scroll height is built from rows of 7 slots, each the slot texture's height
				// plus 10. Example: 16 slots at height 60 give 2 full rows, which is 140, and the
				// 2 slots left over add one more row for 210.
				plecakScrollViewSize.y = ((plecakDane.Length)/7*plecakItemsJasne[0].height+10*((plecakDane.Length)/7));
				if((plecakDane.Length)%7 != 0)
					plecakScrollViewSize.y = plecakScrollViewSize.y + (plecakItemsJasne[0].height+10);
					item = -1;
			}
		}
	}
	
	
	/// <summary>
	/// Shows texture 0, 1 or 2 as a blocking overlay for 1 s. Any other i keeps the texture that
	/// was last set.
	/// </summary>
	public IEnumerator StartBlokada(int i) {
		if(i == 0)
			blokadaTexture = blokadaTextures[0];
		else if(i == 1)
			blokadaTexture = blokadaTextures[1];
		else if(i == 2)
			blokadaTexture = blokadaTextures[2];
		
		blokada = true;
		yield return new WaitForSeconds(1);
		blokada = false;
	}
	
	/// <summary>
	/// Closes the newspaper and flags zwalnianie. It waits until Resources.UnloadUnusedAssets has
	/// finished, and only then loads the farm scene.
	/// </summary>
	public IEnumerator ZwalnianiePamieci() {
		//wylacza sygnalizator gazetki
		gazeta = false;
		gazeta_page1 = false;
		gazeta_page2 = false;
		zwalnianie = true;
		AsyncOperation unload = Resources.UnloadUnusedAssets();
		yield return unload;
		Debug.Log("Moje zwalnianie pamieci");
		Application.LoadLevel(farma_numer_sceny);
	}
	
	/// <summary>
	/// Converts stats to bar lengths of 21 plus up to 70. Meters capped at 100 reach only 28, and
	/// stats capped at 1000 reach 91. Cash uses a scale of 3000, so 3000 gives 91. It also starts a
	/// click lock. It ends with yield break and never waits, but it must still be started as a
	/// coroutine.
	/// </summary>
	public IEnumerator StatystykiTrue() {
		StartCoroutine(lockClicks());
	
		float tmp_sty = (statGlod*70/1000)+21;
		float tmp_pnd = (kasa_total*70/3000)+21;
		float tmp_szcz = (statSzczescieNum*70/1000)+21;
		float tmp_energ = (statEnergia*70/1000)+21;
		float tmp_hig = (statHigiena*70/1000)+21;
		
		float tmp_ind_1;
		float tmp_ind_2;
		float tmp_ind_3;
		float tmp_ind_4;
	
		
		tmp_ind_1 = (statUroda*70/1000)+21;
		tmp_ind_2 = (statWiedza*70/1000 )+ 21;
		tmp_ind_3 = (statTowarzyskosc*70/1000)+21;
		tmp_ind_4 = (statKondycja*70/1000)+21;
			
		statGlodT = tmp_sty;
		statPonyPenniesT = tmp_pnd;
		statEnergiaT = tmp_energ;
		statHigienaT = tmp_hig;
		statUrodaT = tmp_ind_1;
		statWiedzaT = tmp_ind_2;
		statTowarzyskoscT = tmp_ind_3;
		statKondycjaT = tmp_ind_4;
		
		statSzczescieT = tmp_szcz;
		yield break;
	}
	
	/// <summary>
	/// Plays the eating sound and removes the item. It then refreshes the active pony's backpack
	/// array, rebuilds the scroll height in the same way as a sale, and clears the selection.
	/// </summary>
	public void PlecakJedzenie(int myItem) {
		audio.clip = jedzenieSound;
		audio.Play();
		gameObject.SendMessage("RemoveItem",new Vector2(myItem,TapControlPC_Mobile.aktywnyKucyk));
		 
		if(TapControlPC_Mobile.aktywnyKucyk == 0)
			plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray;
		else if(TapControlPC_Mobile.aktywnyKucyk == 1)
			plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray2;
		else if(TapControlPC_Mobile.aktywnyKucyk == 2)
			plecakDane = gameObject.GetComponent<PlecakController>().plecakItemsArray3;
		
				
		plecakScrollViewSize.y = ((plecakDane.Length)/7*plecakItemsJasne[0].height+10*((plecakDane.Length)/7));
		if((plecakDane.Length)%7 != 0)
			plecakScrollViewSize.y = plecakScrollViewSize.y + (plecakItemsJasne[0].height+10);
		item = -1;
	}
	
	//gazeta i repertuar
	public void UstawFilmy(string[] filmy) {
		// Keeps a reference to the caller's array, so later changes the caller makes to it show in
		// the newspaper listing.
		gazetaRepertuarText = filmy;
	}
	
	/// <summary>
	/// Overlapping calls share plecakTooltipText, so an earlier call clears the text a later one
	/// set before its second is up.
	/// </summary>
	public IEnumerator ShowTooltipPlecak(string s) {
		plecakTooltipText = s;
		yield return new WaitForSeconds(1);
		plecakTooltipText = string.Empty;
	}
	
	/// <summary>
	/// Stats are capped as on the farm: hunger, energy and hygiene at 100, the others at 1000. Feeding
	/// and exercise each have a 1 in 15 chance, outside the tutorial, of a tooth ache or a cut.
	/// </summary>
	public void AddGlod(int g) {
		// Adds one point at a time and stops at the cap. Example: 95 plus 20 ends at 100. A
		// negative g changes nothing. The tooth-ache roll below happens even when hunger was
		// already full.
		for (int i = 0; i < g; i++) if(statGlod < 100) statGlod = statGlod + 1;
		
		if(tutorial == 0) {
			int tt = Random.Range(0,15);
			if(tt == 1) CzasController.bolZeba = 1;
		}
	}
	
	public void SubGlod(int g) {
		// Subtracts one point at a time and stops at 0, so a large g can't go negative. The other
		// Sub methods do the same, and the Add methods stop at their caps.
		for (int i = 0; i < g; i++) if(statGlod > 0) statGlod = statGlod - 1;
	}
	
	public void AddEnergia(int e) {
		for (int i = 0; i < e; i++) if(statEnergia < 100) statEnergia = statEnergia + 1;
	}
	
	public void SubEnergia(int e) {
		for (int i = 0; i < e; i++) if(statEnergia > 0) statEnergia = statEnergia - 1;
	}
	
	public void AddHigiena(int h) {
		for (int i = 0; i < h; i++) if(statHigiena < 100) statHigiena = statHigiena + 1;
	}
	
	public void SubHigiena(int h) {
		for (int i = 0; i < h; i++) if(statHigiena > 0) statHigiena = statHigiena - 1;
	}
	
	public void AddUroda(int u) {
		for (int i = 0; i < u; i++) if(statUroda < 1000) statUroda = statUroda + 1;
	}
	
	public void SubUroda(int u) {
		for (int i = 0; i < u; i++) if(statUroda > 0) statUroda = statUroda - 1;
	}
	
	public void AddWiedza(int w) {
		for (int i = 0; i < w; i++) if(statWiedza < 1000) statWiedza = statWiedza + 1;
	}
	
	public void SubWiedza(int w) {
		for (int i = 0; i < w; i++) if(statWiedza > 0) statWiedza = statWiedza - 1;
	}
	
	public void AddTowarzyskosc(int t) {
		for (int i = 0; i < t; i++) if(statTowarzyskosc < 1000) statTowarzyskosc = statTowarzyskosc + 1;
	}
	
	public void SubTowarzyskosc(int t) {
		for (int i = 0; i < t; i++) if(statTowarzyskosc > 0) statTowarzyskosc = statTowarzyskosc - 1;
	}
	
	public void AddKondycja(int k) {
		for (int i = 0; i < k; i++) if(statKondycja < 1000) statKondycja = statKondycja + 1;
		
		// The cut roll happens even when condition is already at 1000.
		if(tutorial == 0) {
			int tt = Random.Range(0,15);
			if(tt == 1) CzasController.skaleczenie = 1;
		}
	}
	
	public void SubKondycja(int k) {
		for (int i = 0; i < k; i++) if(statKondycja > 0) statKondycja = statKondycja - 1;
	}
	
	/// <summary>
	/// The player's pony plays with the ball for 4 seconds.
	/// </summary>
	public IEnumerator StartZabawaEvent() {
		// With no kucykLink the coroutine ends at once. Otherwise the play stops after 4 s even if
		// the pony changes in the meantime.
		if(kucykLink) {
			kucykLink.gameObject.BroadcastMessage("StartZabawaPilka");
			yield return new WaitForSeconds(4);
			kucykLink.gameObject.BroadcastMessage("StopZabawaPilka");
		}
	}
	
	/// <summary>
	/// In a place the opponent of a shared minigame is the AI pony in targetLink; its hair and tail
	/// are stored one higher than its random index, as UstawDanePartnera stores them.
	/// </summary>
	public void SetOponentLook() {
		// Copies the target's looks into static fields of OponentLookLoader, so they survive the
		// move to the minigame scene.
		OponentLookLoader.siersc = targetLink.gameObject.GetComponent<AIKucykSierscUbranieTatuaz>().Siersc;
		OponentLookLoader.kolorFryzury = targetLink.gameObject.GetComponent<AIShowFryzuraOgon>().kolorFryzura;
		OponentLookLoader.kolorOgona = targetLink.gameObject.GetComponent<AIShowFryzuraOgon>().kolorOgon;
		OponentLookLoader.ubranie = targetLink.gameObject.GetComponent<AIKucykSierscUbranieTatuaz>().Ubranie;
		OponentLookLoader.tatuaz = targetLink.gameObject.GetComponent<AIKucykSierscUbranieTatuaz>().Tatuaz;
		OponentLookLoader.okulary = targetLink.gameObject.GetComponentInChildren<AIKucykOkulary>().Kolor;
		OponentLookLoader.fryzura = targetLink.gameObject.GetComponent<AIShowFryzuraOgon>().rand_fryzura + 1;
		OponentLookLoader.ogon = targetLink.gameObject.GetComponent<AIShowFryzuraOgon>().rand_ogon + 1;
	}
	
	//menu minigier, otwierane przez MinigryTriggerController
	public void ShowMinigry1() {
		// Only sets a flag; the menu is drawn where minigry1 is read, and ShowMinigry2 and
		// ShowMinigry3 do the same with their own flags.
		minigry1 = true;
	}
	
	public void ShowMinigry2() {
		minigry2 = true;
	}
	
	public void ShowMinigry3() {
		minigry3 = true;
	}
	
	//wywolywane przez BudynkiController przy wejsciu do budynku i wyjsciu z niego
	public void HideGUI() {
		// Sets hide, which stays set until ShowGUI clears it.
		hide = true;
	}
	
	public void ShowGUI() {
		hide = false;
	}
}
