using System.IO;
using Xunit;

namespace Game.Tests
{
    [Collection("Game")]
    public class IntroTests : GameTest
    {
        [Fact]
        public void FromSceneZeroTheChainReachesTheMainMenu()
        {
            string output = Run("wait 30");

            Assert.Contains("scene 0 Intro\nscene 1 Plansza2\n", output.Replace("\r", ""));
            Assert.Matches("scene 2 Komiks(.|\n)*scene 3 Main Menu", output);
            Assert.True(Directory.Exists(DataFiles));
        }
    }
}
