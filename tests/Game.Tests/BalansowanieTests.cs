/*
 * These tests check the balance minigame alone, against a rival pony, and in the win cutscene.
 * Each test runs an input script in a scene through Run, then reads the scene's objects and static
 * fields. Touching Woda stands for falling into the water: the player's fall ends the single game
 * with a score, or loses the two-player one, and the rival's fall wins it. The cutscene test also
 * writes a profile, because leaving the cutscene saves the win and returns to the last place.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Game")]
    public class BalansowanieTests : GameTest
    {
        /// <summary>
        /// This scans every object Host holds. It is used for the splash objects, whose asserts
        /// expect both active and inactive states.
        /// </summary>
        static GameObject Named(string name)
        {
            foreach (GameObject found in Host.AllObjects()) if (found.name == name) return found;
            return null;
        }

        [Fact]
        public void AfterTheCountdownThePonyBalancesAndTheWaterEndsTheGameWithTimeTimesFivePoints()
        {
            // The touch after 9.5 s sets the time shown at 9 and the score at 9 × 5 = 45. These
            // same numbers are passed to GUI_minigry_win.
            string output = Run("wait 9.5\ntouch Woda\nwait 3", "Balansowanie");

            Assert.Contains("scene 24 Balansowanie", output);
            var controller = GameObject.Find("Woda").GetComponent<WankaWstankaControllerSingle>();
            Assert.Equal("9", controller.timeGUI.text);
            Assert.Equal("45", controller.scoreGUI.text);
            Assert.Equal(45, WankaWstankaControllerSingle.score);
            Assert.NotEqual(Quaternion.identity, GameObject.Find("Kula").transform.rotation);
            Assert.True(Named("WaterSplash").activeSelf);
            Assert.False(GameObject.Find("Player").GetComponent<CharacterMotor>().canControl);
            var win = GameObject.Find("GUI_minigry_win").GetComponent<GUI_minigry_win>();
            Assert.Equal(45, win.punktyStart);
            Assert.Equal(9, win.czas);
            Assert.True(win.show);
        }

        [Fact]
        public void DuringTheCountdownTheBallAndThePonyStayStill()
        {
            Run("frames 1\nwait 2", "Balansowanie");

            // Two seconds in, the countdown still shows "1", and neither the controller nor the
            // input is enabled.
            Assert.Equal("1", GameObject.Find("Odliczanie").guiText.text);
            Assert.False(GameObject.Find("Woda").GetComponent<WankaWstankaControllerSingle>().enabled);
            Assert.False(GameObject.Find("Player").GetComponent<PlatformInputController>().enabled);
            Assert.Equal(Quaternion.identity, GameObject.Find("Kula").transform.rotation);
        }

        [Fact]
        public void AgainstAPonyThePlayerFallingFirstLosesAndTheLoseCutsceneIsLoaded()
        {
            string output = Run("wait 3\ntouch Woda\nwait 3", "BalansowanieMulti");

            Assert.Contains("scene 29 BalansowanieMulti", output);
            // The player fell first, so the lose cutscene, scene 38, follows the game.
            Assert.Contains("scene 38 CutscenaLose2", output);
            Assert.Equal("lose", GameObject.Find("GUI_minigry_win").GetComponent<GUI_minigry_win>().winOrLose);
            Assert.True(GameObject.Find("GUI_minigry_win").GetComponent<GUI_minigry_win>().show);
        }

        [Fact]
        public void AgainstAPonyTheRivalFallingFirstWinsAndTheWinCutsceneIsLoaded()
        {
            // Only one frame runs after the rival's fall, so its splash and stopped controls are
            // checked before the cutscene loads. Host.RunSeconds then advances time until
            // CutscenaWin2 is the loaded level.
            string output = Run("wait 3\ntouch Woda Oponent\nframes 1", "BalansowanieMulti");

            Assert.True(Named("WaterSplash2").activeSelf);
            Assert.False(Named("WaterSplash").activeSelf);
            Assert.False(GameObject.Find("Oponent").GetComponent<CharacterMotor>().canControl);
            Assert.False(GameObject.Find("KulaPrzeciwnik").GetComponent<ObjectRotatorKula>().enabled);

            Host.RunSeconds(3);
            Assert.Equal(Scenes.Number("CutscenaWin2"), Application.loadedLevel);
        }

        [Fact]
        public void InTheCutsceneSpaceSavesTheWonGameAndGoesBackToThePlaceThroughTheLoadingScreen()
        {
            // Slot 1 is saved at the park and lastLocation is "park", so Space leads back to Park,
            // scene 12, by way of the loading screen. The asserts expect ZwyciestwaWMinigrach to
            // go up to 1.
            WriteProfile(1, "Iskierka", "park");
            MENU.grany_profil = 1;
            LocationController.lastLocation = "park";

            string shown = Run("frames 2\nkey Space\nwait 1\nscreen\nwait 3", "CutscenaWin2");

            Assert.Contains("| loadingPoint |", shown);
            Assert.Contains("scene 12 Park", shown);
            Assert.Equal(1, GameContainer.Load(System.IO.Path.Combine(DataFiles, "profil1.xml")).Kucyki[0].ZwyciestwaWMinigrach);

            // A two-player race won after a single race (whose type is left set): its kept racers go in the cutscene.
            RaceTypeGUI.myGameType = "pojedynczyWyscig";
            CzasController.kondycja = 1000;
            LocationController.lastLocation = "centrumRozrywki";
            shown = Run("axis Horizontal 1\nwait 40\naxis Horizontal 0\nkey Space\nwait 4", "WyscigiMulti");

            Assert.Contains("scene 15 CentrumRozrywki", shown);
            // After the return, only one object tagged Player is left.
            Assert.Single(GameObject.FindGameObjectsWithTag("Player"));
            // The race type is static, so it is cleared so that later tests do not start with a
            // single race set.
            RaceTypeGUI.myGameType = string.Empty;
        }
    }
}
