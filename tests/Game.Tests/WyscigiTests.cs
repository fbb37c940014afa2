/*
 * Each test sets up the race minigame's static state, drives a scene with a scripted input string
 * passed to Run, and then checks the scene log in the output, the static results and the live
 * scene objects. Run's script steps advance frames or seconds, click named buttons, hold an axis,
 * press a button or capture the screen. A shared collection keeps the tests from running in
 * parallel, so the static fields they change are reset before each one.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Game")]
    public class WyscigiTests : GameTest
    {
        /// <summary>
        /// Static fields outlive scenes and tests, so each test starts from zero condition, no race
        /// type, two races to end and cleared scores.
        /// </summary>
        public WyscigiTests()
        {
            CzasController.kondycja = 0;
            RaceTypeGUI.myGameType = string.Empty;
            // The tournament test counts down from this value to 0 across three stages, and the
            // elimination test expects it unchanged.
            RaceTypeGUI.racesToEnd = 2;
            RaceTypeGUI.score = RaceTypeGUI.score1 = RaceTypeGUI.score2 = 0;
        }

        [Fact]
        public void TheRaceTypeButtonsSetTheTypeAndLoadTheRaceAndExitGoesBack()
        {
            // Each click is followed by two frames so that the scene load it triggers is logged in
            // the output.
            string output = Run("frames 1\nclick przyciskPojedynczyWyscig\nframes 2", "WyscigiMenu");

            Assert.Contains("scene 25 WyscigiRace", output);
            Assert.Equal("pojedynczyWyscig", RaceTypeGUI.myGameType);

            output = Run("frames 1\nclick przyciskZawody\nframes 2", "WyscigiMenu");

            Assert.Contains("scene 25 WyscigiRace", output);
            Assert.Equal("zawody", RaceTypeGUI.myGameType);

            output = Run("frames 1\nclick przyciskWyjscie\nframes 2", "WyscigiMenu");

            Assert.Contains("scene 15 CentrumRozrywki", output);
            Assert.Equal("default", LocationController.lastLocation);
        }

        [Fact]
        public void ASingleRaceIsRunJumpedTimedScoredAndEndsOnThePodium()
        {
            RaceTypeGUI.myGameType = "pojedynczyWyscig";

            // The player holds right from 3 s and jumps at 6 s, which puts jump.lastTime in the 6
            // to 6.2 window; the screen capture then holds the timer text at six seconds.
            string output = Run("wait 3\naxis Horizontal 1\nwait 3\nbutton Jump\nwait 8\nscreen\nwait 20", "WyscigiRace");

            var player = GameObject.Find("Player").GetComponent<PlatformerController>();
            var oponent1 = GameObject.Find("Oponent1").GetComponent<OponentController>();
            var oponent2 = GameObject.Find("Oponent2").GetComponent<OponentController>();
            Assert.InRange(player.jump.lastTime, 6f, 6.2f);
            Assert.True(oponent1.jump.lastTime > 6f);
            Assert.True(oponent2.jump.lastTime > 6f);
            Assert.Contains("Czas: 00:06", output);
            Assert.Contains("scene 26 WyscigiScoreScreen", output);
            // In its 14 s at 5.8 the player passes five hurdles of its lane; the faster Oponent1 gets the 55 bonus, the player 22.
            Assert.Equal(5 * 10 + 22, player.score);
            Assert.Equal(player.score, RaceTypeGUI.score);
            Assert.True(oponent1.GetDistance() > player.GetDistance() && player.GetDistance() > oponent2.GetDistance());
            var podium = GameObject.Find("Podium").GetComponent<ScoresScript>();
            // The podium lists racers from lowest to highest score, so the player in the middle
            // stands on SecondPlace.
            Assert.Equal(new[] { "scoreOponent2", "scorePlayer", "scoreOponent1" }, podium.scoresArray);
            Assert.Equal(GameObject.Find("SecondPlace").transform.position.x, player.transform.position.x);
            var win = GameObject.Find("GUI_minigry_win").GetComponent<GUI_minigry_win>();
            // The win screen starts from the player's race score, 5 * 10 + 22 = 72, and shows a
            // loss because the player was not first.
            Assert.Equal(72, win.punktyStart);
            Assert.Equal("lose", win.winOrLose);
            Assert.True(win.show);
        }

        [Fact]
        public void ATournamentWonInEveryStageGoesThroughItsThreeStagesToThePodium()
        {
            RaceTypeGUI.myGameType = "zawody";
            // With condition at 1000 the player wins each stage and so moves on to the next one
            // instead of being eliminated.
            CzasController.kondycja = 1000;

            string output = Run("axis Horizontal 1\nwait 1\nwait 110", "WyscigiRace");

            // Splitting on the log line yields one more piece than there are matches, so
            // subtracting one gives three race loads: the first stage plus one for each of the two
            // remaining races.
            Assert.Equal(3, output.Split("scene 25 WyscigiRace").Length - 1);
            Assert.Contains("scene 26 WyscigiScoreScreen", output);
            Assert.Equal(0, RaceTypeGUI.racesToEnd);
            Assert.Equal(new[] { "scoreOponent2", "scoreOponent1", "scorePlayer" }, GameObject.Find("Podium").GetComponent<ScoresScript>().scoresArray);
        }

        [Fact]
        public void APlayerNotFirstInATournamentStageIsEliminatedToTheRaceMenu()
        {
            RaceTypeGUI.myGameType = "zawody";

            // With zero condition the player is beaten in the first stage.
            string output = Run("axis Horizontal 1\nwait 40", "WyscigiRace");

            Assert.Contains("scene 31 WyscigiMenu", output);
            Assert.DoesNotContain("scene 26", output);
            // Elimination leaves the race scene, so the Player object no longer exists.
            Assert.Null(GameObject.Find("Player"));
            Assert.Equal(2, RaceTypeGUI.racesToEnd);
        }

        [Fact]
        public void ARaceAgainstAPonyWonByDistanceEndsInTheWinCutscene()
        {
            CzasController.kondycja = 1000;

            // The menu's graj button loads the pony race, and the player then holds right for 40 s
            // with high condition.
            string output = Run("frames 1\nclick graj\nframes 2\naxis Horizontal 1\nwait 40", "WyscigiMultiStart");

            Assert.Contains("scene 30 WyscigiMulti", output);
            Assert.Contains("scene 32 CutscenaWin", output);
            Assert.Equal("win", GameObject.Find("GUI_minigry_win").GetComponent<GUI_minigry_win>().winOrLose);
            Assert.True(GameObject.Find("GUI_minigry_win").GetComponent<GUI_minigry_win>().show);
        }

        [Fact]
        public void ARaceAgainstAFasterPonyEndsInTheLoseCutscene()
        {
            // Condition is 0 from the constructor, so here the pony ends the race ahead.
            string output = Run("axis Horizontal 1\nwait 40", "WyscigiMulti");

            Assert.Contains("scene 33 CutscenaLose", output);
        }

        [Fact]
        public void OnThePodiumTiedScoresAreRankedByDistance()
        {
            RaceTypeGUI.myGameType = "pojedynczyWyscig";
            Run("frames 1", "WyscigiRace");
            var player = GameObject.Find("Player").GetComponent<PlatformerController>();
            // All three scores are set equal so that only distance decides the order; each
            // opponent keeps its score in its own field.
            player.score = 10;
            player.distance = 30;
            GameObject.Find("Oponent1").GetComponent<OponentController>().score1 = 10;
            GameObject.Find("Oponent1").GetComponent<OponentController>().distance = 10;
            GameObject.Find("Oponent2").GetComponent<OponentController>().score2 = 10;
            GameObject.Find("Oponent2").GetComponent<OponentController>().distance = 20;

            // The player reference fetched before this load is used afterwards, so the player
            // object carries over into the score scene.
            Application.LoadLevel("WyscigiScoreScreen");
            Host.RunFrames(2);

            // Ranked by distance (Oponent1 10, Oponent2 20, player 30), the player comes last in
            // the array and so stands on FirstPlace.
            Assert.Equal(new[] { "scoreOponent1", "scoreOponent2", "scorePlayer" }, GameObject.Find("Podium").GetComponent<ScoresScript>().scoresArray);
            Assert.Equal(GameObject.Find("FirstPlace").transform.position.x, player.transform.position.x);
            Assert.Equal("win", GameObject.Find("GUI_minigry_win").GetComponent<GUI_minigry_win>().winOrLose);
        }
    }
}
