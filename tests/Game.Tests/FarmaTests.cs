using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Game")]
    public class FarmaTests : GameTest
    {
        // A profile as the new-game flow (WyborLokacji) writes it, scenario 2 (no tutorial), played now.
        Kucyk WriteFarmProfile(System.Action<Kucyk> change = null)
        {
            Directory.CreateDirectory(DataFiles);
            var pony = new Kucyk
            {
                Imie = "Iskierka", Scenariusz = 2, Pieniadze = 2500, Glod = 50, Energia = 100, Higiena = 100, Szczescie = "Happy",
                StanCywilny = "Single", Aspiracje = "Family", Zdrowie = "Healthy", LubiRozmawiacO = "None", UlubionyKucyk = "None",
                NielubianyKucyk = "None", Dzien = 0, Godzina = 14, Minuta = 0, OstatniaLokacja = "farma", Pogoda = "slonce",
                RandCzasTrwania = 240, CzasLosowaniaPogody = 840, Puchar1 = 3, Puchar2 = 3, Puchar3 = 3, Puchar4 = 3, Puchar5 = 3,
                Uroda = 220, Wiedza = 220, Towarzyskosc = 220, Kondycja = 220, Praca = "brak", GazetaWydarzeniaJutro = 1,
                GazetaKonkursyJutro = 1, GazetaPraca2 = 1, GazetaPraca3 = 2, IloscZawodow = 1, ZawodFryzjer = 1, BiezacyKurs = "brak",
                Kamien = 1, Jablon = 1, Dorosly = 1, CzasMalzenstwaStart = -1, StajniaSpanieID = -1, KucykLOTag = "KucykGlowny",
            };
            if (change != null) change(pony);
            new GameContainer { Kucyki = new List<Kucyk> { pony } }.Save(Path.Combine(DataFiles, "profil1.xml"));
            MENU.grany_profil = 1;
            return pony;
        }

        void WriteBackpack(params int[] items)
        {
            new PlecakContainer { Items = new List<int>(items) }.Save(Path.Combine(DataFiles, "profil1_plecak.xml"));
        }

        Kucyk Saved() { return GameContainer.Load(Path.Combine(DataFiles, "profil1.xml")).Kucyki[0]; }

        List<int> SavedItems(string file) { return PlecakContainer.Load(Path.Combine(DataFiles, "profil1_" + file + ".xml")).Items; }

        static int Count(string text, string pattern) { return Regex.Matches(text, pattern).Count; }

        [Fact]
        public void ClockRunsNeedsFallAndTheWeekRollsOver()
        {
            WriteFarmProfile(p => { p.Dzien = 6; p.Godzina = 23; p.Minuta = 50; p.Glod = 100; });

            string shown = Run("frames 2\nscreen\nwait 75\nscreen\nbutton wyjscie\nclick zapiszgre", "Farma");

            Assert.Contains("| labelDzien | Sunday |", shown);
            Assert.Contains("| labelCzas | 23:50 |", shown);
            Assert.Contains("| NazwaGracza | Iskierka |", shown);
            Assert.Contains("| kasa | 2500 |", shown);
            Assert.Contains("| labelDzien | Monday |", shown);
            Assert.Contains("| labelCzas | 1:05 |", shown);
            Kucyk saved = Saved();
            Assert.Equal(0, saved.Dzien);
            Assert.Equal(1, saved.LicznikDni);
            Assert.Equal(90, saved.Glod);      // two hours: 5 each
            Assert.Equal(90, saved.Energia);
            Assert.Equal(90, saved.Higiena);
            Assert.Equal(215, saved.Wiedza);   // the week's knowledge loss, kept in the file
        }

        [Fact]
        public void TravelSavesShowsTheLoadingBarAndAsksForThePlace()
        {
            WriteFarmProfile();
            WriteBackpack(0, 5);

            string shown = Run("frames 2\nclick idzDoButton2\nclick idzDoPark\nwait 1\nscreen\nwait 3", "Farma");

            foreach (string file in new[] { "profil1.xml", "profil1_plecak.xml", "profil1_plecak2.xml", "profil1_plecak3.xml", "profil1_spichlerz.xml", "profil1_jablka.xml", "SaveData_profil_1.xml" })
                Assert.True(File.Exists(Path.Combine(DataFiles, file)), file);
            Assert.Contains("loadingPoint", shown);
            Assert.Contains("scene 12 Park", shown);
            Assert.Equal("farma", LocationController.lastLocation);
        }

        [Fact]
        public void PauseMenuContinuesSetsSavesAndLeaves()
        {
            WriteFarmProfile();

            string shown = Run("frames 2\nbutton wyjscie\nscreen\nclick gramdalej\nframes 1\nbutton wyjscie\nclick ustawienia\nframes 1\nclick ustawieniaMinus\nslider 1 30\nslider 2 40\nframes 1\nclick strzalkaPowrot2\nframes 1\nclick zapiszgre", "Farma");

            Assert.Contains("| gramdalej |", shown);
            Assert.Equal(1, (int)SettingsControllerScript.wyglad);
            Assert.Equal(30, SettingsControllerScript.soundVolume);
            Assert.Equal(40, SettingsControllerScript.effectsVolume);
            Assert.Equal(1, Time.timeScale);
            Assert.True(File.Exists(Path.Combine(DataFiles, "SaveData_profil_1.xml")));
            Assert.Equal(14, Saved().Godzina);

            string left = Run("frames 2\nbutton wyjscie\nclick menuglowne\nwait 3", "Farma");
            Assert.Contains("scene 3 Main Menu", left);
        }

        [Fact]
        public void QuittingTheWindowSavesFirst()
        {
            WriteFarmProfile(p => p.Pieniadze = 700);

            string shown = Run("frames 2\nquit\nframes 5", "Farma");

            Assert.False(Host.HasQuit);
            Host.RunSeconds(3);
            Assert.True(Host.HasQuit);
            Assert.Equal(700, Saved().Pieniadze);
            Assert.True(File.Exists(Path.Combine(DataFiles, "SaveData_profil_1.xml")));
        }
    }
}
