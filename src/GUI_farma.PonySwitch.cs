/*
 * Swaps the live state of the farm screen between the three pony slots of the current profile.
 * UpdateDataGUI first copies the values held in this component's fields and in CzasController's
 * static fields into the slot of the pony being left, which is poprzedniKucyk. It then reads the
 * slot named by TapControlPC_Mobile.aktywnyKucyk back into those same fields. All three slots live
 * on one record, profilData[MENU.grany_profil - 1].Kucyki[0], and are told apart only by
 * field-name suffixes: none for slot 0, 2 for slot 1 and 3 for slot 2. Saving and loading go
 * through the same fields, so the save must run before the load, and the whole swap is skipped
 * when numerProfilu is 0.
 */
using UnityEngine;
public partial class GUI_farma : MonoBehaviour
{
    /// <summary>
    /// Takes the index of the pony being left, expected to be 0, 1 or 2. The pony to switch to is
    /// read from the static TapControlPC_Mobile.aktywnyKucyk, so that static must already hold the
    /// new index when this runs. The method returns nothing; its result is the rewritten fields.
    /// For example, with MENU.grany_profil 2, poprzedniKucyk 0 and aktywnyKucyk 2, the live values
    /// go into the unsuffixed fields of profilData[1].Kucyki[0], and the suffix-3 fields of that
    /// record are then loaded. Being virtual, the swap can be replaced as a whole in a subclass.
    /// </summary>
    public virtual void UpdateDataGUI(int poprzedniKucyk)
    {
        // With numerProfilu at 0, nothing is saved or loaded and this.aktywnyKucyk is not synced
        // either, so every live field keeps the current pony's values.
        if (numerProfilu != 0)
        {
            // Save step. Only 0, 1 and 2 are matched. Any other value stores nothing, yet the load
            // step below still runs, and for a new index of 0 to 2 it replaces the live values
            // without them having been written anywhere.
            if (poprzedniKucyk == 0)
            {
                // SprawdzPostep is called only in this branch and before any value is copied.
                // Anything it changes on this component is therefore already in place when the
                // copy lines below read it.
                SprawdzPostep();
                // Profiles are numbered from 1, so grany_profil 1 maps to profilData[0], and a
                // value of 0 would give index -1. Every pony slot is kept on Kucyki[0]. That index
                // does not choose the pony; the field suffix does, and slot 0 uses the names with
                // no suffix.
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Pieniadze = kasa_total;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Glod = this.statGlod;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Energia = this.statEnergia;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Higiena = this.statHigiena;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Szczescie = this.statSzczescie;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].WiekStart = this.wiekStart;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Wiek = this.wiek;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Zdrowie = this.zdrowie;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Dzieci = this.dzieci;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Uroda = this.statUroda;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Wiedza = this.statWiedza;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Towarzyskosc = this.statTowarzyskosc;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Kondycja = this.statKondycja;
                // The decay and neglect counters are static fields on CzasController, so there is
                // one set for the whole game rather than one per pony. They are copied out here so
                // that the counters the load step writes into the same statics do not erase this
                // pony's progress.
                this.profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszWiedza = CzasController.zmiejszWiedza;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszTowarzyskosc = CzasController.zmiejszTowarzyskosc;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszUroda = CzasController.zmiejszUroda;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszKondycja = CzasController.zmiejszKondycja;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].NieJe = CzasController.nieJe;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].NieMyjeSie = CzasController.nieMyjeSie;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].NieSpi = CzasController.nieSpi;
                // The mydlo, perfumy and szczotka values are stored per slot along with the stats,
                // so each pony keeps its own.
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Mydlo = this.mydlo;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Perfumy = this.perfumy;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Szczotka = this.szczotka;
                // skaleczenie and bolZeba are also CzasController statics and are swapped per pony
                // in the same way as the counters above.
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Skaleczenie = CzasController.skaleczenie;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].BolZeba = CzasController.bolZeba;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].CzasMalzenstwaStart = this.czasMalzenstwaStart;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].CzasMalzenstwa = this.czasMalzenstwa;
                // dorosly, kasa_total and spi are written without this., but they are saved per
                // slot just like the instance fields.
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Dorosly = dorosly;
                // The position is read from playerLink at the moment of the switch. The load step
                // of this method neither reads posX to rotZ back nor moves playerLink.
                this.profilData[MENU.grany_profil - 1].Kucyki[0].posX = this.playerLink.position.x;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].posY = this.playerLink.position.y;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].posZ = this.playerLink.position.z;
                // Unity's eulerAngles gives degrees, normally reported in the 0 to 360 range, so a
                // turn of -90 degrees about Y is stored here as 270.
                this.profilData[MENU.grany_profil - 1].Kucyki[0].rotX = this.playerLink.eulerAngles.x;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].rotY = this.playerLink.eulerAngles.y;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].rotZ = this.playerLink.eulerAngles.z;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Postep = this.postep;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].GralKonkurs = this.gralKonkurs;
                // spi is saved per slot, so a pony left while spi was set gets it back set when
                // its slot is loaded again.
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Spi = spi;
            }
            else if (poprzedniKucyk == 1)
            {
                // Slot 1 stores the live values into the fields with suffix 2. A new per-pony
                // value needs its own field on Kucyki[0] for each suffix, plus a line in the save
                // branch and in the load branch of every slot, or it will leak from one pony to
                // the next.
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Pieniadze2 = kasa_total;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Glod2 = this.statGlod;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Energia2 = this.statEnergia;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Higiena2 = this.statHigiena;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Szczescie2 = this.statSzczescie;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].WiekStart2 = this.wiekStart;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Wiek2 = this.wiek;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Zdrowie2 = this.zdrowie;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Dzieci2 = this.dzieci;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Uroda2 = this.statUroda;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Wiedza2 = this.statWiedza;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Towarzyskosc2 = this.statTowarzyskosc;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Kondycja2 = this.statKondycja;
                // The shared CzasController counters are captured for slot 1 into the suffix-2
                // fields before the load step overwrites those statics.
                this.profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszWiedza2 = CzasController.zmiejszWiedza;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszTowarzyskosc2 = CzasController.zmiejszTowarzyskosc;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszUroda2 = CzasController.zmiejszUroda;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszKondycja2 = CzasController.zmiejszKondycja;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].NieJe2 = CzasController.nieJe;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].NieMyjeSie2 = CzasController.nieMyjeSie;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].NieSpi2 = CzasController.nieSpi;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Mydlo2 = this.mydlo;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Perfumy2 = this.perfumy;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Szczotka2 = this.szczotka;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Skaleczenie2 = CzasController.skaleczenie;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].BolZeba2 = CzasController.bolZeba;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].CzasMalzenstwaStart = this.czasMalzenstwaStart;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].CzasMalzenstwa = this.czasMalzenstwa;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Dorosly2 = dorosly;
                // playerLink's position and rotation are saved for slot 1 as well, even though
                // nothing in this method reads them back.
                this.profilData[MENU.grany_profil - 1].Kucyki[0].posX2 = this.playerLink.position.x;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].posY2 = this.playerLink.position.y;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].posZ2 = this.playerLink.position.z;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].rotX2 = this.playerLink.eulerAngles.x;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].rotY2 = this.playerLink.eulerAngles.y;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].rotZ2 = this.playerLink.eulerAngles.z;
                // gralKonkurs and spi are the last values saved for slot 1. The load step then
                // replaces both with the new pony's values.
                this.profilData[MENU.grany_profil - 1].Kucyki[0].GralKonkurs2 = this.gralKonkurs;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Spi2 = spi;
            }
            else if (poprzedniKucyk == 2)
            {
                // Slot 2 uses the suffix 3, so its money goes into Pieniadze3 and its stats into
                // Glod3 through Kondycja3.
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Pieniadze3 = kasa_total;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Glod3 = this.statGlod;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Energia3 = this.statEnergia;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Higiena3 = this.statHigiena;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Szczescie3 = this.statSzczescie;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].WiekStart3 = this.wiekStart;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Wiek3 = this.wiek;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Zdrowie3 = this.zdrowie;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Dzieci3 = this.dzieci;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Uroda3 = this.statUroda;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Wiedza3 = this.statWiedza;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Towarzyskosc3 = this.statTowarzyskosc;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Kondycja3 = this.statKondycja;
                // The CzasController statics are saved for slot 2 before the load step puts
                // another pony's counters into them.
                this.profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszWiedza3 = CzasController.zmiejszWiedza;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszTowarzyskosc3 = CzasController.zmiejszTowarzyskosc;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszUroda3 = CzasController.zmiejszUroda;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszKondycja3 = CzasController.zmiejszKondycja;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].NieJe3 = CzasController.nieJe;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].NieMyjeSie3 = CzasController.nieMyjeSie;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].NieSpi3 = CzasController.nieSpi;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Mydlo3 = this.mydlo;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Perfumy3 = this.perfumy;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Szczotka3 = this.szczotka;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Skaleczenie3 = CzasController.skaleczenie;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].BolZeba3 = CzasController.bolZeba;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].CzasMalzenstwaStart3 = this.czasMalzenstwaStart;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].CzasMalzenstwa3 = this.czasMalzenstwa;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Dorosly3 = dorosly;
                // The position and rotation of slot 2 are captured from playerLink, in degrees for
                // the three Euler angles.
                this.profilData[MENU.grany_profil - 1].Kucyki[0].posX3 = this.playerLink.position.x;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].posY3 = this.playerLink.position.y;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].posZ3 = this.playerLink.position.z;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].rotX3 = this.playerLink.eulerAngles.x;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].rotY3 = this.playerLink.eulerAngles.y;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].rotZ3 = this.playerLink.eulerAngles.z;
                // gralKonkurs3 and Spi3 are the last values saved for slot 2. After this, every
                // save branch has finished and the old pony's state is in the profile record.
                this.profilData[MENU.grany_profil - 1].Kucyki[0].GralKonkurs3 = this.gralKonkurs;
                this.profilData[MENU.grany_profil - 1].Kucyki[0].Spi3 = spi;
            }

            // The component's own aktywnyKucyk is synced from the static on TapControlPC_Mobile
            // before loading. It changes even when that value is outside 0 to 2 and no load branch
            // runs.
            this.aktywnyKucyk = TapControlPC_Mobile.aktywnyKucyk;

            // Load step. The branch is chosen by the new active pony, which can equal
            // poprzedniKucyk; in that case the values just saved are read straight back.
            if (TapControlPC_Mobile.aktywnyKucyk == 0)
            {
                // Name, sex and profession are read here but are never written by the save step. A
                // change to them made on this component is therefore not carried into the slot by
                // a switch; it has to reach the profile record some other way to survive.
                this.nazwa_gracza = this.profilData[MENU.grany_profil - 1].Kucyki[0].Imie;
                this.plec = this.profilData[MENU.grany_profil - 1].Kucyki[0].Plec;
                this.zawod = this.profilData[MENU.grany_profil - 1].Kucyki[0].Zawod;
                // kasa_total is restored from the slot, so money is not pooled between ponies.
                // Each pony gets back the amount it held when the player last switched away from
                // it.
                kasa_total = this.profilData[MENU.grany_profil - 1].Kucyki[0].Pieniadze;
                this.udzialWMinigrach = this.profilData[MENU.grany_profil - 1].Kucyki[0].UdzialWMinigrach;
                this.zwyciestwaWMinigrach = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZwyciestwaWMinigrach;
                // The four need stats are replaced with the new pony's stored values, right after
                // the old pony's were saved.
                this.statGlod = this.profilData[MENU.grany_profil - 1].Kucyki[0].Glod;
                this.statEnergia = this.profilData[MENU.grany_profil - 1].Kucyki[0].Energia;
                this.statHigiena = this.profilData[MENU.grany_profil - 1].Kucyki[0].Higiena;
                this.statSzczescie = this.profilData[MENU.grany_profil - 1].Kucyki[0].Szczescie;
                this.wiekStart = this.profilData[MENU.grany_profil - 1].Kucyki[0].WiekStart;
                this.wiek = this.profilData[MENU.grany_profil - 1].Kucyki[0].Wiek;
                // stanCywilny, aspiracje, awanse, the two income fields and przepracowanyCzas are
                // load-only here. The save step leaves their stored copies as they were.
                this.stanCywilny = this.profilData[MENU.grany_profil - 1].Kucyki[0].StanCywilny;
                this.aspiracje = this.profilData[MENU.grany_profil - 1].Kucyki[0].Aspiracje;
                this.zdrowie = this.profilData[MENU.grany_profil - 1].Kucyki[0].Zdrowie;
                this.dzieci = this.profilData[MENU.grany_profil - 1].Kucyki[0].Dzieci;
                this.awanse = this.profilData[MENU.grany_profil - 1].Kucyki[0].Awanse;
                this.dziennyPrzychod = this.profilData[MENU.grany_profil - 1].Kucyki[0].DziennyPrzychod;
                this.dziennyPrzychodStart = this.profilData[MENU.grany_profil - 1].Kucyki[0].DziennyPrzychodStart;
                this.przepracowanyCzas = this.profilData[MENU.grany_profil - 1].Kucyki[0].PrzepracowanyCzas;
                // The conversation preferences and the favourite and disliked pony are also
                // load-only and are read as one block for the slot.
                this.lubiRozmawiacO = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacO;
                this.ulubionyKucyk = this.profilData[MENU.grany_profil - 1].Kucyki[0].UlubionyKucyk;
                this.nielubianyKucyk = this.profilData[MENU.grany_profil - 1].Kucyki[0].NielubianyKucyk;
                this.lubiRozmawiacOPieniadzach = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacOPieniadzach;
                this.lubiRozmawiacODzieciach = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacODzieciach;
                this.lubiRozmawiacODomu = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacODomu;
                this.lubiRozmawiacORodzinie = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacORodzinie;
                this.lubiRozmawiacOKucykach = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacOKucykach;
                this.lubiRozmawiacOPogodzie = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacOPogodzie;
                this.lubiRozmawiacOPracy = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacOPracy;
                this.lubiRozmawiacOZabawie = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacOZabawie;
                this.lubiRozmawiacOUrodzie = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacOUrodzie;
                this.lubiRozmawiacOTrendach = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacOTrendach;
                this.lubiRozmawiacOZainteresowaniach = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacOZainteresowaniach;
                // For slot 0 the cup values come straight from Puchar1 to Puchar5. In the other
                // slots the suffix is appended after the cup number.
                this.puchar1 = this.profilData[MENU.grany_profil - 1].Kucyki[0].Puchar1;
                this.puchar2 = this.profilData[MENU.grany_profil - 1].Kucyki[0].Puchar2;
                this.puchar3 = this.profilData[MENU.grany_profil - 1].Kucyki[0].Puchar3;
                this.puchar4 = this.profilData[MENU.grany_profil - 1].Kucyki[0].Puchar4;
                this.puchar5 = this.profilData[MENU.grany_profil - 1].Kucyki[0].Puchar5;
                this.statUroda = this.profilData[MENU.grany_profil - 1].Kucyki[0].Uroda;
                this.statWiedza = this.profilData[MENU.grany_profil - 1].Kucyki[0].Wiedza;
                this.statTowarzyskosc = this.profilData[MENU.grany_profil - 1].Kucyki[0].Towarzyskosc;
                this.statKondycja = this.profilData[MENU.grany_profil - 1].Kucyki[0].Kondycja;
                // iloscZawodow and the per-profession values are read for the slot but never
                // written back by this method.
                this.iloscZawodow = this.profilData[MENU.grany_profil - 1].Kucyki[0].IloscZawodow;
                this.zawodFryzjer = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZawodFryzjer;
                this.zawodKucharz = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZawodKucharz;
                this.zawodNauczyciel = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZawodNauczyciel;
                this.zawodLekarz = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZawodLekarz;
                this.zawodHandlowiec = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZawodHandlowiec;
                this.zawodTrener = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZawodTrener;
                this.zawodKelner = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZawodKelner;
                this.zawodAktor = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZawodAktor;
                this.mydlo = this.profilData[MENU.grany_profil - 1].Kucyki[0].Mydlo;
                this.perfumy = this.profilData[MENU.grany_profil - 1].Kucyki[0].Perfumy;
                this.szczotka = this.profilData[MENU.grany_profil - 1].Kucyki[0].Szczotka;
                // Writing into CzasController's statics here changes, from this point on, what
                // every reader of those statics sees to the new pony's counters.
                CzasController.zmiejszWiedza = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszWiedza;
                CzasController.zmiejszTowarzyskosc = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszTowarzyskosc;
                CzasController.zmiejszUroda = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszUroda;
                CzasController.zmiejszKondycja = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszKondycja;
                CzasController.nieJe = this.profilData[MENU.grany_profil - 1].Kucyki[0].NieJe;
                CzasController.nieMyjeSie = this.profilData[MENU.grany_profil - 1].Kucyki[0].NieMyjeSie;
                CzasController.nieSpi = this.profilData[MENU.grany_profil - 1].Kucyki[0].NieSpi;
                CzasController.skaleczenie = this.profilData[MENU.grany_profil - 1].Kucyki[0].Skaleczenie;
                CzasController.bolZeba = this.profilData[MENU.grany_profil - 1].Kucyki[0].BolZeba;
                this.czasMalzenstwaStart = this.profilData[MENU.grany_profil - 1].Kucyki[0].CzasMalzenstwaStart;
                this.czasMalzenstwa = this.profilData[MENU.grany_profil - 1].Kucyki[0].CzasMalzenstwa;
                // dorosly and spi are restored as stored, so a pony saved with spi set comes back
                // with spi set.
                dorosly = this.profilData[MENU.grany_profil - 1].Kucyki[0].Dorosly;
                this.gralKonkurs = this.profilData[MENU.grany_profil - 1].Kucyki[0].GralKonkurs;
                spi = this.profilData[MENU.grany_profil - 1].Kucyki[0].Spi;
            }
            else if (TapControlPC_Mobile.aktywnyKucyk == 1)
            {
                // Slot 1 reads its identity from the suffix-2 fields Imie2, Plec2 and Zawod2. It
                // differs from slot 0 only through the stored values, not through any separate
                // object.
                this.nazwa_gracza = this.profilData[MENU.grany_profil - 1].Kucyki[0].Imie2;
                this.plec = this.profilData[MENU.grany_profil - 1].Kucyki[0].Plec2;
                this.zawod = this.profilData[MENU.grany_profil - 1].Kucyki[0].Zawod2;
                kasa_total = this.profilData[MENU.grany_profil - 1].Kucyki[0].Pieniadze2;
                this.udzialWMinigrach = this.profilData[MENU.grany_profil - 1].Kucyki[0].UdzialWMinigrach2;
                this.zwyciestwaWMinigrach = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZwyciestwaWMinigrach2;
                this.statGlod = this.profilData[MENU.grany_profil - 1].Kucyki[0].Glod2;
                this.statEnergia = this.profilData[MENU.grany_profil - 1].Kucyki[0].Energia2;
                this.statHigiena = this.profilData[MENU.grany_profil - 1].Kucyki[0].Higiena2;
                this.statSzczescie = this.profilData[MENU.grany_profil - 1].Kucyki[0].Szczescie2;
                this.wiekStart = this.profilData[MENU.grany_profil - 1].Kucyki[0].WiekStart2;
                this.wiek = this.profilData[MENU.grany_profil - 1].Kucyki[0].Wiek2;
                this.stanCywilny = this.profilData[MENU.grany_profil - 1].Kucyki[0].StanCywilny2;
                this.aspiracje = this.profilData[MENU.grany_profil - 1].Kucyki[0].Aspiracje2;
                this.zdrowie = this.profilData[MENU.grany_profil - 1].Kucyki[0].Zdrowie2;
                this.dzieci = this.profilData[MENU.grany_profil - 1].Kucyki[0].Dzieci2;
                this.awanse = this.profilData[MENU.grany_profil - 1].Kucyki[0].Awanse2;
                this.dziennyPrzychod = this.profilData[MENU.grany_profil - 1].Kucyki[0].DziennyPrzychod2;
                this.dziennyPrzychodStart = this.profilData[MENU.grany_profil - 1].Kucyki[0].DziennyPrzychodStart2;
                this.przepracowanyCzas = this.profilData[MENU.grany_profil - 1].Kucyki[0].PrzepracowanyCzas2;
                this.lubiRozmawiacO = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacO2;
                this.ulubionyKucyk = this.profilData[MENU.grany_profil - 1].Kucyki[0].UlubionyKucyk2;
                this.nielubianyKucyk = this.profilData[MENU.grany_profil - 1].Kucyki[0].NielubianyKucyk2;
                this.lubiRozmawiacOPieniadzach = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacOPieniadzach2;
                this.lubiRozmawiacODzieciach = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacODzieciach2;
                this.lubiRozmawiacODomu = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacODomu2;
                this.lubiRozmawiacORodzinie = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacORodzinie2;
                this.lubiRozmawiacOKucykach = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacOKucykach2;
                this.lubiRozmawiacOPogodzie = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacOPogodzie2;
                this.lubiRozmawiacOPracy = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacOPracy2;
                this.lubiRozmawiacOZabawie = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacOZabawie2;
                this.lubiRozmawiacOUrodzie = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacOUrodzie2;
                this.lubiRozmawiacOTrendach = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacOTrendach2;
                this.lubiRozmawiacOZainteresowaniach = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacOZainteresowaniach2;
                // The suffix 2 follows the cup number, so Puchar12 is cup 1 of slot 1 and Puchar52
                // is cup 5, not cups twelve and fifty-two.
                this.puchar1 = this.profilData[MENU.grany_profil - 1].Kucyki[0].Puchar12;
                this.puchar2 = this.profilData[MENU.grany_profil - 1].Kucyki[0].Puchar22;
                this.puchar3 = this.profilData[MENU.grany_profil - 1].Kucyki[0].Puchar32;
                this.puchar4 = this.profilData[MENU.grany_profil - 1].Kucyki[0].Puchar42;
                this.puchar5 = this.profilData[MENU.grany_profil - 1].Kucyki[0].Puchar52;
                this.statUroda = this.profilData[MENU.grany_profil - 1].Kucyki[0].Uroda2;
                this.statWiedza = this.profilData[MENU.grany_profil - 1].Kucyki[0].Wiedza2;
                this.statTowarzyskosc = this.profilData[MENU.grany_profil - 1].Kucyki[0].Towarzyskosc2;
                this.statKondycja = this.profilData[MENU.grany_profil - 1].Kucyki[0].Kondycja2;
                // IloscZawodow2 and the suffix-2 profession values are load-only for slot 1, as in
                // slot 0.
                this.iloscZawodow = this.profilData[MENU.grany_profil - 1].Kucyki[0].IloscZawodow2;
                this.zawodFryzjer = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZawodFryzjer2;
                this.zawodKucharz = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZawodKucharz2;
                this.zawodNauczyciel = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZawodNauczyciel2;
                this.zawodLekarz = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZawodLekarz2;
                this.zawodHandlowiec = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZawodHandlowiec2;
                this.zawodTrener = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZawodTrener2;
                this.zawodKelner = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZawodKelner2;
                this.zawodAktor = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZawodAktor2;
                this.mydlo = this.profilData[MENU.grany_profil - 1].Kucyki[0].Mydlo2;
                this.perfumy = this.profilData[MENU.grany_profil - 1].Kucyki[0].Perfumy2;
                this.szczotka = this.profilData[MENU.grany_profil - 1].Kucyki[0].Szczotka2;
                // The CzasController statics take slot 1's suffix-2 counters, replacing the ones
                // saved a moment earlier for the pony being left.
                CzasController.zmiejszWiedza = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszWiedza2;
                CzasController.zmiejszTowarzyskosc = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszTowarzyskosc2;
                CzasController.zmiejszUroda = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszUroda2;
                CzasController.zmiejszKondycja = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszKondycja2;
                CzasController.nieJe = this.profilData[MENU.grany_profil - 1].Kucyki[0].NieJe2;
                CzasController.nieMyjeSie = this.profilData[MENU.grany_profil - 1].Kucyki[0].NieMyjeSie2;
                CzasController.nieSpi = this.profilData[MENU.grany_profil - 1].Kucyki[0].NieSpi2;
                CzasController.skaleczenie = this.profilData[MENU.grany_profil - 1].Kucyki[0].Skaleczenie2;
                CzasController.bolZeba = this.profilData[MENU.grany_profil - 1].Kucyki[0].BolZeba2;
                this.czasMalzenstwaStart = this.profilData[MENU.grany_profil - 1].Kucyki[0].CzasMalzenstwaStart;
                this.czasMalzenstwa = this.profilData[MENU.grany_profil - 1].Kucyki[0].CzasMalzenstwa;
                // dorosly for slot 1 comes from Dorosly2, and spi from Spi2 just below.
                dorosly = this.profilData[MENU.grany_profil - 1].Kucyki[0].Dorosly2;
                this.gralKonkurs = this.profilData[MENU.grany_profil - 1].Kucyki[0].GralKonkurs2;
                spi = this.profilData[MENU.grany_profil - 1].Kucyki[0].Spi2;
            }
            else if (TapControlPC_Mobile.aktywnyKucyk == 2)
            {
                // Slot 2 loads from the suffix-3 fields. If aktywnyKucyk is none of 0, 1 or 2, no
                // branch runs and the live fields still hold the previous pony's values.
                this.nazwa_gracza = this.profilData[MENU.grany_profil - 1].Kucyki[0].Imie3;
                this.plec = this.profilData[MENU.grany_profil - 1].Kucyki[0].Plec3;
                this.zawod = this.profilData[MENU.grany_profil - 1].Kucyki[0].Zawod3;
                kasa_total = this.profilData[MENU.grany_profil - 1].Kucyki[0].Pieniadze3;
                this.udzialWMinigrach = this.profilData[MENU.grany_profil - 1].Kucyki[0].UdzialWMinigrach3;
                this.zwyciestwaWMinigrach = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZwyciestwaWMinigrach3;
                this.statGlod = this.profilData[MENU.grany_profil - 1].Kucyki[0].Glod3;
                this.statEnergia = this.profilData[MENU.grany_profil - 1].Kucyki[0].Energia3;
                this.statHigiena = this.profilData[MENU.grany_profil - 1].Kucyki[0].Higiena3;
                this.statSzczescie = this.profilData[MENU.grany_profil - 1].Kucyki[0].Szczescie3;
                this.wiekStart = this.profilData[MENU.grany_profil - 1].Kucyki[0].WiekStart3;
                this.wiek = this.profilData[MENU.grany_profil - 1].Kucyki[0].Wiek3;
                this.stanCywilny = this.profilData[MENU.grany_profil - 1].Kucyki[0].StanCywilny3;
                this.aspiracje = this.profilData[MENU.grany_profil - 1].Kucyki[0].Aspiracje3;
                this.zdrowie = this.profilData[MENU.grany_profil - 1].Kucyki[0].Zdrowie3;
                this.dzieci = this.profilData[MENU.grany_profil - 1].Kucyki[0].Dzieci3;
                this.awanse = this.profilData[MENU.grany_profil - 1].Kucyki[0].Awanse3;
                this.dziennyPrzychod = this.profilData[MENU.grany_profil - 1].Kucyki[0].DziennyPrzychod3;
                this.dziennyPrzychodStart = this.profilData[MENU.grany_profil - 1].Kucyki[0].DziennyPrzychodStart3;
                this.przepracowanyCzas = this.profilData[MENU.grany_profil - 1].Kucyki[0].PrzepracowanyCzas3;
                this.lubiRozmawiacO = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacO3;
                this.ulubionyKucyk = this.profilData[MENU.grany_profil - 1].Kucyki[0].UlubionyKucyk3;
                this.nielubianyKucyk = this.profilData[MENU.grany_profil - 1].Kucyki[0].NielubianyKucyk3;
                this.lubiRozmawiacOPieniadzach = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacOPieniadzach3;
                this.lubiRozmawiacODzieciach = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacODzieciach3;
                this.lubiRozmawiacODomu = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacODomu3;
                this.lubiRozmawiacORodzinie = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacORodzinie3;
                this.lubiRozmawiacOKucykach = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacOKucykach3;
                this.lubiRozmawiacOPogodzie = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacOPogodzie3;
                this.lubiRozmawiacOPracy = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacOPracy3;
                this.lubiRozmawiacOZabawie = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacOZabawie3;
                this.lubiRozmawiacOUrodzie = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacOUrodzie3;
                this.lubiRozmawiacOTrendach = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacOTrendach3;
                this.lubiRozmawiacOZainteresowaniach = this.profilData[MENU.grany_profil - 1].Kucyki[0].LubiRozmawiacOZainteresowaniach3;
                // The suffix follows the cup number, so Puchar13 to Puchar53 are cups 1 to 5 of
                // slot 2.
                this.puchar1 = this.profilData[MENU.grany_profil - 1].Kucyki[0].Puchar13;
                this.puchar2 = this.profilData[MENU.grany_profil - 1].Kucyki[0].Puchar23;
                this.puchar3 = this.profilData[MENU.grany_profil - 1].Kucyki[0].Puchar33;
                this.puchar4 = this.profilData[MENU.grany_profil - 1].Kucyki[0].Puchar43;
                this.puchar5 = this.profilData[MENU.grany_profil - 1].Kucyki[0].Puchar53;
                this.statUroda = this.profilData[MENU.grany_profil - 1].Kucyki[0].Uroda3;
                this.statWiedza = this.profilData[MENU.grany_profil - 1].Kucyki[0].Wiedza3;
                this.statTowarzyskosc = this.profilData[MENU.grany_profil - 1].Kucyki[0].Towarzyskosc3;
                this.statKondycja = this.profilData[MENU.grany_profil - 1].Kucyki[0].Kondycja3;
                // IloscZawodow3 and the suffix-3 profession values are loaded only; the save
                // branch for slot 2 has no matching writes.
                this.iloscZawodow = this.profilData[MENU.grany_profil - 1].Kucyki[0].IloscZawodow3;
                this.zawodFryzjer = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZawodFryzjer3;
                this.zawodKucharz = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZawodKucharz3;
                this.zawodNauczyciel = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZawodNauczyciel3;
                this.zawodLekarz = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZawodLekarz3;
                this.zawodHandlowiec = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZawodHandlowiec3;
                this.zawodTrener = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZawodTrener3;
                this.zawodKelner = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZawodKelner3;
                this.zawodAktor = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZawodAktor3;
                this.mydlo = this.profilData[MENU.grany_profil - 1].Kucyki[0].Mydlo3;
                this.perfumy = this.profilData[MENU.grany_profil - 1].Kucyki[0].Perfumy3;
                this.szczotka = this.profilData[MENU.grany_profil - 1].Kucyki[0].Szczotka3;
                // The shared CzasController counters now take slot 2's stored values, so the decay
                // and ailments continue from where this pony left off.
                CzasController.zmiejszWiedza = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszWiedza3;
                CzasController.zmiejszTowarzyskosc = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszTowarzyskosc3;
                CzasController.zmiejszUroda = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszUroda3;
                CzasController.zmiejszKondycja = this.profilData[MENU.grany_profil - 1].Kucyki[0].ZmiejszKondycja3;
                CzasController.nieJe = this.profilData[MENU.grany_profil - 1].Kucyki[0].NieJe3;
                CzasController.nieMyjeSie = this.profilData[MENU.grany_profil - 1].Kucyki[0].NieMyjeSie3;
                CzasController.nieSpi = this.profilData[MENU.grany_profil - 1].Kucyki[0].NieSpi3;
                CzasController.skaleczenie = this.profilData[MENU.grany_profil - 1].Kucyki[0].Skaleczenie3;
                CzasController.bolZeba = this.profilData[MENU.grany_profil - 1].Kucyki[0].BolZeba3;
                this.czasMalzenstwaStart = this.profilData[MENU.grany_profil - 1].Kucyki[0].CzasMalzenstwaStart3;
                this.czasMalzenstwa = this.profilData[MENU.grany_profil - 1].Kucyki[0].CzasMalzenstwa3;
                dorosly = this.profilData[MENU.grany_profil - 1].Kucyki[0].Dorosly3;
                this.gralKonkurs = this.profilData[MENU.grany_profil - 1].Kucyki[0].GralKonkurs3;
                // spi is the last value loaded. After this line, this component and CzasController
                // both describe the pony at TapControlPC_Mobile.aktywnyKucyk, apart from the
                // position and rotation, which this method does not apply.
                spi = this.profilData[MENU.grany_profil - 1].Kucyki[0].Spi3;
            }
            
        }
        
    }

}
