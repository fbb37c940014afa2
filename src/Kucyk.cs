/*
 * Holds one saved game record as plain public fields, which XmlSerializer writes as a Kucyk
 * element inside GameContainer, with one child element per field named after it. Most character
 * fields appear three times: without a suffix, then with 2 and with 3 appended. Fields such as
 * Dzien, Pogoda, the Gazeta group and the Plansza group exist only once. No field carries an XML
 * attribute, so a renamed field no longer matches saved files and loads as 0, 0.0 or null.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Serializable matters to Unity's own serializer, not to XmlSerializer, which needs only a public
/// type with a public parameterless constructor, here the implicit one.
/// </summary>
[Serializable]
public class Kucyk
{
    public int MyID;
    
    /// <summary>
    /// The second and third sets repeat this set's field names with 2 or 3 appended. A field meant
    /// for all three entries needs a copy in each set.
    /// </summary>
    public string Imie;
    public int Plec;
    public int Zawod;
    /// <summary>
    /// Tutorial, Scenariusz and MyID have no suffixed copies.
    /// </summary>
    public int Tutorial;
    public int KolorSiersci;
    public int KolorGrzywy;
    public int KolorOgona;
    public int Ubranko;
    public int Tatuaz;
    public int Okulary;
    public int Grzywa;
    public int Ogon;

    public int Scenariusz;
    public int Pieniadze;
    public int UdzialWMinigrach;
    public int ZwyciestwaWMinigrach;
    public int Glod;
    public int Energia;
    public int Higiena;
    /// <summary>
    /// Szczescie, StanCywilny, Aspiracje and Zdrowie are strings, unlike the ints around them. A
    /// null string is left out of the XML and is still null after loading, so code reading these
    /// fields must allow null.
    /// </summary>
    public string Szczescie;
    /// <summary>
    /// WiekStart and Wiek form a start-and-current pair, as do DziennyPrzychodStart and
    /// DziennyPrzychod; both pairs are copied into the two later sets.
    /// </summary>
    public int WiekStart;
	public int Wiek;
	public string StanCywilny;
	public string Aspiracje;
	public string Zdrowie;
	public int Dzieci;
	public int Awanse;
	public int DziennyPrzychod;
	public int DziennyPrzychodStart;
	public int PrzepracowanyCzas;
	public string LubiRozmawiacO;
	public string UlubionyKucyk;
	public string NielubianyKucyk;
	public int LubiRozmawiacOPieniadzach;
	public int LubiRozmawiacODzieciach;
	public int LubiRozmawiacODomu;
	public int LubiRozmawiacORodzinie;
	public int LubiRozmawiacOKucykach;
	public int LubiRozmawiacOPogodzie;
	public int LubiRozmawiacOPracy;
	public int LubiRozmawiacOZabawie;
	public int LubiRozmawiacOUrodzie;
	public int LubiRozmawiacOTrendach;
	public int LubiRozmawiacOZainteresowaniach;
    
    /// <summary>
    /// From Dzien onward, single fields are mixed with copied ones. OstatniaLokacja, the pos, rot
    /// and last triples, the Puchar fields, Uroda to Kondycja, Praca, the Kurs fields and the Zawod
    /// counts have copies; Dzien, Pogoda, the Gazeta fields and AktywnyKucyk do not.
    /// </summary>
    public int Dzien;
    public int Godzina;
    public int Minuta;
    public int LicznikDni;
    public string OstatniaLokacja;
    /// <summary>
    /// Position and rotation are stored as separate floats, one element per axis. An axis missing
    /// from an older file loads as 0.
    /// </summary>
    public float posX;
    public float posY;
    public float posZ;
    public float rotX;
    public float rotY;
    public float rotZ;
    public string Pogoda;
    public int Gazeta;
    public int RandPogoda;
    public int RandCzasTrwania;
    public float CzasLosowaniaPogody;
    public int DzienLosowaniaPogody;
    /// <summary>
    /// The suffix goes after the digit, so the second set's copies are Puchar12 to Puchar52 and the
    /// third set's are Puchar13 to Puchar53.
    /// </summary>
    public int Puchar1;
    public int Puchar2;
    public int Puchar3;
    public int Puchar4;
    public int Puchar5;
    /// <summary>
    /// A second position and rotation triple, kept beside posX to rotZ and copied into both later
    /// sets.
    /// </summary>
    public float lastPosX;
    public float lastPosY;
    public float lastPosZ;
    public float lastRotX;
    public float lastRotY;
    public float lastRotZ;
    public int Uroda;
    public int Wiedza;
    public int Towarzyskosc;
    public int Kondycja;

    public int AktywnyKucyk;
    public string Praca;
    public int GazetaWydarzenia;
    public int GazetaWydarzeniaJutro;
    public int GazetaKonkursy;
    public int GazetaKonkursyJutro;
    public int GazetaPraca1;
    public int GazetaPraca2;
    public int GazetaPraca3;
    public int IloscZawodow;
    public int ZawodFryzjer;
    public int ZawodKucharz;
    public int ZawodNauczyciel;
    public int ZawodLekarz;
    public int ZawodHandlowiec;
    public int ZawodTrener;
    public int ZawodKelner;
    public int ZawodAktor;
    public string BiezacyKurs;
    public int KursCzas;
    public int ZmiejszWiedza;
    public int ZmiejszTowarzyskosc;
    public int ZmiejszUroda;
    public int ZmiejszKondycja;
    public int NieJe;
    public int NieMyjeSie;
    public int NieSpi;
    public int Mydlo;
    public int Perfumy;
    public int Szczotka;
    public int Skaleczenie;
    public int BolZeba;
    /// <summary>
    /// Dekoracje to Dodano appear only once, with two exceptions. Dorosly and GralKonkurs are
    /// copied into both later sets, and the CzasMalzenstwa pair is copied into the third set only.
    /// </summary>
    public int Dekoracje;
    public int UkonczonyScenariusz;
    public int Studnia;
    public int Kompostownik;
    public int Stajnia;
    public int RodzajStajni;
    public int Spichlerz;
    public int Szczotkownia;
    public int Prysznic;
    public int IloscMarchewek;
    public int IloscGruszek;
    public int IloscPrzyjaciol;
    public int CzasMalzenstwaStart;
    public int CzasMalzenstwa;
    public int Kamien;
    public int Jablon;
    public int Dorosly;
    public int Postep;
    public int GralKonkurs;
    public int Dodano;
    
    /// <summary>
    /// The Plansza fields and RodzajFarmy appear once. Spi, StajniaSpanieID, MiejsceDoSpania and
    /// KucykLOTag are copied into both later sets.
    /// </summary>
    public int PlanszaSklep;
    public int PlanszaSzkola;
    public int PlanszaApteka;
    public int PlanszaSalonPieknosci;
    public int PlanszaTeatr;
    public int PlanszaStudioWizazu;
    public int PlanszaPlacZabaw;
    public int PlanszaBiblioteka;
    public int PlanszaUniwersytet;
    public int PlanszaKawiarnia;
    public int PlanszaRestauracja;
    public int PlanszaDyskoteka;
    public int PlanszaCyrk;
    public int PlanszaCyrk2;
    public int PlanszaParkWodny;
    public int PlanszaSkatepark;
    public int PlanszaKiosk;
    public int PlanszaAmfiteatr;
    public int PlanszaMiasto;
    public int PlanszaPark;
    public int PlanszaStaw;
    public int PlanszaLas;
    public int PlanszaCentrumRozrywki;
    public int RodzajFarmy;
    public int Spi;
    public int StajniaSpanieID;
    public int MiejsceDoSpania;
    public string KucykLOTag;

    //------------------------------------Kucyk2
    
    public string Imie2;
    
    /// <summary>
    /// The second set starts at Imie2. It has no CzasMalzenstwa pair and no scale fields, unlike
    /// the third set.
    /// </summary>
    public int Plec2;
    public int Zawod2;
    public int KolorSiersci2;
    public int KolorGrzywy2;
    public int KolorOgona2;
    public int Ubranko2;
    public int Tatuaz2;
    public int Okulary2;
    public int Grzywa2;
    public int Ogon2;

    public int Pieniadze2;
    public int UdzialWMinigrach2;
    public int ZwyciestwaWMinigrach2;
    public int Glod2;
    public int Energia2;
    public int Higiena2;
    public string Szczescie2;
    public int WiekStart2;
	public int Wiek2;
	public string StanCywilny2;
	public string Aspiracje2;
	public string Zdrowie2;
	public int Dzieci2;
	public int Awanse2;
	public int DziennyPrzychod2;
	public int DziennyPrzychodStart2;
	public int PrzepracowanyCzas2;
	public string LubiRozmawiacO2;
	public string UlubionyKucyk2;
	public string NielubianyKucyk2;
	public int LubiRozmawiacOPieniadzach2;
	public int LubiRozmawiacODzieciach2;
	public int LubiRozmawiacODomu2;
	public int LubiRozmawiacORodzinie2;
	public int LubiRozmawiacOKucykach2;
	public int LubiRozmawiacOPogodzie2;
	public int LubiRozmawiacOPracy2;
	public int LubiRozmawiacOZabawie2;
	public int LubiRozmawiacOUrodzie2;
	public int LubiRozmawiacOTrendach2;
	public int LubiRozmawiacOZainteresowaniach2;
    
    public string OstatniaLokacja2;
    public float posX2;
    public float posY2;
    public float posZ2;
    public float rotX2;
    public float rotY2;
    public float rotZ2;
    public int Puchar12;
    public int Puchar22;
    public int Puchar32;
    public int Puchar42;
    public int Puchar52;
    public float lastPosX2;
    public float lastPosY2;
    public float lastPosZ2;
    public float lastRotX2;
    public float lastRotY2;
    public float lastRotZ2;
    public int Uroda2;
    public int Wiedza2;
    public int Towarzyskosc2;
    public int Kondycja2;

    public string Praca2;
    public int IloscZawodow2;
    public int ZawodFryzjer2;
    public int ZawodKucharz2;
    public int ZawodNauczyciel2;
    public int ZawodLekarz2;
    public int ZawodHandlowiec2;
    public int ZawodTrener2;
    public int ZawodKelner2;
    public int ZawodAktor2;
    public string BiezacyKurs2;
    public int KursCzas2;
    public int ZmiejszWiedza2;
    public int ZmiejszTowarzyskosc2;
    public int ZmiejszUroda2;
    public int ZmiejszKondycja2;
    public int NieJe2;
    public int NieMyjeSie2;
    public int NieSpi2;
    public int Mydlo2;
    public int Perfumy2;
    public int Szczotka2;
    public int Skaleczenie2;
    public int BolZeba2;
    public int Dorosly2;
    public int GralKonkurs2;
    public int Spi2;
    public int StajniaSpanieID2;
    public int MiejsceDoSpania2;
    public string KucykLOTag2;
    
    //------------------------------------Kucyk3
    
    public string Imie3;
    
    public int Plec3;
    public int Zawod3;
    public int KolorSiersci3;
    public int KolorGrzywy3;
    public int KolorOgona3;
    public int Ubranko3;
    public int Tatuaz3;
    public int Okulary3;
    public int Grzywa3;
    public int Ogon3;

    public int Pieniadze3;
    public int UdzialWMinigrach3;
    public int ZwyciestwaWMinigrach3;
    public int Glod3;
    public int Energia3;
    public int Higiena3;
    public string Szczescie3;
    public int WiekStart3;
	public int Wiek3;
	public string StanCywilny3;
	public string Aspiracje3;
	public string Zdrowie3;
	public int Dzieci3;
	public int Awanse3;
	public int DziennyPrzychod3;
	public int DziennyPrzychodStart3;
	public int PrzepracowanyCzas3;
	public string LubiRozmawiacO3;
	public string UlubionyKucyk3;
	public string NielubianyKucyk3;
	public int LubiRozmawiacOPieniadzach3;
	public int LubiRozmawiacODzieciach3;
	public int LubiRozmawiacODomu3;
	public int LubiRozmawiacORodzinie3;
	public int LubiRozmawiacOKucykach3;
	public int LubiRozmawiacOPogodzie3;
	public int LubiRozmawiacOPracy3;
	public int LubiRozmawiacOZabawie3;
	public int LubiRozmawiacOUrodzie3;
	public int LubiRozmawiacOTrendach3;
	public int LubiRozmawiacOZainteresowaniach3;
    
    public string OstatniaLokacja3;
    public float posX3;
    public float posY3;
    public float posZ3;
    public float rotX3;
    public float rotY3;
    public float rotZ3;
    /// <summary>
    /// Only the third set stores a scale triple; the first two sets have no scale fields.
    /// </summary>
    public float scaleX3;
    public float scaleY3;
    public float scaleZ3;
    public int Puchar13;
    public int Puchar23;
    public int Puchar33;
    public int Puchar43;
    public int Puchar53;
    public float lastPosX3;
    public float lastPosY3;
    public float lastPosZ3;
    public float lastRotX3;
    public float lastRotY3;
    public float lastRotZ3;
    public int Uroda3;
    public int Wiedza3;
    public int Towarzyskosc3;
    public int Kondycja3;

    public string Praca3;
    public int IloscZawodow3;
    public int ZawodFryzjer3;
    public int ZawodKucharz3;
    public int ZawodNauczyciel3;
    public int ZawodLekarz3;
    public int ZawodHandlowiec3;
    public int ZawodTrener3;
    public int ZawodKelner3;
    public int ZawodAktor3;
    public string BiezacyKurs3;
    public int KursCzas3;
    public int ZmiejszWiedza3;
    public int ZmiejszTowarzyskosc3;
    public int ZmiejszUroda3;
    public int ZmiejszKondycja3;
    public int NieJe3;
    public int NieMyjeSie3;
    public int NieSpi3;
    public int Mydlo3;
    public int Perfumy3;
    public int Szczotka3;
    public int Skaleczenie3;
    public int BolZeba3;
    public int Dorosly3;
    public int CzasMalzenstwaStart3;
    public int CzasMalzenstwa3;
    public int GralKonkurs3;
    public int Spi3;
    public int StajniaSpanieID3;
    public int MiejsceDoSpania3;
    public string KucykLOTag3;
}
