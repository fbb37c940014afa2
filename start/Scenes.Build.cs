// The start's set-up of the farm's build mode (Budowanie), hooked into the farm's set-up: the shop's prefabs at the
// slots the shop asks for (obiekt_buduj[(section - 1) * 20 + item]), named "S_N" as the code tests the placed copies
// ("4_5(Clone)", "2_13(Clone)") and tagged as it tests them ("Budowanie4_3", "Fontanna1"); the grid; the path group's
// ChildArray; the ground that the placing taps hit ("Ground").
using UnityEngine;
using Object = UnityEngine.Object;

namespace Game
{
    public static partial class Scenes
    {
        // The shop's sections 1-6 (decorations, plants, fences, equipment, stables, paths) and their item counts.
        static readonly int[] BudowanieItems = { 20, 16, 20, 9, 6, 5 };

        static void SetUpBudowanie(Budowanie budowanie)
        {
            budowanie.obiekt_buduj = new Transform[(BudowanieItems.Length - 1) * 20 + BudowanieItems[BudowanieItems.Length - 1]];
            for (int section = 1; section <= BudowanieItems.Length; section++)
                for (int item = 1; item <= BudowanieItems[section - 1]; item++)
                    budowanie.obiekt_buduj[(section - 1) * 20 + item - 1] = BudowaniePrefab(section + "_" + item, BudowanieTag(section, item));
            // The slots between sections are never asked for; they hold the section's first prefab (the farm save reads every name).
            for (int i = 0; i < budowanie.obiekt_buduj.Length; i++)
                if (budowanie.obiekt_buduj[i] == null) budowanie.obiekt_buduj[i] = budowanie.obiekt_buduj[i / 20 * 20];
            budowanie.skala_siatki = 1;
            Add<ChildArray>(budowanie.grupa_parent[5].gameObject);
            Add<Collider>(Make("Ground"));
        }

        // The tag Budowanie tests for an item: decorations 1_6/1_7 are the fountains, 1_12 the stone; the fruit trees
        // 2_13-2_15 share 2_11; the shower 4_2, the brushing place 4_3, compost 4_4 and well 4_5 are told apart by
        // name, the vegetable beds 4_7-4_9 share 4_4; every path is 6_1.
        static string BudowanieTag(int section, int item)
        {
            switch (section)
            {
                case 1:
                    if (item == 6) return "Fontanna1";
                    if (item == 7) return "Fontanna2";
                    return "Budowanie1_" + (item < 6 ? 1 : item < 11 ? 2 : item == 11 ? 3 : 4);
                case 2: return "Budowanie2_" + (item <= 10 ? item : item == 12 || item == 16 ? 12 : 11);
                case 3: return "Budowanie3_" + ((item - 1) / 5 + 1);
                case 4: return "Budowanie4_" + (item <= 2 ? item : item <= 5 ? 3 : item == 6 ? 6 : 4);
                case 5: return "Budowanie5_" + item;
                default: return "Budowanie6_1";
            }
        }

        // A prefab: tagged, hit by taps (Collider), lit in demolition mode (BurzenieTest, ObjectPodswietlenie), with its
        // "editor_collider" child that shows a collision while placing (KolizjeEdytor, off until Budowanie turns it on).
        // Stables carry MyObjectID and StajniaSpanie, beds their three vegetables, trees their fruit.
        static Transform BudowaniePrefab(string name, string tag)
        {
            Object made;
            if (Shared.TryGetValue("budowanie " + name, out made) && made) return ((GameObject)made).transform;
            GameObject prefab = Host.CreatePrefab(name);
            Shared["budowanie " + name] = prefab;
            prefab.tag = tag;
            Add<Collider>(prefab);
            GameObject kolider = BudowanieCzesc(prefab, "editor_collider");
            Add<Collider>(kolider);
            var kolizje = Add<KolizjeEdytor>(kolider);
            kolizje.meterials = new Material[2];
            kolizje.enabled = false;
            var podswietlenie = Add<ObjectPodswietlenie>(prefab);
            podswietlenie.editorCollider = kolider;
            Add<BurzenieTest>(prefab).podswLink = podswietlenie;
            if (tag.StartsWith("Budowanie5_"))
            {
                Add<MyObjectID>(prefab);
                Add<StajniaSpanie>(prefab);
            }
            if (name == "4_7" || name == "4_8" || name == "4_9")
            {
                var grzadka = Add<WarzywaArray>(prefab);
                grzadka.warzywa = new[] { BudowanieCzesc(prefab, "0").transform, BudowanieCzesc(prefab, "1").transform, BudowanieCzesc(prefab, "2").transform };
                grzadka.konewka = BudowanieCzesc(prefab, "konewka").transform;
                grzadka.lopata = BudowanieCzesc(prefab, "lopata").transform;
                grzadka.body = BudowanieCzesc(prefab, "body").transform;
                grzadka.status = "normalne";
            }
            if (name == "2_13" || name == "2_14" || name == "2_15")
            {
                var drzewo = Add<OwoceArray>(prefab);
                drzewo.owoce = new Transform[6];
                for (int i = 0; i < drzewo.owoce.Length; i++) drzewo.owoce[i] = BudowanieCzesc(prefab, "owoc" + i).transform;
            }
            return prefab.transform;
        }

        // A part of a prefab with its renderer (made under the prefab first, so that nothing in it wakes before a copy is placed).
        static GameObject BudowanieCzesc(GameObject prefab, string name)
        {
            var part = new GameObject(name);
            part.transform.parent = prefab.transform;
            Add<MeshRenderer>(part);
            return part;
        }
    }
}
