/*
 * Drives the main menu from scripted input against profile files written beforehand in the test's
 * data folder. It then asserts on the printed scenes and controls, or on static state the menu
 * leaves.
 */
using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Game")]
    public class MainMenuTests : GameTest
    {
        [Fact]
        public void WithNoProfileTheButtonsOpenTheirScenesAndEndTheGame()
        {
            Directory.CreateDirectory(DataFiles);

            Assert.Contains("scene 7 KreatorPostaci1", Run("frames 1\nclick NowaGra\nframes 3", "Main Menu"));
            Assert.Contains("scene 5 Ustawienia", Run("frames 1\nclick Ustawienia\nframes 3", "Main Menu"));
            Assert.Contains("scene 6 Credits", Run("frames 1\nclick Tworcy\nframes 3", "Main Menu"));
            // Koniec is checked through the host's quit flag rather than through the printout.
            Run("frames 1\nclick Koniec\nframes 3", "Main Menu");

            Assert.True(Host.HasQuit);
            Assert.True(File.Exists(Path.Combine(DataFiles, "profilDefault.xml")));
        }

        /// <summary>
        /// At 1080 high a 4:3 area is 1440 wide, which leaves (1920-1440)/2 = 240 at each side. At
        /// 1280 wide it is 960 high, which leaves (1024-960)/2 = 32 above and below.
        /// </summary>
        [Theory]
        [InlineData(1920, 1080, "240,0")]     // wider than 4:3: bars left and right
        [InlineData(1280, 1024, "0,32")]      // narrower: bars above and below, no edge cut off
        public void TheMenuIsDrawnAt4To3AndCentred(int width, int height, string origin)
        {
            Directory.CreateDirectory(DataFiles);
            Host.ScreenWidth = width;
            Host.ScreenHeight = height;
            try
            {
                Assert.Contains("| NowaGra |  |  | " + origin + " ", Run("frames 1\nscreen", "Main Menu"));
            }
            finally
            {
                // The screen size is static host state, so it is put back to 1024x768 even when
                // the assertion fails; otherwise later tests would draw at the wrong size.
                Host.ScreenWidth = 1024;
                Host.ScreenHeight = 768;
            }
        }

        [Fact]
        public void WithProfilesItGreetsThePlayedPonyAndContinuesWhereItWas()
        {
            WriteProfile(1, "Iskierka");
            WriteProfile(2, "Bursztyn", "farma", 1);
            // The settings file names slot 2, so the greeting and the continue use Bursztyn, not
            // the first profile.
            WriteSettings(2);

            string output = Run("frames 1\nscreen\nclick GrajDalej\nwait 1\nscreen\nwait 2", "Main Menu");

            Assert.Contains("Witaj, Bursztyn", output);
            Assert.Contains("| loadingPoint |", output);
            Assert.Contains("scene 35 Farma2", output);
            Assert.Contains("scene 4 ListaProfili", Run("frames 1\nclick ZmienGracza\nframes 3", "Main Menu"));
        }

        [Fact]
        public void WithSixProfilesNewGameOnlyTellsSo()
        {
            for (int slot = 1; slot <= 6; slot++) WriteProfile(slot, "Kucyk" + slot);
            WriteSettings(1);

            string output = Run("frames 1\nclick NowaGra\nframes 5\nscreen", "Main Menu");

            Assert.Contains("Masz juz 6 profili", output);
            Assert.DoesNotContain("scene 7", output);
        }

        [Fact]
        public void NewGameTakesTheFirstFreeSlot()
        {
            WriteProfile(1, "Iskierka");
            WriteProfile(3, "Bursztyn");

            Run("frames 1", "Main Menu");

            // With slots 1 and 3 taken, just loading the menu picks slot 2 for the next new game.
            Assert.Equal(2, MENU.zakladany_profil);
        }
    }
}
