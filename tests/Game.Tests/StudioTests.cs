/*
 * Drives the StudioWizazu scene with clicks on its numbered buttons. It checks the preview pony's
 * textures and shown parts, the price, and the profile saved after paying or leaving. Buttons are
 * picked by their position on screen, so a change to the order of the studio's buttons breaks the
 * Picks script and the other scripts.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Game")]
    public class StudioTests : GameTest
    {
        // Page 1 (buttons after close, buy and the page arrow: tabs #1-#5, then the five options #6-#10):
        // coat 2, mane colour 0, tail colour 0, mane kind 3 (a mare's), tail kind 4;
        // page 2 (tabs #1-#3, "none" #4, options #5-#9): glasses 1, clothes 2, tattoo 5.
        const string Picks = "frames 1\nclick button #8\nclick button #2\nclick button #6\nclick button #3\nclick button #6\n"
            + "click button #4\nclick button #8\nclick button #5\nclick button #9\nclick strzalkaDol\nclick button #5\n"
            + "click button #2\nclick button #6\nclick button #3\nclick button #9\n";

        /// <summary>
        /// The flag is static and is checked as true after leaving, so each test clears it first.
        /// </summary>
        public StudioTests()
        {
            LocationController.studioWizazu = false;
        }

        [Fact]
        public void PickingChangesThePreviewAndPayingSavesTheLookMoneyAndClock()
        {
            // 3000 leaves room for the full set of picks, which costs 2800.
            WritePony(3000);

            // This run only previews and nothing is paid; the second run replays the same picks
            // before paying.
            Run(Picks, "StudioWizazu");

            Assert.Equal("KolorSiersci_tekstury[2]", Texture("Kucyk", "_MainTex"));
            Assert.Equal("Ubranie_tekstury[2]", Texture("Kucyk", "_Ubranie"));
            Assert.Equal("Tatuaz_tekstury[5]", Texture("Kucyk", "_Tatuaz"));
            Assert.Equal(new[] { "Grzywa3" }, Shown("Grzywa"));
            Assert.Equal("KolorFryzury_tekstury[0]", Texture("Grzywa3", "_MainTex"));
            Assert.Equal(new[] { "Ogon4" }, Shown("Ogon"));
            Assert.Equal("KolorOgona_tekstury[0]", Texture("Ogon4", "_MainTex"));
            Assert.True(GameObject.Find("Okulary").renderer.enabled);
            Assert.Equal("KolorOkularow_tekstury[1]", Texture("Okulary", "_MainTex"));

            // The saved minutes follow the waits in the script: wait 5 here gives Minuta 5, and
            // wait 2 in the leaving test gives 2.
            string output = Run(Picks + "frames 1\nscreen\nwait 5\nclick znaczekBialy2\nframes 3", "StudioWizazu");

            Assert.Contains("| kasaStudio | 2800 |", output);
            Assert.Contains("scene 11 Miasto", output);
            Assert.True(LocationController.studioWizazu);
            Kucyk saved = Saved();
            // The order is coat, mane colour, tail colour, mane kind, tail kind, glasses, clothes,
            // tattoo, as in the Picks comment.
            Assert.Equal(new[] { 2, 0, 0, 3, 4, 1, 2, 5 }, new[] { saved.KolorSiersci, saved.KolorGrzywy, saved.KolorOgona, saved.Grzywa, saved.Ogon, saved.Okulary, saved.Ubranko, saved.Tatuaz });
            // 3000 less the 2800 shown as the price leaves 200.
            Assert.Equal(200, saved.Pieniadze);
            Assert.Equal(10, saved.Godzina);
            Assert.Equal(5, saved.Minuta);
        }

        [Fact]
        public void TheStudioIsEnteredFromTownAndGoesBackThere()
        {
            WritePony(1000, pony =>
            {
                pony.Scenariusz = 2; pony.Godzina = 12; pony.Glod = 100; pony.Energia = 100; pony.Higiena = 100; pony.Szczescie = "Happy";
                pony.Zdrowie = "Healthy"; pony.StanCywilny = "Single"; pony.Aspiracje = "Money"; pony.Praca = "brak"; pony.BiezacyKurs = "brak";
                pony.LubiRozmawiacO = "None"; pony.Dorosly = 1; pony.CzasMalzenstwaStart = -1; pony.Pogoda = "slonce"; pony.RandCzasTrwania = 1440;
            });

            // The pony enters by touch from town, pays for coat 2 and leaves, then enters again;
            // this shows the studio opens again after the return to town.
            string output = Run("frames 2\ntouch StudioWizazu\nwait 3\nclick button #8\nframes 1\nclick znaczekBialy2\nwait 3\nscreen\nleave StudioWizazu\ntouch StudioWizazu\nwait 3", "Miasto");

            string back = output.Substring(output.IndexOf("scene 34 StudioWizazu"));
            Assert.Contains("scene 11 Miasto", back);
            Assert.Contains("scene 34 StudioWizazu", back.Substring(back.IndexOf("scene 11 Miasto")));
            // 1000 less 300 for coat 2 leaves 700 on the town's money display.
            Assert.Contains("| kasa | 700 |", back);
            Assert.Equal(2, Saved().KolorSiersci);
        }

        [Fact]
        public void LeavingWithoutPayingKeepsTheSavedLook()
        {
            WritePony(3000);

            string output = Run("frames 1\nclick button #8\nwait 2\nclick przyciskZamknij\nframes 3", "StudioWizazu");

            Assert.Contains("scene 11 Miasto", output);
            Assert.True(LocationController.studioWizazu);
            Kucyk saved = Saved();
            // Leaving by przyciskZamknij saves none of the picks: the coat stays 1 and the money
            // 3000, while the clock's minutes still move.
            Assert.Equal(1, saved.KolorSiersci);
            Assert.Equal(3000, saved.Pieniadze);
            Assert.Equal(2, saved.Minuta);
        }

        [Fact]
        public void TooLittleMoneyPaysForNothing()
        {
            WritePony(200);

            string output = Run("frames 1\nclick button #8\nframes 1\nclick znaczekBialy2\nframes 3", "StudioWizazu");

            // With 200 and a coat costing 300 the pay button is not drawn, so the start reports
            // the click as having no control to press.
            Assert.Contains("no control znaczekBialy2 on the screen", output);
            Assert.DoesNotContain("scene 11", output);
            Assert.Equal(1, Saved().KolorSiersci);
            Assert.Equal(200, Saved().Pieniadze);
        }

        [Fact]
        public void GoingBackToTheStartingLookOrTakingSomethingOffIsFree()
        {
            WritePony(300, pony => { pony.Okulary = 2; pony.Ubranko = 3; });

            // Coat 2 and back to 1; page 2: glasses none, clothes none.
            string output = Run("frames 1\nclick button #8\nclick button #7\nclick strzalkaDol\nclick button #4\n"
                + "click button #2\nclick button #4\nframes 1\nscreen\nclick znaczekBialy2\nframes 3", "StudioWizazu");

            // Going back to the saved coat and taking off the glasses and clothes costs nothing,
            // so the price shows 0 and the 300 stays.
            Assert.Contains("| kasaStudio | 0 |", output);
            Kucyk saved = Saved();
            Assert.Equal(300, saved.Pieniadze);
            Assert.Equal(new[] { 1, 0, 0 }, new[] { saved.KolorSiersci, saved.Okulary, saved.Ubranko });
        }

        [Fact]
        public void AStallionPicksFromTheStallionManes()
        {
            // Plec 0 replaces WritePony's default of 1.
            WritePony(1000, pony => pony.Plec = 0);

            Run("frames 1\nclick button #4\nclick button #8\nframes 1", "StudioWizazu");
            // The option that gave Grzywa3 for the mare in Picks gives Grzywa6 for a stallion.
            Assert.Equal(new[] { "Grzywa6" }, Shown("Grzywa"));

            Run("frames 1\nclick button #4\nclick button #8\nclick znaczekBialy2\nframes 3", "StudioWizazu");
            Assert.Equal(6, Saved().Grzywa);
            // 1000 less 500 for the mane.
            Assert.Equal(500, Saved().Pieniadze);
        }

        [Fact]
        public void TheSecondPonyKeepsItsOwnLookAndMoney()
        {
            WritePony(3000, pony => { pony.AktywnyKucyk = 1; pony.KolorSiersci2 = 4; pony.Pieniadze2 = 400; pony.Grzywa2 = 1; pony.Ogon2 = 1; });

            // AktywnyKucyk 1 makes the studio edit the second pony's fields. Button #6 gives coat
            // 0, and the 300 comes off its 400, leaving 100, while the first pony's coat and money
            // stay.
            Run("frames 1\nclick button #6\nclick znaczekBialy2\nframes 3", "StudioWizazu");

            Kucyk saved = Saved();
            Assert.Equal(new[] { 0, 100 }, new[] { saved.KolorSiersci2, saved.Pieniadze2 });
            Assert.Equal(new[] { 1, 3000 }, new[] { saved.KolorSiersci, saved.Pieniadze });
        }

        [Fact]
        public void InTheFirstScenarioTheWelcomeBoardComesUntilSomethingIsBought()
        {
            WritePony(1000, pony => pony.PlanszaStudioWizazu = 0);

            // The board is closed first and then the studio. Leaving without buying keeps
            // PlanszaStudioWizazu at 0, so the board comes again.
            string left = Run("frames 1\nscreen\nclick przyciskZamknij\nframes 1\nclick przyciskZamknij\nframes 3", "StudioWizazu");

            Assert.Contains("| planszaPowitalna |", left);
            Assert.Contains("scene 11 Miasto", left);
            Assert.Equal(0, Saved().PlanszaStudioWizazu);

            string bought = Run("frames 1\nclick przyciskZamknij\nframes 1\nclick znaczekBialy2\nframes 3", "StudioWizazu");

            Assert.Contains("scene 11 Miasto", bought);
            // Buying sets the flag to 1, and the next entry draws no board.
            Assert.Equal(1, Saved().PlanszaStudioWizazu);
            Assert.DoesNotContain("planszaPowitalna", Run("frames 1\nscreen", "StudioWizazu"));
        }

        // Profile 1, played, as the game writes it: a mare of the first scenario who has seen the studio, at 10:00.
        void WritePony(int money, System.Action<Kucyk> change = null)
        {
            Directory.CreateDirectory(DataFiles);
            var pony = new Kucyk
            {
                Imie = "Iskierka", Scenariusz = 1, PlanszaStudioWizazu = 1, OstatniaLokacja = "miasto", Plec = 1,
                KolorSiersci = 1, KolorGrzywy = 2, KolorOgona = 3, Grzywa = 2, Ogon = 1, Pieniadze = money, Godzina = 10
            };
            // The change runs before the save, so each test's tweaks reach the file the studio
            // loads.
            if (change != null) change(pony);
            new GameContainer { Kucyki = new List<Kucyk> { pony } }.Save(Path.Combine(DataFiles, "profil1.xml"));
            // Slot 1 is made the played profile through the static, since no settings file is
            // written.
            MENU.grany_profil = 1;
        }

        Kucyk Saved()
        {
            // Reads the file back, so the checks see only what the studio saved, not the scene's
            // live state.
            return GameContainer.Load(Path.Combine(DataFiles, "profil1.xml")).Kucyki[0];
        }

        static string Texture(string name, string property)
        {
            // Texture names as the host gives them, such as KolorSiersci_tekstury[2], tell which
            // index was applied.
            return GameObject.Find(name).renderer.material.GetTexture(property).name;
        }

        // The parts of the preview pony whose name starts so and whose renderer is on.
        static string[] Shown(string prefix)
        {
            var shown = new List<string>();
            foreach (Transform part in GameObject.Find("Kucyk").transform)
                if (part.name.StartsWith(prefix) && part.renderer.enabled) shown.Add(part.name);
            return shown.ToArray();
        }
    }
}
