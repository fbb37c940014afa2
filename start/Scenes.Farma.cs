// The start's set-up of the farm: scenes 10, 35 and 36 (the three farm maps run the same scripts).
// "!GUI_lokacja" holds GUI_farma with the backpack (PlecakController) and the friend list; "Czas" the clock
// (CzasController) and the fruit and granary (OwoceController); "xml" the farm save (GameSaveLoad) of what
// Budowanie placed under its group parents; "KUCYK" (tagged Player), "KucykPartner" and "KucykDziecko" are the
// three ponies with their look scripts and toys (KucykAkcje) and their talk animations (the player's
// AnimationControllerKucyk, the partner's and foal's FarmaAnimationController); "DymekPlayer"/"DymekTarget" are the
// speech bubbles.
using System;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Game
{
    public static partial class Scenes
    {
        static void SetUpFarma()
        {
            GameObject guiObject = Make("!GUI_lokacja");
            GameObject czas = Make("Czas");
            GameObject xml = Make("xml");

            // Budowanie's groups and prices; its prefabs, grid and ground come from SetUpBudowanie (start/Scenes.Build.cs).
            GameObject kamera = Make("Main Camera", "MainCamera");
            Add<Camera>(kamera);
            var budowanie = Add<Budowanie>(kamera);
            string[] grupy = { "Dekoracje", "Rosliny", "Ogrodzenia", "Wyposazenie", "Stajnie", "Chodniki" };
            budowanie.grupa_parent = new Transform[grupy.Length];
            for (int i = 0; i < grupy.Length; i++) budowanie.grupa_parent[i] = Make(grupy[i]).transform;
            budowanie.Ceny_dzial_1 = new[] { 100, 200, 300, 50, 60, 70 };
            budowanie.Ceny_dzial_2 = new[] { 20, 20, 20, 20, 20, 20, 20, 20, 20, 20, 80, 90 };
            budowanie.Ceny_dzial_3 = new[] { 30, 40, 50, 60 };
            budowanie.Ceny_dzial_4 = new[] { 500, 300, 300, 200, 200, 40 };
            budowanie.Ceny_dzial_5 = new[] { 1000, 1500, 2000, 2500, 3000, 3500 };
            budowanie.Ceny_dzial_6 = new[] { 10 };
            budowanie.owoceControllerLink = null; // set below, once the clock object has it
            SetUpBudowanie(budowanie);

            // The farm save comes first, so that the placed objects are there before the group lists are read.
            var saveLoad = Add<GameSaveLoad>(xml);
            saveLoad.budowanieLink = budowanie;
            saveLoad.guiLink = guiObject;

            var owoceArray = Add<ChildArray>(budowanie.grupa_parent[1].gameObject);
            owoceArray.owoce = true;
            var warzywaArray = Add<ChildArray>(budowanie.grupa_parent[3].gameObject);
            var owoce = Add<OwoceController>(czas);
            owoce.farma = true;
            owoce.childArrayLink = warzywaArray;
            owoce.childArrayLink2 = owoceArray;
            owoceArray.owoceControllerLink = owoce;
            warzywaArray.owoceControllerLink = owoce;
            budowanie.owoceControllerLink = owoce;
            var zegar = Add<CzasController>(czas);
            zegar.farma = true;
            zegar.owoceControllerLink = owoce;

            // The three ponies: the main one (the player), the partner and the foal.
            Transform[] kucyki = { FarmaKucyk("KUCYK", "Player", 0), FarmaKucyk("KucykPartner", "KucykPartner", 1), FarmaKucyk("KucykDziecko", "KucykDziecko", 2) };
            var tap = Add<TapControlPC_Mobile>(kucyki[0].gameObject);

            Transform dymekPlayer = FarmaDymek("DymekPlayer");
            Transform dymekTarget = FarmaDymek("DymekTarget");

            // The pony on the HUD and in the friend list, each with its camera.
            GameObject kucykGUI = Make("KucykGUI");
            GameObject kucykGUIKamera = Make("KucykGUIKamera");
            kucykGUI.transform.parent = kucykGUIKamera.transform;
            GameObject kucykLista = Make("KucykListaPrzyjaciol");
            Add<MeshRenderer>(kucykLista);
            Add<ListaPrzyjaciolKucykFryzuraOgon>(kucykLista);
            Add<ListaPrzyjaciolKucykSierscUbranieTatuaz>(kucykLista);
            foreach (Component look in kucykLista.GetComponentsInChildren<MonoBehaviour>()) SizeArrays(look, 16);
            GameObject listaKamera = Make("KucykListaPrzyjaciolKamera");

            GameObject follow = Make("KameraFarma");
            var followFarma = Add<FollowTransformFarma>(follow);
            followFarma.targetTransform = kucyki[0];
            followFarma.camera_transform_y = 12;

            Add<AudioSource>(guiObject);
            Add<PlecakController>(guiObject);
            Add<GUIListaPrzyjaciol>(guiObject);
            var gui = Add<GUI_farma>(guiObject);
            gui.HorizontalResolution = 1024;
            gui.VerticalResolution = 768;
            gui.xml = xml;
            gui.czasLink = czas;
            gui.playerLink = kucyki[0];
            gui.kucykPartnerLink = kucyki[1];
            gui.kucykLink = kucyki[0];
            gui.kucykiLink = kucyki;
            gui.dymekPlayerLink = dymekPlayer;
            gui.dymekTargetLink = dymekTarget;
            gui.kucykGUI = kucykGUI;
            gui.kucyk_GUI_object = kucykGUI.transform;
            gui.kucyk_GUI_kamera = Add<Camera>(kucykGUIKamera);
            gui.kucyk_listaPrzyjaciol_kamera = Add<Camera>(listaKamera);
            FarmaAnimacje(kucyki, kucykGUI, dymekPlayer, guiObject.transform);
            gui.kucykListaPrzyjaciol = kucykLista;
            gui.CursorScale = 50;
            gui.dzienText = new[] { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" };
            gui.idzDoTooltipText = new[] { "Town", "Entertainment centre", "Park", "Pond", "Forest" };
            gui.gazetaPracaBigText = new[] { "HAIRDRESSER", "MERCHANT", "WAITER", "ACTOR", "TEACHER", "DOCTOR", "COACH", "COOK" };
            gui.gazetaKonkursyBigText = new[] { "MEMORY", "PUZZLE", "SHOOTING", "BALANCING", "RACES" };
            gui.tekstPlec = new[] { "Stallion", "Mare" };
            gui.tekstPraca = new[] { "Hairdresser", "Merchant", "Waiter", "Actor", "Teacher", "Doctor", "Coach", "Cook" };
            gui.przedmiotyCeny = PrzedmiotyCeny;
            gui.imieniny = new string[60];
            for (int i = 0; i < gui.imieniny.Length; i++) gui.imieniny[i] = "Imieniny" + i;
            gui.doubleClickTime = 0.5f;
            gui.doubleClickBlockTime = 0.2f;
            gui.doubleClickTime2 = 0.5f;
            gui.doubleClickBlockTime2 = 0.2f;
            gui.windowRect = new Rect(0, 0, 300, 500);
            gui.windowRect2 = new Rect(0, 0, 300, 500);
            SizeArrays(gui, 64);

            // The gates: the farm gate opens outside the tutorial; the road gate leaves for town.
            GameObject brama = Make("BramaFarma");
            Add<BramaControllerFarma>(brama).animationLink = Add<Animation>(brama);
            GameObject bramaMiasto = Make("BramaMiasto");
            Add<Collider>(bramaMiasto);
            var loading = Add<BramaLoading>(bramaMiasto);
            loading.numerSceny = Number("Miasto");
            loading.guiLink = guiObject.transform;
            loading.rodzajBramy = bramy.miasto;

            // The scenario's stone and apple tree, shown once the tutorial has set them.
            GameObject obiekty = Make("ObiektyFarma");
            var obiektyFarma = Add<ObiektyFarma>(obiekty);
            obiektyFarma.kamien = Make("Kamien");
            obiektyFarma.jablon = Make("Jablon");
            obiektyFarma.jablonBody = Make("JablonBody");
            obiektyFarma.jablonEditorCollider = Make("JablonEditorCollider");
            foreach (GameObject hidden in new[] { obiektyFarma.kamien, obiektyFarma.jablon, obiektyFarma.jablonBody, obiektyFarma.jablonEditorCollider })
            {
                hidden.transform.parent = obiekty.transform;
                hidden.SetActive(false);
            }
            FarmaScenery();
            SetUpFarmaTap(kucyki);
        }

        // The talks' animations: the player's side (AnimationControllerKucyk on its model and the HUD pony, with its
        // bubble) and the reactions of the partner and the foal (FarmaAnimationController on the model a tap targets).
        static void FarmaAnimacje(Transform[] kucyki, GameObject kucykGUI, Transform dymekPlayer, Transform guiLink)
        {
            var animacje = Add<AnimationControllerKucyk>(kucyki[0].gameObject);
            animacje.animationTarget = AIAnimation(kucyki[0].Find("KUCYK_LO").gameObject, PlayerClips);
            animacje.animationTarget_GUI = AIAnimation(kucykGUI, PlayerClips);
            animacje.dymekPlayerLink = dymekPlayer;
            animacje.guiLink = guiLink;
            for (int i = 1; i < kucyki.Length; i++)
            {
                GameObject model = kucyki[i].Find("KUCYK_LO").gameObject;
                AIAnimation(model, AIClips);
                var reakcje = Add<FarmaAnimationController>(model);
                reakcje.animSpeed = "walk";
                reakcje.speed = 1;
                reakcje.myTransform = model.transform;
            }
        }

        // A pony of the farm: its model "KUCYK_LO" (the tag is saved), the look scripts of its kind, its toys.
        static Transform FarmaKucyk(string name, string tag, int kind)
        {
            GameObject pony = Make(name, tag);
            Add<CharacterController>(pony);
            Add<Animation>(pony);
            GameObject model = Make("KUCYK_LO", "KUCYK_LO");
            model.transform.parent = pony.transform;
            Add<MeshRenderer>(model);
            FarmaLook(model, kind);
            Zabawki(pony, GameObject.FindGameObjectWithTag("Player").transform);   // the player's KUCYK, made first
            return pony.transform;
        }

        // A pony's toys from the backpack (KucykAkcje): the fireworks, which let the player go when burnt out, the balls and
        // the hopscotch; and the ball of the ball game with a pony ("Pilka", PilkaAnimacja), hidden until it is played.
        static void Zabawki(GameObject pony, Transform player)
        {
            var akcje = Add<KucykAkcje>(pony);
            akcje.waitTime = 0.5f;
            akcje.fajerwerki = new Transform[5];
            akcje.pilki = new Transform[5];
            for (int i = 0; i < 5; i++)
            {
                GameObject fajerwerek = Make("Fajerwerek" + i);
                fajerwerek.transform.parent = pony.transform;
                Add<MeshRenderer>(fajerwerek);
                var controller = Add<FajerwerekController>(fajerwerek);
                controller.playerLink = player;
                controller.dystans = 5;
                controller.czasZyciaFajerwerek = 2;
                controller.fajerwerki = Make("Wybuch" + i).transform;
                controller.fajerwerki.parent = fajerwerek.transform;
                controller.iskry = Make("Iskry" + i).transform;
                controller.iskry.parent = fajerwerek.transform;
                controller.fajerwerki.gameObject.SetActive(false);
                fajerwerek.SetActive(false);
                akcje.fajerwerki[i] = fajerwerek.transform;
                GameObject pilka = Make("Pilka" + i);
                pilka.transform.parent = pony.transform;
                Add<MeshRenderer>(pilka);
                Add<Animation>(pilka);
                Add<PilkaAnimacja>(pilka);
                pilka.SetActive(false);
                akcje.pilki[i] = pilka.transform;
            }
            GameObject klasy = Make("Klasy");
            klasy.transform.parent = pony.transform;
            klasy.SetActive(false);
            akcje.klasy = klasy.transform;
            GameObject pilkaZabawa = Make("Pilka");
            pilkaZabawa.transform.parent = pony.transform;
            Add<MeshRenderer>(pilkaZabawa).enabled = false;
            AIAnimation(pilkaZabawa, new[] { "pilkaOdbijanie" });
            Add<PilkaAnimacja>(pilkaZabawa);
        }

        // The look scripts of one pony (kind 0 main, 1 partner, 2 foal) on its model's parts.
        static void FarmaLook(GameObject model, int kind)
        {
            GameObject grzywa = FarmaPart(model, "Grzywa1");
            GameObject ogon = FarmaPart(model, "Ogon1");
            GameObject okulary = FarmaPart(model, "Okulary");
            Texture[] kolory = new Texture[16];
            if (kind == 0)
            {
                Add<KucykFryzuraKolor>(grzywa).KolorFryzury_tekstury = kolory;
                Add<KucykFryzuraShow>(grzywa).numer_fryzury = 1;
                Add<KucykOgonKolor>(ogon).KolorOgona_tekstury = kolory;
                Add<KucykOgonShow>(ogon).numer_ogona = 1;
                Add<KucykOkulary>(okulary).KolorOkularow_tekstury = kolory;
                var siersc = Add<KucykSierscUbranieTatuaz>(model);
                siersc.KolorSiersci_tekstury = kolory;
                siersc.Ubranie_tekstury = new Texture[16];
                siersc.Tatuaz_tekstury = new Texture[16];
                siersc.farma = true;
            }
            else if (kind == 1)
            {
                Add<KucykFryzuraKolorPartner>(grzywa);
                Add<KucykFryzuraShowPartner>(grzywa).numer_fryzury = 1;
                Add<KucykOgonKolorPartner>(ogon);
                Add<KucykOgonShowPartner>(ogon).numer_ogona = 1;
                Add<KucykOkularyPartner>(okulary);
                Add<KucykSierscUbranieTatuazPartner>(model);
            }
            else
            {
                Add<KucykFryzuraKolorDziecko>(grzywa);
                Add<KucykFryzuraShowDziecko>(grzywa).numer_fryzury = 1;
                Add<KucykOgonKolorDziecko>(ogon);
                Add<KucykOgonShowDziecko>(ogon).numer_ogona = 1;
                Add<KucykOkularyDziecko>(okulary);
                Add<KucykSierscUbranieTatuazDziecko>(model);
            }
            foreach (Component look in model.GetComponentsInChildren<MonoBehaviour>()) SizeArrays(look, 16);
        }

        static GameObject FarmaPart(GameObject model, string name)
        {
            GameObject part = Make(name);
            part.transform.parent = model.transform;
            Add<MeshRenderer>(part);
            return part;
        }

        // A speech bubble: hidden (scale 0) until ShowDymek; EmotChange animates it at 0.2.
        static Transform FarmaDymek(string name)
        {
            GameObject dymek = Make(name);
            dymek.transform.localScale = Vector3.zero;
            Add<MeshRenderer>(dymek);
            Add<DymekController>(dymek);
            var emot = Add<EmotChange>(dymek);
            emot.dymek = dymek.transform;
            foreach (string field in new[] { "emotkiRozmowa", "emotkiInne", "emotkiUsmiech", "emotkiGlaskanie", "emotkiPrzytulanie" })
                typeof(EmotChange).GetField(field).SetValue(emot, new Texture[4]);
            return dymek.transform;
        }

        // Gives every empty array field of the script (texts, offsets, sizes, art) the length the code indexes.
        static void SizeArrays(Component script, int length)
        {
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                Type type = field.FieldType;
                if (!type.IsArray) continue;
                var items = (Array)field.GetValue(script);
                if (items != null && items.Length > 0) continue;
                Type element = type.GetElementType();
                if (element != typeof(string) && element != typeof(Vector2) && element != typeof(int) && !IsArt(element) && element != typeof(Texture)) continue;
                items = Array.CreateInstance(element, length);
                if (element == typeof(string))
                    for (int i = 0; i < length; i++) items.SetValue(field.Name + "[" + i + "]", i);
                field.SetValue(script, items);
            }
        }
    }
}
