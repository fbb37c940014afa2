// The AI ponies of the places: kept between visits, met and talked to, given gifts, listed as friends, married, and
// played with in the two-player games.
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Game")]
    public class AITests : GameTest
    {
        /// <summary>
        /// Every public static bool of GUI_miasto_park and the two other statics are reset here,
        /// because statics outlive a Run. Without this, a flag left set by one test would change
        /// how the next one plays.
        /// </summary>
        public AITests()
        {
            foreach (FieldInfo field in typeof(GUI_miasto_park).GetFields(BindingFlags.Public | BindingFlags.Static))
                if (field.FieldType == typeof(bool)) field.SetValue(null, false);
            LocationController.minigra = false;
            TapControlPC_Mobile.aktywnyKucyk = 0;
        }

        // A grown-up mare in town, played from slot 1.
        void WriteTownProfile(System.Action<Kucyk> change = null)
        {
            // A fresh data folder may lack the directory that the save is written into.
            Directory.CreateDirectory(DataFiles);
            var pony = new Kucyk
            {
                Imie = "Iskierka", Plec = 1, Scenariusz = 2, OstatniaLokacja = "miasto", Godzina = 12, Pieniadze = 1000,
                Glod = 100, Energia = 100, Higiena = 100, Szczescie = "Happy", Zdrowie = "Healthy", StanCywilny = "Single",
                Aspiracje = "Money", Praca = "brak", BiezacyKurs = "brak", LubiRozmawiacO = "None", Dorosly = 1, Dorosly3 = 1,
                CzasMalzenstwaStart = -1, Pogoda = "slonce", RandCzasTrwania = 1440,
            };
            // The change runs after the defaults are set and before the save, so a test overrides
            // only what it names. For example, Pieniadze goes from 1000 to 10000 in the marriage
            // test.
            if (change != null) change(pony);
            new GameContainer { Kucyki = new List<Kucyk> { pony } }.Save(Path.Combine(DataFiles, "profil1.xml"));
            // The slot has to match the file name profil1.xml written just above.
            MENU.grany_profil = 1;
        }

        // The town's AI ponies as a save holds them: the first as given, the others strangers.
        void WriteTownPonies(System.Action<AIKucyk> first)
        {
            var ponies = new List<AIKucyk>();
            // There are Scenes.AIPonies entries, named Kucyk0, Kucyk1 and so on. The friend list
            // test relies on Kucyk1 keeping its default name and staying off the list.
            for (int i = 0; i < Scenes.AIPonies; i++)
            {
                var pony = new AIKucyk
                {
                    Imie = "Kucyk" + i, Plec = 0, Status = "single", Aspiracje = "Money", WiekStart = 3, Grzywa = 5, Ogon = 2,
                    KolorSiersci = 1, KolorGrzywy = 2, KolorOgona = 3, Ubranko = 4, Tatuaz = 5, Okulary = 1,
                    UlubionyTemat1 = "pogodzie", UlubionyTemat2 = "kucykach", UlubionyTemat3 = "trendach", UlubionyTemat4 = "urodzie",
                    UlubionyTemat5 = "zabawie", NielubianyTemat = "pracy", CzasZnajomosciStart = -1, CzasUkochanyStart = -1,
                    StopienZnajomosci = "brak",
                };
                // Only index 0 goes through first, so every test steers AIKucyk0 and leaves the
                // others with Przyjaciel unset.
                if (i == 0) first(pony);
                ponies.Add(pony);
            }
            // This is the same path the first test reads back after leaving the town, so the scene
            // loads its ponies from here.
            new AIContainer { AIKucyki = ponies }.Save(Path.Combine(DataFiles, "profil1_miasto_AI.xml"));
        }

        static AIFriendController Friend(int index)
        {
            // The scene names its AI ponies AIKucyk0, AIKucyk1 and so on, in save order; the first
            // test checks this name by name against the file.
            return GameObject.Find("AIKucyk" + index).GetComponent<AIFriendController>();
        }

        /// <summary>
        /// This is the shared opening of the meeting tests. After the scene's first frames it taps
        /// AIKucyk0, lets time pass, touches it and runs two more frames. After it, the DYMEK_
        /// buttons that the tests click can be found.
        /// </summary>
        const string WalkUp = "frames 3\ntap AIKucyk0\nwait 2\ntouch AIKucyk0\nframes 2\n";

        [Fact]
        public void ThePoniesOfAPlaceAreSavedOnLeavingAndRestoredOnComingBack()
        {
            WriteTownProfile();
            // The first run leaves Miasto through farmaButton2 and idzDoPark. The file is only
            // read after this, so it is the leaving that writes it.
            Run("frames 3\nclick farmaButton2\nframes 2\nclick idzDoPark\nwait 3", "Miasto");
            string file = Path.Combine(DataFiles, "profil1_miasto_AI.xml");
            List<AIKucyk> saved = AIContainer.Load(file).AIKucyki;
            Assert.Equal(Scenes.AIPonies, saved.Count);
            // Editing the first pony and saving it back makes the second run show whether the
            // scene reads the file. With Sympatia 600 and Przyjaciel set, the pony comes back as
            // "friend".
            saved[0].Imie = "Zefir";
            saved[0].Sympatia = 600;
            saved[0].Przyjaciel = true;
            new AIContainer { AIKucyki = saved }.Save(file);

            string output = Run("frames 5", "Miasto");

            Assert.DoesNotContain("Exception", output);
            for (int i = 0; i < Scenes.AIPonies; i++)
            {
                GameObject pony = GameObject.Find("AIKucyk" + i);
                // The name has to reach both the TextMesh label and AIKucykImie. Each look field
                // has to reach its own component.
                Assert.Equal(saved[i].Imie, pony.GetComponentInChildren<TextMesh>().text);
                Assert.Equal(saved[i].Imie, pony.GetComponentInChildren<AIKucykImie>().kucykImie);
                Assert.Equal(saved[i].KolorSiersci, pony.GetComponent<AIKucykSierscUbranieTatuaz>().Siersc);
                Assert.Equal(saved[i].Grzywa, pony.GetComponent<AIShowFryzuraOgon>().rand_fryzura);
                Assert.Equal(saved[i].UlubionyTemat1, Friend(i).ulubionyTemat1);
            }
            Assert.True(Friend(0).isFriend);
            Assert.Equal("friend", Friend(0).stopienZnajomosci);
        }

        [Fact]
        public void AStrangerMetIsTalkedToAndLikesItsTopicsAndNotTheOneItDislikes()
        {
            WriteTownProfile();
            WriteTownPonies(pony => pony.Sympatia = 180);

            string output = Run(WalkUp + "screen\nclick DYMEK_zapoznaj_sie\nframes 2\nscreen\nclick DYMEK_rozmowa_o_pogodzie\nwait 3\nscreen\n"
                + "wait 5\nclick DYMEK_rozmowa_o_pracy\nwait 8\nscreen", "Miasto");

            // A screen dump lists shown items as "| name |" and windows as "| window | title |",
            // so Contains checks what was on screen at that moment.
            Assert.Contains("| DYMEK_zapoznaj_sie |", output);
            Assert.Contains("| window | Relations |", output);
            Assert.True(Friend(0).isFriend);
            // Worked sum: 180 at the start, plus 25 for the weather talk (pogodzie is
            // UlubionyTemat1), minus 5 for the work talk (pracy is NielubianyTemat), gives 200.
            Assert.Equal(180 + 25 - 5, Friend(0).sympatia);
            // Both talks are counted, but only the weather one is counted as a favourite.
            Assert.Equal(2, Friend(0).iloscRozmow);
            Assert.Equal(1, Friend(0).iloscRozmowUlubione);
            // At 200, with the meeting done, the level reads "pal".
            Assert.Equal("pal", Friend(0).stopienZnajomosci);
            Assert.Equal("koniec", GameObject.Find("AIKucyk0").GetComponent<AIAnimationController>().relacjeAnimacja);
            // A zero scale on DymekTarget means the bubble is hidden once the talks end.
            Assert.Equal(Vector3.zero, GameObject.Find("DymekTarget").transform.localScale);
            Assert.DoesNotContain("Exception", output);
            Assert.DoesNotContain("no receiver", output);
        }
        [Fact]
        public void AGiftFromTheBackpackIsUsedUpAndCountsMoreOnThePonysNameDay()
        {
            WriteTownProfile();
            // Day 0 is the name day of imieniny[0], which the start gives the name Daisy.
            WriteTownPonies(pony => { pony.Imie = "Daisy"; pony.Przyjaciel = true; pony.Sympatia = 500; });
            new PlecakContainer { Items = new List<int> { 13, 14 } }.Save(Path.Combine(DataFiles, "profil1_plecak.xml"));

            // Items 13 and 14 are in the backpack and only 14 is left afterwards. So button #5
            // picked 13, the first item, and using it as a gift took it out.
            string output = Run(WalkUp + "click DYMEK_daj_prezent\nframes 2\nclick button #5\nframes 2\nclick przyciskUzyj\nwait 6", "Miasto");

            // On Daisy's name day the gift adds 100, taking Sympatia from 500 to 600.
            Assert.Equal(500 + 100, Friend(0).sympatia);
            Assert.Equal(1, Friend(0).prezent);
            Assert.Equal(new[] { 14 }, GameObject.Find("!GUI_lokacja").GetComponent<PlecakController>().plecakItemsArray);
            Assert.DoesNotContain("Exception", output);
        }

        [Fact]
        public void TheFriendListShowsTheKnownPoniesWithTheirLooks()
        {
            WriteTownProfile();
            WriteTownPonies(pony => { pony.Imie = "Zefir"; pony.Przyjaciel = true; pony.KolorSiersci = 3; pony.Grzywa = 6; });

            string output = Run("frames 3\nclick statystykiButton2\nframes 2\nclick statystyki_button_listaPrzyjaciol_texture\nframes 2\nclick Zefir\nframes 2\nscreen", "Miasto");

            // The list shows only ponies with Przyjaciel set: Zefir appears and the stranger
            // Kucyk1 does not.
            Assert.Contains("| puste | Zefir |", output);
            Assert.DoesNotContain("| puste | Kucyk1 |", output);
            // Plec 0, set for every pony by WriteTownPonies, is shown as "Stallion".
            Assert.Contains("| labelLeft | Stallion |", output);
            Assert.DoesNotContain("Exception", output);
            GameObject lista = GameObject.Find("KucykListaPrzyjaciol");
            // The list's model takes KolorSiersci 3 and Grzywa 6 unchanged. Compare Grzywa2 and
            // the balance game's ogon, which come out one higher.
            Assert.Equal(3, lista.GetComponent<ListaPrzyjaciolKucykSierscUbranieTatuaz>().Siersc);
            Assert.Equal(6, lista.GetComponent<ListaPrzyjaciolKucykFryzuraOgon>().rand_fryzura);

            // The same list opens from the farm with key S and still finds Zefir, so it is not
            // tied to the town scene.
            output = Run("frames 3\nkey S\nframes 2\nclick statystyki_button_listaPrzyjaciol_texture\nframes 2\nclick Zefir\nframes 2\nscreen", "Farma");
            Assert.Contains("| puste | Zefir |", output);
            Assert.Contains("| labelLeft | Stallion |", output);
        }

        [Fact]
        public void ABelovedPonyAcceptsAProposalAndBecomesThePartnerAndLaterAFoalIsNamed()
        {
            WriteTownProfile(pony => { pony.Pieniadze = 10000; pony.DziennyPrzychod = 150; pony.RodzajStajni = 3; pony.RodzajFarmy = 1; });
            // With Przyjaciel set, Sympatia 950 makes the pony "beloved", as the beloved test
            // shows. That is the state in which the proposal bubble is checked for here.
            WriteTownPonies(pony => { pony.Imie = "Zefir"; pony.Przyjaciel = true; pony.Sympatia = 950; pony.Prezent = 1; pony.Okulary = 2; });

            string output = Run(WalkUp + "screen\nclick DYMEK_wyjdz_za_maz\nframes 2\nclick znaczekPotwierdz\nwait 3", "Miasto");

            Assert.Contains("| DYMEK_wyjdz_za_maz |", output);
            // Accepting the proposal loads Farma2, scene 35.
            Assert.Contains("scene 35 Farma2", output);
            Kucyk saved = GameContainer.Load(Path.Combine(DataFiles, "profil1.xml")).Kucyki[0];
            Assert.Equal("Married", saved.StanCywilny);
            Assert.Equal("Zefir", saved.Imie2);
            Assert.Equal(0, saved.Plec2);
            Assert.Equal(2, saved.Okulary2);
            // The partner's mane is stored one higher than the AI pony's: Grzywa 5 becomes Grzywa2
            // 6.
            Assert.Equal(5 + 1, saved.Grzywa2);

            // Ten days on, with both ponies' aspirations met, the foal comes and is named.
            saved.OstatniaLokacja = "miasto";
            saved.LicznikDni = 10;
            saved.Pieniadze2 = 10000;
            saved.DziennyPrzychod2 = 200;
            saved.DziennyPrzychod = 200;
            // The edited profile is saved back so that the next Miasto run starts from it. The
            // foal naming comes up within the first three frames, which is why the script types at
            // once.
            new GameContainer { Kucyki = new List<Kucyk> { saved } }.Save(Path.Combine(DataFiles, "profil1.xml"));
            output = Run("frames 3\nscreen\ntype Iskra\nframes 2\nclick znaczekPotwierdz\nwait 3", "Miasto");

            Assert.Contains("| dzieckoLabel |", output);
            Assert.Contains("scene 35 Farma2", output);
            Kucyk withFoal = GameContainer.Load(Path.Combine(DataFiles, "profil1.xml")).Kucyki[0];
            // Imie3 holds the typed name, and Dzieci counts the one foal.
            Assert.Equal("Iskra", withFoal.Imie3);
            Assert.Equal(1, withFoal.Dzieci);
        }

        [Fact]
        public void AFoalComingWhileThePartnerIsPlayedIsSavedForBothPonies()
        {
            WriteTownProfile(pony =>
            {
                // Here slot 1 plays the partner (AktywnyKucyk 1), married since day 0 and now on
                // day 10. This is the same setup as the previous test, but seen from the other
                // pony.
                pony.AktywnyKucyk = 1; pony.StanCywilny = "Married"; pony.Imie2 = "Zefir"; pony.StanCywilny2 = "Married";
                pony.Aspiracje2 = "Money"; pony.Dorosly2 = 1; pony.Szczescie2 = "Happy"; pony.Zdrowie2 = "Healthy";
                pony.Pieniadze = 10000; pony.Pieniadze2 = 10000; pony.DziennyPrzychod = 200; pony.DziennyPrzychod2 = 200;
                pony.RodzajStajni = 3; pony.CzasMalzenstwaStart = 0; pony.LicznikDni = 10;
            });

            string output = Run("frames 3\nscreen\ntype Iskra\nframes 2\nclick znaczekPotwierdz\nwait 3", "Miasto");

            Assert.Contains("| dzieckoLabel |", output);
            Kucyk withFoal = GameContainer.Load(Path.Combine(DataFiles, "profil1.xml")).Kucyki[0];
            Assert.Equal("Iskra", withFoal.Imie3);
            Assert.Equal(1, withFoal.Dzieci);
            // The foal is counted for the played partner in Dzieci2 as well as for the first pony
            // in Dzieci.
            Assert.Equal(1, withFoal.Dzieci2);
        }

        [Fact]
        public void APonyBecomingBelovedCountsItsDaysFromThatDay()
        {
            // Day 7 is set as the current day. The asserts expect the beloved start to be 7 and
            // the days beloved to be 0, not 7.
            WriteTownProfile(pony => pony.LicznikDni = 7);
            WriteTownPonies(pony => { pony.Przyjaciel = true; pony.Sympatia = 950; });

            Run(WalkUp, "Miasto");

            Assert.Equal("beloved", Friend(0).stopienZnajomosci);
            Assert.Equal(7, Friend(0).czasUkochanyStart);
            Assert.Equal(0, Friend(0).czasUkochany);
        }

        [Fact]
        public void APalIsTakenToTheTwoPlayerBalanceGameWithItsLooks()
        {
            WriteTownProfile();
            WriteTownPonies(pony => { pony.Przyjaciel = true; pony.Sympatia = 300; pony.KolorSiersci = 4; pony.Ogon = 3; });

            string output = Run(WalkUp + "click zabawaPilka\nwait 5\nclick balansowanieNaPilce\nwait 3", "Miasto");   // a ball game first: the player has its ball

            // OponentLookLoader takes KolorSiersci 4 as it is, but Ogon 3 arrives as 4, the same
            // one-higher shift as Grzywa2.
            Assert.Equal(4, OponentLookLoader.siersc);
            Assert.Equal(3 + 1, OponentLookLoader.ogon);
            Assert.Equal("balansowanie", GUI_miasto_park.rodzajMinigierkiMulti);
            // Scenes.Number gives the scene's number, and the output logs each load as "scene
            // number name".
            Assert.Contains("scene " + Scenes.Number("BalansowanieMultiStart") + " BalansowanieMultiStart", output);
            Assert.DoesNotContain("no receiver", output);
        }
        [Fact]
        public void AMarriedPonyStaysAFriendAtFullSympathyAndAnInsultStopsAtZero()
        {
            WriteTownProfile();
            WriteTownPonies(pony => { pony.Przyjaciel = true; pony.Sympatia = 990; pony.Status = "married"; });

            // The weather talk adds 25 (see the stranger test), so 990 would reach 1015. The
            // asserts expect it to stop at 1000.
            Run(WalkUp + "click DYMEK_rozmowa_o_pogodzie\nwait 8\nframes 2", "Miasto");

            Assert.Equal(1000, Friend(0).sympatia);
            Assert.Equal("friend", Friend(0).stopienZnajomosci);
            // A married pony stays "friend" even at full Sympatia and never gets a beloved start,
            // so czasUkochanyStart keeps the save's -1.
            Assert.Equal(-1, Friend(0).czasUkochanyStart);
            Friend(1).sympatia = 20;
            // Taking 50 from 20 would give -30, but the value stops at 0.
            Friend(1).SubSympatia(50, 0);
            Assert.Equal(0, Friend(1).sympatia);
        }
    }
}
