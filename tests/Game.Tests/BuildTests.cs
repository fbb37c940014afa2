// The farm's build mode as the start sets it up: the shop places an object where the ground is tapped (price off,
// counters up, crops registered), demolition gives half the price back, and the farm save keeps what was placed.
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Game")]
    public class BuildTests : GameTest
    {
        public BuildTests()
        {
            // The build mode's and the farm screens' flags are static and outlive a run, as they outlive a scene.
            foreach (System.Type type in new[] { typeof(Budowanie), typeof(GUI_farma) })
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
                    if (field.FieldType == typeof(bool)) field.SetValue(null, false);
            GUI_farma.spanie = 0;
            GUI_farma.spi = 0;
            TapControlPC_Mobile.aktywnyKucyk = 0;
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

        // The input that opens the shop, picks item ITEM (from 0) of the section behind the button SECTION and confirms it.
        // The shop's item buttons are the plain buttons after the HUD's four.
        static string Pick(string section, int item)
        {
            return "click budowanieButton2\nframes 1\nclick " + section + "\nframes 1\nclick button #" + (5 + item) + "\nframes 1\nclick znaczekZielony\nframes 2\n";
        }

        // Picks the item, taps the ground at x, z and leaves placing with a right click.
        static string Place(string section, int item, int x, int z)
        {
            return Pick(section, item) + "tap Ground " + x + " 0 " + z + "\nframes 15\nrtap Ground\nframes 2\n";
        }

        const string LeaveForTheMenu = "button wyjscie\nclick menuglowne\nwait 3\n";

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
    
        [Fact]
        public void SpaceTurnsTheObjectAndARightClickEndsPlacing()
        {
            WriteFarmProfile(2500);

            Run("frames 2\n" + Pick("budowanieChodnikiButton", 0) + "hold Space\ntap Ground 2 0 2\nrelease Space\nframes 15\nrtap Ground\nframes 2", "Farma");

            Transform path = Placed("Chodniki", "6_1(Clone)");
            Assert.Equal(90, (int)System.Math.Round(path.eulerAngles.y));
            Assert.False(Budowanie.glue);
            Assert.Single(GameObject.FindGameObjectsWithTag("Budowanie6_1"));
        }

        [Fact]
        public void TooLittleMoneyPlacesNothing()
        {
            WriteFarmProfile(100);
            CzasController.studnia = 0;

            Run("frames 2\n" + Place("budowanieWyposazenieButton", 4, 3, 4), "Farma");

            Assert.Equal(0, GameObject.Find("Wyposazenie").transform.childCount);
            Assert.Equal(100, GUI_farma.kasa_total);
            Assert.Equal(0, CzasController.studnia);
        }

        [Fact]
        public void DemolishingGivesHalfThePriceBack()
        {
            WriteFarmProfile(2500);
            CzasController.studnia = 0;

            string output = Run("frames 2\n" + Place("budowanieWyposazenieButton", 4, 3, 4) + Demolish + "tap 4_5(Clone)\nframes 2", "Farma");

            Assert.Null(Placed("Wyposazenie", "4_5(Clone)"));
            Assert.Equal(2200 + 150, GUI_farma.kasa_total);
            Assert.Equal(0, CzasController.studnia);
            Assert.DoesNotContain("Exception", output);
        }

        [Fact]
        public void AStableWhereThePonySleepsIsNotDemolished()
        {
            WriteFarmProfile(5000);

            // The empty stable goes (the tap in demolition mode does not make it the pony's); then the pony takes the
            // other one as its own (tapped, "go to sleep?" answered back) and it stays.
            Run("frames 2\n" + Place("budowanieStajnieButton", 0, 6, 6) + Place("budowanieStajnieButton", 1, 9, 9)
                + Demolish + "tap 5_2(Clone)\nframes 2\nrtap Ground\nframes 2\ntap 5_1(Clone)\nframes 2\nclick DYMEK_powrot\nframes 2\n"
                + Demolish + "tap 5_1(Clone)\nframes 2", "Farma");

            Assert.NotNull(Placed("Stajnie", "5_1(Clone)"));
            Assert.Null(Placed("Stajnie", "5_2(Clone)"));
            Assert.Equal(1, GUI_farma.stajnia);
            Assert.Equal(1, GUI_farma.rodzajStajni);
            Assert.Equal(5000 - 1000 - 1500 + 750, GUI_farma.kasa_total);
        }

        [Fact]
        public void PlacedObjectsAndCountersAreKeptAndCropsGrowWithTheClock()
        {
            WriteFarmProfile(5000);
            CzasController.studnia = 0;
            GUI_farma.stajnia = 0;

            Run("frames 2\n" + Place("budowanieStajnieButton", 0, 6, 6) + Place("budowanieWyposazenieButton", 4, 3, 4)
                + Place("budowanieWyposazenieButton", 6, 5, 5) + Place("budowanieRoslinyButton", 12, 1, 1) + LeaveForTheMenu, "Farma");
            CzasController.studnia = 0;
            GUI_farma.stajnia = 0;
            // Back the next day, a minute before the hour the crops were set at.
            string profile = Path.Combine(DataFiles, "profil1.xml");
            GameContainer saved = GameContainer.Load(profile);
            saved.Kucyki[0].Dzien = 1;
            saved.Kucyki[0].Godzina = 13;
            saved.Kucyki[0].Minuta = 59;
            saved.Save(profile);
            MENU.grany_profil = 1;

            string output = Run("frames 2\nwait 3", "Farma");

            Assert.Equal(new Vector3(6, 0, 6), Placed("Stajnie", "5_1(Clone)").position);
            Assert.NotNull(Placed("Wyposazenie", "4_5(Clone)"));
            Assert.NotNull(Placed("Rosliny", "2_13(Clone)"));
            Assert.Equal(1, GUI_farma.stajnia);
            Assert.Equal(1, CzasController.studnia);
            Assert.Equal(5000 - 1000 - 300 - 200 - 80, GUI_farma.kasa_total);
            var owoce = GameObject.Find("Czas").GetComponent<OwoceController>();
            Assert.Single(owoce.jablka);
            Assert.Single(owoce.marchewka);
            Assert.True(Placed("Wyposazenie", "4_7(Clone)").GetComponent<WarzywaArray>().warzywa[0].gameObject.activeSelf);
            Assert.DoesNotContain("Exception", output);
        }
    }
}
