/*
 * Tests the farm scene by writing the files it reads, running scripted input, and then reading
 * back saved files and static fields. The files written are the profile XML, backpack and granary
 * item lists, the placed-objects save and a park AI list. WriteFarmProfile builds a complete
 * scenario 2 profile, lets a test change fields, and marks profile 1 as played. WriteBackpack and
 * WriteFarmSave write the companion files under the same "profil1" naming. The constructor clears
 * static flags between tests because they survive scene loads. Tests that check saved data first
 * run "button wyjscie" and "click zapiszgre" so the profile is on disk before Saved reads it.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Shares the collection with the other game tests so none of them run in parallel over the
    /// same static fields.
    /// </summary>
    [Collection("Game")]
    public class FarmaTests : GameTest
    {
        // The farm's panels are static flags (they outlive a scene, as in the game): each test starts with all closed.
        public FarmaTests()
        {
            // Reflection sets every public static bool on these five types to false; int fields
            // are not touched by the loop, so the ones that matter are reset by hand below.
            foreach (System.Type type in new[] { typeof(GUI_farma), typeof(GUI_miasto_park), typeof(Budowanie), typeof(TapControlPC_Mobile), typeof(LocationController) })
                foreach (var field in type.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public))
                    if (field.FieldType == typeof(bool)) field.SetValue(null, false);
            GUI_farma.spanie = 0;
            GUI_farma.spi = 0;
            // The toy test makes the partner the active pony, so this index is put back to 0 for
            // every test.
            TapControlPC_Mobile.aktywnyKucyk = 0;
        }

        // A profile as the new-game flow (WyborLokacji) writes it, scenario 2 (no tutorial), played now.
        Kucyk WriteFarmProfile(System.Action<Kucyk> change = null)
        {
            Directory.CreateDirectory(DataFiles);
            // The clock starts at day 0, 14:00, which the pause-menu test expects to find
            // unchanged in the save.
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
            // The change runs before saving, so a test can set fields such as the day and hour and
            // the farm loads with them.
            if (change != null) change(pony);
            new GameContainer { Kucyki = new List<Kucyk> { pony } }.Save(Path.Combine(DataFiles, "profil1.xml"));
            // Setting grany_profil to 1 makes the farm load slot 1, the one just written.
            MENU.grany_profil = 1;
            return pony;
        }

        void WriteBackpack(params int[] items)
        {
            // Only the first backpack file is written here; the toy test writes
            // profil1_plecak2.xml itself.
            new PlecakContainer { Items = new List<int>(items) }.Save(Path.Combine(DataFiles, "profil1_plecak.xml"));
        }

        Kucyk Saved() { return GameContainer.Load(Path.Combine(DataFiles, "profil1.xml")).Kucyki[0]; }

        /// <summary>
        /// The suffix names the file, e.g. "spichlerz" reads profil1_spichlerz.xml.
        /// </summary>
        List<int> SavedItems(string file) { return PlecakContainer.Load(Path.Combine(DataFiles, "profil1_" + file + ".xml")).Items; }

        static int Count(string text, string pattern) { return Regex.Matches(text, pattern).Count; }

        [Fact]
        public void ClockRunsNeedsFallAndTheWeekRollsOver()
        {
            // Day 6 is shown as Sunday, and 23:50 leaves ten minutes before the week rolls over.
            WriteFarmProfile(p => { p.Dzien = 6; p.Godzina = 23; p.Minuta = 50; p.Glod = 100; });

            // Waiting 75 seconds moves the clock from 23:50 to 1:05, 75 game minutes, so one game
            // minute passes per second here.
            string shown = Run("frames 2\nscreen\nwait 75\nscreen\nbutton wyjscie\nclick zapiszgre", "Farma");

            Assert.Contains("| labelDzien | Sunday |", shown);
            Assert.Contains("| labelCzas | 23:50 |", shown);
            Assert.Contains("| NazwaGracza | Iskierka |", shown);
            Assert.Contains("| kasa | 2500 |", shown);
            // After midnight on day 6 the day wraps to 0, shown as Monday, and LicznikDni counts
            // one day gone.
            Assert.Contains("| labelDzien | Monday |", shown);
            Assert.Contains("| labelCzas | 1:05 |", shown);
            Kucyk saved = Saved();
            Assert.Equal(0, saved.Dzien);
            Assert.Equal(1, saved.LicznikDni);
            Assert.Equal(90, saved.Glod);      // two hours: 5 each
            // Energia and Higiena fall by the same amount as Glod.
            Assert.Equal(90, saved.Energia);
            Assert.Equal(90, saved.Higiena);
            Assert.Equal(215, saved.Wiedza);   // the week's knowledge loss, kept in the file
        }

        [Fact]
        public void TravelSavesShowsTheLoadingBarAndAsksForThePlace()
        {
            WriteFarmProfile();
            // Only slot 1's main backpack is written; travel has to produce the other item files
            // itself.
            WriteBackpack(0, 5);

            // "wait 1" then "screen" catches the loading bar before "wait 3" finishes the trip to
            // the park.
            string shown = Run("frames 2\nclick idzDoButton2\nclick idzDoPark\nwait 1\nscreen\nwait 3", "Farma");

            // Of these seven files only the profile and the main backpack existed beforehand, so
            // leaving the farm writes all the others.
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

            // The first screen dump is taken with the pause menu open, which is why gramdalej
            // appears in the output.
            string shown = Run("frames 2\nbutton wyjscie\nscreen\nclick gramdalej\nframes 1\nbutton wyjscie\nclick ustawienia\nframes 1\nclick ustawieniaMinus\nslider 1 30\nslider 2 40\nframes 1\nclick strzalkaPowrot2\nframes 1\nclick zapiszgre", "Farma");

            Assert.Contains("| gramdalej |", shown);
            // ustawieniaMinus leaves wyglad at 1, and sliders 1 and 2 set the sound and effects
            // volumes to 30 and 40.
            Assert.Equal(1, (int)SettingsControllerScript.wyglad);
            Assert.Equal(30, SettingsControllerScript.soundVolume);
            Assert.Equal(40, SettingsControllerScript.effectsVolume);
            Assert.Equal(1, Time.timeScale);
            Assert.True(File.Exists(Path.Combine(DataFiles, "SaveData_profil_1.xml")));
            // The save still reads hour 14, so the clock did not pass 15:00 during these frames.
            Assert.Equal(14, Saved().Godzina);

            // A second run reloads the farm to test leaving to the main menu from the pause menu.
            string left = Run("frames 2\nbutton wyjscie\nclick menuglowne\nwait 3", "Farma");
            Assert.Contains("scene 3 Main Menu", left);
        }

        [Theory]
        [InlineData("")]
        [InlineData("key Space\nframes 1\n")]     // the game paused: time stands still
        public void QuittingTheWindowSavesFirst(string before)
        {
            WriteFarmProfile(p => p.Pieniadze = 700);

            // "quit" asks the window to close, and five frames later the game has not quit yet.
            string shown = Run("frames 2\n" + before + "quit\nframes 5", "Farma");

            Assert.False(Host.HasQuit);
            // Three more seconds let the delayed quit go through, and by then the profile and the
            // object save are on disk.
            Host.RunSeconds(3);
            Assert.True(Host.HasQuit);
            Assert.Equal(700, Saved().Pieniadze);
            Assert.True(File.Exists(Path.Combine(DataFiles, "SaveData_profil_1.xml")));
        }

        void WriteFarmSave(params string[] objects)
        {
            var dane = new GameSaveLoad.ObiektyContainer { Obiekty = new List<GameSaveLoad.Obiekt>() };
            foreach (string o in objects)
            {
                // Each entry is "group name", e.g. "3 4_1" adds object 4_1 to group 3 at x 3, z 4,
                // turned 90 degrees, with ID 7.
                string[] part = o.Split(' ');
                dane.Obiekty.Add(new GameSaveLoad.Obiekt { Grupa = int.Parse(part[0]), Nazwa = part[1], posX = 3, posZ = 4, rotY = 90, ID = 7 });
            }
            // The object save is serialized straight into SaveData_profil_1.xml, the file the farm
            // reads its placed objects from.
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(GameSaveLoad.ObiektyContainer));
            using (var stream = File.Create(Path.Combine(DataFiles, "SaveData_profil_1.xml"))) serializer.Serialize(stream, dane);
        }

        [Fact]
        public void BackpackEatsSellsAndMovesThroughTheGranary()
        {
            WriteFarmProfile();
            WriteBackpack(0, 5, 6, 7);
            // The placed 4_1 object is what "tap 4_1(Clone)" opens to reach the granary.
            WriteFarmSave("3 4_1");

            // The comments mark each step: eat the carrot, sell item 5, move items 6 and 7 to the
            // granary, bring 6 back and sell 7.
            string shown = Run("frames 2\nkey I\nframes 1\nwait 1\nclick button #1\nframes 1\nclick przyciskUzyj\n" +   // eat the carrot
                "key I\nframes 1\nwait 1\nclick button #1\nframes 1\nclick przyciskSprzedaj\nclick przyciskZamknij\n" +     // sell item 5
                "tap 4_1(Clone)\nframes 2\nclick przyciskPrzejdzPlecak\nframes 1\nwait 1\nclick button #1\nframes 1\nclick przyciskPrzeniesMagazyn\n" +
                "wait 1\nclick button #1\nframes 1\nclick przyciskPrzeniesMagazyn\nclick przyciskPrzejdzMagazyn\nframes 1\n" +  // both left to the granary
                "wait 1\nclick button #1\nframes 1\nclick przyciskPrzeniesPlecak\nwait 1\nclick button #1\nframes 1\nclick przyciskSprzedaj\nscreen\n" +  // one back, one sold
                "click przyciskZamknij\nbutton wyjscie\nclick zapiszgre", "Farma");

            // Eating the carrot raises Glod from 50 to 60.
            Assert.Equal(60, Saved().Glod);
            Assert.Equal(2500 + 10 + 12, Saved().Pieniadze);   // half of 20 for item 5, half of 24 for item 7
            // After the moves and sales only item 6 is left in the backpack, and the granary is
            // empty.
            Assert.Equal(new List<int> { 6 }, SavedItems("plecak"));
            Assert.Empty(SavedItems("spichlerz"));
            Assert.Contains("| przyciskPrzejdzPlecak |", shown);
        }

        [Fact]
        public void StatisticsPagesAndTrophies()
        {
            // Wiek, Awanse and StanCywilny feed the statistics pages, where Married and 2 are
            // shown.
            WriteFarmProfile(p => { p.Wiek = 3; p.Awanse = 2; p.StanCywilny = "Married"; p.Zdrowie = "Healthy"; });
            // A friend saved in the park AI file is what the statistics friends list shows.
            var friend = new AIKucyk { Imie = "Zefir", Przyjaciel = true, Status = "single", Aspiracje = "Money", StopienZnajomosci = "brak" };
            new AIContainer { AIKucyki = new List<AIKucyk> { friend } }.Save(Path.Combine(DataFiles, "profil1_park_AI.xml"));

            // przyciskDalej2 steps through the statistics pages, and each "screen" records one
            // page.
            string shown = Run("frames 2\nkey S\nframes 3\nscreen\nclick przyciskDalej2\nframes 1\nscreen\nclick przyciskDalej2\nframes 1\nscreen\n" +
                "click przyciskDalej2\nframes 1\nclick statystyki_button_listaPrzyjaciol_texture\nframes 2\nscreen\nclick przyciskZamknij\nframes 1\n" +
                "click przyciskZamknij\nframes 1\nclick pucharGUI\nframes 1\nscreen", "Farma");

            Assert.Contains("| statystykiNapisy | Married |", shown);
            Assert.Contains("| statystykiNapisy | 2 |", shown);
            Assert.Contains("statystyki2Tlo", shown);
            Assert.Contains("statystyki3Tlo", shown);
            Assert.Contains("| puste | Zefir |", shown);
            Assert.Contains("puchary_tlo", shown);
        }

        [Fact]
        public void NewspaperJobAdLeavesForTownAndContestForTheMinigame()
        {
            WriteFarmProfile();

            // Starting from a fresh farm, the second button in the newspaper sets praca to
            // "handlarz" and leaves for town, scene 11.
            string job = Run("frames 2\nkey G\nframes 1\nclick gazetaIdzDo #2\nwait 3", "Farma");
            Assert.Equal("handlarz", LocationController.praca);
            Assert.Contains("scene 11 Miasto", job);

            // The profile is rewritten with GazetaKonkursy 1, and the farm starts again from it
            // for the contest page.
            WriteFarmProfile(p => p.GazetaKonkursy = 1);
            string contest = Run("frames 2\nkey G\nframes 1\nclick gazeta2\nframes 1\nclick gazetaWezUdzial\nwait 3", "Farma");
            // Taking part in the contest sets the puzzle minigame and the contest flag, then loads
            // scene 20.
            Assert.Equal(gry.puzzle, LocationController.rodzajGry);
            Assert.True(LocationController.konkurs);
            Assert.Contains("scene 20 MinigryStart", contest);
        }

        [Fact]
        public void SpeedButtonsSetTheTimeScale()
        {
            WriteFarmProfile();

            // Each Run reloads the farm, so each speed button is tested on its own: button #5 sets
            // time scale 3 and button #2 sets 0.
            Run("frames 2\nclick button #5", "Farma");
            Assert.Equal(3, Time.timeScale);
            Run("frames 2\nclick button #2", "Farma");
            Assert.Equal(0, Time.timeScale);
        }

        [Fact]
        public void ToysRunOnTheActivePonyAndAreUsedUp()
        {
            // The partner Bursztyn exists only for a Married profile, and items 24, 19 and 28 go
            // into profil1_plecak2.xml, the backpack used by the partner.
            WriteFarmProfile(p => { p.StanCywilny = "Married"; p.Imie2 = "Bursztyn"; });
            new PlecakContainer { Items = new List<int> { 24, 19, 28 } }.Save(Path.Combine(DataFiles, "profil1_plecak2.xml"));

            // The first toy is used, then the ground is tapped at (4, 0, 3), and the next two toys
            // are used after it.
            Run("frames 2\nclick button\nframes 1\nclick Bursztyn\nframes 3\nclick arrowExit\nframes 1\n" +   // the partner is the active pony
                "key I\nframes 1\nclick button #1\nframes 1\nclick przyciskUzyj\nwait 5\ntap Ground 4 0 3\nwait 3\n" +
                "key I\nframes 1\nclick button #1\nframes 1\nclick przyciskUzyj\nwait 1\n" +
                "key I\nframes 1\nclick button #1\nframes 1\nclick przyciskUzyj\nwait 1\nbutton wyjscie\nclick zapiszgre", "Farma");

            Transform player = GameObject.Find("KUCYK").transform;
            Assert.True((player.position - new Vector3(4, player.position.y, 3)).magnitude < 0.5f);   // the fireworks burnt out and let the player go
            // All three toys are gone from the partner's backpack once used.
            Assert.Empty(SavedItems("plecak2"));
            ToysPlayedOut(GameObject.Find("KucykPartner"), player.GetComponent<TapControlPC_Mobile>());

            // In a place the player's own ball and hopscotch end the same way.
            WriteFarmProfile();
            // In Miasto the player's own backpack holds the ball and the hopscotch, and button #5
            // picks each of them.
            WriteBackpack(19, 28);
            Run("frames 3\nkey I\nframes 1\nclick button #5\nframes 1\nclick przyciskUzyj\nwait 1\n" +
                "key I\nframes 1\nclick button #5\nframes 1\nclick przyciskUzyj\nwait 1", "Miasto");
            ToysPlayedOut(GameObject.Find("Player"), GameObject.Find("Player").GetComponent<TapControlPC_Mobile>());
        }

        // The ball (item 19) and the hopscotch show while played (the player plays the hopscotch), then are put away and
        // let the player walk again.
        static void ToysPlayedOut(GameObject pony, TapControlPC_Mobile player)
        {
            // The check is made right after the toys are used and again after five more seconds.
            var akcje = pony.GetComponent<KucykAkcje>();
            Assert.True(akcje.pilki[1].gameObject.activeSelf && akcje.klasy.gameObject.activeSelf && player.block);
            Assert.True(player.GetComponent<AnimationControllerKucyk>().klasy);
            Host.RunSeconds(5);
            Assert.False(akcje.pilki[1].gameObject.activeSelf || akcje.klasy.gameObject.activeSelf || player.block);
        }

        [Fact]
        public void PlacedObjectsAreThereAfterLeavingAndComingBack()
        {
            WriteFarmProfile();
            // The farm is loaded once so that Budowanie and its prefab list exist before the
            // stable is placed by hand.
            Run("frames 2", "Farma");
            // A stable placed as Budowanie places it: a copy of its prefab under the stables' group, with the next id.
            var budowanie = (Budowanie)Object.FindObjectOfType(typeof(Budowanie));
            // The copy of the prefab named 5_1 sits at (3, 0, 4), turned 90 degrees about y.
            Transform placed = (Transform)Object.Instantiate(System.Array.Find(budowanie.obiekt_buduj, prefab => prefab.name == "5_1"), new Vector3(3, 0, 4), Quaternion.Euler(0, 90, 0));
            placed.parent = budowanie.grupa_parent[4];
            placed.GetComponent<MyObjectID>().id = 7;

            // InputHost and Host drive the trip directly instead of Run, so the stable placed
            // above is still in the scene when the farm saves on leaving.
            InputHost.Click("idzDoButton2");
            Host.RunFrames(3);
            InputHost.Click("idzDoPark");
            Host.RunFrames(3);
            Host.RunSeconds(3);
            // Level 12 is the park, so the farm was left and saved.
            Assert.Equal(12, Application.loadedLevel);
            // Running the farm again loads the stable from the saved object list.
            Run("frames 2", "Farma");

            // The lookup path shows the copy was rebuilt under the Stajnie group with its clone
            // name.
            GameObject stajnia = GameObject.Find("Stajnie/5_1(Clone)");
            Assert.NotNull(stajnia);
            Assert.Equal(7, stajnia.GetComponent<MyObjectID>().id);
            Assert.Equal(new Vector3(3, 0, 4), stajnia.transform.position);
            Assert.Equal(90, Mathf.Round(stajnia.transform.eulerAngles.y));
        }

        [Fact]
        public void DoubleClickInTheGranaryTakesTheItemToTheBackpack()
        {
            WriteFarmProfile();
            WriteBackpack(0);
            WriteFarmSave("3 4_1");
            new PlecakContainer { Items = new List<int> { 5 } }.Save(Path.Combine(DataFiles, "profil1_spichlerz.xml"));

            // Two clicks on the same granary item, with no frame run between them, make a double
            // click.
            Run("frames 2\ntap 4_1(Clone)\nframes 2\nclick button #1\nclick button #1\nclick przyciskZamknij\nbutton wyjscie\nclick zapiszgre", "Farma");

            // The item from the granary is added after the backpack's existing item 0.
            Assert.Equal(new List<int> { 0, 5 }, SavedItems("plecak"));
            Assert.Empty(SavedItems("spichlerz"));
            Assert.Equal(50, Saved().Glod);   // nothing eaten from the backpack
        }
    }
}
