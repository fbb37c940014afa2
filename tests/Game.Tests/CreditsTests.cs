/*
 * Opens the Credits scene, clicks Powrot after one frame and expects the Main Menu (scene 3) to
 * load.
 */
using Xunit;

namespace Game.Tests
{
    [Collection("Game")]
    public class CreditsTests : GameTest
    {
        [Fact]
        public void BackReturnsToTheMenu()
        {
            Assert.Contains("scene 3 Main Menu", Run("frames 1\nclick Powrot\nframes 3", "Credits"));
        }
    }
}
