/*
 * Drives the new-game flow with scripted input strings run by Run from a chosen starting scene,
 * then checks the captured output text and the static fields the creator scenes leave behind. Each
 * command line is a click, type, frames, wait or screen step. The output's "scene N Name" lines
 * mark each scene load, so tests follow the path from the main menu through KreatorPostaci1 and
 * KreatorPostaci2, WyborScenariusza and ScenariuszeOpisy, the partner creators for scenario 3, and
 * WyborLokacji to a farm scene. Some tests begin a later Play from a mid-flow scene and rely on
 * static state that an earlier Play in the same test left behind. Profile reads back the XML
 * profile that the farm choice writes into DataFiles.
 */
using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// xUnit runs tests in one collection one after another rather than in parallel, which these
    /// tests need because they share static game fields and PlayerPrefs.
    /// </summary>
    [Collection("Game")]
    public class CreatorTests : GameTest
    {
        // From the main menu to the scenario choice: new game, step 1 and step 2 with their first choices.
        const string ToScenarios = "click NowaGra\nframes 3\nclick ZapiszProfil\nframes 3\nclick ZapiszProfil\nframes 3\n";

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test and makes sure
        /// the profile files have a folder to be written to.
        /// </summary>
        public CreatorTests()
        {
            Directory.CreateDirectory(DataFiles);
        }

        // The start from the scene named, after one frame has drawn its screen.
        static string Play(string input, string firstScene = "Intro")
        {
            // firstScene defaults to "Intro", which only the scene-zero test relies on; the others
            // name the scene they start from.
            return Run("frames 1\n" + input, firstScene);
        }

        static Kucyk Profile(string dataFiles, int slot)
        {
            // The slot number builds the file name, e.g. slot 2 reads "profil2.xml", and the first
            // entry of Kucyki is the pony the tests check.
            return GameContainer.Load(Path.Combine(dataFiles, "profil" + slot + ".xml")).Kucyki[0];
        }

        static Material Look(string part)
        {
            // The path looks up a named child of the KucykKreator preview, e.g.
            // "KucykKreator/Cialo", and its material's texture names show which looks were
            // applied.
            return GameObject.Find("KucykKreator/" + part).renderer.material;
        }

        [Fact]
        public void StepOneTakesSexNameAndJobAndGoesOnToStepTwo()
        {
            // The screen dump comes before the typing, so it captures the name the field was
            // filled with before anything was typed.
            string output = Play("click NowaGra\nframes 3\nclick Plec_2_Images[0]\nscreen\ntype Kasztanka12345\nclick Zawod_3_Images[0]\n"
                + "click ZapiszProfil\nframes 3", "Main Menu");

            Assert.Matches(@"TextField \| textfield \| (Iskierka|Stokrotka|Malinka) \|", output);
            Assert.Equal(1, KreatorPostaci1Dane.Plec);
            // "Kasztanka12345" is 14 characters, but only the first 11 are kept, so the stored
            // Imie is "Kasztanka12".
            Assert.Equal("Kasztanka12", KreatorPostaci1Dane.Imie);
            // Clicking index 0 of Zawod_3_Images gives Zawod 2, and index 0 of Plec_2_Images gives
            // Plec 1, so the image index is not the stored value.
            Assert.Equal(2, KreatorPostaci1Dane.Zawod);
            Assert.Contains("scene 8 KreatorPostaci2", output);
        }

        [Fact]
        public void BackFromStepOneGoesToTheMenuWhichStartsTheNextCharacterAfresh()
        {
            string output = Play("click NowaGra\nframes 3\nclick Plec_2_Images[0]\nclick Zawod_2_Images[0]\nclick Powrot\nframes 3", "Main Menu");

            // The search starts at the creator's load so that the Main Menu the run began in does
            // not satisfy the check.
            Assert.Contains("scene 3 Main Menu", output.Substring(output.IndexOf("scene 7")));
            // Going back resets Plec and Zawod to 0 and sets losuj, even though both were clicked
            // just before.
            Assert.Equal(0, KreatorPostaci1Dane.Plec);
            Assert.Equal(0, KreatorPostaci1Dane.Zawod);
            Assert.True(KreatorPostaci1Dane.losuj);
        }

        [Fact]
        public void BackFromStepTwoFindsStepOneAsItWasLeft()
        {
            string output = Play("click NowaGra\nframes 3\nclick Plec_2_Images[0]\ntype Pola\nclick Zawod_3_Images[0]\nclick ZapiszProfil\nframes 3\n"
                + "click Powrot\nframes 3\nscreen", "Main Menu");

            // Only a load after step two counts, so the first entry into step one does not match.
            Assert.Contains("scene 7 KreatorPostaci1", output.Substring(output.IndexOf("scene 8")));
            // The typed name and the two image choices are still shown when step one is reached
            // again from step two.
            Assert.Contains("TextField | textfield | Pola |", output);
            Assert.Contains("| Plec_2_Images[1] |", output);
            Assert.Contains("| Zawod_3_Images[2] |", output);
        }

        [Fact]
        public void StepTwoChangesThePreviewPonyAndKeepsTheLooks()
        {
            string output = Play("click NowaGra\nframes 3\nclick ZapiszProfil\nframes 3\n"
                + "click lewa_kolumna_Images[0]\nclick prawa_kolumna_button_Images[4]\n"       // coat 2
                + "click lewa_kolumna_Images[2]\nclick prawa_kolumna_button_Images[8]\n"       // mane 1
                + "click lewa_kolumna_Images[4]\nclick prawa_kolumna_button_Images[16]\n"      // tail 2
                + "click lewa_kolumna_Images[6]\nclick prawa_kolumna_button_Images[22]\n"      // clothes 3
                + "click lewa_kolumna_Images[8]\nclick prawa_kolumna_button_Images[24]\n"      // tattoo 1
                + "click lewa_kolumna_Images[10]\nclick prawa_kolumna_button_Images[32]\n"     // glasses 2
                + "frames 2", "Main Menu");

            // The order matches the inline notes above: coat, mane, tail, clothes, tattoo,
            // glasses.
            Assert.Equal(new[] { 2, 1, 2, 3, 1, 2 }, new[] { KreatorPostaci2.KolorSiersci, KreatorPostaci2.KolorGrzywy, KreatorPostaci2.KolorOgona,
                KreatorPostaci2.Ubranko, KreatorPostaci2.Tatuaz, KreatorPostaci2.Okulary });
            // Each part's texture is taken by the chosen index from its own array, so coat 2 gives
            // KolorSiersci_tekstury[2] on the body's _MainTex, while clothes and tattoo use the
            // extra _Ubranie and _Tatuaz slots.
            Assert.Equal("KolorSiersci_tekstury[2]", Look("Cialo").GetTexture("_MainTex").name);
            Assert.Equal("Ubranie_tekstury[3]", Look("Cialo").GetTexture("_Ubranie").name);
            Assert.Equal("Tatuaz_tekstury[1]", Look("Cialo").GetTexture("_Tatuaz").name);
            Assert.Equal("KolorFryzury_tekstury[1]", Look("Grzywa").GetTexture("_MainTex").name);
            Assert.Equal("KolorOgona_tekstury[2]", Look("Ogon").GetTexture("_MainTex").name);
            Assert.Equal("KolorOkularow_tekstury[2]", Look("Okulary").GetTexture("_MainTex").name);
            // A nonzero glasses value keeps the glasses renderer on; the next test covers zero.
            Assert.True(GameObject.Find("KucykKreator/Okulary").renderer.enabled);
            Assert.Equal("tekstury[2]", GameObject.Find("TloPodKucyka").renderer.material.GetTexture("_MainTex").name);

            // These Play calls start straight in KreatorPostaci2, so only its two buttons are
            // tested: Powrot goes back to scene 7 and ZapiszProfil goes on to scene 9.
            Assert.Contains("scene 7 KreatorPostaci1", Play("click Powrot\nframes 3", "KreatorPostaci2"));
            Assert.Contains("scene 9 WyborScenariusza", Play("click ZapiszProfil\nframes 3", "KreatorPostaci2"));
        }

        [Fact]
        public void GlassesZeroHideTheGlasses()
        {
            Play("click NowaGra\nframes 3\nclick ZapiszProfil\nframes 3\nclick lewa_kolumna_Images[10]\nclick prawa_kolumna_button_Images[30]\n"
                + "click prawa_kolumna_button_Images[40]\nframes 2", "Main Menu");

            // Of the two right-column clicks, the last one decides the value, and here it leaves
            // Okulary at 0.
            Assert.Equal(0, KreatorPostaci2.Okulary);
            Assert.False(GameObject.Find("KucykKreator/Okulary").renderer.enabled);
        }

        [Fact]
        public void TheChosenScenarioIsDescribedAndLeadsOnOrBack()
        {
            // Starting at WyborScenariusza, clicking Scenariusz5 loads the description screen.
            string output = Play("click Scenariusz5\nframes 3\nscreen", "WyborScenariusza");

            Assert.Equal(5, WyborScenariusza.wybrany_scenariusz);
            // The background index is one less than the scenario number: scenario 5 shows Tlo[4].
            Assert.Contains("| Tlo[4] |", output);
            Assert.Contains("scene 19 WyborLokacji", Play("click Graj\nframes 3", "ScenariuszeOpisy"));
            Assert.Contains("scene 9 WyborScenariusza", Play("click Powrot\nframes 3", "ScenariuszeOpisy"));
            // Powrot from the scenario list goes back to the looks step, scene 8.
            Assert.Contains("scene 8 KreatorPostaci2", Play("click Powrot\nframes 3", "WyborScenariusza"));
        }

        [Fact]
        public void ThePartnerIsOfTheOtherSexAndKeepsNameJobAndLooks()
        {
            // The screen command after Graj captures the partner's step one before anything is
            // typed there.
            string output = Play(ToScenarios + "click Scenariusz3\nframes 3\nclick Graj\nframes 3\nscreen\n"
                + "type Grom\nclick Zawod_2_Images[0]\nclick ZapiszProfil\nframes 3\n"
                + "click lewa_kolumna_Images[2]\nclick prawa_kolumna_button_Images[10]\nframes 2", "Main Menu");

            Assert.Contains("scene 17 KreatorPostaci1Para", output);
            // The partner's Plec image is shown as chosen without any click on it.
            Assert.Contains("| Plec_2_Images[1] |", output);
            Assert.Matches(@"TextField \| textfield \| (Iskierka|Stokrotka|Malinka) \|", output);
            // No Plec click was made for the partner, yet Plec is 1.
            Assert.Equal(1, KreatorPostaci1DanePara.Plec);
            Assert.Equal("Grom", KreatorPostaci1DanePara.Imie);
            // Zawod_2_Images[0] gives Zawod 1, where Zawod_3_Images[0] gives 2.
            Assert.Equal(1, KreatorPostaci1DanePara.Zawod);
            // Button [10] on the mane row gives KolorGrzywy 2, one step past button [8] which gave
            // 1 in the looks test.
            Assert.Equal(2, KreatorPostaci2Para.KolorGrzywy);
            Assert.Equal("KolorFryzury_tekstury[2]", Look("Grzywa").GetTexture("_MainTex").name);
            // Saving the partner's looks skips the scenario screens and goes straight to the farm
            // choice, scene 19.
            Assert.Contains("scene 19 WyborLokacji", Play("click ZapiszProfil\nframes 3", "KreatorPostaci2Para"));
        }

        [Fact]
        public void PlayingWritesThePlainProfileInTheFirstFreeSlotAndLoadsTheFarm()
        {
            // Filling slot 1 first makes the new game take slot 2.
            WriteProfile(1, "Iskierka");

            // "wait 1" then "screen" captures the loading screen while the farm is still loading,
            // before "wait 2" lets the load finish.
            string output = Play(ToScenarios + "click Scenariusz2\nframes 3\nclick Graj\nframes 3\n"
                + "click lasRzekaJezioroTexture\nclick Graj\nwait 1\nscreen\nwait 2", "Main Menu");

            Kucyk pony = Profile(DataFiles, 2);
            Assert.Equal(KreatorPostaci1Dane.Imie, pony.Imie);
            // The chosen scenario and farm land in the profile: Scenariusz2 and
            // lasRzekaJezioroTexture both give 2.
            Assert.Equal(2, pony.Scenariusz);
            Assert.Equal(2, pony.RodzajFarmy);
            // A scenario 2 profile is written with Relations, Single, no tutorial, 2500 money and
            // no Imie2.
            Assert.Equal("Relations", pony.Aspiracje);
            Assert.Equal("Single", pony.StanCywilny);
            Assert.Equal(0, pony.Tutorial);
            Assert.Equal(2500, pony.Pieniadze);
            Assert.Null(pony.Imie2);
            // The played slot is recorded in three places: the file read by PlayedProfileInFile,
            // the "GranyProfil" PlayerPrefs key and MENU.grany_profil.
            Assert.Equal(2, PlayedProfileInFile());
            Assert.Equal(2, PlayerPrefs.GetInt("GranyProfil"));
            Assert.Equal(2, MENU.grany_profil);
            Assert.Contains("| loadingPoint |", output);
            // Farm kind 2 loads scene 36 Farma3, unlike the tutorial's kind 0, which loads scene
            // 10 Farma.
            Assert.Contains("scene 36 Farma3", output);
        }

        [Fact]
        public void PlayingScenarioThreeWritesThePartnerIntoTheProfile()
        {
            Play(ToScenarios + "click Scenariusz3\nframes 3\nclick Graj\nframes 3\n"
                + "type Grom\nclick Zawod_3_Images[0]\nclick ZapiszProfil\nframes 3\n"
                + "click lewa_kolumna_Images[0]\nclick prawa_kolumna_button_Images[2]\nclick lewa_kolumna_Images[10]\nclick prawa_kolumna_button_Images[34]\n"
                + "click ZapiszProfil\nframes 3\nclick lasRzekaTexture\nclick Graj\nwait 3", "Main Menu");

            // No profile was written beforehand, so the new game takes slot 1.
            Kucyk pony = Profile(DataFiles, 1);
            Assert.Equal(3, pony.Scenariusz);
            // lasRzekaTexture gives RodzajFarmy 1.
            Assert.Equal(1, pony.RodzajFarmy);
            // Scenario 3 marks both ponies Married and stores the partner under the fields ending
            // in 2.
            Assert.Equal("Married", pony.StanCywilny);
            Assert.Equal("Grom", pony.Imie2);
            Assert.Equal(1, pony.Plec2);
            // Zawod_3_Images[0] gives Zawod2 2, and the partner's looks buttons [2] and [34] give
            // KolorSiersci2 1 and Okulary2 3.
            Assert.Equal(2, pony.Zawod2);
            Assert.Equal(1, pony.ZawodKelner2);
            Assert.Equal(1, pony.KolorSiersci2);
            Assert.Equal(3, pony.Okulary2);
            Assert.Equal("Married", pony.StanCywilny2);
            Assert.Equal(0.14f, pony.posY2);

            // A second family game in the session, no looks chosen: the partner starts from the first looks.
            Play(ToScenarios + "click Scenariusz3\nframes 3\nclick Graj\nframes 3\nclick ZapiszProfil\nframes 3\n"
                + "click ZapiszProfil\nframes 3\nclick lasRzekaTexture\nclick Graj\nwait 3", "Main Menu");
            // The first run in this test left KolorSiersci2 1 and Okulary2 3, yet slot 2 holds 0
            // for both.
            Assert.Equal(0, Profile(DataFiles, 2).KolorSiersci2);
            Assert.Equal(0, Profile(DataFiles, 2).Okulary2);
        }

        [Fact]
        public void TheTutorialOffersOnlyTheForestAndStartsRicherButTired()
        {
            // szareTexture[0] is the only farm picked here, and the screen dump is taken before
            // Graj.
            string output = Play(ToScenarios + "click Scenariusz1\nframes 3\nclick Graj\nframes 3\nclick szareTexture[0]\nscreen\nclick Graj\nwait 3", "Main Menu");

            Kucyk pony = Profile(DataFiles, 1);
            // lasRzekaTexture is missing from the tutorial's farm choice.
            Assert.DoesNotContain("| lasRzekaTexture |", output);
            Assert.Equal(0, pony.RodzajFarmy);
            Assert.Equal(1, pony.Tutorial);
            // The tutorial starts with 5500 money against 2500 in scenario 2, with Glod at 50.
            Assert.Equal(5500, pony.Pieniadze);
            Assert.Equal(50, pony.Glod);
            Assert.Contains("scene 10 Farma", output);
        }

        [Fact]
        public void BackFromTheFarmChoiceGoesToThePartnerOnlyInScenarioThree()
        {
            // Outside scenario 3, Powrot from the farm choice goes back to the scenario
            // description, scene 16.
            Assert.Contains("scene 16 ScenariuszeOpisy", Play("click Scenariusz4\nframes 3\nclick Graj\nframes 3\nclick Powrot\nframes 3", "WyborScenariusza"));
            // This Play leaves wybrany_scenariusz at 3, and the next Play starts at WyborLokacji
            // with that value still set.
            Play("click Scenariusz3\nframes 3", "WyborScenariusza");
            Assert.Contains("scene 18 KreatorPostaci2Para", Play("click Powrot\nframes 3", "WyborLokacji"));
        }

        [Fact]
        public void TheSinglePageCreatorKeepsItsChoicesInPlayerPrefs()
        {
            // KreatorPostaci is a one-screen creator whose buttons are found by their labels.
            string output = Play("click ONA\ntype Pola\nclick ZAWÓD 3\nclick KolorSiersciGrafiki[1]\nclick OkularyGrafiki[3]\nclick ZAPISZ PROFIL\nframes 2", "KreatorPostaci");

            // Its choices are stored under PlayerPrefs keys rather than in the step-creator
            // fields: "ZAWÓD 3" stores Zawod 2, while KolorSiersciGrafiki[1] and OkularyGrafiki[3]
            // store 1 and 3.
            Assert.Equal(1, PlayerPrefs.GetInt("Plec"));
            Assert.Equal("Pola", PlayerPrefs.GetString("Imie"));
            Assert.Equal(2, PlayerPrefs.GetInt("Zawod"));
            Assert.Equal(1, PlayerPrefs.GetInt("KolorSiersci"));
            Assert.Equal(3, PlayerPrefs.GetInt("Okulary"));
            Assert.Contains("scene 9 WyborScenariusza", output);
        }

        [Fact]
        public void FromSceneZeroANewGameEndsWithTheProfileAndTheFarmAndTheMenuGreetsThePony()
        {
            // The run starts from the default "Intro" scene and waits 30 seconds to reach the main
            // menu before the new game begins.
            string output = Play("wait 30\nclick NowaGra\nframes 3\ntype Iskra\nclick ZapiszProfil\nframes 3\nclick ZapiszProfil\nframes 3\n"
                + "click Scenariusz4\nframes 3\nclick Graj\nframes 3\nclick Graj\nwait 3");

            Assert.Contains("scene 10 Farma", output);
            // Only the part of the output from the creator's load to the farm's load is searched
            // for exceptions.
            int creator = output.IndexOf("scene 7 KreatorPostaci1"), farm = output.IndexOf("scene 10 Farma");
            Assert.DoesNotContain("Exception", output.Substring(creator, farm - creator));
            Assert.DoesNotContain("no control", output);
            Assert.Equal("Iskra", Profile(DataFiles, 1).Imie);
            // A fresh Main Menu run reads the saved profile, offering GrajDalej and greeting the
            // pony by name.
            string menu = Play("screen", "Main Menu");
            Assert.Contains("| GrajDalej |", menu);
            Assert.Contains("Witaj, Iskra", menu);
        }
    }
}
