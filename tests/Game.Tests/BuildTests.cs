// The farm's build mode as the start sets it up: the shop places an object where the ground is tapped (price off,
// counters up, crops registered), demolition gives half the price back, and the farm save keeps what was placed.
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Game")]
    public class BuildTests : GameTest
    {
        public BuildTests()
        {
            Budowanie.glue = false;
            Budowanie.burzenie = false;
            Budowanie.ukladaj = false;
            Budowanie.edytor_kolizja = false;
            GUI_farma.sklep = false;
        }

        // A grown-up pony on the farm (scenario 2, no tutorial) with the money given, at 14:00 on Monday.
        void WriteFarmProfile(int money, int hour = 14, int day = 0)
        {
            Directory.CreateDirectory(DataFiles);
            var pony = new Kucyk
            {
                Imie = "Iskierka", Scenariusz = 2, Pieniadze = money, Glod = 100, Energia = 100, Higiena = 100, Szczescie = "Happy",
                StanCywilny = "Single", Aspiracje = "Family", Zdrowie = "Healthy", LubiRozmawiacO = "None", UlubionyKucyk = "None",
                NielubianyKucyk = "None", Dzien = day, Godzina = hour, OstatniaLokacja = "farma", Pogoda = "slonce", RandCzasTrwania = 240,
                CzasLosowaniaPogody = 840, Praca = "brak", BiezacyKurs = "brak", Kamien = 1, Jablon = 1, Dorosly = 1,
                CzasMalzenstwaStart = -1, StajniaSpanieID = -1, KucykLOTag = "KucykGlowny",
            };
            new GameContainer { Kucyki = new List<Kucyk> { pony } }.Save(Path.Combine(DataFiles, "profil1.xml"));
            MENU.grany_profil = 1;
        }

        // The input that opens the shop, picks item ITEM (from 0) of section SECTION (1-6), confirms and taps the ground
        // at x, z. The shop's item buttons are the plain buttons after the HUD's four.
        static string Place(string section, int item, int x, int z)
        {
            return "click budowanieButton2\nframes 1\nclick " + section + "\nframes 1\nclick button #" + (5 + item)
                + "\nframes 1\nclick znaczekZielony\nframes 2\ntap Ground " + x + " 0 " + z + "\nframes 15\n";
        }

        const string Demolish = "click budowanieButton2\nframes 1\nclick sklepUsuwanieButton\nframes 2\n";

        static Transform Placed(string group, string name)
        {
            foreach (Transform child in GameObject.Find(group).transform) if (child.name == name) return child;
            return null;
        }

        [Fact]
        public void TheShopPlacesTheWellWhereTheGroundIsTappedForItsPrice()
        {
            WriteFarmProfile(2500);
            CzasController.studnia = 0;

            string output = Run("frames 2\n" + Place("budowanieWyposazenieButton", 4, 3, 4) + "screen", "Farma");

            Transform well = Placed("Wyposazenie", "4_5(Clone)");
            Assert.NotNull(well);
            Assert.Equal(new Vector3(3, 0, 4), well.position);
            Assert.Equal(2200, GUI_farma.kasa_total);
            Assert.Contains("| kasa | 2200 |", output);
            Assert.Equal(1, CzasController.studnia);
            Assert.DoesNotContain("Exception", output);
        }
    }
}
