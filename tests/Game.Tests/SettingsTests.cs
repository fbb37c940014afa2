/*
 * Opens the settings scene from the main menu, moves its two sliders and look buttons, and checks
 * the static settings and the music's volume.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Game")]
    public class SettingsTests : GameTest
    {
        [Fact]
        public void SlidersAndLookButtonsSetTheSettingsAndBackReturnsToTheMenu()
        {
            WriteProfile(1, "Iskierka");
            WriteSettings(1);

            string output = Run("frames 1\nclick Ustawienia\nframes 3\nslider 1 80\nslider 2 30\nclick ustawieniaMinus\nframes 1", "Main Menu");

            Assert.Contains("scene 5 Ustawienia", output);
            Assert.Equal(80f, SettingsControllerScript.soundVolume);
            Assert.Equal(30f, SettingsControllerScript.effectsVolume);
            Assert.Equal(1f, SettingsControllerScript.wyglad);
            // The slider's 80 becomes a volume of 0.8 on the menu music, compared to three
            // decimals.
            Assert.Equal(0.8f, GameObject.Find("MuzykaGlowna").audio.volume, 3);

            output = Run("frames 1\nclick ustawieniaPlus\nframes 1\nclick Powrot\nframes 3", "Ustawienia");

            // wyglad starts at 2 from the base class; minus took it to 1, and plus in a fresh run
            // brings it back to 2.
            Assert.Equal(2f, SettingsControllerScript.wyglad);
            Assert.Contains("scene 3 Main Menu", output);
        }
    }
}
