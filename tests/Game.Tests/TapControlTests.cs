/*
 * Plays the farm scene for a married profile with a partner and a foal, driving taps, clicks and
 * triggers through InputHost and Host. It checks walking, sleeping in a stable, switching pony,
 * talks, the garden beds, the granary and the shower. Profile files, placed objects and the carrot
 * bed are written before Run loads the farm; later steps go on in the same loaded scene through
 * TapOn, Save and direct host calls. The constructor clears static GUI_farma and
 * TapControlPC_Mobile fields, which outlive a scene and would otherwise carry from one test into
 * the next.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Game")]
    public class TapControlTests : GameTest
    {
        public TapControlTests()
        {
            // Every public static bool of GUI_farma is set false by reflection, so flags such as
            // spichlerz start cleared however many there are.
            foreach (System.Reflection.FieldInfo field in typeof(GUI_farma).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
                if (field.FieldType == typeof(bool)) field.SetValue(null, false);
            TapControlPC_Mobile.aktywnyKucyk = 0;
            TapControlPC_Mobile.zmianaKucyka = false;
            // The fields that are not bools are cleared one by one.
            GUI_farma.spanie = 0;
            GUI_farma.iloscMarchewek = 0;
            GUI_farma.spi = 0;
        }

        // A married profile with a foal, scenario 2 (no tutorial), on the farm at 14:00.
        Kucyk WriteProfile(System.Action<Kucyk> change = null)
        {
            Directory.CreateDirectory(DataFiles);
            var pony = new Kucyk
            {
                Imie = "Iskierka", Imie2 = "Bursztyn", Imie3 = "Iskra", Scenariusz = 2, Pieniadze = 2500, Pieniadze2 = 300, Pieniadze3 = 7,
                Glod = 50, Energia = 40, Higiena = 20, Glod2 = 80, Energia2 = 90, Higiena2 = 60, Glod3 = 30, Energia3 = 70, Higiena3 = 10,
                Szczescie = "Happy", Szczescie2 = "Happy", Szczescie3 = "Happy", StanCywilny = "Married", Dzieci = 1,
                Aspiracje = "Family", Zdrowie = "Healthy", Zdrowie2 = "Healthy", Zdrowie3 = "Healthy", LubiRozmawiacO = "None",
                UlubionyKucyk = "None", NielubianyKucyk = "None", Dzien = 0, Godzina = 14, Minuta = 0, OstatniaLokacja = "farma",
                Pogoda = "slonce", RandCzasTrwania = 240, CzasLosowaniaPogody = 840, Puchar1 = 3, Puchar2 = 3, Puchar3 = 3,
                Puchar4 = 3, Puchar5 = 3, Uroda = 220, Wiedza = 220, Towarzyskosc = 50, Kondycja = 220, Praca = "brak",
                IloscZawodow = 1, BiezacyKurs = "brak", Kamien = 1, Jablon = 1, Dorosly = 1, Dorosly3 = 1, CzasMalzenstwaStart = -1,
                UkonczonyScenariusz = 1, StajniaSpanieID = -1, StajniaSpanieID2 = -1, StajniaSpanieID3 = -1, KucykLOTag = "KucykGlowny",
                posX = 0, posZ = 0, posX2 = 10, posZ2 = 0, posX3 = 0, posZ3 = 10,
            };
            // The change is applied before the save so it reaches what the farm loads; the pony
            // returned is the one written.
            if (change != null) change(pony);
            new GameContainer { Kucyki = new List<Kucyk> { pony } }.Save(Path.Combine(DataFiles, "profil1.xml"));
            MENU.grany_profil = 1;
            return pony;
        }

        Kucyk Saved() { return GameContainer.Load(Path.Combine(DataFiles, "profil1.xml")).Kucyki[0]; }

        static Transform Player() { return GameObject.Find("KUCYK").transform; }

        // Objects placed by the build mode, as the farm save holds them: group, prefab name, place, stable id.
        void WritePlaced(params object[] obiekty)
        {
            var dane = new GameSaveLoad.ObiektyContainer { Obiekty = new List<GameSaveLoad.Obiekt>() };
            // Arguments come in fives: group, prefab name, x, z, id. For example, (4, "5_1", 20,
            // 0, 3) is one stable with id 3 at x 20, z 0. Each value is cast straight back, so the
            // numbers must be passed as int.
            for (int i = 0; i < obiekty.Length; i += 5)
                dane.Obiekty.Add(new GameSaveLoad.Obiekt { Grupa = (int)obiekty[i], Nazwa = (string)obiekty[i + 1], posX = (int)obiekty[i + 2], posZ = (int)obiekty[i + 3], ID = (int)obiekty[i + 4] });
            // FileMode.Create replaces any earlier file, so each call writes the whole placed set.
            using (var stream = new FileStream(Path.Combine(DataFiles, "SaveData_profil_1.xml"), FileMode.Create))
                new System.Xml.Serialization.XmlSerializer(typeof(GameSaveLoad.ObiektyContainer)).Serialize(stream, dane);
        }

        void WriteCarrotBed(Owoc marchewka)
        {
            // The kind is set here, so callers give only the state of the bed.
            marchewka.Rodzaj = "marchewka";
            new OwoceContainer { Owoce = new List<Owoc> { marchewka } }.Save(Path.Combine(DataFiles, "profil1_marchewka.xml"));
        }

        // Goes on in the scene loaded: a tap on the object named (under the parent named), as the start plays it.
        static void TapOn(string name, string parent = null)
        {
            // The first match in Host.AllObjects is tapped; the parent filter picks a child, such
            // as the carrot "0" under a bed.
            foreach (GameObject found in Host.AllObjects())
                if (found.name == name && (parent == null || (found.transform.parent != null && found.transform.parent.name == parent)))
                {
                    InputHost.Tap(found, found.transform.position, 0);
                    Host.RunFrames(4);
                    return;
                }
            // Fails the test by name when nothing matches, rather than tapping nothing.
            Assert.Fail("no object " + name);
        }

        // The pause menu's save.
        static void Save()
        {
            // The save goes through the pause menu: the wyjscie button opens it, and zapiszgre is
            // clicked two frames later.
            InputHost.Button("wyjscie");
            Host.RunFrames(2);
            InputHost.Click("zapiszgre");
            Host.RunFrames(3);
        }

        static Owoc Carrot() { return ((OwoceController)Object.FindObjectOfType(typeof(OwoceController))).marchewka[0]; }

        static GUI_farma Gui() { return (GUI_farma)Object.FindObjectOfType(typeof(GUI_farma)); }

        static TapControlPC_Mobile Tap() { return Player().GetComponent<TapControlPC_Mobile>(); }

        [Fact]
        public void ATapOnTheGroundWalksThePonyThere()
        {
            // posX -6 and rotY 90 are read back as the pony's start; the partner and the foal take
            // posX2 10 and posZ3 10 from WriteProfile.
            WriteProfile(p => { p.posX = -6; p.rotY = 90; });

            Run("frames 2", "Farma");
            Assert.Equal(new Vector3(-6, 0, 0), Player().position);   // each pony continues where the save left it
            Assert.Equal(90, Mathf.Round(Player().eulerAngles.y));
            Assert.Equal(new Vector3(10, 0, 0), GameObject.Find("KucykPartner").transform.position);
            Assert.Equal(new Vector3(0, 0, 10), GameObject.Find("KucykDziecko").transform.position);
            InputHost.Tap(GameObject.Find("Ground"), new Vector3(4, 0, 3), 0);
            Host.RunSeconds(3);

            // Only x and z are compared, using the pony's own height, within half a unit of the
            // tapped point.
            Assert.True((Player().position - new Vector3(4, Player().position.y, 3)).magnitude < 0.5f);
        }

        [Fact]
        public void ABlockedOrStoppedPonyStaysStillUntilLetGo()
        {
            WriteProfile();
            Run("frames 2", "Farma");
            Vector3 start = Player().position;
            GameObject teren = GameObject.Find("Ground");

            // block drops taps while it is set. StopMoving keeps the pony still even when it is
            // unblocked, and only StartMoving lets the same tap walk it.
            Tap().block = true;
            InputHost.Tap(teren, new Vector3(6, 0, 6), 0);
            Host.RunSeconds(2);
            Assert.Equal(start, Player().position);

            Tap().block = false;
            Tap().StopMoving();
            InputHost.Tap(teren, new Vector3(6, 0, 6), 0);
            Host.RunSeconds(2);
            Assert.Equal(start, Player().position);

            Tap().StartMoving();
            InputHost.Tap(teren, new Vector3(6, 0, 6), 0);
            Host.RunSeconds(3);
            Assert.True((Player().position - new Vector3(6, Player().position.y, 6)).magnitude < 0.5f);
        }

        [Fact]
        public void ThePonySleepsInItsStableUntilRestedAndWakes()
        {
            WriteProfile();
            // One stable, group 4 prefab 5_1 at x 20, with id 3.
            WritePlaced(4, "5_1", 20, 0, 3);

            string shown = Run("frames 2\ntap 5_1(Clone)\nframes 2\nscreen\nclick DYMEK_idz_spac\nframes 2", "Farma");

            Assert.Contains("| DYMEK_idz_spac |", shown);
            Assert.Equal(20, Player().position.x, 1);
            // Tapping the stable and choosing DYMEK_idz_spac puts the pony at x 20 and sets spi to
            // 1.
            Assert.Equal(1, GUI_farma.spi);

            // Over 240 seconds of play Energia rises from 40 to 95 or more. The pony is then
            // awake, back at x 0, and time runs at normal speed.
            Host.RunSeconds(240);
            Save();

            Assert.Equal(0, GUI_farma.spi);
            Assert.Equal(1, Time.timeScale);
            Assert.Equal(0, Player().position.x, 1);
            Kucyk saved = Saved();
            Assert.InRange(saved.Energia, 95, 100);
            // The stable slept in, id 3, is kept in the save.
            Assert.Equal(3, saved.StajniaSpanieID);
        }

        [Fact]
        public void WakeUpLeavesTheStable()
        {
            WriteProfile();
            WritePlaced(4, "5_1", 20, 0, 3);

            // After DYMEK_obudz_sie, a tap on the ground at x 3 walks the pony there, which shows
            // it has left the stable.
            string shown = Run("frames 2\ntap 5_1(Clone)\nframes 2\nclick DYMEK_idz_spac\nframes 2\nscreen\nclick DYMEK_obudz_sie\nframes 2\ntap Ground 3 0 0\nwait 1", "Farma");

            Assert.Contains("| DYMEK_obudz_sie |", shown);
            Assert.Equal(0, GUI_farma.spi);
            Assert.Equal(3, Player().position.x, 0);
        }

        [Fact]
        public void OnlyThePonysOwnStableOffersSleep()
        {
            // The pony's own stable is id 3 at x 20; the other is id 4 at x -20.
            WriteProfile(p => p.StajniaSpanieID = 3);
            WritePlaced(4, "5_1", 20, 0, 3, 4, "5_1", -20, 0, 4);

            Run("frames 2", "Farma");
            Transform[] stajnie = { GameObject.Find("Stajnie").transform.GetChild(0), GameObject.Find("Stajnie").transform.GetChild(1) };

            Assert.Same(stajnie[0], Tap().stajniaSpanie[0]);
            Assert.Equal(0, stajnie[0].GetComponent<StajniaSpanie>().SprawdzCzyStajniaJestPusta());
            Assert.Equal(1, stajnie[1].GetComponent<StajniaSpanie>().SprawdzCzyStajniaJestPusta());
            // Tapping the other stable leaves spanie at 0; only the pony's own stable sets it to
            // 1.
            Tap().Tap(stajnie[1], stajnie[1].position);
            Assert.Equal(0, GUI_farma.spanie);
            Tap().Tap(stajnie[0], stajnie[0].position);
            Assert.Equal(1, GUI_farma.spanie);
        }

        [Fact]
        public void ThePonyListSwitchesToThePartnerAndTheFoalAndBack()
        {
            WriteProfile();

            // The script switches to Bursztyn, then to Iskra, then back to Bursztyn, and saves
            // from the pause menu, so the saved AktywnyKucyk 1 is Bursztyn.
            string shown = Run("frames 2\nclick button\nframes 1\nclick Bursztyn\nframes 3\nscreen\nclick button\nframes 1\nclick Iskra\nframes 3\nscreen\nclick button\nframes 1\nclick Bursztyn\nframes 3\nbutton wyjscie\nclick zapiszgre", "Farma");

            Assert.Contains("| NazwaGracza | Bursztyn |", shown);
            Assert.Contains("| kasa | 300 |", shown);
            Assert.Contains("| NazwaGracza | Iskra |", shown);
            Assert.Contains("| kasa | 7 |", shown);
            Assert.False(TapControlPC_Mobile.zmianaKucyka);
            Kucyk saved = Saved();
            Assert.Equal(1, saved.AktywnyKucyk);
            // Each pony keeps the money and energy written in WriteProfile, so the switches moved
            // nothing between them.
            Assert.Equal(2500, saved.Pieniadze);
            Assert.Equal(300, saved.Pieniadze2);
            Assert.Equal(7, saved.Pieniadze3);
            Assert.Equal(40, saved.Energia);
            Assert.Equal(90, saved.Energia2);
            Assert.Equal(70, saved.Energia3);
        }

        [Fact]
        public void WalkingUpToTheTappedPartnerOpensTheRelationsAndATalkRaisesThem()
        {
            WriteProfile();

            string shown = Run("frames 2\ntap KucykPartner\nwait 1\ntouch KucykPartnerTrigger\nframes 2\nscreen\nclick DYMEK_dowcip_o_policjantach\nframes 10", "Farma");
            Assert.Equal(new Vector3(0.2f, 0.2f, 0.2f), GameObject.Find("DymekTarget").transform.localScale);
            // From here the host's log lines are added to the printout, so the talk's messages can
            // be checked.
            Host.Log = line => shown += line + "\n";
            Host.RunSeconds(8);

            Assert.Contains("Relations", shown);
            Assert.DoesNotContain("no receiver", shown);
            Assert.Equal("koniec", GameObject.Find("KucykPartner").GetComponentInChildren<FarmaAnimationController>().relacjeAnimacja);
            // Towarzyskosc 50 in the profile rises by one after the talk.
            Assert.Equal(51, Gui().statTowarzyskosc);
            Assert.Same(Player(), GameObject.Find("DymekPlayer").GetComponent<DymekController>().target);
            Assert.Equal("KucykPartner", Gui().targetLink.parent.name);

            InputHost.Click("balansowanieNaPilce");   // the partner's two-player game counts in the farm's save
            Host.RunFrames(3);
            Assert.Equal(1, Saved().UdzialWMinigrach);
        }

        [Fact]
        public void WaterFromTheWellWatersADryBedAndARipeCarrotGoesIntoTheBackpack()
        {
            WriteProfile();
            // A well, 4_5 at (8, 8), and a carrot bed, 4_7 at (5, 5), both in group 3.
            WritePlaced(3, "4_5", 8, 8, 0, 3, "4_7", 5, 5, 0);
            WriteCarrotBed(new Owoc { Konewka = 1, WydaneOwoce = 1, Warzywo0 = 1 });

            // Thirty frames pass before the first tap; tapping the bed without water leaves
            // Konewka at 1.
            Run("frames 30\ntap 4_7(Clone)\nframes 2", "Farma");
            Assert.Equal(1, Carrot().Konewka);

            TapOn("4_5(Clone)");
            TapOn("4_7(Clone)");
            // Well, then bed, then the bed's child "0": the water is used up (maWode 0), and the
            // carrot goes into the backpack as item 0.
            TapOn("0", "4_7(Clone)");

            Assert.Equal(0, Carrot().Konewka);
            Assert.Equal(0, Gui().maWode);
            Assert.Equal(0, Carrot().Warzywo0);
            Assert.Equal(new List<int> { 0 }, Gui().GetComponent<PlecakController>().plecakItems);
            Assert.Equal(1, GUI_farma.iloscMarchewek);
        }

        [Fact]
        public void TheSpadeDigsADriedBedOver()
        {
            // Dzien 3 in the profile is set against the bed's Dzien 0 and Suche 1.
            WriteProfile(p => p.Dzien = 3);
            WritePlaced(3, "4_7", 5, 5, 0);
            WriteCarrotBed(new Owoc { Suche = 1, Dzien = 0 });

            Run("frames 30\ntap 4_7(Clone)\nframes 2", "Farma");

            Assert.Equal(0, Carrot().Suche);
            // Digging over clears Suche and sets the bed's day to the profile's day, 3.
            Assert.Equal(3, Carrot().Dzien);
            Assert.Equal("normalne", GameObject.Find("4_7(Clone)").GetComponent<WarzywaArray>().status);
        }

        [Fact]
        public void TheGranaryOpensAndTheShowerWashes()
        {
            WriteProfile();
            WritePlaced(3, "4_1", 8, 8, 0, 3, "4_2", -8, 8, 0);

            string shown = Run("frames 2\ntap 4_2(Clone)\nframes 2\ntap 4_1(Clone)\nframes 2\nscreen", "Farma");

            // Higiena 20 in the profile plus the shower gives 70.
            Assert.Equal(70, Gui().statHigiena);
            Assert.True(GUI_farma.spichlerz);
        }

        [Fact]
        public void AfterASwitchTheShowerUsesTheSoapOfThePonyNowActive()
        {
            WriteProfile();
            WritePlaced(3, "4_2", -8, 8, 0);
            // Only the backpack file with suffix 2 holds the soap, item 49; the shower after
            // switching to Bursztyn uses it.
            new PlecakContainer { Items = new List<int> { 49 } }.Save(Path.Combine(DataFiles, "profil1_plecak2.xml"));

            Run("frames 2\nclick button\nframes 1\nclick Bursztyn\nframes 3\nclick arrowExit\nframes 1\ntap 4_2(Clone)\nframes 2", "Farma");

            Assert.Equal(80, Gui().statHigiena);   // 70 and 10 for the partner's soap
        }
    }
}
