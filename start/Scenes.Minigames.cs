// The start's set-ups of the minigames: the start screens, memory cards, the picture puzzle and the shooting gallery,
// and the objects every game scene holds (pause menu, cursor, win and lose screens, the clock "Czas").
using UnityEngine;

namespace Game
{
    public static partial class Scenes
    {
        // MinigryStartScreenGUI shows the picture of LocationController.rodzajGry (5 more in a contest) and loads that game.
        static void SetUpMinigryStart()
        {
            var screen = Add<MinigryStartScreenGUI>(Make("MinigryStartScreenGUI"));
            screen.HorizontalResolution = 1024;
            screen.VerticalResolution = 768;
            screen.tloTextures = new Texture2D[10];
            MouseMenu(false);
        }

        // WspolneGryStartScreen: the two-player balance (27) or race (28) start screen.
        static void SetUpWspolneGryStart(bool balansowanie)
        {
            var screen = Add<WspolneGryStartScreen>(Make("WspolneGryStartScreen"));
            screen.HorizontalResolution = 1024;
            screen.VerticalResolution = 768;
            screen.balansowanie = balansowanie;
            screen.tloTextures = new Texture2D[2];
            MouseMenu(false);
        }

        // The cursor of the minigames (the crosshair in the shooting gallery).
        static mouseMenu MouseMenu(bool strzelnica)
        {
            var cursor = Add<mouseMenu>(Make("mouseMenu"));
            cursor.strzelnica = strzelnica;
            return cursor;
        }

        // What every game scene holds: the pause menu "minigraMenuEsc" (MenuEsc), the cursor, the win screen, the lose
        // screen, the contest lose screen (off until a game turns it on) and the clock "Czas" they save through.
        // The win and lose screens are returned for the game's links.
        public static void SetUpMinigra(minigry minigra, bool strzelnica, out GameObject winGUI, out GameObject loseGUI)
        {
            GameObject menuObject = Make("minigraMenuEsc");
            Add<AudioSource>(menuObject);
            Add<MenuEsc>(menuObject);
            MouseMenu(strzelnica);

            loseGUI = Make("GUI_minigry_lose");
            var lose = Add<GUI_minigry_lose>(loseGUI);
            lose.minigra = minigra;
            lose.HorizontalResolution = 1024;
            lose.VerticalResolution = 768;
            lose.menuEscLink = menuObject;

            GameObject zawodyObject = Make("GUI_minigry_zawody_lose");
            var zawody = Add<GUI_minigry_zawody_lose>(zawodyObject);
            zawody.minigra = minigra;
            zawody.HorizontalResolution = 1024;
            zawody.VerticalResolution = 768;
            zawody.menuEscLink = menuObject;
            zawodyObject.SetActive(false);

            winGUI = Make("GUI_minigry_win");
            Add<PlecakController>(winGUI);
            var win = Add<GUI_minigry_win>(winGUI);
            win.minigra = minigra;
            win.HorizontalResolution = 1024;
            win.VerticalResolution = 768;
            win.menuEscLink = menuObject;
            win.przelicznik = 2;
            win.text = new[] { "POINTS:", "COINS:", "TOTAL:", "TIME:" };
            Sized(win, 1, "textRight", "textRightSize", "textRightOffset", "leftPucharySize");
            Sized(win, 2, "textLeftSize", "statystykiOffset");
            Sized(win, 3, "leftPucharyOffset");
            Sized(win, 4, "textOffset", "textLiczbyOffset", "textLeftOffset", "pucharyText");
            Sized(win, 5, "zabawkaMis");
            Sized(win, 10, "zabawkaInne");
            Sized(win, 18, "pucharyImages");
            Sized(win, 19, "textLeft");

            GameObject czas = Make("Czas");
            Add<CzasController>(czas).owoceControllerLink = Add<OwoceController>(czas);
        }

        // Memory: cardGenerator deals the ten cards tagged "Cards" (children of "allCards") in pairs onto a 5x4 grid, each
        // in a copy of "Karta" whose cardReveal shows them and then tells "__Main Camera" (cardSelection) that it may click.
        static void SetUpMemory()
        {
            GameObject win, lose;
            SetUpMinigra(minigry.memory, false, out win, out lose);

            GameObject camera = Make("__Main Camera", "MainCamera");
            Add<Camera>(camera);
            Add<AudioSource>(camera);
            var selection = Add<cardSelection>(camera);
            selection.matchSound = Add<AudioSource>(Make("matchSound"));
            selection.cardFlipUp = Add<AudioSource>(Make("cardFlipUp"));
            selection.cardFlipDown = Add<AudioSource>(Make("cardFlipDown"));
            selection.timeGUI = Add<GUIText>(Make("timeGUI"));
            selection.scoreGUI = Add<GUIText>(Make("scoreGUI"));
            selection.particlePoof = Host.CreatePrefab("particlePoof");
            selection.winGUI = win;
            selection.loseGUI = lose;
            selection.menuEsc = GameObject.Find("minigraMenuEsc").GetComponent<MenuEsc>();
            selection.cardsLeft = 20;
            selection.timeTotal = 120;

            GameObject allCards = Make("allCards");
            for (int i = 0; i < 10; i++)
            {
                GameObject card = Make("Karta" + i, "Cards");
                card.transform.parent = allCards.transform;
                Add<Collider>(card);
                FlipAnimations(Add<Animation>(card));
            }
            GameObject slot = Host.CreatePrefab("Karta");
            FlipAnimations(slot.AddComponent<Animation>());
            slot.AddComponent<cardReveal>();

            var generator = Add<cardGenerator>(Make("cardGenerator"));
            generator.allCards = allCards;
            generator.parentObject = slot;
            generator.karty = new Transform[20];
            generator.x1 = -8; generator.x2 = -4; generator.x3 = 0; generator.x4 = 4; generator.x5 = 8;
            generator.z1 = 6; generator.z2 = 2; generator.z3 = -2; generator.z4 = -6;
        }

        // A card turns up ("reveal", its default clip) and down ("hide").
        static void FlipAnimations(Animation animation)
        {
            animation.clip = new AnimationClip { name = "reveal", length = 0.5f };
            animation.AddClip(new AnimationClip { name = "hide", length = 0.5f }, "hide");
        }

        // Puzzle: locationPieces lays out copies of the nine pieces tagged "piece" (children of "puzzle"); a piece (Drag)
        // dragged onto its slot "collider" + its name locks there; levelController ("Controller") counts the pieces, shows
        // each picture on "PicturePuzzlePattern" first and moves on to the next; ParentsControlTime and menuEsq are here too.
        static void SetUpPuzzle()
        {
            GameObject win, lose;
            SetUpMinigra(minigry.puzzle, false, out win, out lose);
            Add<Camera>(Make("Main Camera", "MainCamera"));

            GameObject pattern = Make("PicturePuzzlePattern");
            Add<MeshRenderer>(pattern);
            GameObject controller = Make("Controller");
            Add<AudioSource>(controller);
            var level = Add<levelController>(controller);
            level.materials = new Material[9];
            level.colorStart = new Color(1, 1, 1, 0);
            level.colorEnd = Color.white;
            level.lerp_difficult = 0.7f;
            level.timeGUI = Add<GUIText>(Make("timeGUI"));
            PuzzleGui(level);
            Add<LosujPuzzle>(controller);

            GameObject pieces = Make("puzzle");
            pieces.transform.position = new Vector3(0, 100, 0);
            GameObject particle = Host.CreatePrefab("particleeffect");
            var pieceLocations = Add<locationPieces>(controller);
            for (int i = 1; i <= 9; i++)
            {
                GameObject piece = Make("Puzzle" + i, "piece");
                piece.transform.parent = pieces.transform;
                piece.transform.localPosition = new Vector3(i, 0, 0);
                Add<Collider>(piece);
                Add<AudioSource>(piece);
                GameObject plane = Make("Plane");
                plane.transform.parent = piece.transform;
                Add<MeshRenderer>(plane);
                var drag = Add<Drag>(piece);
                drag.materials = new Material[9];
                drag.particleeffect = particle;
                drag.soundRight = Add<AudioSource>(Make("soundRight"));
                drag.soundNoNo = Add<AudioSource>(Make("soundNoNo"));
                pieceLocations.parentToCopy = piece;

                GameObject place = Make("colliderPuzzle" + i + "(Clone)");
                place.transform.position = new Vector3(10 + (i - 1) % 3 * 3, -3 - (i - 1) / 3 * 3, 0);
                Add<Collider>(place);
            }
            pieceLocations.allGameObjectPieces = pieces;
            pieceLocations.timesUp = Make("timesUp");
            pieceLocations.winGUI = win;
            pieceLocations.pieceColor = Color.white;

            GameObject parents = Make("ParentsControlTime");
            Add<ParentsControlTime>(parents);
            GameObject gameOver = Make("puzzleGameOver");
            Add<AudioSource>(gameOver);
            var over = Add<puzzleGameOver>(gameOver);
            over.sounds = new AudioClip[1];
            over.congratsSound = Make("congratsSound");
            Add<AudioSource>(over.congratsSound);
            GameObject menu = Make("menuEsq");
            Add<AudioSource>(menu);
            Add<menuEsq>(menu).sounds = new AudioClip[2];
        }

        // Shooting gallery: Transition counts in, then turns on the Timer (30 s, 60 s in a contest) and the spawner of
        // targets; shootTargets ("__Main Camera") scores a shot at a target 5, at a quick one (layer 12) 10; at the end
        // Transition sends the score to the win screen.
        static void SetUpStrzelnica()
        {
            GameObject win, lose;
            SetUpMinigra(minigry.strzelnica, true, out win, out lose);

            GameObject camera = Make("__Main Camera", "MainCamera");
            Add<Camera>(camera);
            var shoot = Add<shootTargets>(camera);
            shoot.theGun = Make("Gun").transform;
            shoot.celownik = Make("Celownik").transform;
            shoot.scoreDisplay = Add<GUIText>(Make("Score"));
            shoot.sparks = Host.CreatePrefab("sparks");
            shoot.sparks.AddComponent<Autodestruct>().lifespan = 1;
            shoot.fiftyPoints = PointsPrefab("fiftyPoints");
            shoot.oneHundredPoints = PointsPrefab("oneHundredPoints");
            Add<Collider>(Make("Wall", "Wall"));

            GameObject timerObject = Make("Timer");
            var timer = Add<Timer>(timerObject);
            timer.display = Add<GUIText>(timerObject);
            GameObject spawnerObject = Make("Spawner");
            var spawner = Add<targetSpawning>(spawnerObject);
            spawner.theAnimationPaths = new[] { PathPrefab("SciezkaLewa"), PathPrefab("SciezkaPrawa") };
            spawner.theTargetsLeft = spawner.theTargetsRight = new[] { TargetPrefab("Cel") };
            spawner.speeds = new float[] { 1, 2 };

            GameObject transitionObject = Make("Transition");
            Add<GUIText>(transitionObject);
            var transition = Add<Transition>(transitionObject);
            transition.startScreenText = new[] { "READY", "GO!" };
            transition.endScreenText = new[] { "TIME UP!" };
            transition.gameStarters = new[] { timerObject, spawnerObject };
            transition.timer = timer;
            transition.scoreKeeper = shoot;
            transition.winGUI = win;
            timer.transition = transition;
            timerObject.SetActive(false);
            spawnerObject.SetActive(false);
        }

        // A points effect: pointsAnimation removes it when its animation has stopped.
        static GameObject PointsPrefab(string name)
        {
            GameObject points = Host.CreatePrefab(name);
            points.AddComponent<Animation>();
            points.AddComponent<pointsAnimation>();
            return points;
        }

        // A path a target rides along ("Take 001", 4 s at speed 1).
        static GameObject PathPrefab(string name)
        {
            GameObject path = Host.CreatePrefab(name);
            path.AddComponent<Animation>().clip = new AnimationClip { name = "Take 001", length = 4 };
            return path;
        }

        static GameObject TargetPrefab(string name)
        {
            GameObject target = Host.CreatePrefab(name);
            target.AddComponent<Collider>();
            return target;
        }
    }
}
