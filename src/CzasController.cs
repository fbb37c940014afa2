/*
 * Runs an in-game clock whose day is 1440 minutes. The time is the start time saved in the profile
 * XML, plus minutes added through AddMinuty, plus real seconds since the level loaded, so one real
 * second equals one game minute. Each frame, Update works out the hour and minute and detects
 * midnight, hour changes, half-hour steps and when the weather is due to be rolled again, then
 * copies the values into static fields for other scripts to read. Stat changes go by SendMessage
 * to the "!GUI_lokacja" object when the scene has one; otherwise they are applied to this class's
 * own static stats. WczytajDane runs in Awake and must come before ZapiszDane, which writes into
 * the container it loaded.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;
using System.Xml.Serialization;

[System.Serializable]
public class CzasController : MonoBehaviour {
	//ustawienia czasu
	public bool farma=false;
	
	[NonSerialized]
	public static int rodzajFarmy=0; //0-pusta ziemia,1-ether,2-nasiona warzyw,3-owocowy sad,4-bambus
	
	public int dzienStart; //pon = 0, nie = 6; //przy tworzeniu profilu ustawia na 0
	public int godzinaStart; //min 8 max 20 //przy tworzeniu profilu 8
	public int minutaStart;
	/// <summary>
	/// Awake recomputes this from godzinaStart and minutaStart, so 14:30 becomes 870; any value set
	/// before Awake is replaced.
	/// </summary>
	public float czasStart; //czysta godzina i minuta w minutach jako jedna liczba //odczytane z pliku z wyliczonym dodanym czasem 
	public int licznikDniStart;
	public int licznikDni; //przy tworzeniu profilu ustawia na 0
	public int dzien;
	
	
	/// <summary>
	/// Kept in [0,1440) by the %1440 in Awake and Update; a start of 23:50 (1430) plus 20 seconds
	/// since load gives 1450 % 1440 = 10, which is 00:10.
	/// </summary>
	public float czas; //aktualny czas
	public int godzina; //aktualna godzina
	public int minuta;	
	public string pogoda; //przy tworzeniu profilu ustawia na "slonce"
	public int gazeta; // aktualny numer gazety  //przy tworzeniu profilu ustawia na 0	
	[NonSerialized]
	public static string godzinaString; //wyświetlana godzina
	[NonSerialized]
	public static string minutaString; //wyświetlana godzina
	
	[NonSerialized]
	public static int dzienGlobal;
	[NonSerialized]
	public static int godzinaGlobal; //dostęp do tej zmiennej z innych skryptów	
	[NonSerialized]
	public static int minutaGlobal;	
	[NonSerialized]
	public static int licznikDniGlobal; //dostęp do tej zmiennej z innych skryptów
	[NonSerialized]
	public static string pogodaGlobal;//dostęp do tej zmiennej z innych skryptów
	[NonSerialized]
	public static int gazetaGlobal; //dostęp do tej zmiennej z innych skryptów
	/// <summary>
	/// Guards against counting the same midnight twice. It is set when a day is counted and cleared
	/// once the clock passes 02:00; it is loaded from and saved to the profile, so a reload between
	/// 00:00 and 02:00 does not count the day again.
	/// </summary>
	[NonSerialized]
	public static int dodano; //0 przy tworzeniu profilu //dostęp do tej zmiennej z innych skryptów - pozwala na sprawdzenie czy ostatnio nie zapisało się do pliku i sprawdzić czy trzeba dodać 24 godziny 
	
	/// <summary>
	/// Remembers the hour seen on the previous frame; Awake seeds it with the start hour so the
	/// first frame does not fire MinelaGodzina.
	/// </summary>
	private int godzinaTemp; //sprawdza czy zmieniła się godzina 
	private int minutaTemp;
	/// <summary>
	/// Counts minute changes since load, not clock minutes, so the first half-hour step comes 30
	/// changes after loading whatever the starting minute was.
	/// </summary>
	private int licznikMinut; //zlicza minuty, działa cyklicznie co pół godziny
	
	
	/// <summary>
	/// Starts at 0 on each load and only grows through AddMinuty; Update adds it on top of
	/// czasStart.
	/// </summary>
	private int dodanyCzas;	//dodany czas jako zmienna całkowita - wczytywana z pliku i inkrementowana
	
	/// <summary>
	/// Six slots indexed by MENU.grany_profil-1. Only the current profile's slot is filled, by
	/// WczytajDane, and ZapiszDane writes back into that same object, so a save needs a prior load
	/// for the same profile.
	/// </summary>
	private GameContainer [] profilData = new GameContainer[6];

	
	//wylosowana pogoda na dany dzień
	public int randPogoda; //przy tworzeniu profilu 0
	public int randCzasTrwania; //przy tworzeniu profilu 0
	/// <summary>
	/// czasLosowaniaPogody plus randCzasTrwania is the minute of day at which Update rolls the
	/// weather again.
	/// </summary>
	public float czasLosowaniaPogody; //przy tworzeniu profilu 0
	public int dzienLosowaniaPogody; //przy tworzeniu profilu 
	
	[NonSerialized]
	public static int randPogodaGlobal;
	[NonSerialized]
	public static int randCzasTrwaniaGlobal;
	[NonSerialized]
	public static float czasLosowaniaPogodyGlobal;
	[NonSerialized]
	public static int dzienLosowaniaPogodyGlobal;
	
	/// <summary>
	/// Set in Awake by looking the object up by name. When it is found, stat changes go to it by
	/// SendMessage and this class neither loads nor saves the pony stats; when it is null, this
	/// class holds the active pony's stats in its statics.
	/// </summary>
	private GameObject guiLink;
	
	//Dane postaci aktywnego kucyka
	[NonSerialized]
	public static int glod; 
	[NonSerialized]
	public static int energia;
	[NonSerialized]
	public static int higiena;
	[NonSerialized]
	public static string szczescie;
	[NonSerialized]
	public static int uroda;
	[NonSerialized]
	public static int wiedza;
	[NonSerialized]
	public static int towarzyskosc; //towarzyskosc
	[NonSerialized]
	public static int kondycja;
	/// <summary>
	/// Selects the active pony's set of fields in the profile (unsuffixed, suffix 2 or suffix 3).
	/// Any other value leaves the per-pony statics as they were.
	/// </summary>
	private int aktywnyKucyk;
	
	[NonSerialized]
	public static int gazetaWydarzenia;
	[NonSerialized]
	public static int gazetaWydarzeniaJutro;
	
	[NonSerialized]
	public static int gazetaKonkursy;
	[NonSerialized]
	public static int gazetaKonkursyJutro;
	
	[NonSerialized]
	public static int gazetaPraca1;
	[NonSerialized]
	public static int gazetaPraca2;
	[NonSerialized]
	public static int gazetaPraca3;
	
	[NonSerialized]
	public static int zmiejszWiedza; //0 lub 1 w zależności czy była nauka w danym dniu, ważne na koniec tygodnia
	[NonSerialized]
	public static int zmiejszTowarzyskosc; //0 lub 1 w zależności czy były rozmowy / plotki w danym dniu, ważne na koniec tygodnia
	[NonSerialized]
	public static int zmiejszUroda; //0 lub 1 w zależności czy kucyk był zadbany w danym dniu, ważne na koniec tygodnia
	[NonSerialized]
	public static int zmiejszKondycja; //0 lub 1 w zależności czy została wykonana praca w danym dniu, ważne na koniec tygodnia
	
	/// <summary>
	/// These counters are raised by SprawdzChoroby for each check in a row on which the matching
	/// stat sits at 0.
	/// </summary>
	[NonSerialized]
	public static int nieJe;
	[NonSerialized]
	public static int nieMyjeSie;
	[NonSerialized]
	public static int nieSpi;
	[NonSerialized]
	public static int skaleczenie; 
	[NonSerialized]
	public static int bolZeba; 
	
	private int tutorial;
	
	//owoce
	public OwoceController owoceControllerLink;
	
	//spichlerz
	[NonSerialized]
	public static int studnia;
	[NonSerialized]
	public static int kompostownik;
	[NonSerialized]
	public static int spichlerz;//przy tworzeniu profilu 0
	
	[NonSerialized]
	public static int gralKonkurs;//-1 przy tworzeniu profilu 0 nie grał //1 wygrał, dostaje nagrodę //2 przegrał, dostaje pocieszenie
	
	
	/// <summary>
	/// Gives pogoda a starting value before any load; WczytajDane replaces it whenever a profile is
	/// active.
	/// </summary>
	public CzasController (){
		pogoda = "slonce";
	}	
	
	/// <summary>
	/// The order matters: WczytajDane must fill the start fields before they are combined, and czas
	/// is set here so that an AddMinuty call before the first Update tests against the loaded time.
	/// </summary>
	public virtual void Awake () {		
		
		// GameObject.Find returns null when no object has this name; that null is what switches
		// every later branch to the local path.
		guiLink=GameObject.Find("!GUI_lokacja");
		
		WczytajDane();
		czasStart=(godzinaStart*60)+minutaStart;
		dzien=dzienStart;
		licznikDni=licznikDniStart;
		czas=(czasStart+dodanyCzas)%1440;
		
		godzinaTemp=godzinaStart;
		minutaTemp=minutaStart;
	}
		
	public virtual void Update () {	
		
		// Recomputed from scratch every frame rather than accumulated. A save at 8:00 (480), with
		// dodanyCzas 60 and 90 seconds into the level, gives 630, which is 10:30.
		czas=(czasStart+dodanyCzas+Time.timeSinceLevelLoad)%1440;
		// The minute and hour come from the float czas by truncation: 630.7 % 60 = 30.7 gives
		// minute 30, and 630.7 / 60 = 10.5 gives hour 10.
		minuta=(int)(czas%60);
		godzina= (int)(czas/60);
		godzinaString = godzina.ToString();		
		// Pads single digits for display, so minute 5 is shown as "05".
		if(minuta<10){
			minutaString="0"+minuta;
		}
		else{
			minutaString = minuta.ToString();
		}
		// Midnight is detected as any frame in the first hour after the wrap; dodano stops the
		// following frames in that hour from repeating it. It is cleared only after 02:00, so
		// nothing changes between 01:00 and 02:00.
		if(czas<60 && dodano==0){ 
			dodano=1;
			AddDzien();	
		}
		if(czas>120){
			dodano=0;
		}
		// Also fires when the hour wraps from 23 to 0, so the hourly drain keeps running across
		// midnight.
		if(godzinaTemp!=godzina){
			MinelaGodzina();
			godzinaTemp=godzina;
		}
		
		// Counts at most one step per frame, so a frame that moves the clock by several minutes,
		// for example after AddMinuty, adds only 1 to licznikMinut.
		if(minutaTemp!=minuta){
			minutaTemp=minuta;
			licznikMinut++;
			if(licznikMinut==30){
				MineloPolGodziny();
				licznikMinut=0;
			}
		}
		
		
		// Rolls again once the current weather spell has run out; a roll at 600 lasting 180
		// minutes triggers once czas passes 780.
		if(czas>(czasLosowaniaPogody+randCzasTrwania)){
			PogodaLosowanie();	
		}
		
		// Handles a spell that runs past midnight: a roll at 1380 lasting 200 minutes ends at
		// 1580, which czas never reaches, so once the day has changed the end is compared as 1580
		// % 1440 = 140. The roll stores the new day, so this fires only once.
		if((czasLosowaniaPogody+randCzasTrwania)>1440 && czas>((czasLosowaniaPogody+randCzasTrwania)%1440) && dzienLosowaniaPogody!=dzien){
			PogodaLosowanie();
		}
		
		
		// The mirrors are refreshed every frame, so other scripts and ZapiszDane see the values of
		// the last Update.
		dzienGlobal=dzien;
		godzinaGlobal=godzina; //przypisuje lokalną zm do globalnej
		minutaGlobal=minuta; //przypisuje lokalną zm do globalnej
		licznikDniGlobal=licznikDni; //przypisuje lokalną zm do globalnej
		pogodaGlobal=pogoda; //przypisuje lokalną zm do globalnej
		gazetaGlobal=gazeta; //przypisuje lokalną zm do globalnej
		
		randPogodaGlobal=randPogoda; //przypisuje lokalną zm do globalnej
		randCzasTrwaniaGlobal=randCzasTrwania; //przypisuje lokalną zm do globalnej
		czasLosowaniaPogodyGlobal=czasLosowaniaPogody ; //przypisuje lokalną zm do globalnej
		dzienLosowaniaPogodyGlobal=dzienLosowaniaPogody ; //przypisuje lokalną zm do globalnej
	}
	
	/// <summary>
	/// Only acts on the farm while the pony sleeps: it adds 10 energy through the GUI object and
	/// asks it to re-check sleep. Without a GUI object it does nothing.
	/// </summary>
	public virtual void MineloPolGodziny(){
		if(guiLink && farma && GUI_farma.spi==1){
			guiLink.SendMessage("AddEnergia",10);
			guiLink.SendMessage("SprawdzSpanie");
		}
	}
	
	/// <summary>
	/// Hourly drain. With a GUI object in town, and on the farm while awake, hunger, energy and
	/// hygiene each drop by 5; on the farm while asleep, hunger and hygiene drop by 3 and energy is
	/// spared. Without a GUI object the static stats drop by 10 each and the illness check runs
	/// here. The crop check at the end needs owoceControllerLink assigned.
	/// </summary>
	public virtual void MinelaGodzina(){
		
		if(guiLink){	
			if(farma){
				if(GUI_farma.spi==0){
					guiLink.SendMessage("SubGlod",5);
					guiLink.SendMessage("SubEnergia",5);
					guiLink.SendMessage("SubHigiena",5);
				}
				else{
					guiLink.SendMessage("SubGlod",3);
					guiLink.SendMessage("SubHigiena",3);
				}
			}
			else{
				guiLink.SendMessage("SubGlod",5);
				guiLink.SendMessage("SubEnergia",5);
				guiLink.SendMessage("SubHigiena",5);
			}
			guiLink.SendMessage("SprawdzChoroby");
		}
		else{
			SubGlod(10);
			SubEnergia(10);
			SubHigiena(10);
			SprawdzChoroby();
		}
		owoceControllerLink.SprawdzPlony(dzien,godzina);
	}
	
	
	/// <summary>
	/// Day rollover. Going from Sunday (6) to Monday (0) also applies the weekly stat penalties,
	/// using the flags gathered during the week.
	/// </summary>
	public virtual void AddDzien(){
		if(dzien==6){
			dzien=0;
			int statWiedza=0;
			int statTowarzyskosc=0;
			int statUroda=0;
			int statKondycja=0;
			if(zmiejszWiedza==0){
				statWiedza=5;
			}
			// Social stat loses 10 in a week with no talks (flag 0) and 8 in a week with them
			// (flag 1); the other three lose 5 or nothing.
			statTowarzyskosc=10-2*zmiejszTowarzyskosc;
			if(zmiejszUroda==0){
				statUroda=5;
			}
			if(zmiejszKondycja==0){
				statKondycja=5;
			}
			if(guiLink){	
				if(statWiedza>0){
					guiLink.SendMessage("SubWiedza",statWiedza);
				}
				if(statTowarzyskosc>0){
					guiLink.SendMessage("SubTowarzyskosc",statTowarzyskosc);					
				}
				if(statUroda>0){
					guiLink.SendMessage("SubUroda",statUroda);
				}
				if(statKondycja>0){
					guiLink.SendMessage("SubKondycja",statKondycja);
				}
			}
			else{
				if(statWiedza>0){
					SubWiedza(statWiedza);
				}
				if(statTowarzyskosc>0){
					SubTowarzyskosc(statTowarzyskosc);					
				}
				if(statUroda>0){
					SubUroda(statUroda);
				}
				if(statKondycja>0){
					SubKondycja(statKondycja);
				}
			}
			
			// Clears the weekly flags so the new week starts from 0.
			zmiejszWiedza=0;
			zmiejszTowarzyskosc=0;
			zmiejszUroda=0;
			zmiejszKondycja=0;
		}
		else{
			dzien=dzien+1;	
		}		
			
			
		// The newspaper number cycles 0,1,2,3,0.
		if(gazeta==3){
			gazeta=0;
		}
		else{
			gazeta=gazeta+1;
		}
		
		
		// Cast to object because a bare int literal 0 would choose the SendMessage overload that
		// takes SendMessageOptions and pass no argument. Resets the contest state to 0 each day.
		if(guiLink){
			guiLink.SendMessage("GralKonkurs",(object)0);
		}	
		else{
			GralKonkurs(0);	
		}
		
		
		// Advances the newspaper counters held by whichever GUI class the scene uses, and only
		// while that class's tutorial value is 0. Events wrap after 6, contests after 4 and the
		// three job slots after 7; today and tomorrow step together, so the gap between them is
		// kept.
		if(guiLink){		
			if(!farma){
				if(GUI_miasto_park.tutorial==0){
					if(GUI_miasto_park.gazetaWydarzenia==6){
						GUI_miasto_park.gazetaWydarzenia=0;
					}
					else{
						GUI_miasto_park.gazetaWydarzenia=GUI_miasto_park.gazetaWydarzenia+1;
					}
					if(GUI_miasto_park.gazetaWydarzeniaJutro==6){
						GUI_miasto_park.gazetaWydarzeniaJutro=0;
					}
					else{
						GUI_miasto_park.gazetaWydarzeniaJutro=GUI_miasto_park.gazetaWydarzeniaJutro+1;
					}
					if(GUI_miasto_park.gazetaKonkursy==4){
						GUI_miasto_park.gazetaKonkursy=0;
					}
					else{
						GUI_miasto_park.gazetaKonkursy=GUI_miasto_park.gazetaKonkursy+1;
					}
					if(GUI_miasto_park.gazetaKonkursyJutro==4){
						GUI_miasto_park.gazetaKonkursyJutro=0;
					}
					else{
						GUI_miasto_park.gazetaKonkursyJutro=GUI_miasto_park.gazetaKonkursyJutro+1;
					}
					if(GUI_miasto_park.gazetaPraca1==7){
						GUI_miasto_park.gazetaPraca1=0;
					}
					else{
						GUI_miasto_park.gazetaPraca1=GUI_miasto_park.gazetaPraca1+1;
					}
					if(GUI_miasto_park.gazetaPraca2==7){
						GUI_miasto_park.gazetaPraca2=0;
					}
					else{
						GUI_miasto_park.gazetaPraca2=GUI_miasto_park.gazetaPraca2+1;
					}
					if(GUI_miasto_park.gazetaPraca3==7){
						GUI_miasto_park.gazetaPraca3=0;
					}
					else{
						GUI_miasto_park.gazetaPraca3=GUI_miasto_park.gazetaPraca3+1;
					}
				}
			}
			else{
				if(GUI_farma.tutorial==0){
					if(GUI_farma.gazetaWydarzenia==6){
						GUI_farma.gazetaWydarzenia=0;
					}
					else{
						GUI_farma.gazetaWydarzenia=GUI_farma.gazetaWydarzenia+1;
					}
					if(GUI_farma.gazetaWydarzeniaJutro==6){
						GUI_farma.gazetaWydarzeniaJutro=0;
					}
					else{
						GUI_farma.gazetaWydarzeniaJutro=GUI_farma.gazetaWydarzeniaJutro+1;
					}
					if(GUI_farma.gazetaKonkursy==4){
						GUI_farma.gazetaKonkursy=0;
					}
					else{
						GUI_farma.gazetaKonkursy=GUI_farma.gazetaKonkursy+1;
					}
					if(GUI_farma.gazetaKonkursyJutro==4){
						GUI_farma.gazetaKonkursyJutro=0;
					}
					else{
						GUI_farma.gazetaKonkursyJutro=GUI_farma.gazetaKonkursyJutro+1;
					}
					if(GUI_farma.gazetaPraca1==7){
						GUI_farma.gazetaPraca1=0;
					}
					else{
						GUI_farma.gazetaPraca1=GUI_farma.gazetaPraca1+1;
					}
					if(GUI_farma.gazetaPraca2==7){
						GUI_farma.gazetaPraca2=0;
					}
					else{
						GUI_farma.gazetaPraca2=GUI_farma.gazetaPraca2+1;
					}
					if(GUI_farma.gazetaPraca3==7){
						GUI_farma.gazetaPraca3=0;
					}
					else{
						GUI_farma.gazetaPraca3=GUI_farma.gazetaPraca3+1;
					}
				}
			}
		}
		else{
			// Without a GUI object the same cycles run on this class's statics, gated by the
			// tutorial value loaded from the profile.
			if(tutorial==0){
				if(gazetaWydarzenia==6){
					gazetaWydarzenia=0;
				}
				else{
					gazetaWydarzenia=gazetaWydarzenia+1;
				}
				if(gazetaWydarzeniaJutro==6){
					gazetaWydarzeniaJutro=0;
				}
				else{
					gazetaWydarzeniaJutro=gazetaWydarzeniaJutro+1;
				}
				if(gazetaKonkursy==4){
					gazetaKonkursy=0;
				}
				else{
					gazetaKonkursy=gazetaKonkursy+1;
				}
				if(gazetaKonkursyJutro==4){
					gazetaKonkursyJutro=0;
				}
				else{
					gazetaKonkursyJutro=gazetaKonkursyJutro+1;
				}
				if(gazetaPraca1==7){
					gazetaPraca1=0;
				}
				else{
					gazetaPraca1=gazetaPraca1+1;
				}
				if(gazetaPraca2==7){
					gazetaPraca2=0;
				}
				else{
					gazetaPraca2=gazetaPraca2+1;
				}
				if(gazetaPraca3==7){
					gazetaPraca3=0;
				}
				else{
					gazetaPraca3=gazetaPraca3+1;
				}
			}
		}
		
		
		// The running day count grows on every call, whatever the weekday, before the daily stat
		// drop.
		licznikDni=licznikDni+1;
		ZmiejszStatystyki();
	}
	
	
	/// <summary>
	/// Profile 0 means none is being played, so nothing is loaded and the fields keep their
	/// defaults. All values come from Kucyki[0] of profil{n}.xml under _DataFiles in the persistent
	/// data path; the three ponies are told apart by suffixed fields, not by separate entries.
	/// </summary>
	public virtual void WczytajDane(){
		if(MENU.grany_profil!=0){
			profilData[MENU.grany_profil-1]= GameContainer.Load(Path.Combine(Application.persistentDataPath, "_DataFiles/profil"+MENU.grany_profil+".xml"));
			// Restoring dodano keeps a midnight that was already counted before the save from
			// being counted again.
			dodano=profilData[MENU.grany_profil-1].Kucyki[0].Dodano; //przypisanie wczytanej dodano
			dzienStart=profilData[MENU.grany_profil-1].Kucyki[0].Dzien;	//przypisanie wczytanej dzien
			godzinaStart=profilData[MENU.grany_profil-1].Kucyki[0].Godzina;	//przypisanie wczytanej godzina
			minutaStart=profilData[MENU.grany_profil-1].Kucyki[0].Minuta;	//przypisanie wczytanej minuta
			licznikDniStart=profilData[MENU.grany_profil-1].Kucyki[0].LicznikDni;	//przypisanie wczytanej licznikdni
			pogoda=profilData[MENU.grany_profil-1].Kucyki[0].Pogoda;	//przypisanie wczytanej pogoda
			gazeta=profilData[MENU.grany_profil-1].Kucyki[0].Gazeta;	//przypisanie wczytanej gazeta
			randPogoda=profilData[MENU.grany_profil-1].Kucyki[0].RandPogoda; //przypisanie wczytanej randPogoda
			randCzasTrwania=profilData[MENU.grany_profil-1].Kucyki[0].RandCzasTrwania; //przypisanie wczytanej randCzasTrwania
			czasLosowaniaPogody=profilData[MENU.grany_profil-1].Kucyki[0].CzasLosowaniaPogody; //przypisanie wczytanej czasLosowaniaPogody
			dzienLosowaniaPogody=profilData[MENU.grany_profil-1].Kucyki[0].DzienLosowaniaPogody; //przypisanie wczytanej dzienLosowaniaPogody	
			
			aktywnyKucyk=profilData[MENU.grany_profil-1].Kucyki[0].AktywnyKucyk;
			
			
			spichlerz=profilData[MENU.grany_profil-1].Kucyki[0].Spichlerz;
			studnia=profilData[MENU.grany_profil-1].Kucyki[0].Studnia;
			kompostownik=profilData[MENU.grany_profil-1].Kucyki[0].Kompostownik;
				            
            rodzajFarmy=profilData[MENU.grany_profil-1].Kucyki[0].RodzajFarmy;
            tutorial=profilData[MENU.grany_profil-1].Kucyki[0].Tutorial;

			// Weekly flags and illness counters are loaded for the active pony even when a GUI
			// object exists.
			if(aktywnyKucyk==0){
				zmiejszWiedza=profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszWiedza; 
				zmiejszTowarzyskosc=profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszTowarzyskosc; 
				zmiejszUroda=profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszUroda; 
				zmiejszKondycja=profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszKondycja; 
				nieJe=profilData[MENU.grany_profil-1].Kucyki[0].NieJe; 
				nieMyjeSie=profilData[MENU.grany_profil-1].Kucyki[0].NieMyjeSie;
				nieSpi=profilData[MENU.grany_profil-1].Kucyki[0].NieSpi; 
				skaleczenie=profilData[MENU.grany_profil-1].Kucyki[0].Skaleczenie;
				bolZeba=profilData[MENU.grany_profil-1].Kucyki[0].BolZeba;
			}
			else if(aktywnyKucyk==1){
				zmiejszWiedza=profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszWiedza2; 
				zmiejszTowarzyskosc=profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszTowarzyskosc2; 
				zmiejszUroda=profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszUroda2; 
				zmiejszKondycja=profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszKondycja2; 
				nieJe=profilData[MENU.grany_profil-1].Kucyki[0].NieJe2; 
				nieMyjeSie=profilData[MENU.grany_profil-1].Kucyki[0].NieMyjeSie2;
				nieSpi=profilData[MENU.grany_profil-1].Kucyki[0].NieSpi2; 
				skaleczenie=profilData[MENU.grany_profil-1].Kucyki[0].Skaleczenie2;
				bolZeba=profilData[MENU.grany_profil-1].Kucyki[0].BolZeba2;
			}
			else if(aktywnyKucyk==2){
				zmiejszWiedza=profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszWiedza3; 
				zmiejszTowarzyskosc=profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszTowarzyskosc3; 
				zmiejszUroda=profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszUroda3; 
				zmiejszKondycja=profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszKondycja3; 
				nieJe=profilData[MENU.grany_profil-1].Kucyki[0].NieJe3; 
				nieMyjeSie=profilData[MENU.grany_profil-1].Kucyki[0].NieMyjeSie3;
				nieSpi=profilData[MENU.grany_profil-1].Kucyki[0].NieSpi3;
				skaleczenie=profilData[MENU.grany_profil-1].Kucyki[0].Skaleczenie3;
				bolZeba=profilData[MENU.grany_profil-1].Kucyki[0].BolZeba3;
			}
			
			
			// Stats and the contest state are per pony, while the newspaper counters are read from
			// the same unsuffixed fields in every branch.
			if(!guiLink){ //jeżeli wczytanie z pominięciem statystyk na GUI tylko w potrzebnej zmiennej (uniknięcie wczytywania niepotrzebnych rzeczy w każdej scenie) 
				if(aktywnyKucyk==0){ 
					
					glod=profilData[MENU.grany_profil-1].Kucyki[0].Glod; 
					energia=profilData[MENU.grany_profil-1].Kucyki[0].Energia; 
					higiena=profilData[MENU.grany_profil-1].Kucyki[0].Higiena;
					szczescie=profilData[MENU.grany_profil-1].Kucyki[0].Szczescie; 
					uroda=profilData[MENU.grany_profil-1].Kucyki[0].Uroda; 
					wiedza=profilData[MENU.grany_profil-1].Kucyki[0].Wiedza; 
					towarzyskosc=profilData[MENU.grany_profil-1].Kucyki[0].Towarzyskosc; 
					kondycja=profilData[MENU.grany_profil-1].Kucyki[0].Kondycja;
				
					gazetaWydarzenia=profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzenia;
					gazetaWydarzeniaJutro=profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzeniaJutro;
				
					gazetaKonkursy=profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursy;
					gazetaKonkursyJutro=profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursyJutro;
				
					gazetaPraca1=profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca1; 
					gazetaPraca2=profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca2; 
					gazetaPraca3=profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca3; 
				
					gralKonkurs=profilData[MENU.grany_profil-1].Kucyki[0].GralKonkurs;
				}
				else if(aktywnyKucyk==1){
					
					glod=profilData[MENU.grany_profil-1].Kucyki[0].Glod2; 
					energia=profilData[MENU.grany_profil-1].Kucyki[0].Energia2; 
					higiena=profilData[MENU.grany_profil-1].Kucyki[0].Higiena2; 
					szczescie=profilData[MENU.grany_profil-1].Kucyki[0].Szczescie2; 
					uroda=profilData[MENU.grany_profil-1].Kucyki[0].Uroda2; 
					wiedza=profilData[MENU.grany_profil-1].Kucyki[0].Wiedza2; 
					towarzyskosc=profilData[MENU.grany_profil-1].Kucyki[0].Towarzyskosc2; 
					kondycja=profilData[MENU.grany_profil-1].Kucyki[0].Kondycja2;
				
					gazetaWydarzenia=profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzenia;
					gazetaWydarzeniaJutro=profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzeniaJutro;
				
					gazetaKonkursy=profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursy;
					gazetaKonkursyJutro=profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursyJutro;
				
					gazetaPraca1=profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca1; 
					gazetaPraca2=profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca2; 
					gazetaPraca3=profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca3;
				
					gralKonkurs=profilData[MENU.grany_profil-1].Kucyki[0].GralKonkurs2;
				}
				else if(aktywnyKucyk==2){
					
					glod=profilData[MENU.grany_profil-1].Kucyki[0].Glod3; 
					energia=profilData[MENU.grany_profil-1].Kucyki[0].Energia3; 
					higiena=profilData[MENU.grany_profil-1].Kucyki[0].Higiena3; 
					szczescie=profilData[MENU.grany_profil-1].Kucyki[0].Szczescie3; 
					uroda=profilData[MENU.grany_profil-1].Kucyki[0].Uroda3; 
					wiedza=profilData[MENU.grany_profil-1].Kucyki[0].Wiedza3; 
					towarzyskosc=profilData[MENU.grany_profil-1].Kucyki[0].Towarzyskosc3; 
					kondycja=profilData[MENU.grany_profil-1].Kucyki[0].Kondycja3;
				
					gazetaWydarzenia=profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzenia;
					gazetaWydarzeniaJutro=profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzeniaJutro;
				
					gazetaKonkursy=profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursy;
					gazetaKonkursyJutro=profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursyJutro;
				
					gazetaPraca1=profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca1; 
					gazetaPraca2=profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca2; 
					gazetaPraca3=profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca3;
				
					gralKonkurs=profilData[MENU.grany_profil-1].Kucyki[0].GralKonkurs3;
				}
			}
		}
	}

	/// <summary>
	/// Writes into the object loaded by WczytajDane and saves it to the same path. Time and weather
	/// come from the static mirrors, so they reflect the last Update rather than this instant.
	/// </summary>
	public virtual void ZapiszDane(){	
		if(MENU.grany_profil!=0){
			profilData[MENU.grany_profil-1].Kucyki[0].Dodano=dodano; //przypisanie zmiennej globalnej do wczytanej dodano do zapisu
			profilData[MENU.grany_profil-1].Kucyki[0].Dzien=dzienGlobal; //przypisanie zmiennej globalnej do wczytanej dzienStart do zapisu
			profilData[MENU.grany_profil-1].Kucyki[0].Godzina=godzinaGlobal; //przypisanie zmiennej globalnej do wczytanej czasStart do zapisu
			profilData[MENU.grany_profil-1].Kucyki[0].Minuta=minutaGlobal; //przypisanie zmiennej globalnej do wczytanej czasStart do zapisu
			profilData[MENU.grany_profil-1].Kucyki[0].LicznikDni=licznikDniGlobal; //przypisanie zmiennej globalnej do wczytanej licznikDniStart do zapisu
			profilData[MENU.grany_profil-1].Kucyki[0].Pogoda=pogodaGlobal; //przypisanie zmiennej globalnej do wczytanej pogoda do zapisu
			profilData[MENU.grany_profil-1].Kucyki[0].Gazeta=gazetaGlobal; //przypisanie zmiennej globalnej do wczytanej gazeta do zapisu
			profilData[MENU.grany_profil-1].Kucyki[0].RandPogoda = randPogodaGlobal; //przypisanie zmiennej globalnej do wczytanej randPogoda do zapisu
			profilData[MENU.grany_profil-1].Kucyki[0].RandCzasTrwania = randCzasTrwaniaGlobal; //przypisanie zmiennej globalnej do wczytanej randCzasTrwania do zapisu
			profilData[MENU.grany_profil-1].Kucyki[0].CzasLosowaniaPogody = czasLosowaniaPogodyGlobal; //przypisanie zmiennej globalnej do wczytanej czasLosowaniaPogody do zapisu
			profilData[MENU.grany_profil-1].Kucyki[0].DzienLosowaniaPogody = dzienLosowaniaPogodyGlobal; //przypisanie zmiennej globalnej do wczytanej dzienLosowanianPogody do zapisu
			
			profilData[MENU.grany_profil-1].Kucyki[0].Spichlerz = spichlerz;
			profilData[MENU.grany_profil-1].Kucyki[0].Studnia = studnia;
			profilData[MENU.grany_profil-1].Kucyki[0].Kompostownik = kompostownik;

			// Only without a GUI object are the pony's stats written, along with AktywnyKucyk. The
			// fruit and granary saves are asked of components on this same GameObject, with the
			// profile number, before the XML is written.
			if(!guiLink){ //jeżeli wczytanie z pominięciem statystyk na GUI 
				
				this.gameObject.SendMessage("SaveOwoce",MENU.grany_profil); //zapisanie owoców
				this.gameObject.SendMessage("SaveSpichlerz",MENU.grany_profil); //zapisanie spicha
				
				if(aktywnyKucyk==0){
					profilData[MENU.grany_profil-1].Kucyki[0].Glod=glod;
					profilData[MENU.grany_profil-1].Kucyki[0].Energia=energia;
					profilData[MENU.grany_profil-1].Kucyki[0].Higiena=higiena;
					profilData[MENU.grany_profil-1].Kucyki[0].Szczescie=szczescie;
					profilData[MENU.grany_profil-1].Kucyki[0].Uroda=uroda;
					profilData[MENU.grany_profil-1].Kucyki[0].Wiedza=wiedza;
					profilData[MENU.grany_profil-1].Kucyki[0].Towarzyskosc=towarzyskosc;
					profilData[MENU.grany_profil-1].Kucyki[0].Kondycja=kondycja;
					profilData[MENU.grany_profil-1].Kucyki[0].AktywnyKucyk=0;
					
					profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzenia=gazetaWydarzenia;
					profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzeniaJutro=gazetaWydarzeniaJutro;
					
					profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursy=gazetaKonkursy;
					profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursyJutro=gazetaKonkursyJutro;
					
					profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca1=gazetaPraca1;
					profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca2=gazetaPraca2;
					profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca3=gazetaPraca3;
					
					profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszWiedza=zmiejszWiedza;
					profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszTowarzyskosc=zmiejszTowarzyskosc;
					profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszUroda=zmiejszUroda;
					profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszKondycja=zmiejszKondycja;
					
					profilData[MENU.grany_profil-1].Kucyki[0].NieJe=nieJe;
					profilData[MENU.grany_profil-1].Kucyki[0].NieMyjeSie=nieMyjeSie;
					profilData[MENU.grany_profil-1].Kucyki[0].NieSpi=nieSpi;
					profilData[MENU.grany_profil-1].Kucyki[0].Skaleczenie=skaleczenie;
					profilData[MENU.grany_profil-1].Kucyki[0].BolZeba=bolZeba;
					profilData[MENU.grany_profil-1].Kucyki[0].GralKonkurs=gralKonkurs;
				}
				else if(aktywnyKucyk==1){
					profilData[MENU.grany_profil-1].Kucyki[0].Glod2=glod;
					profilData[MENU.grany_profil-1].Kucyki[0].Energia2=energia;
					profilData[MENU.grany_profil-1].Kucyki[0].Higiena2=higiena;
					profilData[MENU.grany_profil-1].Kucyki[0].Szczescie2=szczescie;
					profilData[MENU.grany_profil-1].Kucyki[0].Uroda2=uroda;
					profilData[MENU.grany_profil-1].Kucyki[0].Wiedza2=wiedza;
					profilData[MENU.grany_profil-1].Kucyki[0].Towarzyskosc2=towarzyskosc;
					profilData[MENU.grany_profil-1].Kucyki[0].Kondycja2=kondycja;
					profilData[MENU.grany_profil-1].Kucyki[0].AktywnyKucyk=1;
					
					profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzenia=gazetaWydarzenia;
					profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzeniaJutro=gazetaWydarzeniaJutro;
					
					profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursy=gazetaKonkursy;
					profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursyJutro=gazetaKonkursyJutro;
					
					profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca1=gazetaPraca1;
					profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca2=gazetaPraca2;
					profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca3=gazetaPraca3;
					
					profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszWiedza2=zmiejszWiedza;
					profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszTowarzyskosc2=zmiejszTowarzyskosc;
					profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszUroda2=zmiejszUroda;
					profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszKondycja2=zmiejszKondycja;
					
					profilData[MENU.grany_profil-1].Kucyki[0].NieJe2=nieJe;
					profilData[MENU.grany_profil-1].Kucyki[0].NieMyjeSie2=nieMyjeSie;
					profilData[MENU.grany_profil-1].Kucyki[0].NieSpi2=nieSpi;
					profilData[MENU.grany_profil-1].Kucyki[0].Skaleczenie2=skaleczenie;
					profilData[MENU.grany_profil-1].Kucyki[0].BolZeba2=bolZeba;
					profilData[MENU.grany_profil-1].Kucyki[0].GralKonkurs2=gralKonkurs;
				}
				else if(aktywnyKucyk==2){
					profilData[MENU.grany_profil-1].Kucyki[0].Glod3=glod;
					profilData[MENU.grany_profil-1].Kucyki[0].Energia3=energia;
					profilData[MENU.grany_profil-1].Kucyki[0].Higiena3=higiena;
					profilData[MENU.grany_profil-1].Kucyki[0].Szczescie3=szczescie;
					profilData[MENU.grany_profil-1].Kucyki[0].Uroda3=uroda;
					profilData[MENU.grany_profil-1].Kucyki[0].Wiedza3=wiedza;
					profilData[MENU.grany_profil-1].Kucyki[0].Towarzyskosc3=towarzyskosc;
					profilData[MENU.grany_profil-1].Kucyki[0].Kondycja3=kondycja;
					profilData[MENU.grany_profil-1].Kucyki[0].AktywnyKucyk=2;
					
					profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzenia=gazetaWydarzenia;
					profilData[MENU.grany_profil-1].Kucyki[0].GazetaWydarzeniaJutro=gazetaWydarzeniaJutro;
					
					profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursy=gazetaKonkursy;
					profilData[MENU.grany_profil-1].Kucyki[0].GazetaKonkursyJutro=gazetaKonkursyJutro;
					
					profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca1=gazetaPraca1;
					profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca2=gazetaPraca2;
					profilData[MENU.grany_profil-1].Kucyki[0].GazetaPraca3=gazetaPraca3;
					
					profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszWiedza3=zmiejszWiedza;
					profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszTowarzyskosc3=zmiejszTowarzyskosc;
					profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszUroda3=zmiejszUroda;
					profilData[MENU.grany_profil-1].Kucyki[0].ZmiejszKondycja3=zmiejszKondycja;
					
					profilData[MENU.grany_profil-1].Kucyki[0].NieJe3=nieJe;
					profilData[MENU.grany_profil-1].Kucyki[0].NieMyjeSie3=nieMyjeSie;
					profilData[MENU.grany_profil-1].Kucyki[0].NieSpi3=nieSpi;
					profilData[MENU.grany_profil-1].Kucyki[0].Skaleczenie3=skaleczenie;
					profilData[MENU.grany_profil-1].Kucyki[0].BolZeba3=bolZeba;
					profilData[MENU.grany_profil-1].Kucyki[0].GralKonkurs3=gralKonkurs;
				}
			}
			// Writes the whole container, so fields this method did not touch are saved as they
			// were loaded.
			profilData[MENU.grany_profil-1].Save(Path.Combine(Application.persistentDataPath, "_DataFiles/profil"+MENU.grany_profil+".xml"));
		}
	}
	
	
	
	/// <summary>
	/// Pushes the clock forward from the next Update on. A jump across midnight counts the new day
	/// here, as the clock may land past the first hour where Update's check no longer fires; dodano
	/// then keeps Update from counting it again.
	/// </summary>
	public virtual void AddMinuty(int m){
		dodanyCzas=dodanyCzas+m;
		// Tests against last frame's czas; at 1400 with m=60, 1460 ≥ 1440, so the day is counted
		// now, while the new dodanyCzas takes effect in the next Update.
		if(czas+m>=1440 && dodano==0){
			dodano=1;
			AddDzien();
		}
	}
	
	/// <summary>
	/// Converts hours to minutes, so 3 hours becomes 180.
	/// </summary>
	public virtual void AddGodziny(int g){
		AddMinuty(g*60);
	}
	
	
	/// <summary>
	/// Records the current time and day as the start of a new spell, which the checks in Update
	/// measure from. Random.Range with ints excludes the maximum, so the roll is 0–3 (3 in 4 sunny)
	/// and the length is 120–240 minutes.
	/// </summary>
	public virtual void PogodaLosowanie(){
		czasLosowaniaPogody=czas;
		dzienLosowaniaPogody=dzien;
		randPogoda=UnityEngine.Random.Range(0, 4);
		if(randPogoda<3){ //3/4 szansy na słoneczną pogodę
			pogoda="slonce";
		}
		else{
			pogoda="deszcz";
		}
		randCzasTrwania=UnityEngine.Random.Range(120, 241);
	}
	
	
	
	/// <summary>
	/// Daily drop of social and condition stats: 10 each through the GUI object, 5 each locally.
	/// </summary>
	public virtual void ZmiejszStatystyki(){		
		if(guiLink){
			guiLink.SendMessage("SubTowarzyskosc",10);
			guiLink.SendMessage("SubKondycja",10);
		}	
		else{
			SubTowarzyskosc(5);
			SubKondycja(5);
		}
	}
	
	/// <summary>
	/// Decrements one unit at a time and stops at 0, so hunger 3 minus 5 ends at 0; a negative or
	/// zero amount changes nothing. The other Sub methods below follow the same rule.
	/// </summary>
	public virtual void SubGlod(int g){
		for (int i = 0; i < g; i++){
			if(glod>0){
				glod--;
			}
		}
	}	
	
	public virtual void SubEnergia(int e){
		for (int i = 0; i < e; i++){
			if(energia>0){
				energia--;
			}
		}
	}
	
	public virtual void SubHigiena(int h){
		for (int i = 0; i < h; i++){
			if(higiena>0){
				higiena--;
			}
		}
	}
	
	public virtual void SubUroda(int u){
		for (int i = 0; i < u; i++){
			if(uroda>0){
				uroda--;
			}
		}
	}
	
	public virtual void SubWiedza(int w){
		for (int i = 0; i < w; i++){
			if(wiedza>0){
				wiedza--;
			}
		}
	}
	
	public virtual void SubTowarzyskosc(int t){
		for (int i = 0; i < t; i++){
			if(towarzyskosc>0){
				towarzyskosc--;
			}
		}
	}
	
	public virtual void SubKondycja(int k){
		for (int i = 0; i < k; i++){
			if(kondycja>0){
				kondycja--;
			}
		}
	}
	
	/// <summary>
	/// Increments one unit at a time, capped at 1000, so 998 plus 5 ends at 1000.
	/// </summary>
	public virtual void AddWiedza(int w){
		for (int i = 0; i < w; i++){
			if(wiedza<1000){
				wiedza++;
			}
		}
	}
	
	/// <summary>
	/// After the raise, Random.Range(0, 10) gives 0–9, so there is a 1 in 10 chance of setting the
	/// cut flag; it is never cleared here.
	/// </summary>
	public virtual void AddKondycja(int k){
		for (int i = 0; i < k; i++){
			if(kondycja<1000){
				kondycja++;
			}
		}
		int randSkaleczenie;
		randSkaleczenie=UnityEngine.Random.Range(0, 10);
		if(randSkaleczenie==1){
			skaleczenie=1;
		}
	}
	
	public virtual void AddTowarzyskosc(int t){
		for (int i = 0; i < t; i++){
			if(towarzyskosc<1000){
				towarzyskosc++;
			}
		}
	}
	
	/// <summary>
	/// Each counter holds how many checks in a row its stat has been at 0, and any nonzero value
	/// resets it. Hunger at 0 across three hourly checks gives nieJe 3.
	/// </summary>
	public virtual void SprawdzChoroby(){
		if(glod==0){
			nieJe=nieJe+1;
		}
		else{
			nieJe=0;
		}
		if(energia==0){
			nieSpi=nieSpi+1;
		}
		else{
			nieSpi=0;
		}
		if(higiena==0){
			nieMyjeSie=nieMyjeSie+1;
		}
		else{
			nieMyjeSie=0;
		}
	}
	
	/// <summary>
	/// Local target for the contest state when there is no GUI object; AddDzien sets it back to 0
	/// every day.
	/// </summary>
	public virtual void GralKonkurs(int k){		
		gralKonkurs=k;
	}
	
	
	
	
	
	
	
	
	/// <summary>
	/// allowQuitting lets the second quit request through, and saving stops a second save coroutine
	/// from starting.
	/// </summary>
	private bool allowQuitting;
    private bool saving;

    /// <summary>
    /// Only without a GUI object: the first quit request starts the save and is cancelled. The
    /// coroutine's own Application.Quit comes back here with saving and allowQuitting both true, so
    /// that quit goes ahead.
    /// </summary>
    public virtual void OnApplicationQuit(){
        if (!guiLink) {
        	if (!saving)
        	    StartCoroutine("DelayedQuit");
         
        	if (!allowQuitting)
        	    Application.CancelQuit();
		}
    }

    /// <summary>
    /// Saves, then waits two real seconds measured with realtimeSinceStartup, which Time.timeScale
    /// does not affect, before allowing the quit and calling it again.
    /// </summary>
    public virtual IEnumerator DelayedQuit(){
        saving = true;
        ZapiszDane();
        float koniecCzekania = Time.realtimeSinceStartup + 2.0f;
        while (Time.realtimeSinceStartup < koniecCzekania)
            yield return null;

        allowQuitting = true;
        Application.Quit();
    }
}
