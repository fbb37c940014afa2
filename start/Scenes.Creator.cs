// The start's set-ups of the new-game screens: the creator (name, sex, job; looks with the preview pony), the scenario
// choice and its description, the partner creator, the farm's place (which writes the new profile) and the
// single-page creator. Images the code sizes its buttons by get a size, so that a click on an image lands on the
// empty button under it.
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
    public static partial class Scenes
    {
        // The creator's statics are reset when the main menu wakes, so that each new game starts from the first choices.
        static void SetUpCreatorData(GameObject holder)
        {
            // Both data scripts go on the one holder passed in, so they wake together with it.
            Add<KreatorPostaci1Dane>(holder);
            Add<KreatorPostaci1DanePara>(holder);
        }

        static void SetUpKreatorPostaci1()
        {
            // The offsets below are numbers in the 1024 by 768 frame set on the next two lines.
            var kreator = Add<KreatorPostaci1>(Make("KreatorPostaci1"));
            kreator.HorisontalResolution = 1024;
            kreator.VerticalResolution = 768;
            // Images gives two 150 by 150 textures for each sex button, named "Plec_1_Images[0]"
            // and "Plec_1_Images[1]", and likewise for the second button.
            kreator.Plec_1_Images = Images("Plec_1_Images", 2, 150, 150);
            kreator.Plec_2_Images = Images("Plec_2_Images", 2, 150, 150);
            kreator.Plec_1_Offset = new Vector2(100, 100);
            kreator.Plec_2_Offset = new Vector2(300, 100);
            kreator.ImieOffset = new Vector4(100, 300, 250, 30);
            // These are the same static arrays the partner and single-page creators get, not
            // copies, so a change to one list shows in all three creators.
            kreator.ListaImionMeskich = MaleNames;
            kreator.ListaImionZenskich = FemaleNames;
            // Each of the three job buttons takes three 150 by 150 images; the buttons sit 200
            // apart on the row at y 400 (x 100, 300, 500).
            kreator.Zawod_1_Images = Images("Zawod_1_Images", 3, 150, 150);
            kreator.Zawod_2_Images = Images("Zawod_2_Images", 3, 150, 150);
            kreator.Zawod_3_Images = Images("Zawod_3_Images", 3, 150, 150);
            kreator.Zawod_1_Offset = new Vector2(100, 400);
            kreator.Zawod_2_Offset = new Vector2(300, 400);
            kreator.Zawod_3_Offset = new Vector2(500, 400);
            kreator.ZapiszProfilOffset = new Vector2(900, 650);
            kreator.powrot_offset = new Vector2(30, 650);
        }

        /// <summary>
        /// This sets the same fields as SetUpKreatorPostaci1 with the same values, except
        /// powrot_offset, which it leaves unset.
        /// </summary>
        static void SetUpKreatorPostaci1Para()
        {
            var kreator = Add<KreatorPostaci1Para>(Make("KreatorPostaci1Para"));
            kreator.HorisontalResolution = 1024;
            kreator.VerticalResolution = 768;
            kreator.Plec_1_Images = Images("Plec_1_Images", 2, 150, 150);
            kreator.Plec_2_Images = Images("Plec_2_Images", 2, 150, 150);
            kreator.Plec_1_Offset = new Vector2(100, 100);
            kreator.Plec_2_Offset = new Vector2(300, 100);
            kreator.ImieOffset = new Vector4(100, 300, 250, 30);
            kreator.ListaImionMeskich = MaleNames;
            kreator.ListaImionZenskich = FemaleNames;
            kreator.Zawod_1_Images = Images("Zawod_1_Images", 3, 150, 150);
            kreator.Zawod_2_Images = Images("Zawod_2_Images", 3, 150, 150);
            kreator.Zawod_3_Images = Images("Zawod_3_Images", 3, 150, 150);
            kreator.Zawod_1_Offset = new Vector2(100, 400);
            kreator.Zawod_2_Offset = new Vector2(300, 400);
            kreator.Zawod_3_Offset = new Vector2(500, 400);
            kreator.ZapiszProfilOffset = new Vector2(900, 650);
        }

        /// <summary>
        /// Three names for each sex; all three creators share both arrays.
        /// </summary>
        static readonly string[] MaleNames = { "Bursztyn", "Grom", "Kasztan" };
        static readonly string[] FemaleNames = { "Iskierka", "Stokrotka", "Malinka" };

        // Left column: six categories; right column: up to four options, each drawn from its pair of images.
        static void SetUpKreatorPostaci2()
        {
            var kreator = Add<KreatorPostaci2>(Make("KreatorPostaci2"));
            kreator.HorisontalResolution = 1024;
            kreator.VerticalResolution = 768;
            // Twelve 120 by 60 images for the six categories, two for each, as the comment above
            // says.
            kreator.lewa_kolumna_Images = Images("lewa_kolumna_Images", 12, 120, 60);
            // Column(30, 60, 6, 80) gives (30, 60), (30, 140), (30, 220), (30, 300), (30, 380) and
            // (30, 460): one offset for each category.
            kreator.lewa_wybor_offset = Column(30, 60, 6, 80);
            // Six 200 by 400 backgrounds, as many as there are left-column categories, all drawn
            // at the one offset below.
            kreator.prawa_kolumna_tlo_Images = Images("prawa_kolumna_tlo_Images", 6, 200, 400);
            kreator.prawa_tlo_offset = new Vector2(780, 60);
            // Forty-two 120 by 60 button images share the four slots from Column(820, 100, 4, 80),
            // at y 100, 180, 260 and 340.
            kreator.prawa_kolumna_button_Images = Images("prawa_kolumna_button_Images", 42, 120, 60);
            kreator.prawa_button_offset = Column(820, 100, 4, 80);
            kreator.ZapiszProfilOffset = new Vector2(900, 650);
            kreator.PowrotOffset = new Vector2(30, 650);
            // False builds the preview pony with the player's look scripts; the partner screen
            // passes true to get the Para versions.
            PreviewPony(false);
        }

        /// <summary>
        /// This matches SetUpKreatorPostaci2 field for field; only the preview pony it asks for
        /// differs.
        /// </summary>
        static void SetUpKreatorPostaci2Para()
        {
            var kreator = Add<KreatorPostaci2Para>(Make("KreatorPostaci2Para"));
            kreator.HorisontalResolution = 1024;
            kreator.VerticalResolution = 768;
            kreator.lewa_kolumna_Images = Images("lewa_kolumna_Images", 12, 120, 60);
            kreator.lewa_wybor_offset = Column(30, 60, 6, 80);
            kreator.prawa_kolumna_tlo_Images = Images("prawa_kolumna_tlo_Images", 6, 200, 400);
            kreator.prawa_tlo_offset = new Vector2(780, 60);
            kreator.prawa_kolumna_button_Images = Images("prawa_kolumna_button_Images", 42, 120, 60);
            kreator.prawa_button_offset = Column(820, 100, 4, 80);
            kreator.ZapiszProfilOffset = new Vector2(900, 650);
            kreator.PowrotOffset = new Vector2(30, 650);
            PreviewPony(true);
        }

        // The pony shown while its looks are chosen: body (coat, clothes, tattoo), mane, tail and glasses, turning on
        // its stand, with the background plane behind it.
        static void PreviewPony(bool partner)
        {
            // The rotator goes on the root, and the four parts are made as its children.
            GameObject pony = Make("KucykKreator");
            Add<KucykKreatorRotator>(pony);
            GameObject body = Part(pony, "Cialo");
            GameObject mane = Part(pony, "Grzywa");
            GameObject tail = Part(pony, "Ogon");
            GameObject glasses = Part(pony, "Okulary");
            if (partner)
            {
                var look = Add<KucykWygladKreatorPara>(body);
                // The array lengths are the slots each look script can index: three for coat, mane
                // and tail, four for clothes, tattoo and glasses. The entries stay null.
                look.KolorSiersci_tekstury = new Texture[3];
                look.Ubranie_tekstury = new Texture[4];
                look.Tatuaz_tekstury = new Texture[4];
                Add<KucykFryzuraKolorKreatorPara>(mane).KolorFryzury_tekstury = new Texture[3];
                Add<KucykOgonKolorKreatorPara>(tail).KolorOgona_tekstury = new Texture[3];
                Add<KucykOkularyKolorKreatorPara>(glasses).KolorOkularow_tekstury = new Texture[4];
            }
            else
            {
                var look = Add<KucykWygladKreator>(body);
                look.KolorSiersci_tekstury = new Texture[3];
                look.Ubranie_tekstury = new Texture[4];
                look.Tatuaz_tekstury = new Texture[4];
                Add<KucykFryzuraKolorKreator>(mane).KolorFryzury_tekstury = new Texture[3];
                Add<KucykOgonKolorKreator>(tail).KolorOgona_tekstury = new Texture[3];
                Add<KucykOkularyKolorKreator>(glasses).KolorOkularow_tekstury = new Texture[4];
            }
            // The background is made as a root object, not under the pony.
            GameObject background = Make("TloPodKucyka");
            Add<MeshRenderer>(background);
            Add<TloPodKucykaWyglad>(background).tekstury = new Texture2D[3];
        }

        /// <summary>
        /// Part makes a named child of the pony with its own MeshRenderer, for the look scripts set
        /// on it above.
        /// </summary>
        static GameObject Part(GameObject pony, string name)
        {
            GameObject part = Make(name);
            part.transform.parent = pony.transform;
            Add<MeshRenderer>(part);
            return part;
        }

        static void SetUpWyborScenariusza()
        {
            var wybor = Add<WyborScenariusza>(Make("WyborScenariusza"));
            wybor.HorisontalResolution = 1024;
            wybor.VerticalResolution = 768;
            // Six buttons in two rows of three, at x 100, 400 and 700 on rows y 150 and y 400,
            // each 220 by 200.
            wybor.Buttony_offset = new[] { new Vector2(100, 150), new Vector2(400, 150), new Vector2(700, 150), new Vector2(100, 400), new Vector2(400, 400), new Vector2(700, 400) };
            wybor.Buttony_rozmiar = new Vector2(220, 200);
            // Six tooltip texts, in the same order as the six button offsets.
            wybor.tooltipsText = new[] { "Wiedza", "Relacje", "Rodzina", "Pieniadze", "Mistrz sportu", "Wolnosc" };
            wybor.tooltipOffset = new Vector2(100, 650);
            wybor.tooltipSize = new Vector2(700, 60);
            wybor.PowrotOffset = new Vector2(30, 650);
        }

        static void SetUpScenariuszeOpisy()
        {
            var opisy = Add<ScenariuszeOpisy>(Make("ScenariuszeOpisy"));
            opisy.HorisontalResolution = 1024;
            opisy.VerticalResolution = 768;
            // Six backgrounds, as many as there are scenario buttons; the entries stay null.
            opisy.Tlo = new Texture2D[6];
            opisy.PowrotOffset = new Vector2(30, 650);
            opisy.GrajOffset = new Vector2(900, 650);
        }

        // WyborLokacji fills the first pony of its profile, so the profile comes with one.
        static void SetUpWyborLokacji()
        {
            var wybor = Add<WyborLokacji>(Make("WyborLokacji"));
            wybor.HorisontalResolution = 1024;
            wybor.VerticalResolution = 768;
            wybor.playerData = new GameContainer { Kucyki = new List<Kucyk> { new Kucyk() } };
            // Three 280 by 300 areas side by side with 30 between them: 60 to 340, 370 to 650 and
            // 680 to 960 on the 1024-wide frame.
            wybor.lasRect = new Rect(60, 200, 280, 300);
            wybor.lasRzekaRect = new Rect(370, 200, 280, 300);
            wybor.lasRzekaJezioroRect = new Rect(680, 200, 280, 300);
            wybor.ciemneTexture = new Texture2D[3];
            wybor.szareTexture = new Texture2D[2];
            // A single 30 by 30 image, named like the ones Images makes.
            wybor.loadingPoint = new Texture2D { name = "loadingPoint", width = 30, height = 30 };
            wybor.PowrotOffset = new Vector2(30, 650);
            wybor.GrajOffset = new Vector2(900, 650);
        }

        // The single-page creator: toolbars of names and images, one button that keeps the choices.
        static void SetUpKreatorPostaci()
        {
            // The single-page creator gets the same 1024 by 768 frame and shares the name lists
            // with the other creators.
            var kreator = Add<KreatorPostaci>(Make("KreatorPostaci"));
            kreator.HorisontalResolution = 1024;
            kreator.VerticalResolution = 768;
            kreator.ListaImionMeskich = MaleNames;
            kreator.ListaImionZenskich = FemaleNames;
            // Coat, mane and tail get three textures each; clothes, tattoo and glasses get four
            // each, matching the counts on the preview pony.
            kreator.KolorSiersciGrafiki = new Texture[3];
            kreator.NapisKolor_StylGrzywyGrafiki = new Texture[3];
            kreator.NapisKolor_StylOgonaGrafiki = new Texture[3];
            kreator.UbrankaGrafiki = new Texture[4];
            kreator.TatuazGrafiki = new Texture[4];
            kreator.OkularyGrafiki = new Texture[4];
            // The rows step down by 70, from y 60 for sex to y 620 for glasses, and the save
            // button sits at y 690 below them.
            kreator.PlecOffset = new Vector4(100, 60, 300, 40);
            kreator.ImieOffset = new Vector4(100, 130, 250, 30);
            kreator.ZawodOffset = new Vector4(100, 200, 450, 40);
            kreator.KolorSiersciOffset = new Vector4(100, 270, 450, 60);
            kreator.Kolor_StylGrzywyOffset = new Vector4(100, 340, 450, 60);
            kreator.Kolor_StylOgonaOffset = new Vector4(100, 410, 450, 60);
            kreator.UbrankaOffset = new Vector4(100, 480, 600, 60);
            kreator.TatuazOffset = new Vector4(100, 550, 600, 60);
            kreator.OkularyOffset = new Vector4(100, 620, 600, 60);
            kreator.ZapiszProfilOffset = new Vector4(750, 690, 250, 40);
        }

        // count images of one size, named field[i] as the missing art is.
        static Texture2D[] Images(string field, int count, int width, int height)
        {
            // Each texture is named after its field and index, so Images("Zawod_1_Images", 3, 150,
            // 150) gives "Zawod_1_Images[0]" to "Zawod_1_Images[2]". All of them have the same
            // size.
            var images = new Texture2D[count];
            for (int i = 0; i < count; i++) images[i] = new Texture2D { name = field + "[" + i + "]", width = width, height = height };
            return images;
        }

        /// <summary>
        /// This gives count offsets in one column at x, starting at y and stepping down by step
        /// each time.
        /// </summary>
        static Vector2[] Column(float x, float y, int count, float step)
        {
            var offsets = new Vector2[count];
            // With i * step, Column(820, 100, 4, 80) gives y values of 100, 180, 260 and 340. A
            // count of zero gives an empty array.
            for (int i = 0; i < count; i++) offsets[i] = new Vector2(x, y + i * step);
            return offsets;
        }
    }
}
