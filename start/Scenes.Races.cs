// The start's set-ups of the balance ball (alone and against a pony), the races (type menu, race, scores,
// against a pony) and the two cutscenes the two-player balance ends in.
using UnityEngine;

namespace Game
{
    public static partial class Scenes
    {
        // The clips AnimationSpeedStart and PonyAnimation play on a pony model.
        static readonly string[] PonyClips = { "C4D Animation Take", "walk", "default", "idle", "social_sad", "social_bye",
            "jump_up", "jump_down", "win01", "lose_01", "run_2" };

        // A pony model with its clips; under parent when given.
        static GameObject RacesPonyModel(string name, GameObject parent)
        {
            GameObject model = Make(name);
            if (parent != null) model.transform.parent = parent.transform;
            Animation animation = Add<Animation>(model);
            foreach (string clip in PonyClips) animation.AddClip(new AnimationClip { name = clip }, clip);
            return model;
        }

        // A GUIText on its own object (time, score and countdown texts).
        static GUIText RacesText(string name)
        {
            return Add<GUIText>(Make(name));
        }

        // The pause menu of a game scene.
        static GameObject RacesMenuEsc()
        {
            GameObject menuEsc = Make("MenuEsc");
            Add<MenuEsc>(menuEsc);
            Add<mouseMenu>(menuEsc);
            return menuEsc;
        }

        // A pony on its ball: the player's (tag Player) or the rival's (tag Oponent).
        static GameObject BalansowaniePony(string name, string tag, string model, out AnimationSpeedStart anim)
        {
            GameObject pony = Make(name, tag);
            Add<CharacterMotor>(pony);
            anim = Add<AnimationSpeedStart>(RacesPonyModel(model, pony));
            return pony;
        }

        // The water under the ball: its trigger catches a falling pony and splashes.
        static BalansowanieWodaController BalansowanieWoda(GameObject woda, GameObject pony)
        {
            Add<AudioSource>(woda);
            var splash = Add<BalansowanieWodaController>(woda);
            splash.kucykLink = pony.transform;
            splash.waterSplash = Make("WaterSplash");
            return splash;
        }

        // Balance alone: a countdown, then the ball turns faster with the time kept; the water ends the game.
        static void SetUpBalansowanie()
        {
            Make("Czas");
            GameObject menuEsc = RacesMenuEsc();
            var kula = Add<ObjectRotatorKulaSingle>(Make("Kula"));
            AnimationSpeedStart anim;
            GameObject player = BalansowaniePony("Player", "Player", "KUCYK", out anim);
            var input = Add<PlatformInputController>(player);
            GameObject woda = Make("Woda");
            BalansowanieWoda(woda, player);
            var controller = Add<WankaWstankaControllerSingle>(woda);
            controller.timeGUI = RacesText("CzasGUI");
            controller.scoreGUI = RacesText("PunktyGUI");
            controller.winGUI = Make("GUI_minigry_win");
            controller.loseGUI = Make("GUI_minigry_lose");
            controller.menuEscLink = menuEsc;
            controller.objectRotatorKula = kula;
            controller.characterMotor = player.GetComponent<CharacterMotor>();
            controller.anim = anim;
            GameObject odliczanie = Make("Odliczanie");
            Add<GUIText>(odliczanie);
            var countdown = Add<BalansowanieOdliczanie>(odliczanie);
            countdown.startScreenText = new[] { "3", "2", "1", "Start!" };
            countdown.pilka = kula;
            countdown.controller = controller;
            countdown.input = input;
            countdown.anim = anim;
        }

        // Balance against a pony: each pony on its own ball; the one that falls into the water first loses.
        static void SetUpBalansowanieMulti()
        {
            Make("Czas");
            GameObject menuEsc = RacesMenuEsc();
            menuEsc.GetComponent<MenuEsc>().balansowanieMulti = true;
            var kula = Add<ObjectRotatorKula>(Make("Kula"));
            var kulaPrzeciwnik = Add<ObjectRotatorKula>(Make("KulaPrzeciwnik"));
            kula.predkosc_obrotu_min = kulaPrzeciwnik.predkosc_obrotu_min = 20;
            kula.predkosc_obrotu_max = kulaPrzeciwnik.predkosc_obrotu_max = 40;
            AnimationSpeedStart anim, animPrzeciwnik;
            GameObject player = BalansowaniePony("Player", "Player", "KUCYK", out anim);
            GameObject oponent = BalansowaniePony("Oponent", "Oponent", "KUCYK_Oponent", out animPrzeciwnik);
            GameObject woda = Make("Woda");
            var splash = BalansowanieWoda(woda, player);
            splash.multi = true;
            splash.kucykOponentLink = oponent.transform;
            splash.waterSplash2 = Make("WaterSplash2");
            var controller = Add<WankaWstankaController>(woda);
            controller.timeGUI = RacesText("CzasGUI");
            controller.scoreGUI = RacesText("PunktyGUI");
            controller.menuEscLink = menuEsc;
            controller.objectRotatorKula = kula;
            controller.objectRotatorKulaPrzeciwnik = kulaPrzeciwnik;
            controller.characterMotor = player.GetComponent<CharacterMotor>();
            controller.characterMotorPrzeciwnik = oponent.GetComponent<CharacterMotor>();
            controller.anim = anim;
            controller.animPrzeciwnik = animPrzeciwnik;
        }

        // The cutscenes after a two-player game: the player's pony, won or lost.
        static void SetUpCutscena(bool won)
        {
            Make("Czas");
            Add<AnimationSpeedStart>(RacesPonyModel("KUCYK", null)).cutscena = true;
        }
    }
}
