/*
 * Runs the start from scene 0 over a scripted input that shows the screen once a frame for 150
 * frames, and checks the order of scenes up to the main menu.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace Game.Tests
{
    [Collection("Game")]
    public class IntroTests : GameTest
    {
        [Fact]
        public void FromSceneZeroTheChainReachesTheMainMenu()
        {
            // The comic's last page goes to the loading picture, whose bar fills before the menu loads.
            string output = Run("wait 19\n" + string.Concat(Enumerable.Repeat("frames 1\nscreen\n", 150)) + "wait 10");
            // The printout is cut at the menu's scene line, so the loading checks can only match
            // screens drawn before the menu.
            string comic = output.Substring(0, output.IndexOf("scene 3 Main Menu"));

            Assert.Contains("scene 0 Intro\nscene 1 Plansza2\n", output.Replace("\r", ""));
            Assert.Matches("scene 2 Komiks(.|\n)*scene 3 Main Menu", output);
            Assert.True(Directory.Exists(DataFiles));
            Assert.DoesNotContain("Exception", output);
            Assert.Contains("| loading |", comic);
            Assert.Contains("loadingBar | 155,646 675x60", comic);
        }
    }
}
