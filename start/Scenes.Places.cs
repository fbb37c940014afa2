// The start's set-ups of the places: town (11), park (12), pond (13), forest (14) and entertainment centre (15).
// Every place has the GUI object "!GUI_lokacja" (GUI_miasto_park, its lokacja says which place), the clock "Czas",
// the player pony "Player" (its model "KUCYK" is tagged Player: the buildings and the AI ponies' triggers know it by that; its toys and
// ball as the farm's ponies have them, Scenes.Farma.cs), the parent "AI" of the AI ponies and a main camera; the buildings are
// triggers with their screens (BudynkiController*, BudynkiGUIController*, ZamknieteController) on the same object.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Game
{
    public static partial class Scenes
    {
        /// <summary>
        /// Builds the town: the shared place set-up, then fifteen town buildings, each with a light
        /// child "&lt;Name&gt;Otwarte" holding "Sparkle Rising", then the theatre programme, the
        /// tutorial collider and the gate.
        /// </summary>
        static void SetUpMiasto()
        {
            Place place = SetUpPlace(lokacje.miasto);
            GameObject teatr = null;
            var godziny = Add<GodzinyOtwarcia>(Make("GodzinyOtwarcia"));
            // The buildings are made in this order, and each is built as a town building (wMiescie
            // true), so it gets BudynkiController and BudynkiGUIController rather than the
            // out-of-town pair.
            foreach (budynki budynek in new[] { budynki.apteka, budynki.biblioteka, budynki.cyrk, budynki.dyskoteka, budynki.kawiarnia,
                budynki.placZabaw, budynki.restauracja, budynki.salonPieknosci, budynki.sklep, budynki.szkola, budynki.teatr,
                budynki.uniwersytet, budynki.studioWizazu, budynki.amfiteatr, budynki.gazeta })
            {
                GameObject building = Building(place, budynek, true);
                Transform swiatlo = Make(building.name + "Otwarte").transform;
                swiatlo.parent = building.transform;
                Make("Sparkle Rising").transform.parent = swiatlo;
                // The light is linked by reflection to the GodzinyOtwarcia field named like the
                // enum value: budynki.apteka looks up the public field "apteka". Where
                // GodzinyOtwarcia has no such field, GetField returns null and that light stays
                // unlinked.
                FieldInfo link = typeof(GodzinyOtwarcia).GetField(budynek.ToString());
                if (link != null) link.SetValue(godziny, swiatlo);
                // The theatre is kept from the loop because the programme below needs it, and it
                // only exists once the loop has made it.
                if (budynek == budynki.teatr) teatr = building;
            }
            // The programme sits on the place's GUI object. Film names and prices pair up by
            // index, so "Tecza" costs 30; the current lists get four empty slots.
            var repertuar = Add<RepertuarController>(place.Gui.gameObject);
            repertuar.lokacja = lokacje.miasto;
            repertuar.filmyNazwy = new[] { "Kopytko", "Grzywa na wietrze", "Tecza", "Noc w stajni", "Zloty owies" };
            repertuar.filmyCeny = new[] { 20, 25, 30, 35, 40 };
            repertuar.repertuarBiezaceFilmy = new string[4];
            repertuar.repertuarBiezaceCeny = new int[4];
            repertuar.teatrLink = teatr;
            GameObject tutorialCollider = Make("MiastoCollider");
            // MiastoCollidery gets a one-element array holding the tutorial collider made just
            // above.
            Add<MiastoCollidery>(Make("MiastoCollidery")).colliders = new[] { tutorialCollider };
            GameObject brama = Make("Brama");
            // The gate's animation is added to the gate object itself, and the controller is
            // handed that same component.
            Add<BramaController>(brama).animationLink = Add<Animation>(brama);
            PlaceScenery(lokacje.miasto);
        }

        static void SetUpPark()
        {
            Place place = SetUpPlace(lokacje.park);
            // The park's one building is the playground, built as an out-of-town building
            // (wMiescie false), so it gets the PozaMiastem controller and screen.
            Building(place, budynki.placZabaw, false);
            PlaceScenery(lokacje.park);
        }

        static void SetUpStaw()
        {
            Place place = SetUpPlace(lokacje.staw);
            // The pond's one building is the café, built outside the town like the park's.
            Building(place, budynki.kawiarnia, false);
            PlaceScenery(lokacje.staw);
        }

        // The forest: fruit that shows on its day and a mushroom, both picked up with a tap.
        static void SetUpLas()
        {
            // The returned Place isn't kept, because the forest has no buildings or zones to link
            // to it.
            SetUpPlace(lokacje.las);
            GameObject drzewo = Make("DrzewoLas");
            GameObject owoc = Make("OwocLas");
            owoc.transform.parent = drzewo.transform;
            var owoce = Add<OwoceArrayLas>(drzewo);
            owoce.owoc = owoc.transform;
            // dzienGlobal is read once, when the scene is set up; the spawner gets the day current
            // at that moment as its spawn day.
            owoce.dzienSpawnu = CzasController.dzienGlobal;
            GameObject grzybek = Make("Grzybek");
            Add<MeshRenderer>(grzybek);
            Add<Collider>(grzybek);
            Add<GrzybekSpawn>(grzybek).dzienSpawnu = CzasController.dzienGlobal;
            PlaceScenery(lokacje.las);
        }

        // The entertainment centre: three entrance zones that open the minigame lists in their hours.
        static void SetUpCentrumRozrywki()
        {
            Place place = SetUpPlace(lokacje.centrumRozrywki);
            // Each of the three attractions gets an "open" object and a sparkle object, and both
            // are linked into GodzinyOtwarciaCR.
            var godziny = Add<GodzinyOtwarciaCR>(Make("GodzinyOtwarciaCR"));
            godziny.parkWodnyLink = Make("ParkWodnyOtwarty").transform;
            godziny.sparkleParkWodnyLink = Make("SparkleParkWodny").transform;
            godziny.cyrkLink = Make("CyrkOtwarty").transform;
            godziny.sparkleCyrkLink = Make("SparkleCyrk").transform;
            godziny.skateParkLink = Make("SkateParkOtwarty").transform;
            godziny.sparkleSkateParkLink = Make("SparkleSkatePark").transform;
            // Each zone is named after the enum value, e.g. "Wejscie_cyrk", and linked to this
            // place's GUI object and player controller.
            foreach (minigryTrigger rodzaj in new[] { minigryTrigger.cyrk, minigryTrigger.skatepark, minigryTrigger.aquapark })
            {
                GameObject zone = Make("Wejscie_" + rodzaj);
                var trigger = Add<MinigryTriggerController>(zone);
                trigger.minigraTrigger = rodzaj;
                trigger.guiLink = place.Gui.transform;
                trigger.playerController = place.Player;
                // The aquapark zone shows "7:00 - 20:00" and the other two "7:00 - 23:00"; Closed
                // adds the notice already disabled.
                trigger.zamknieteController = Closed(zone, rodzaj == minigryTrigger.aquapark ? "7:00 - 20:00" : "7:00 - 23:00");
            }
            PlaceScenery(lokacje.centrumRozrywki);
        }

        /// <summary>
        /// Handles made by SetUpPlace and read afterwards by Building, the entrance zones and
        /// SetUpAI; all four are filled before SetUpPlace returns.
        /// </summary>
        sealed class Place
        {
            public GUI_miasto_park Gui;
            public TapControlPC_Mobile Player;
            public GameObject KucykGui;
            public GameObject Czas;
        }

        // What every place has.
        static Place SetUpPlace(lokacje lokacja)
        {
            var place = new Place();
            // The camera has to exist before the GUI below, which reads its Camera component into
            // cameraLink.
            GameObject camera = Make("Main Camera", "MainCamera");
            Add<Camera>(camera);

            GameObject ai = Make("AI");
            GameObject gui = Make("!GUI_lokacja");
            Add<AudioSource>(gui);
            Add<PlecakController>(gui);
            Add<GUIListaPrzyjaciol>(gui);
            // AIGet and AISet get the same place and the same "AI" parent transform.
            var aiGet = Add<AIGet>(gui);
            aiGet.lokacja = lokacja;
            aiGet.AIParentGameObject = ai.transform;
            var aiSet = Add<AISet>(gui);
            aiSet.lokacja = lokacja;
            aiSet.AIParentGameObject = ai.transform;

            GameObject kucyk = Make("Player");
            // The model "KUCYK" is a child of "Player" and carries the Player tag; the controller
            // sits on the parent.
            Make("KUCYK", "Player").transform.parent = kucyk.transform;
            place.Player = Add<TapControlPC_Mobile>(kucyk);
            Zabawki(kucyk, kucyk.transform);

            var g = Add<GUI_miasto_park>(gui);
            place.Gui = g;
            g.lokacja = lokacja;
            g.HorizontalResolution = 1024;
            g.VerticalResolution = 768;
            // playerLink and kucykLink both point at the same Player transform.
            g.playerLink = kucyk.transform;
            g.kucykLink = kucyk.transform;
            g.cameraLink = camera.GetComponent<Camera>();
            GameObject guiKamera = Make("KucykGUIKamera");
            g.kucyk_GUI_kamera = Add<Camera>(guiKamera);
            g.kucyk_GUI_object = guiKamera.transform;
            GameObject listaKamera = Make("KucykListaPrzyjaciolKamera");
            g.kucyk_listaPrzyjaciol_kamera = Add<Camera>(listaKamera);
            g.kucykListaPrzyjaciol = Make("KucykListaPrzyjaciol");
            // KucykGUI isn't linked to the GUI script here; it reaches the building controllers
            // through place.KucykGui.
            place.KucykGui = Make("KucykGUI");
            g.dymekPlayerLink = Make("DymekPlayer").transform;
            g.dymekTargetLink = Make("DymekTarget").transform;
            g.doubleClickTime = 0.5f;
            g.doubleClickTime2 = 0.5f;
            // Sized makes each named array the given length. String arrays get placeholder texts
            // such as "gralKonkursText[0]" and "gralKonkursText[1]", and other arrays start empty.
            Sized(g, 2, "Plec_Images", "gralKonkursText", "gazetaPages", "pogodaImagesGazeta");
            Sized(g, 3, "GUI_tlo", "farmaButtonTexture", "statystykiButtonTexture", "blokadaTextures", "pogodaImagesGUI",
                "minigryMenuButtonsOffset", "gazetaIdzDoButtonOffset", "gazetaPracaBigOffset", "gazetaPracaSmallOffset",
                "ptaszekOffsetSingiel", "ptaszekOffsetPara", "ptaszekOffsetMilionerzy");
            Sized(g, 4, "tutorial_images", "tutorial_offset", "gazetaRepertuarText", "gazetaRepertuarTextOffset", "speedButtonSize", "speedButtonOffset");
            Sized(g, 5, "statystyki3Tlo", "pucharySize", "pucharyOffset", "pucharyTooltipText", "tooltipMinigryText", "gazetaKonkursyBigText",
                "gazetaKonkursySmallText", "gazetaKonkursyJutroSmallText", "ptaszekOffsetSamouczek", "ptaszekOffsetMistrzSportu");
            Sized(g, 6, "idzDoButtonOffset", "idzDoTooltipText");
            Sized(g, 7, "dzienText", "szczescieBuzki", "gazetaWydarzeniaBigText", "gazetaWydarzeniaSmallText", "gazetaWydarzeniaJutroSmallText");
            Sized(g, 8, "Zawod_Images", "ekranPracaTloImages", "ekranPracaLabelImages", "planszePowitalne", "gazetaPracaBigText", "gazetaPracaSmallText");
            Sized(g, 15, "pucharyImages");
            Sized(g, 25, "dymkiOffset");
            Sized(g, 60, "imieniny");
            Sized(g, 65, "plecakItemsJasne", "plecakItemsCiemne");
            // The GUI shares the one static price array: arrays are references, so this is the
            // same object, not a copy.
            g.przedmiotyCeny = PrzedmiotyCeny;
            g.tekstPlec = new[] { "Stallion", "Mare" };
            g.tekstPraca = new[] { "Hairdresser", "Merchant", "Waiter", "Actor", "Teacher", "Doctor", "Coach", "Cook" };
            for (int i = 0; i < g.dzienText.Length; i++) g.dzienText[i] = "Dzien " + (i + 1);

            place.Czas = Make("Czas");
            // The clock's CzasController is linked to an OwoceController on the same "Czas"
            // object, and the GUI then gets that object as czasLink.
            Add<CzasController>(place.Czas).owoceControllerLink = Add<OwoceController>(place.Czas);
            g.czasLink = place.Czas;
            // Called last, so the AI set-up sees a Place whose GUI, player, KucykGui and clock are
            // all set.
            SetUpAI(place, ai);
            return place;
        }

        // A building: the trigger, its screen and its closed notice on one object.
        static GameObject Building(Place place, budynki budynek, bool wMiescie)
        {
            // The object name is the enum value with its first letter upper-cased:
            // budynki.placZabaw becomes "PlacZabaw".
            GameObject building = Make(char.ToUpper(budynek.ToString()[0]) + budynek.ToString().Substring(1));
            Add<AudioSource>(building);
            // The closed notice is added first and starts disabled; both branches hand it to their
            // controller.
            ZamknieteController zamkniete = Closed(building, Hours(budynek));
            MonoBehaviour screen;
            // Both branches wire the same fields; they differ only in component types, town versus
            // out-of-town.
            if (wMiescie)
            {
                var gui = Add<BudynkiGUIController>(building);
                BuildingScreen(gui, budynek, place);
                var controller = Add<BudynkiController>(building);
                controller.budynek = budynek;
                controller.guiLink = place.Gui.gameObject;
                controller.kucykGuiLink = place.KucykGui;
                controller.playerController = place.Player;
                controller.budynkiGUIController = gui;
                controller.zamknieteController = zamkniete;
                screen = gui;
            }
            else
            {
                var gui = Add<BudynkiGUIControllerPozaMiastem>(building);
                BuildingScreen(gui, budynek, place);
                var controller = Add<BudynkiControllerPozaMiastem>(building);
                controller.budynek = budynek;
                controller.guiLink = place.Gui.gameObject;
                controller.kucykGuiLink = place.KucykGui;
                controller.playerController = place.Player;
                controller.budynkiGUIController = gui;
                controller.zamknieteController = zamkniete;
                screen = gui;
            }
            // The screen starts disabled, and its controller holds the link to it.
            screen.enabled = false;
            return building;
        }

        // The inspector values of a building's screen (both kinds have the same fields).
        static void BuildingScreen(MonoBehaviour screen, budynki budynek, Place place)
        {
            // Uses reflection because the code here sets both screen kinds through the same field
            // names. Each name below must exist as a public field on the screen's runtime type.
            Type type = screen.GetType();
            type.GetField("budynekGUI").SetValue(screen, budynek);
            type.GetField("HorizontalResolution").SetValue(screen, 1024f);
            type.GetField("VerticalResolution").SetValue(screen, 768f);
            type.GetField("guiLink").SetValue(screen, place.Gui.gameObject);
            type.GetField("czasLink").SetValue(screen, place.Czas);
            Sized(screen, 3, "tutorial_images", "tutorial_offset", "blokadaTextures", "kawiarniaNapojeOffset", "kawiarniaNapoje",
                "restauracjaDaniaOffset", "restauracjaPotrawy");
            Sized(screen, 4, "sklepMenuOffset", "sklepTloTextures", "sklepTooltipText", "uniwersytetZapiszSieOffset", "teatrRepertuarOffset",
                "teatrRepertuarFilmyText", "teatrRepertuarFilmyCeny");
            Sized(screen, 5, "aptekaLekarstwaOffset", "aptekaLekarstwa", "salonZabiegiOffset", "salonPieknosciUslugi");
            Sized(screen, 8, "uniwersytetPracaZawody");
            Sized(screen, 12, "zegarTextures");
            Sized(screen, 13, "opisy_jedzenie", "buttony_male_dzial_jedzenie");
            Sized(screen, 16, "opisy_zabawki", "buttony_male_dzial_zabawki", "opisy_prezenty", "buttony_male_dzial_prezenty");
            Sized(screen, 20, "opisy_higiena", "buttony_male_dzial_higiena", "buttony_male_dzial_offset");
            // Sets eight course prices, the same count that uniwersytetPracaZawody was sized to
            // above.
            type.GetField("cenaKursu").SetValue(screen, new[] { 300, 500, 400, 200, 300, 400, 400, 300 });
        }

        // The closed notice of a building or an entrance zone, with its opening hours.
        static ZamknieteController Closed(GameObject target, string godziny)
        {
            var zamkniete = Add<ZamknieteController>(target);
            zamkniete.HorizontalResolution = 1024;
            zamkniete.VerticalResolution = 768;
            zamkniete.godzinyOtwarciaText = godziny;
            // Disabled from the start; the building or zone controller is handed it through
            // zamknieteController.
            zamkniete.enabled = false;
            return zamkniete;
        }

        // What the items (their ids, 0-64) are worth in the places and on the farm; they sell for half.
        static readonly int[] PrzedmiotyCeny = Enumerable.Range(0, 65).Select(i => 10 + 2 * i).ToArray();

        static string Hours(budynki budynek)
        {
            // Ranges like "12:00 - 4:00" run past midnight. Buildings not listed, such as the
            // pharmacy, playground, shop and newspaper, get the default "0:00 - 24:00".
            switch (budynek)
            {
                case budynki.biblioteka: return "7:00 - 22:00";
                case budynki.cyrk: case budynki.kawiarnia: return "12:00 - 4:00";
                case budynki.dyskoteka: case budynki.amfiteatr: return "16:00 - 8:00";
                case budynki.restauracja: return "8:00 - 24:00";
                case budynki.salonPieknosci: case budynki.studioWizazu: return "8:00 - 22:00";
                case budynki.szkola: case budynki.uniwersytet: return "8:00 - 20:00";
                case budynki.teatr: return "10:00 - 4:00";
                default: return "0:00 - 24:00";
            }
        }

        // Array fields that the code indexes get the length it indexes; texts are named like art, field[i] (art in them
        // is filled in afterwards).
        static void Sized(object script, int length, params string[] fields)
        {
            foreach (string name in fields)
            {
                // The field is looked up on the runtime type, so this works the same for a GUI
                // script and either building screen passed as object or MonoBehaviour; each name
                // must be a public array field.
                FieldInfo field = script.GetType().GetField(name);
                // The element type comes from the field's array type, so a Texture2D[] field gets
                // a new Texture2D[length] of nulls.
                Array items = Array.CreateInstance(field.FieldType.GetElementType(), length);
                // Only string arrays get filled: Sized(g, 2, "tekst") would give "tekst[0]" and
                // "tekst[1]".
                if (items is string[] texts)
                    for (int i = 0; i < length; i++) texts[i] = name + "[" + i + "]";
                field.SetValue(script, items);
            }
        }
    }
}
