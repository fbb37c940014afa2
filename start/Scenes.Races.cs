// The start's set-ups of the balance ball (alone and against a pony), the races (type menu, race, podium, against a
// pony) and the cutscenes the two-player games end in.
using System.Collections.Generic;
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
            GameObject menuEsc = Make("minigraMenuEsc");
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
            GameObject winGUI, loseGUI;
            SetUpMinigra(minigry.balansowanieNaPilce, false, out winGUI, out loseGUI);
            GameObject menuEsc = GameObject.Find("minigraMenuEsc");
            var kula = Add<ObjectRotatorKulaSingle>(Make("Kula"));
            AnimationSpeedStart anim;
            GameObject player = BalansowaniePony("Player", "Player", "KUCYK", out anim);
            var input = Add<PlatformInputController>(player);
            GameObject woda = Make("Woda");
            BalansowanieWoda(woda, player);
            var controller = Add<WankaWstankaControllerSingle>(woda);
            controller.timeGUI = RacesText("CzasGUI");
            controller.scoreGUI = RacesText("PunktyGUI");
            controller.winGUI = winGUI;
            controller.loseGUI = loseGUI;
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
            RacesCzas();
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

        // The cutscenes after a two-player game: the player's pony, the win screen of a two-player game, won or lost, and LocationLoad;
        // racers kept from a two-player race go, as in the race menu.
        static void SetUpCutscena(bool won)
        {
            GameObject winGUI, loseGUI;
            SetUpMinigra(minigry.multi, false, out winGUI, out loseGUI);
            Add<DestroyObjectsScript>(Make("DestroyObjects"));
            winGUI.GetComponent<GUI_minigry_win>().winOrLose = won ? "win" : "lose";
            Add<AnimationSpeedStart>(RacesPonyModel("KUCYK", null)).cutscena = true;

            // Space saves through the win screen and goes back to the place the game was started from (or the farm) with the loading bar.
            GameObject loadingScreen = Make("LoadingScreen");
            var ekranLadowania = Add<LoadingScreenController>(loadingScreen);
            ekranLadowania.HorizontalResolution = 1024;
            ekranLadowania.VerticalResolution = 768;
            var locationLoad = Add<LocationLoad>(Make("LocationLoad"));
            locationLoad.loadingScreen = loadingScreen;
            locationLoad.minigraWin = winGUI;
        }

        // The clock every game scene saves through.
        static GameObject RacesCzas()
        {
            GameObject czas = Make("Czas");
            Add<CzasController>(czas).owoceControllerLink = Add<OwoceController>(czas);
            return czas;
        }

        // The lanes of the track (z) and where the hurdles stand on it (x); the race is run along x.
        static readonly float[] Lanes = { 0, 3, -3 };
        static readonly float[] HurdlesX = { 15, 30, 45, 60, 75, 90, 105, 120 };

        // A runner at its spawn point in its lane, with its pony model (PonyAnimation) and its score text.
        static GameObject Runner(string name, string tag, string model, float lane)
        {
            GameObject runner = Make(name, tag);
            Add<AudioSource>(runner);
            GameObject pony = RacesPonyModel(model, runner);
            Add<PonyAnimation>(pony).character = runner.transform;
            runner.transform.position = new Vector3(0, 0, lane);
            GameObject spawn = Make(name + "Spawn");
            spawn.transform.position = new Vector3(0, 0, lane);
            Add<TextMesh>(Make(name + "Score"));
            return runner;
        }

        static PlatformerController RacesPlayer()
        {
            GameObject runner = Runner("Player", "Player", "KUCYK_LO", Lanes[0]);
            var player = Add<PlatformerController>(runner);
            player.spawnPoint = GameObject.Find("PlayerSpawn").transform;
            player.pony = runner.transform.Find("KUCYK_LO");
            player.scorePlayer = GameObject.Find("PlayerScore").GetComponent<TextMesh>();
            Add<PlatformerPushBodies>(runner);
            return player;
        }

        static OponentController RacesOponent(string name, string model, float lane, float walkSpeed)
        {
            GameObject runner = Runner(name, "Oponent", model, lane);
            var oponent = Add<OponentController>(runner);
            oponent.spawnPoint = GameObject.Find(name + "Spawn").transform;
            oponent.pony = runner.transform.Find(model);
            oponent.scorePlayer = GameObject.Find(name + "Score").GetComponent<TextMesh>();
            oponent.movement.walkSpeed = walkSpeed;
            Add<OponentPushBodies>(runner);
            return oponent;
        }

        // The race: the player and one or two rivals, hurdles in every lane, the rivals' jump triggers before their
        // hurdles, the timer, the transition screens and the race GUI. Two-player: the rival's pony is Oponent1 alone.
        static void SetUpWyscigiRace(bool wspolne)
        {
            RacesCzas();
            GameObject menuEsc = RacesMenuEsc();
            var pause = menuEsc.GetComponent<MenuEsc>();
            pause.wyscigi = !wspolne;
            pause.wyscigiMulti = wspolne;
            PlatformerController player = RacesPlayer();
            var runners = new List<GameObject> { player.gameObject, RacesOponent("Oponent1", "KUCYK_LO1", Lanes[1], 6.2f).gameObject };
            if (!wspolne) runners.Add(RacesOponent("Oponent2", "KUCYK_LO2", Lanes[2], 5.4f).gameObject);
            RunnerLabels(runners);

            GameObject skoki = Make("Skoki");
            var zones = new List<GameObject>();
            for (int lane = 0; lane < Lanes.Length; lane++)
                foreach (float x in HurdlesX)
                {
                    GameObject hurdle = Make("Plotek" + lane + "_" + x);
                    hurdle.transform.position = new Vector3(x, 0, Lanes[lane]);
                    Add<Rigidbody>(hurdle).useGravity = false;
                    Add<HurdleScript>(hurdle);
                    if (lane == 0) continue;
                    GameObject skok = Make("Skok" + lane + "_" + x, "MustJump");
                    skok.transform.position = new Vector3(x - 1.5f, 0, Lanes[lane]);
                    skok.transform.parent = skoki.transform;
                    Add<OponentJump>(skok);
                    zones.Add(skok);
                }
            var triggers = Add<RaceTriggerZones>(Make("RaceTriggerZones"));
            triggers.runners = runners.ToArray();
            triggers.zones = zones.ToArray();

            // The running belt under the track, scrolling from the start.
            GameObject bieznia = Make("Bieznia");
            Add<MeshRenderer>(bieznia);
            Add<BiezniaController>(bieznia).wlaczona = true;

            GameObject timerObject = Make("Timer");
            var timer = Add<TimerScript>(timerObject);
            timer.maxTime = 20;
            GameObject raceGUI = Make("RaceGUI");
            var gui = Add<RaceGUI>(raceGUI);
            gui.menuEscLink = menuEsc;
            gui.myText.textPoints = "Punkty: ";
            gui.myText.textTime = "Czas: ";

            GameObject transitionObject = Make("Transition");
            Add<GUIText>(transitionObject);
            var transition = Add<TransitionScript>(transitionObject);
            transition.startScreenText = new[] { "3", "2", "1", "Start!" };
            transition.endScreenText = new[] { "Koniec!" };
            transition.gameStarters = new[] { skoki };
            transition.timer = timer;
            transition.scoreKeeper = player;
            transition.gui = gui;
            transition.wspolneWyscigi = wspolne;
            transition.playerLink = player.gameObject;
            transition.oponent1Link = runners[1];
            if (!wspolne) transition.oponent2Link = runners[2];
            timer.transition = transition;
            skoki.SetActive(false);
        }

        // The race type menu: single race, tournament or back to the entertainment centre; racers kept from a race go.
        static void SetUpWyscigiMenu()
        {
            RacesCzas();
            Add<DestroyObjectsScript>(Make("DestroyObjects"));
            Add<RaceTypeGUI>(Make("RaceTypeGUI"));
        }

        // The podium: ScoresScript ranks the racers kept from the race, places them and sends place and points to the win screen.
        static void SetUpWyscigiScoreScreen()
        {
            GameObject winGUI, loseGUI;
            SetUpMinigra(minigry.wyscigi, false, out winGUI, out loseGUI);
            GameObject podium = Make("Podium");
            var scores = Add<ScoresScript>(podium);
            Add<ScoresScreenGUI>(podium);
            scores.firstPlace = PodiumPlace("FirstPlace", 0, 2);
            scores.secondPlace = PodiumPlace("SecondPlace", -2, 1.5f);
            scores.thirdPlace = PodiumPlace("ThirdPlace", 2, 1);
            scores.winLink = winGUI;
        }

        static Transform PodiumPlace(string name, float x, float y)
        {
            GameObject place = Make(name);
            place.transform.position = new Vector3(x, y, 0);
            return place.transform;
        }
    }
}

namespace Game
{
    // Plays the physics' part for the race's trigger boxes (there is no physics here): a runner whose position comes
    // within a zone (1.5 along the track either side of it, in its lane) walks into its trigger, and out when it leaves.
    public class RaceTriggerZones : MonoBehaviour
    {
        public GameObject[] runners;
        public GameObject[] zones;
        readonly HashSet<(GameObject, GameObject)> inside = new HashSet<(GameObject, GameObject)>();

        void Update()
        {
            foreach (GameObject zone in zones)
                foreach (GameObject runner in runners)
                {
                    if (!zone || !runner) continue;
                    Vector3 offset = runner.transform.position - zone.transform.position;
                    bool now = zone.activeInHierarchy && Mathf.Abs(offset.x) <= 1.5f && Mathf.Abs(offset.z) < 1.5f;
                    if (now == inside.Contains((zone, runner))) continue;
                    if (now) inside.Add((zone, runner)); else inside.Remove((zone, runner));
                    Host.SendTrigger(zone, runner, now);
                }
        }
    }
}
