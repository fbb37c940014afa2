// The start's set-ups of the intro: scene 0 (the movie), the second picture and the comic that ends in "Main Menu".
using UnityEngine;

namespace Game
{
    public static partial class Scenes
    {
        // LoaderPlansza1 makes _DataFiles and waits for the movie on movieTexture's material to stop playing.
        static void SetUpIntro()
        {
            GameObject film = Make("movieTexture");
            Add<MeshRenderer>(film).material = new Material { name = "movieTexture", mainTexture = new MovieTexture { name = "movieTexture" } };
            var loader = Add<LoaderPlansza1>(Make("LoaderPlansza1"));
            loader.movieTexture = film;
            loader.colorCzarny = Color.black;
            loader.colorBialy = Color.white;
            loader.czas_wyswietlania = 3;
        }

        // LoaderPlansza2 fades its picture in, shows it for czas_wyswietlania seconds and fades it out.
        static void SetUpPlansza2()
        {
            var plansza = Add<LoaderPlansza2>(Make("LoaderPlansza2"));
            plansza.colorCzarny = Color.black;
            plansza.colorBialy = Color.white;
            plansza.fade_in = true;
            plansza.czas_wyswietlania = 3;
        }

        // jh shows each page of the comic for its time (the sound plays on the third), then the loading bar;
        // LoadMainMenu then loads "Main Menu".
        static void SetUpKomiks()
        {
            GameObject comic = Make("jh");
            Add<AudioSource>(comic);
            var pages = Add<jh>(comic);
            pages.comics = new Texture[3];
            pages.timeComics = new float[] { 2, 2, 2 };
            GameObject loader = Make("LoadMainMenu");
            Add<AudioSource>(loader);
            Add<LoadMainMenu>(loader);
        }
    }
}
