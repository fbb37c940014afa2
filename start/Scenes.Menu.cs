// The start's set-ups of the main menu and the screens it opens: the profile list, settings and credits.
using UnityEngine;

namespace Game
{
    public static partial class Scenes
    {
        // MENU reads the profiles in Awake; the music object lives from here on (MyUnitySingleton keeps one).
        static void SetUpMainMenu()
        {
            GameObject music = Make("MuzykaGlowna");
            Add<AudioSource>(music);
            Add<MyUnitySingleton>(music);
            Add<MuzykaController>(music).NewMusic = Asset<AudioClip>("MuzykaMenu");
            Add<MuzykaVolume>(music).muzyka = true;
            Add<DestroyInMainScene>(music);
            GameObject menuObject = Make("MENU");
            SetUpCreatorData(menuObject);
            Add<LocationController>(menuObject);
            var menu = Add<MENU>(menuObject);
            menu.komunikat1 = "Witaj, ";
            menu.komunikat2 = "Co robimy?";
            menu.komunikat3 = "Nie masz jeszcze profilu: zacznij nowa gre.";
            menu.komunikat4 = "Masz juz 6 profili: usun jeden, by zaczac nowa gre.";
        }

        // ListaProfili draws a row for each of the six profile slots.
        static void SetUpListaProfili()
        {
            var lista = Add<ListaProfili>(Make("ListaProfili"));
            lista.HorisontalResolution = 1024;
            lista.VerticalResolution = 768;
            lista.Buttony_Offset = new Vector2[6];
            lista.Buttony_Offset2 = new Vector2[6];
            lista.Nazwa_Profil_Offset = new Vector2[6];
            lista.Scenariusze_Offset = new Vector2[6];
            lista.Wyniki_Offset_start = new Vector2[6];
            lista.Scenariusz = new Texture2D[6];
        }

        static void SetUpUstawienia()
        {
            var ustawienia = Add<Ustawienia>(Make("Ustawienia"));
            ustawienia.HorisontalResolution = 1024;
            ustawienia.VerticalResolution = 768;
        }

        static void SetUpCredits()
        {
            var credits = Add<Credits>(Make("Credits"));
            credits.HorisontalResolution = 1024;
            credits.VerticalResolution = 768;
        }
    }
}
