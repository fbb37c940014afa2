// The start's set-up of the makeup studio (StudioWizazu, entered from town): the studio's screen, the clock "Czas"
// and the preview pony "Kucyk" with the look scripts that StudioUpdateLook reaches: coat, clothes and tattoo on the
// pony itself (SendMessage), the mane kinds, tail kinds and glasses on its children (BroadcastMessage).
using UnityEngine;

namespace Game
{
    public static partial class Scenes
    {
        static void SetUpStudioWizazu()
        {
            GameObject czas = Make("Czas");
            Add<CzasController>(czas).owoceControllerLink = Add<OwoceController>(czas);

            GameObject kucyk = Make("Kucyk");
            Add<MeshRenderer>(kucyk);
            var siersc = Add<KucykSierscUbranieTatuaz>(kucyk);
            siersc.KolorSiersci_tekstury = new Texture[5];
            siersc.Ubranie_tekstury = new Texture[6];
            siersc.Tatuaz_tekstury = new Texture[6];
            // Mane kinds 1-5 of a mare, 1, 2 and 6-8 of a stallion; each kind is its own mesh, coloured by KucykFryzuraKolor.
            for (int numer = 1; numer <= 8; numer++)
            {
                GameObject grzywa = Make("Grzywa" + numer);
                grzywa.transform.parent = kucyk.transform;
                Add<MeshRenderer>(grzywa);
                Add<KucykFryzuraShow>(grzywa).numer_fryzury = numer;
                Add<KucykFryzuraKolor>(grzywa).KolorFryzury_tekstury = new Texture[5];
            }
            for (int numer = 1; numer <= 5; numer++)
            {
                GameObject ogon = Make("Ogon" + numer);
                ogon.transform.parent = kucyk.transform;
                Add<MeshRenderer>(ogon);
                Add<KucykOgonShow>(ogon).numer_ogona = numer;
                Add<KucykOgonKolor>(ogon).KolorOgona_tekstury = new Texture[5];
            }
            GameObject okulary = Make("Okulary");
            okulary.transform.parent = kucyk.transform;
            Add<MeshRenderer>(okulary);
            Add<KucykOkulary>(okulary).KolorOkularow_tekstury = new Texture[6];
            GameObject podest = Make("Podest");

            var studio = Add<StudioWizazuGUI>(Make("StudioWizazuGUI"));
            studio.HorisontalResolution = 1024;
            studio.VerticalResolution = 768;
            studio.kucykLink = kucyk;
            studio.podestLink = podest;
            studio.guiTlo = new Texture2D[2];
            // Page 1: coat, mane and tail colours, mane kind (column 3 for a mare, 5 for a stallion: the same tab), tail kind.
            studio.lewa_wybor_offset = new[] { new Vector2(40, 150), new Vector2(40, 250), new Vector2(40, 350), new Vector2(40, 450), new Vector2(40, 550), new Vector2(40, 450) };
            studio.lewa_kolumna_Images = new Texture2D[6];
            studio.prawa_kolumna_tlo_Images = new Texture2D[6];
            // Page 2: glasses, clothes, tattoo.
            studio.lewa_kolumna2_Images = new Texture2D[3];
            studio.prawa_kolumna2_tlo_Images = new Texture2D[3];
            studio.prawa_kolumna_label_Images = new Texture2D[3];
            studio.prawa_label_offset = new Vector2(640, 150);
            studio.prawa_tlo_offset = new Vector2(600, 100);
            // Five option buttons; the mane highlight of a mare reaches kind 8, so eight places.
            studio.prawa_button_offset = new Vector2[8];
            for (int i = 0; i < 8; i++) studio.prawa_button_offset[i] = new Vector2(640 + 110 * (i % 3), 250 + 110 * (i / 3));
            studio.prawa_kolumna_button_kolorSiersci_Images = new Texture2D[5];
            studio.prawa_kolumna_button_kolorGrzywy_Images = new Texture2D[5];
            studio.prawa_kolumna_button_kolorOgona_Images = new Texture2D[5];
            studio.prawa_kolumna_button_rodzajGrzywy_Images = new Texture2D[8];
            studio.prawa_kolumna_button_rodzajOgona_Images = new Texture2D[5];
            studio.prawa_kolumna_button_okulary_Images = new Texture2D[6];
            studio.prawa_kolumna_button_ubranko_Images = new Texture2D[6];
            studio.prawa_kolumna_button_tatuaz_Images = new Texture2D[6];
            studio.strona1ButtonOffset = new Vector2(150, 40);
            studio.strona1ButtonSize = new Vector2(80, 60);
            studio.strona2ButtonOffset = new Vector2(150, 660);
            studio.strona2ButtonSize = new Vector2(80, 60);
            studio.KupOffset = new Vector2(900, 660);
            studio.PowrotOffset = new Vector2(920, 10);
            studio.powrotOffset = new Vector2(920, 10);
            studio.powrotSize = new Vector2(92, 92);
            studio.kasaTextureOffset = new Vector2(300, 10);
            studio.kasaTextureSize = new Vector2(50, 50);
            studio.kasaTextOffset = new Vector2(360, 20);
            studio.kasaTextSize = new Vector2(120, 40);
            studio.cenaBiezacaTextOffset = new Vector2(700, 600);
            studio.cenaBiezacaTextSize = new Vector2(120, 40);
            studio.cenaTotalTextOffset = new Vector2(700, 670);
            studio.cenaTotalTextSize = new Vector2(120, 40);
        }
    }
}
