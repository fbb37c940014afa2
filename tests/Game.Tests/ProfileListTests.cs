/*
 * Checks the profile list scene: showing, deleting and choosing profiles, and how a delete touches
 * the profile's files and the played profile kept in ustawienia.xml.
 */
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Game")]
    public class ProfileListTests : GameTest
    {
        [Fact]
        public void ShowsDeletesAndPlaysProfiles()
        {
            WriteProfile(1, "Iskierka");
            WriteProfile(2, "Bursztyn");
            WriteProfile(3, "Mgielka");
            // These are side files named after profiles 1, 2 and 3. Deleting profile 2 must take
            // profil2_jablka.xml, SaveData_profil_2.xml and profil2_miasto_AI.xml with it and
            // leave the others.
            foreach (string extra in new[] { "profil1_jablka.xml", "profil2_jablka.xml", "SaveData_profil_2.xml", "profil2_miasto_AI.xml", "profil3_plecak.xml" })
                File.WriteAllText(Path.Combine(DataFiles, extra), "<x/>");

            string shown = Run("frames 1\nscreen\nclick SkasujProfil #2\nscreen", "ListaProfili");

            // Iskierka is counted twice because the screen is printed twice, before and after the
            // delete, while Bursztyn shows only in the first.
            Assert.Equal(2, Regex.Matches(shown, @"\| Iskierka \|").Count);
            Assert.Single(Regex.Matches(shown, @"\| Bursztyn \|"));
            Assert.Equal(new[] { "profil1.xml", "profil1_jablka.xml", "profil3.xml", "profil3_plecak.xml" }, Files());

            string played = Run("frames 1\nclick GrajProfil #2\nframes 3\nscreen", "ListaProfili");

            // After the delete the second play button belongs to profile 3, so playing #2 chooses
            // slot 3.
            Assert.Equal(3, PlayedProfileInFile());
            Assert.Equal(3, PlayerPrefs.GetInt("GranyProfil"));
            Assert.Contains("scene 3 Main Menu", played);
            Assert.Contains("Witaj, Mgielka", played);
            Assert.Contains("scene 3 Main Menu", Run("frames 1\nclick Powrot\nframes 3", "ListaProfili"));
        }

        [Fact]
        public void DeletingThePlayedProfileLeavesNoneChosen()
        {
            WriteProfile(1, "Iskierka");
            WriteProfile(2, "Bursztyn");
            WriteSettings(2);

            Run("frames 1\nclick ZmienGracza\nframes 3\nclick SkasujProfil #2\nclick Powrot\nframes 3", "Main Menu");
            string menu = Run("frames 1\nscreen", "Main Menu");

            // Deleting the played slot writes 0 to the settings file, and the menu then offers no
            // GrajDalej.
            Assert.Equal(0, PlayedProfileInFile());
            Assert.DoesNotContain("GrajDalej", menu);
        }

        string[] Files()
        {
            string[] names = Directory.GetFiles(DataFiles);
            for (int i = 0; i < names.Length; i++) names[i] = Path.GetFileName(names[i]);
            // An ordinal sort fixes the order whatever order the file system returns the names in.
            System.Array.Sort(names, System.StringComparer.Ordinal);
            return names;
        }
    }
}
