// The minigames as the start sets them up: the start screen, memory cards, the picture puzzle, the shooting gallery,
// the win and lose screens, the pause menu and the parental time limit.
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Sharing the "Game" collection keeps xUnit from running these tests in parallel with
    /// PlacesTests. Both classes write the same static fields and the same profil1.xml.
    /// </summary>
    [Collection("Game")]
    public class MinigamesTests : GameTest, System.IDisposable
    {
        // The games' state is static and outlives a run, as it outlives a scene in the game: every test starts afresh,
        // in free play, come from the entertainment centre.
        public MinigamesTests()
        {
            // The free-play back and exit buttons are expected to lead to scene 15 CentrumRozrywki
            // because lastLocation starts as "centrumRozrywki". Contest tests overwrite it after
            // construction.
            LocationController.lastLocation = "centrumRozrywki";
            LocationController.konkurs = false;
            LocationController.minigra = false;
            // rodzajGry chooses the game that MinigryStart shows and loads. The puzzle and
            // shooting gallery tests replace it before running.
            LocationController.rodzajGry = gry.memory;
            // The three ParentsControlTime values are reset together. A warning left up by
            // TheParentalLimit test was seen holding Time.timeScale at 0, which would stall the
            // next run.
            ParentsControlTime.finishTheGame = false;
            ParentsControlTime.displayWarning = false;
            ParentsControlTime.timeDefined = 0;
            // Clears any pause that PauseStopsAndResumes leaves behind.
            menuEsq.paused = false;
            locationPieces.nextLevel = false;
            levelController.block_drag = false;
            // The shooting gallery's static score and start flag outlive a run, so AQuickTarget's
            // score total starts from a fresh gallery.
            shootTargets.canStart = false;
            shootTargets.pc = true;
            // The places' money total is cleared here because PlacesTests asserts exact values of
            // it.
            GUI_miasto_park.kasa_total = 0;
        }

        // A contest ends with the test, not with the game (the places' screens read it).
        public new void Dispose()
        {
            // PlacesTests' constructor does not reset konkurs. Clearing it here keeps a contest
            // started in this class out of those runs.
            LocationController.konkurs = false;
            base.Dispose();
        }

        /// <summary>
        /// Writes a single pony to slot 1 with Wiedza, Kondycja and Towarzyskosc at 40 and each
        /// Puchar at 3. Asserted stats then read as 40 plus the reward: Wiedza 55 after memory, 60
        /// after the puzzle, Towarzyskosc 45 after the gallery.
        /// </summary>
        void WriteGameProfile(System.Action<Kucyk> change = null)
        {
            Directory.CreateDirectory(DataFiles);
            var pony = new Kucyk
            {
                Imie = "Iskierka", Scenariusz = 1, OstatniaLokacja = "centrumRozrywki", Godzina = 12, Pieniadze = 100,
                Puchar1 = 3, Puchar2 = 3, Puchar3 = 3, Wiedza = 40, Kondycja = 40, Towarzyskosc = 40, GralKonkurs = 0,
                Pogoda = "slonce", RandCzasTrwania = 1440,
            };
            // The change runs before Save, so fields such as RodzajFarmy are already in the file
            // when the scene loads it.
            if (change != null) change(pony);
            new GameContainer { Kucyki = new List<Kucyk> { pony } }.Save(Path.Combine(DataFiles, "profil1.xml"));
            // Selects slot 1, so the scene reads the profil1.xml written just above.
            MENU.grany_profil = 1;
        }

        /// <summary>
        /// Reads the profile back from disk after a scene has saved it. Index 0 is the only pony
        /// written.
        /// </summary>
        Kucyk Saved()
        {
            return GameContainer.Load(Path.Combine(DataFiles, "profil1.xml")).Kucyki[0];
        }

        // All ten pairs, a pair at a time.
        static string AllPairs()
        {
            // "KartaN(Clone)" and "KartaN(Clone) #2" name the two copies of pair N. Ten pairs take
            // 20 taps, with a 2 s wait after each pair. The closing wait and screen capture the
            // win screen.
            var input = new StringBuilder("wait 6\n");
            for (int i = 0; i < 10; i++) input.Append("tap Karta" + i + "(Clone)\ntap Karta" + i + "(Clone) #2\nwait 2\n");
            return input.Append("wait 2\nscreen\n").ToString();
        }

        // Each of the nine pieces onto its place, then the picture fades in and the next one is shown.
        static string OnePicture()
        {
            var input = new StringBuilder();
            // Piece N is dragged onto colliderPuzzleN, giving nine correct drops per picture. The
            // 6 s wait covers the fade before the next picture.
            for (int i = 1; i <= 9; i++) input.Append("drag Puzzle" + i + "(Clone) colliderPuzzle" + i + "(Clone)\n");
            return input.Append("wait 6\n").ToString();
        }

        [Fact]
        public void TheStartScreenShowsTheGamesPicturePlayLoadsItAndBackReturnsToTheCentre()
        {
            WriteGameProfile();
            // Each game has its own start picture: the puzzle shows tloTextures[3], the gallery
            // tloTextures[6] and the two-player start tloTextures[0].
            LocationController.rodzajGry = gry.puzzle;

            string output = Run("frames 2\nscreen\nclick graj\nframes 3", "MinigryStart");

            Assert.Contains("| tloTextures[3] |", output);
            Assert.Contains("scene 22 Puzzle", output);
            // A second Run reloads MinigryStart with the same statics, so powrot is checked
            // against the same lastLocation.
            Assert.Contains("scene 15 CentrumRozrywki", Run("frames 2\nclick powrot\nframes 3", "MinigryStart"));
        }

        [Fact]
        public void InAContestPlayMarksTheContestPlayedAndBackReturnsToThePlaceItCameFrom()
        {
            // With lastLocation "farma", RodzajFarmy 1 leads back to scene 35 Farma2. RodzajFarmy
            // 2 leads to 36 Farma3 elsewhere in this class.
            WriteGameProfile(pony => pony.RodzajFarmy = 1);
            LocationController.rodzajGry = gry.strzelnica;
            LocationController.konkurs = true;
            LocationController.lastLocation = "park";

            string output = Run("frames 2\nscreen\nclick graj\nframes 3", "MinigryStart");

            Assert.Contains("| tloTextures[6] |", output);
            Assert.Contains("scene 23 Strzelnica", output);
            // Playing in a contest raises GralKonkurs from 0 to 1 in the saved profile.
            Assert.Equal(1, Saved().GralKonkurs);
            // lastLocation is set before each back run, so each click is checked against a single
            // place.
            LocationController.lastLocation = "park";
            Assert.Contains("scene 12 Park", Run("frames 2\nclick powrot\nframes 3", "MinigryStart"));
            LocationController.lastLocation = "farma";
            Assert.Contains("scene 35 Farma2", Run("frames 2\nclick powrot\nframes 3", "MinigryStart"));
        }

        [Fact]
        public void TheTwoPlayerStartScreenShowsItsGameAndPlayLoadsIt()
        {
            WriteGameProfile();

            string output = Run("frames 2\nscreen\nclick graj\nframes 3", "BalansowanieMultiStart");

            Assert.Contains("| tloTextures[0] |", output);
            Assert.Contains("scene 29 BalansowanieMulti", output);
        }

        [Fact]
        public void MemoryWonInFreePlayGivesKnowledgeAndAToyAndExitSavesThemAndReturns()
        {
            WriteGameProfile();

            string output = Run(AllPairs() + "click wyjscie\nframes 3", "Memory");

            Assert.Contains("| winTexture |", output);
            Assert.Contains("| statystyki | +15 KNOWLEDGE |", output);
            Assert.Contains("scene 15 CentrumRozrywki", output);
            Kucyk saved = Saved();
            // 40 + 15 = 55 matches the "+15 KNOWLEDGE" line on the win screen.
            Assert.Equal(55, saved.Wiedza);
            Assert.Equal(1, saved.ZwyciestwaWMinigrach);
            // The backpack is saved beside the profile as profil1_plecak.xml. It holds exactly one
            // item, and any id from 23 to 27 is accepted.
            var backpack = PlecakContainer.Load(Path.Combine(DataFiles, "profil1_plecak.xml"));
            Assert.Single(backpack.Items);
            Assert.InRange(backpack.Items[0], 23, 27);
        }

        [Fact]
        public void TwoDifferentCardsTurnBackAndTwoEqualOnesStayOpen()
        {
            WriteGameProfile();

            // Karta0 and Karta1 belong to different pairs, so both turn back. Karta2 and its #2
            // copy match.
            Run("wait 6\ntap Karta0(Clone)\ntap Karta1(Clone)\nwait 3\ntap Karta2(Clone)\ntap Karta2(Clone) #2\nwait 3", "Memory");

            var selection = GameObject.Find("__Main Camera").GetComponent<cardSelection>();
            // 20 cards less the matched pair leaves 18. matchOne is null again after both
            // attempts.
            Assert.Equal(18, selection.cardsLeft);
            Assert.Null(selection.matchOne);
            // The unmatched card still exists after turning back, while the matched Karta2 is
            // gone.
            Assert.NotNull(GameObject.Find("Karta0(Clone)"));
            Assert.Null(GameObject.Find("Karta2(Clone)"));
        }

        [Fact]
        public void MemoryLostWhenTheTimeRunsOutAndRetryStartsAgain()
        {
            WriteGameProfile();

            // Waiting 122 s lets the time run out. Retry loads Memory again, so "scene 21 Memory"
            // appears twice and cardsLeft is back to 20.
            string output = Run("wait 122\nscreen\nclick sprobojPonownie\nframes 3", "Memory");

            Assert.Contains("| loseTexture |", output);
            Assert.Contains("| sprobojPonownie |", output);
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(output, "scene 21 Memory").Count);
            Assert.Equal(20, GameObject.Find("__Main Camera").GetComponent<cardSelection>().cardsLeft);
        }

        [Fact]
        public void TheLoseScreensExitSavesAndReturnsToTheCentre()
        {
            WriteGameProfile();

            string output = Run("wait 122\nclick wyjscie\nframes 3", "Memory");

            Assert.Contains("scene 15 CentrumRozrywki", output);
            // Exit from the lose screen still leaves minigra set.
            Assert.True(LocationController.minigra);
            // A lost contest from the farm with RodzajFarmy 2 also returns to 36 Farma3.
            WriteGameProfile(pony => pony.RodzajFarmy = 2);
            LocationController.konkurs = true;
            LocationController.lastLocation = "farma";
            Assert.Contains("scene 36 Farma3", Run("wait 122\nclick wyjscie\nframes 3", "Memory"));
        }

        [Fact]
        public void ThePuzzleIsPlayedPictureByPictureAndTheLastOneWins()
        {
            WriteGameProfile();

            // OK dismisses the parental warning shown at start. Five pictures of nine pieces make
            // 45 drops, and the fifth picture wins.
            string output = Run("frames 2\nclick OK\nwait 4\n" + OnePicture() + OnePicture() + OnePicture() + OnePicture() + OnePicture()
                + "wait 2\nscreen\nclick wyjscie\nframes 3", "Puzzle");

            Assert.Contains("| winTexture |", output);
            Assert.Contains("| labelLeft | 225 |", output);
            Assert.Contains("| statystyki | +20 KNOWLEDGE |", output);
            Assert.Contains("scene 15 CentrumRozrywki", output);
            // 40 + 20 = 60, matching "+20 KNOWLEDGE".
            Assert.Equal(60, Saved().Wiedza);
        }

        [Fact]
        public void APieceLetGoAwayFromItsPlaceOrDraggedWhileThePictureShowsGoesBackAndScoresNothing()
        {
            WriteGameProfile();

            // Three drops that should score nothing. Puzzle2 is dropped before the 4 s wait, while
            // the picture shows. Puzzle1 is dropped on piece 2's place. Puzzle3 is dragged with no
            // target.
            Run("frames 2\nclick OK\ndrag Puzzle2(Clone) colliderPuzzle2(Clone)\nwait 4\ndrag Puzzle1(Clone) colliderPuzzle2(Clone)\ndrag Puzzle3(Clone)\nframes 2", "Puzzle");

            // All nine pieces are still to complete and the score is 0.
            Assert.Equal(9, levelController.piecesToComplete);
            Assert.Equal(0, levelController.score);
            GameObject piece = GameObject.Find("Puzzle1(Clone)");
            // A misplaced piece ends at its stored pos_x.
            Assert.Equal(piece.GetComponent<Drag>().pos_x, piece.transform.position.x);
        }

        [Fact]
        public void ThePuzzleIsLostWhenTheTimeRunsOutAndEscapeOpensItsMenu()
        {
            WriteGameProfile();

            // Escape opens the menu with previous and koniec. previous closes it, and 102 s then
            // run the timer out to a lose with dragging blocked.
            string output = Run("frames 2\nclick OK\nwait 4\nkey Escape\nscreen\nclick previous\nwait 102\nscreen", "Puzzle");

            Assert.Contains("| previous |", output);
            Assert.Contains("| koniec |", output);
            Assert.True(levelController.block_drag);
            Assert.Equal("lose", GameObject.Find("GUI_minigry_win").GetComponent<GUI_minigry_win>().winOrLose);
            Assert.DoesNotContain("| winTexture |", output);
        }

        [Fact]
        public void TheParentalLimitStopsTheGameBehindAWarningUntilOk()
        {
            WriteGameProfile();

            // Two seconds into the puzzle without OK, the warning is up and the game is frozen at
            // timeScale 0. Clicking OK restores 1 and clears displayWarning.
            string output = Run("wait 2\nscreen", "Puzzle");

            Assert.Contains("| OK |", output);
            Assert.Equal(0f, Time.timeScale);
            Run("frames 2\nclick OK\nframes 2\nscreen", "Puzzle");
            Assert.Equal(1f, Time.timeScale);
            Assert.False(ParentsControlTime.displayWarning);
        }

        [Fact]
        public void TheShootingGalleryScoresHitsAndSendsTheScoreToTheWinScreenWhenTheTimeIsUp()
        {
            WriteGameProfile();
            LocationController.rodzajGry = gry.strzelnica;

            // One Cel hit and one Wall tap, then 34 s until time is up. A score from 5 to 10 means
            // the Wall tap added nothing.
            string output = Run("wait 3\ntap Cel(Clone)\ntap Wall\nwait 34\nscreen\nclick wyjscie\nframes 3", "Strzelnica");

            Assert.InRange(shootTargets.score, 5, 10);
            Assert.Contains("| labelLeft | " + shootTargets.score + " |", output);
            Assert.Contains("| statystyki | +5 SOCIALBILITY |", output);
            Assert.Contains("| statystyki | +2 CONDITION |", output);
            Assert.Contains("scene 15 CentrumRozrywki", output);
            // 40 + 5 = 45, matching "+5 SOCIALBILITY".
            Assert.Equal(45, Saved().Towarzyskosc);

            WriteGameProfile();
            LocationController.konkurs = true;
            // In a contest the gallery's win screen shows "60 s" in labelLeft where free play
            // shows the score.
            Assert.Contains("| labelLeft | 60 s |", Run("wait 3\nwait 64\nscreen", "Strzelnica"));
        }

        [Fact]
        public void AQuickTargetScoresTenAndASlowOneFive()
        {
            WriteGameProfile();

            Run("wait 6", "Strzelnica");
            int points = 0;
            foreach (GameObject target in Host.AllObjects())
                if (target.name == "Cel(Clone)")
                {
                    // Layer 12 targets are counted at 10 and others at 5. The expected total is
                    // built from whichever targets exist after 6 s.
                    points += target.layer == 12 ? 10 : 5;
                    // Two frames between taps let each hit register before the next target is
                    // tapped.
                    InputHost.Tap(target, target.transform.position, 0);
                    Host.RunFrames(2);
                }

            Assert.Equal(points, shootTargets.score);
            // Every hit target is removed.
            Assert.Null(GameObject.Find("Cel(Clone)"));
        }

        [Fact]
        public void AContestWinGivesTheTrophyOfTheTimeAndCoinsAndExitReturnsToThePlace()
        {
            WriteGameProfile(pony => pony.RodzajFarmy = 2);
            LocationController.konkurs = true;
            LocationController.lastLocation = "farma";

            string output = Run(AllPairs() + "wait 3\nclick wyjscie\nframes 3", "Memory");

            // A contest win shows pucharyImages[0] and takes Puchar1 from 3 to 0.
            Assert.Contains("| pucharyImages[0] |", output);
            Assert.Contains("scene 36 Farma3", output);
            Assert.Contains("| labelLeft | 27 s |", output);
            Kucyk saved = Saved();
            Assert.Equal(0, saved.Puchar1);
            // 100 + 2 * 99 = 298 coins. Wiedza still gains 15 to reach 55 in a contest.
            Assert.Equal(100 + 2 * 99, saved.Pieniadze);
            Assert.Equal(55, saved.Wiedza);
        }

        [Fact]
        public void PauseStopsAndResumesTheGameAndBackSavesAndReturnsToTheLastPlace()
        {
            WriteGameProfile();
            LocationController.lastLocation = "park";

            // Pause shows gramDalej, and resuming returns to play. A second pause followed by
            // powrotDuzy leaves for Park with timeScale back at 1.
            string output = Run("wait 1\nbutton Pause\nscreen\nwait 1\nclick gramDalej\nframes 2\nbutton Pause\nclick powrotDuzy\nframes 3", "Memory");

            Assert.Contains("| gramDalej |", output);
            Assert.Contains("scene 12 Park", output);
            Assert.Equal(1f, Time.timeScale);
        }

        [Fact]
        public void BackFromARaceStartedOnTheFarmReturnsToTheFarm()
        {
            WriteGameProfile(pony => pony.RodzajFarmy = 1);
            // The scene is driven by hand rather than through Run, so wyscigi and wyscigiMulti can
            // be set on the loaded MenuEsc before pausing.
            Scenes.Install();
            Host.LoadScene(Scenes.Number("Memory"));
            var menu = GameObject.Find("minigraMenuEsc").GetComponent<MenuEsc>();
            menu.wyscigi = true;
            menu.wyscigiMulti = true;
            LocationController.lastLocation = "farma";

            InputHost.Button("Pause");
            Host.RunFrames(3);
            InputHost.Click("powrotDuzy");
            Host.RunFrames(5);

            // 35 is the Farma2 scene reached from MinigryStart with RodzajFarmy 1.
            Assert.Equal(35, Application.loadedLevel);
        }

        [Fact]
        public void BackFromAFreeGameStartedOnTheFarmReturnsToTheFarm()
        {
            WriteGameProfile(pony => pony.RodzajFarmy = 2);
            LocationController.lastLocation = "farma";

            // Without the race flags, RodzajFarmy 2 leads back to 36 Farma3.
            Assert.Contains("scene 36 Farma3", Run("wait 1\nbutton Pause\nclick powrotDuzy\nframes 3", "Memory"));
        }
    }
}
