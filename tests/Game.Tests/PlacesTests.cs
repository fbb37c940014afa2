// The places (town, park, pond, forest, entertainment centre) as the start sets them up: the HUD and clock,
// travel, opening hours, the buildings' services, backpack and menus, the minigame entrances, the forest and illness.
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Game")]
    public class PlacesTests : GameTest
    {
        // The screens' open flags are static and outlive a run, as they outlive a scene in the game: every test starts with
        // them closed.
        public PlacesTests()
        {
            // Reflection resets every public static bool on GUI_miasto_park, including minigry3,
            // so any bool field is covered without naming it.
            foreach (FieldInfo field in typeof(GUI_miasto_park).GetFields(BindingFlags.Public | BindingFlags.Static))
                if (field.FieldType == typeof(bool)) field.SetValue(null, false);
            // The entrance test shows minigra left true after a game is chosen, so each place test
            // starts with it false.
            LocationController.minigra = false;
        }

        // A grown-up pony, fed and with money, played from slot 1 at the hour given.
        Kucyk WritePlaceProfile(int hour = 12, System.Action<Kucyk> change = null)
        {
            Directory.CreateDirectory(DataFiles);
            // Needs at 100 and Pieniadze 1000 make later asserts simple offsets from these values.
            // For example, Glod 100 becomes 95 after an hour.
            var pony = new Kucyk
            {
                Imie = "Iskierka", Scenariusz = 2, OstatniaLokacja = "miasto", Godzina = hour, Pieniadze = 1000,
                Glod = 100, Energia = 100, Higiena = 100, Szczescie = "Happy", Zdrowie = "Healthy", StanCywilny = "Single",
                Aspiracje = "Money", Praca = "brak", BiezacyKurs = "brak", LubiRozmawiacO = "None", Dorosly = 1, Dorosly3 = 1,
                CzasMalzenstwaStart = -1, Pogoda = "slonce", RandCzasTrwania = 1440,
            };
            if (change != null) change(pony);
            new GameContainer { Kucyki = new List<Kucyk> { pony } }.Save(Path.Combine(DataFiles, "profil1.xml"));
            MENU.grany_profil = 1;
            return pony;
        }

        Kucyk Saved()
        {
            return GameContainer.Load(Path.Combine(DataFiles, "profil1.xml")).Kucyki[0];
        }

        [Fact]
        public void APlaceLoadsTheProfileDrainsTheNeedsAndItsTravelMenuSavesAndGoesOn()
        {
            WritePlaceProfile();

            // The 61 s wait passes one in-game hour: Godzina goes from 12 to 13, and Glod and
            // Energia from 100 to 95. farmaButton2 opens the travel menu, and idzDoStaw saves
            // "park" before loading 13 Staw.
            string output = Run("frames 2\nscreen\nwait 61\nclick farmaButton2\nframes 2\nclick idzDoStaw\nwait 3", "Park");

            Assert.Contains("| NazwaGracza | Iskierka |", output);
            Assert.Contains("| labelCzas | 12:00 |", output);
            Assert.Contains("scene 13 Staw", output);
            Assert.DoesNotContain("Exception", output);
            Kucyk saved = Saved();
            Assert.Equal("park", saved.OstatniaLokacja);
            Assert.Equal(95, saved.Glod);
            Assert.Equal(95, saved.Energia);
            Assert.Equal(13, saved.Godzina);
            // The forest's travel menu leads on to scene 10 Farma.
            Assert.Contains("scene 10 Farma", Run("frames 2\nclick farmaButton2\nframes 2\nclick idzDoFarma\nwait 3", "Las"));
        }

        [Fact]
        public void AClosedBuildingShowsItsHoursAndAnAdultsOnlyOneTurnsAFoalAway()
        {
            // At hour 23 the Biblioteka is past 7:00 - 22:00, so its controller is disabled and
            // BibliotekaOtwarte is absent. KawiarniaOtwarte is present, so the café is open at 23.
            WritePlaceProfile(23);

            string output = Run("frames 2\ntouch Biblioteka\nwait 1\nscreen", "Miasto");

            Assert.Contains("| godzinyOtwarcia | 7:00 - 22:00 |", output);
            Assert.False(GameObject.Find("Biblioteka").GetComponent<BudynkiGUIController>().enabled);
            Assert.Null(GameObject.Find("BibliotekaOtwarte"));
            Assert.NotNull(GameObject.Find("KawiarniaOtwarte"));

            // przyciskZamknij closes the hours screen, so the café can still be entered in the
            // same visit.
            output = Run("frames 2\ntouch Biblioteka\nwait 1\nclick przyciskZamknij\nframes 2\ntouch Kawiarnia\nwait 1\nscreen", "Miasto");
            Assert.Contains("| kawiarniaKawa1 |", output);

            // With Dorosly 0, the Teatr shows neither its buttons nor its hours.
            WritePlaceProfile(12, pony => pony.Dorosly = 0);
            output = Run("frames 2\ntouch Teatr\nwait 1\nscreen", "Miasto");
            Assert.DoesNotContain("teatrButtonPusty", output);
            Assert.DoesNotContain("godzinyOtwarcia", output);
        }

        [Fact]
        public void AJobNeedsItsProfessionAndAShiftPaysAndPromotes()
        {
            // Only ZawodKelner is set. The Restauracja is tried first, then one café shift pays
            // 30: 1000 + 30 = 1030, with przepracowanyCzas at 1.
            WritePlaceProfile(12, pony => pony.ZawodKelner = 1);
            Run("frames 2\ntouch Restauracja\nwait 1\nclick zapytajOPrace\nwait 3\nclick przyciskZamknij\nframes 2\nleave Restauracja\n"
                + "touch Kawiarnia\nwait 1\nclick zapytajOPrace\nwait 3\nclick pracuj\nwait 3", "Miasto");

            Assert.Equal("kawiarnia", GUI_miasto_park.obecnaPraca);
            Assert.Equal(1030, GUI_miasto_park.kasa_total);
            Assert.Equal(1, GUI_miasto_park.przepracowanyCzas);

            // A shift from PrzepracowanyCzas 49 brings the first promotion and raises
            // dziennyPrzychod from 30 to 60. kasa_total 1030 shows that this shift paid the old
            // 30.
            WritePlaceProfile(12, pony => { pony.Praca = "kawiarnia"; pony.DziennyPrzychod = 30; pony.PrzepracowanyCzas = 49; });
            Run("frames 2\ntouch Kawiarnia\nwait 1\nclick pracuj\nwait 3", "Miasto");
            Assert.Equal(1, GUI_miasto_park.awanse);
            Assert.Equal(60, GUI_miasto_park.dziennyPrzychod);
            Assert.Equal(1030, GUI_miasto_park.kasa_total);
        }

        [Fact]
        public void BuildingServicesChangeStatsAndPassAnHour()
        {
            // Each of the four services passes an hour, 12 + 4 = 16. Stats at 300 leave room below
            // the cap.
            WritePlaceProfile(12, pony => { pony.Glod = 20; pony.Uroda = 300; pony.Wiedza = 300; pony.Towarzyskosc = 300; });
            string output = Run("frames 2\ntouch Biblioteka\nwait 1\nclick akcjaButtonBiblioteka\nwait 3\nclick przyciskZamknij\nframes 2\n"
                + "touch Kawiarnia\nwait 1\nclick kawiarniaKawa1\nwait 3\nclick przyciskZamknij\nframes 2\n"
                + "touch SalonPieknosci\nwait 1\nclick salonStrzyzenie\nwait 3\nclick przyciskZamknij\nframes 2\n"
                + "touch Teatr\nwait 1\nscreen\nclick teatrButtonPusty\nframes 2\nclick znaczekBialy\nwait 3", "Miasto");

            Assert.Equal(305, GUI_miasto_park.statWiedza);
            // The café's +70 is offset by 5 of Glod for each of the four hours: 20 - 20 + 70 = 70.
            Assert.Equal(20 - 5 - 5 + 70 - 5 - 5, GUI_miasto_park.statGlod);
            Assert.Equal(305, GUI_miasto_park.statUroda);
            Assert.Equal(320, GUI_miasto_park.statTowarzyskosc);
            Assert.Equal(16, CzasController.godzinaGlobal);
            Assert.Contains("| teatrButtonPusty |", output);
            // The expected money is 1000 minus 25 and 20 for two services, minus the first film's
            // price read from the Teatr component.
            Assert.Equal(1000 - 25 - 20 - GameObject.Find("Teatr").GetComponent<BudynkiGUIController>().teatrRepertuarFilmyCeny[0], GUI_miasto_park.kasa_total);
        }

        // The new day is counted when the clock is seen in the first hour; hours added in the evening can land past it.
        [Fact]
        public void HoursAddedInTheEveningPastOneOClockCountTheNewDay()
        {
            // 22 + 4 = 26 wraps to hour 2. The day counter still reaches 1.
            WritePlaceProfile(22);
            Run("frames 2", "Miasto");

            GameObject.Find("Czas").SendMessage("AddGodziny", 4);
            Host.RunFrames(2);

            Assert.Equal(2, CzasController.godzinaGlobal);
            Assert.Equal(1, CzasController.licznikDniGlobal);
        }

        [Fact]
        public void AUniversityCourseCostsMoneyAndItsLastSessionGivesTheProfession()
        {
            WritePlaceProfile();
            // The first uniwersytetZapiszSie button enrols in "fryzjer" for 300: 1000 - 300 = 700.
            Run("frames 2\ntouch Uniwersytet\nwait 1\nclick uniwersytetZapiszSie #1\nframes 2", "Miasto");
            Assert.Equal("fryzjer", GUI_miasto_park.biezacyKurs);
            Assert.Equal(700, GUI_miasto_park.kasa_total);

            // One more session from KursCzas 29 ends the course. It grants zawodFryzjer, resets
            // biezacyKurs to "brak" and counts one profession.
            WritePlaceProfile(12, pony => { pony.BiezacyKurs = "fryzjer"; pony.KursCzas = 29; });
            Run("frames 2\ntouch Uniwersytet\nwait 1\nclick uniwersytetIdzNaKurs\nwait 3", "Miasto");
            Assert.Equal(1, GUI_miasto_park.zawodFryzjer);
            Assert.Equal("brak", GUI_miasto_park.biezacyKurs);
            Assert.Equal(1, GUI_miasto_park.iloscZawodow);
        }

        [Fact]
        public void TheShopSellsAnItemIntoTheBackpack()
        {
            WritePlaceProfile();
            string output = Run("frames 2\ntouch Sklep\nwait 1\nclick sklepJedzenie\nframes 2\nclick button #2\nframes 2\nclick znaczekZielony\nframes 2\n"
                + "click przyciskZamknij\nframes 2\nkey I\nframes 2\nwait 1\nclick button #5\nframes 2\nscreen", "Miasto");

            // 1000 - 10 = 990, with item 1 as the only backpack entry.
            Assert.Equal(990, GUI_miasto_park.kasa_total);
            Assert.Contains("| kasa | 6 |", output);   // half of item 1's 12, as on the farm
            Assert.Equal(new[] { 1 }, GameObject.Find("!GUI_lokacja").GetComponent<PlecakController>().plecakItemsArray);
        }

        [Fact]
        public void StatisticsNewspaperAndMenuOpenInAPlace()
        {
            WritePlaceProfile();
            // In Staw, the button wyjscie opens the menu with gramdalej, and zapiszgre saves
            // "staw" as OstatniaLokacja.
            string output = Run("frames 2\nclick statystykiButton2\nwait 1\nscreen\nclick przyciskZamknij\nframes 2\n"
                + "click gazetaButton\nframes 2\nscreen\nclick gazetaPowrot\nframes 2\nbutton wyjscie\nframes 2\nscreen\nclick zapiszgre\nframes 2", "Staw");

            Assert.Contains("| statystykiNapisy | Healthy |", output);
            Assert.Contains("| gazetaPowrot |", output);
            Assert.Contains("| gramdalej |", output);
            Assert.Equal("staw", Saved().OstatniaLokacja);
        }

        [Fact]
        public void AnEntranceInItsHoursOpensItsGamesAndAGameAsksForItsStartScene()
        {
            WritePlaceProfile();
            // At noon the circus entrance lists its games. Choosing minigryBalansowanie sets
            // rodzajGry, minigra and lastLocation, raises UdzialWMinigrach from 0 to 1 and loads
            // 20 MinigryStart.
            string output = Run("frames 2\ntouch Wejscie_cyrk\nframes 2\nscreen\nclick minigryBalansowanie\nwait 3", "CentrumRozrywki");

            Assert.Contains("| minigryBalansowanie |", output);
            Assert.DoesNotContain("Exception", output);
            Assert.Contains("scene 20 MinigryStart", output);
            Assert.Equal(gry.balansowanie, LocationController.rodzajGry);
            Assert.True(LocationController.minigra);
            Assert.Equal("centrumRozrywki", LocationController.lastLocation);
            Assert.Equal(1, Saved().UdzialWMinigrach);
            // Back from the game at the door: the entrance opens once the pony has left it.
            Assert.Contains("| minigryBalansowanie |", Run("frames 2\ntouch Wejscie_cyrk\nleave Wejscie_cyrk\ntouch Wejscie_cyrk\nframes 2\nscreen", "CentrumRozrywki"));

            // Hour 3 is before the aquapark's 7:00 - 20:00, so minigry3 stays false. minigra is
            // cleared because the run above left it set.
            WritePlaceProfile(3);
            LocationController.minigra = false;
            output = Run("frames 2\ntouch Wejscie_aquapark\nwait 1\nscreen", "CentrumRozrywki");
            Assert.Contains("| godzinyOtwarcia | 7:00 - 20:00 |", output);
            Assert.False(GUI_miasto_park.minigry3);
        }

        [Fact]
        public void ForestFruitAndAMushroomArePickedUp()
        {
            WritePlaceProfile();
            // Picking up the forest fruit deactivates it, and both pickups set podniesiono.
            Run("frames 2\ntap OwocLas\nframes 2\ntap Grzybek\nframes 2", "Las");

            Assert.False(GameObject.Find("DrzewoLas").GetComponent<OwoceArrayLas>().owoc.gameObject.activeSelf);
            Assert.True(GameObject.Find("DrzewoLas").GetComponent<OwoceArrayLas>().podniesiono);
            Assert.True(GameObject.Find("Grzybek").GetComponent<GrzybekSpawn>().podniesiono);
        }

        [Fact]
        public void AHungryPonyFallsIllAndThePharmacyCuresIt()
        {
            // Glod 0 with NieJe 6 shows "Stomach ache" after one hour. "Sparkle Rising" is quoted
            // because the object name has a space, and aptekaLekarstwo1 brings zdrowie back to
            // "Healthy".
            WritePlaceProfile(12, pony => { pony.Glod = 0; pony.NieJe = 6; });
            string output = Run("wait 61\nframes 2\nclick statystykiButton2\nwait 1\nscreen\nclick przyciskZamknij\nframes 2\n"
                + "touch Apteka\ntouch \"Sparkle Rising\"\nwait 1\nclick aptekaLekarstwo1\nwait 3", "Miasto");

            Assert.Contains("| statystykiNapisy | Stomach ache |", output);
            Assert.True(GameObject.Find("Apteka/AptekaOtwarte/Sparkle Rising").GetComponent<SparkleRisingShowHide>().kolor.a > 0);   // its ring shown
            Assert.Equal("Healthy", GameObject.Find("!GUI_lokacja").GetComponent<GUI_miasto_park>().zdrowie);
        }

        [Fact]
        public void AStatStopsAtItsCap()
        {
            // Glod 95 + 70 stops at 100, and the hour then takes 5, giving 95. Uroda 998 stops at
            // 1000.
            WritePlaceProfile(12, pony => { pony.Glod = 95; pony.Uroda = 998; });
            Run("frames 2\ntouch Kawiarnia\nwait 1\nclick kawiarniaKawa1\nwait 3\nclick przyciskZamknij\nframes 2\n"
                + "touch SalonPieknosci\nwait 1\nclick salonStrzyzenie\nwait 3", "Miasto");

            Assert.Equal(100 - 5, GUI_miasto_park.statGlod);
            Assert.Equal(1000, GUI_miasto_park.statUroda);
        }

        [Fact]
        public void NothingCanBeBoughtWithoutTheMoney()
        {
            // With 10 in money the café offers no kawiarniaKawa button, and kasa_total stays 10.
            WritePlaceProfile(12, pony => pony.Pieniadze = 10);
            string output = Run("frames 2\ntouch Kawiarnia\nwait 1\nscreen", "Miasto");

            Assert.DoesNotContain("kawiarniaKawa", output);
            Assert.Equal(10, GUI_miasto_park.kasa_total);
        }
    }
}
