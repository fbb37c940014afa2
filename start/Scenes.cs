// The start's one scene list: every scene the game can ask for, with one number and one name each, and its set-up.
// The game fixes 0, 10-15, 31, 35, 36 and the names "Main Menu", "WyscigiRace", "WyscigiScoreScreen", "CutscenaWin2",
// "CutscenaLose2", "FreePlay" in code; every other number is an inspector field, set from this list by SetNumbers.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Game
{
    public static partial class Scenes
    {
        public sealed class Scene
        {
            public readonly int Number;
            public readonly string Name;
            public readonly Action SetUp;   // null: not set up yet
            public Scene(int number, string name, Action setUp) { Number = number; Name = name; SetUp = setUp; }
        }

        public static readonly Scene[] List =
        {
            new Scene(0, "Intro", SetUpIntro),                  // LoaderPlansza1: the intro movie
            new Scene(1, "Plansza2", SetUpPlansza2),            // LoaderPlansza2: a fading picture
            new Scene(2, "Komiks", SetUpKomiks),                // jh and LoadMainMenu: the comic
            new Scene(3, "Main Menu", SetUpMainMenu),           // MENU
            new Scene(4, "ListaProfili", SetUpListaProfili),    // the profile list
            new Scene(5, "Ustawienia", SetUpUstawienia),        // settings
            new Scene(6, "Credits", SetUpCredits),
            new Scene(7, "KreatorPostaci1", SetUpKreatorPostaci1),              // creator: name, sex, job
            new Scene(8, "KreatorPostaci2", SetUpKreatorPostaci2),              // creator: looks
            new Scene(9, "WyborScenariusza", SetUpWyborScenariusza),
            new Scene(10, "Farma", SetUpFarma),                       // farm, RodzajFarmy 0
            new Scene(11, "Miasto", SetUpMiasto),                      // town
            new Scene(12, "Park", SetUpPark),
            new Scene(13, "Staw", SetUpStaw),                        // pond
            new Scene(14, "Las", SetUpLas),                         // forest
            new Scene(15, "CentrumRozrywki", SetUpCentrumRozrywki),             // entertainment centre
            new Scene(16, "ScenariuszeOpisy", SetUpScenariuszeOpisy),
            new Scene(17, "KreatorPostaci1Para", SetUpKreatorPostaci1Para),         // partner creator: name, sex, job
            new Scene(18, "KreatorPostaci2Para", SetUpKreatorPostaci2Para),         // partner creator: looks
            new Scene(19, "WyborLokacji", SetUpWyborLokacji),                // the farm's place
            new Scene(20, "MinigryStart", SetUpMinigryStart),                // MinigryStartScreenGUI
            new Scene(21, "Memory", SetUpMemory),
            new Scene(22, "Puzzle", SetUpPuzzle),
            new Scene(23, "Strzelnica", SetUpStrzelnica),
            new Scene(24, "Balansowanie", SetUpBalansowanie),
            new Scene(25, "WyscigiRace", () => SetUpWyscigiRace(false)),
            new Scene(26, "WyscigiScoreScreen", SetUpWyscigiScoreScreen),
            new Scene(27, "BalansowanieMultiStart", () => SetUpWspolneGryStart(true)),      // WspolneGryStartScreen, balansowanie
            new Scene(28, "WyscigiMultiStart", () => SetUpWspolneGryStart(false)),           // WspolneGryStartScreen, races
            new Scene(29, "BalansowanieMulti", SetUpBalansowanieMulti),
            new Scene(30, "WyscigiMulti", () => SetUpWyscigiRace(true)), // TransitionScript with wspolneWyscigi
            new Scene(31, "WyscigiMenu", SetUpWyscigiMenu), // RaceTypeGUI; TransitionScript loads 31 after a lost contest race
            new Scene(32, "CutscenaWin", () => SetUpCutscena(true)), // TransitionScript.winNumerSceny
            new Scene(33, "CutscenaLose", () => SetUpCutscena(false)), // TransitionScript.loseNumerSceny
            new Scene(34, "StudioWizazu", SetUpStudioWizazu),
            new Scene(35, "Farma2", SetUpFarma),                      // farm, RodzajFarmy 1
            new Scene(36, "Farma3", SetUpFarma),                      // farm, RodzajFarmy 2
            new Scene(37, "CutscenaWin2", () => SetUpCutscena(true)),
            new Scene(38, "CutscenaLose2", () => SetUpCutscena(false)),
            new Scene(39, "FreePlay", null),
            new Scene(40, "KreatorPostaci", SetUpKreatorPostaci),   // the single-page creator
        };

        // Scene-number fields of the scripts: "Class.field" first, else "field" in any class. An int[] field gets every scene named.
        static readonly Dictionary<string, string[]> Fields = new Dictionary<string, string[]>
        {
            { "LoaderPlansza1.numer_sceny", new[] { "Plansza2" } },
            { "LoaderPlansza2.numer_sceny", new[] { "Komiks" } },
            { "jh.level", new[] { "Main Menu" } },
            { "level_menu", new[] { "Main Menu" } },
            { "numer_sceny_menu", new[] { "Main Menu" } },
            { "menu_glowne_numer_sceny", new[] { "Main Menu" } },
            { "MENU.scena_kreator_nr", new[] { "KreatorPostaci1" } },
            { "MENU.scena_farma_nr", new[] { "Farma" } },
            { "MENU.scena_usuwanieProfili_nr", new[] { "ListaProfili" } },
            { "MENU.scena_listaProfili_nr", new[] { "ListaProfili" } },
            { "MENU.scena_ustawienia_nr", new[] { "Ustawienia" } },
            { "MENU.scena_tworcy", new[] { "Credits" } },
            { "MENU.credits_level", new[] { "Credits" } },
            { "level_farma", new[] { "Farma" } },
            { "farma_numer_sceny", new[] { "Farma" } },
            { "KreatorPostaci.load_level", new[] { "WyborScenariusza" } },
            { "KreatorPostaci1.load_level", new[] { "KreatorPostaci2" } },
            { "KreatorPostaci2.load_level", new[] { "WyborScenariusza" } },
            { "KreatorPostaci2.load_level_back", new[] { "KreatorPostaci1" } },
            { "KreatorPostaci1Para.load_level", new[] { "KreatorPostaci2Para" } },
            { "KreatorPostaci2Para.load_level", new[] { "WyborLokacji" } },
            { "KreatorPostaci2Para.load_level_back", new[] { "KreatorPostaci1Para" } },
            { "WyborScenariusza.level_scenariusze", new[] { "ScenariuszeOpisy" } },
            { "WyborScenariusza.level_powrot", new[] { "KreatorPostaci2" } },
            { "ScenariuszeOpisy.level_KreatorPartnera", new[] { "KreatorPostaci1Para" } },
            { "ScenariuszeOpisy.level_WyborLokacji", new[] { "WyborLokacji" } },
            { "ScenariuszeOpisy.level_WyborScenariusza", new[] { "WyborScenariusza" } },
            { "WyborLokacji.level_ScenariuszeOpisy", new[] { "ScenariuszeOpisy" } },
            { "WyborLokacji.level_KreatorPartnera", new[] { "KreatorPostaci2Para" } },
            { "WyborLokacji.level_Farma", new[] { "Farma" } },
            { "WyborLokacji.lasNumerSceny", new[] { "Farma" } },
            { "WyborLokacji.lasRzekaNumerSceny", new[] { "Farma2" } },
            { "WyborLokacji.lasRzekaJezioroNumerSceny", new[] { "Farma3" } },
            { "farmaNumerSceny", new[] { "Farma", "Farma2", "Farma3" } },
            { "miastoNumerSceny", new[] { "Miasto" } },
            { "parkNumerSceny", new[] { "Park" } },
            { "stawNumerSceny", new[] { "Staw" } },
            { "lasNumerSceny", new[] { "Las" } },
            { "centrumRozrywkiNumerSceny", new[] { "CentrumRozrywki" } },
            { "studioWizazuNumerSceny", new[] { "StudioWizazu" } },
            { "minigraNumerSceny", new[] { "MinigryStart" } },
            { "memoryNumerSceny", new[] { "Memory" } },
            { "puzzleNumerSceny", new[] { "Puzzle" } },
            { "strzelnicaNumerSceny", new[] { "Strzelnica" } },
            { "balansowanieNumerSceny", new[] { "Balansowanie" } },
            { "wyscigiNumerSceny", new[] { "WyscigiRace" } },
            { "WspolneGryStartScreen.balansowanieNumerSceny", new[] { "BalansowanieMulti" } },
            { "WspolneGryStartScreen.wyscigiNumerSceny", new[] { "WyscigiMulti" } },
            { "balansowanieMultiNumerSceny", new[] { "BalansowanieMultiStart" } },
            { "wyscigiMultiNumerSceny", new[] { "WyscigiMultiStart" } },
            { "MenuEsc.menuWyscigiNumerSceny", new[] { "WyscigiMenu" } },
            { "TransitionScript.winNumerSceny", new[] { "CutscenaWin" } },
            { "TransitionScript.loseNumerSceny", new[] { "CutscenaLose" } },
        };

        // Art shared by several scenes (the same asset in Unity), by name.
        static readonly Dictionary<string, Object> Shared = new Dictionary<string, Object>();

        // The scripts added while a scene is set up; their missing art is filled in when the set-up is done.
        static readonly List<Component> Added = new List<Component>();

        public static int Number(string name)
        {
            foreach (Scene scene in List) if (scene.Name == name) return scene.Number;
            throw new ArgumentException("no scene " + name);
        }

        // Gives the host the list and the set-up; prints each scene loaded.
        public static void Install()
        {
            var names = new string[List[List.Length - 1].Number + 1];
            foreach (Scene scene in List) names[scene.Number] = scene.Name;
            Host.SceneNames = names;
            Host.SetUpScene = SetUp;
        }

        static void SetUp(int number)
        {
            Scene scene = Array.Find(List, s => s.Number == number);
            if (scene == null) { Host.Log("scene " + number + " not set up"); return; }
            Host.Log("scene " + number + " " + scene.Name);
            if (scene.SetUp == null) { Host.Log("scene " + number + " not set up"); return; }
            Added.Clear();
            scene.SetUp();
            foreach (Component script in Added) FillArt(script);
            Added.Clear();
        }

        // Sets every scene-number field of the script from the list.
        public static void SetNumbers(Component script)
        {
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                string[] names;
                if (!Fields.TryGetValue(script.GetType().Name + "." + field.Name, out names) && !Fields.TryGetValue(field.Name, out names)) continue;
                if (field.FieldType == typeof(int)) field.SetValue(script, Number(names[0]));
                else if (field.FieldType == typeof(int[])) field.SetValue(script, Array.ConvertAll(names, Number));
            }
        }

        // A new object of the scene.
        static GameObject Make(string name, string tag = null)
        {
            var made = new GameObject(name);
            if (tag != null) made.tag = tag;
            return made;
        }

        // Adds a script (or engine component) with its scene numbers set; art is filled in after the set-up.
        static T Add<T>(GameObject target) where T : Component
        {
            T added = target.AddComponent<T>();
            if (added is MonoBehaviour)
            {
                SetNumbers(added);
                Added.Add(added);
            }
            return added;
        }

        // Missing art: a placeholder named after the field (field[i] in an array) for every empty art field.
        static void FillArt(Component script)
        {
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (IsArt(field.FieldType))
                {
                    if (!(Object)field.GetValue(script)) field.SetValue(script, Placeholder(field.FieldType, field.Name));
                }
                else if (field.FieldType.IsArray && IsArt(field.FieldType.GetElementType()) && field.GetValue(script) != null)
                {
                    var items = (Array)field.GetValue(script);
                    for (int i = 0; i < items.Length; i++)
                        if (!(Object)items.GetValue(i)) items.SetValue(Placeholder(field.FieldType.GetElementType(), field.Name + "[" + i + "]"), i);
                }
            }
        }

        static bool IsArt(Type type)
        {
            return typeof(Object).IsAssignableFrom(type) && !typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject)
                && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null;
        }

        static Object Placeholder(Type type, string name)
        {
            var art = (Object)Activator.CreateInstance(type);
            art.name = name;
            return art;
        }

        // One asset used by several scenes (so that the game sees the same object), made on first use.
        static T Asset<T>(string name) where T : Object, new()
        {
            Object found;
            if (!Shared.TryGetValue(name, out found) || !found) Shared[name] = found = new T { name = name };
            return (T)found;
        }
    }
}
