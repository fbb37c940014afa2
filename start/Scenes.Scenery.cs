// The start's scenery of the farm and the places, added by a hook at the end of their set-ups: the sun (SwiatloController,
// with the rain it shows), the lamps and halos that the clock switches at 19:00 and 7:00, the lightmaps of town, park and
// pond, the windmill, the sparkles, the walls built from their points (budowaScian*, pokazSciany) and the scripts that
// turn things: the ponies' name labels towards the camera, the partner and foal towards the player, the player's bar;
// and, by hooks in their set-ups, the race runners' coloured labels and the puzzle's time and score readout.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Game
{
    public static partial class Scenes
    {
        // Called by SetUpFarma once its clock ("Czas") and ponies are there.
        static void FarmaScenery()
        {
            CzasController zegar = GameObject.Find("Czas").GetComponent<CzasController>();
            Sun(zegar);
            for (int i = 0; i < 2; i++)
                Add<SwiatloLatarniaControllerFarma>(Make("LatarniaFarma" + i)).swiatlo = Lamp("LatarniaFarma" + i);
            Halo(zegar, "HaloFarma");
            Add<WiatrakRotation>(Make("Wiatrak")).speed = 20;
            Add<SystemSpania>(Make("SystemSpania")).farma = true;
            Walls();

            // The end of the tutorial's path: its sparkle shows while the tutorial asks the pony to walk there.
            GameObject koniec = Make("KoniecSciezki");
            Add<Collider>(koniec);
            Add<MeshRenderer>(koniec);
            Add<Renderer_OFF_Start>(koniec);
            var sciezka = Add<PodejdzDoKoncaSciezki>(koniec);
            sciezka.sparcleLink = Sparkle(koniec.transform);
            sciezka.guiLink = GameObject.Find("!GUI_lokacja");
            sciezka.kamera = Camera.main;
            sciezka.kamien = ((ObiektyFarma)Object.FindObjectOfType(typeof(ObiektyFarma))).kamien.transform;

            GameObject player = GameObject.FindGameObjectWithTag("Player");
            foreach (string name in new[] { "KUCYK", "KucykPartner", "KucykDziecko" })
            {
                GameObject kucyk = GameObject.Find(name);
                if (!kucyk) continue;
                GameObject imie = Make("Imie");
                imie.transform.parent = kucyk.transform;
                Add<TextMesh>(imie);
                Add<MyLookAt>(imie);
                if (kucyk != player)
                {
                    var lookAt = Add<KucykLookAt>(kucyk);
                    lookAt.playerLink = player;
                    lookAt.lookAt = true;
                }
            }
            Pasek(player);
        }

        // Called by the places' set-up once its clock ("Czas") and player are there.
        static void PlaceScenery(lokacje lokacja)
        {
            CzasController zegar = GameObject.Find("Czas").GetComponent<CzasController>();
            Sun(zegar);
            for (int i = 0; i < 2; i++)
                Add<SwiatloLatarniaController>(Make("Latarnia" + i)).swiatlo = Lamp("Latarnia" + i);
            Halo(zegar, "Halo");
            GameObject otoczenie = Baked("Otoczenie", 3);
            if (lokacja == lokacje.miasto)
            {
                var lightmap = Add<LightmapController>(Make("LightmapController"));
                lightmap.lokacja = lokacja;
                lightmap.timeLink = zegar;
                lightmap.miastoModel = Baked("Miasto", 1);
                lightmap.teren = Make("Teren");
                Add<Terrain>(lightmap.teren).lightmapIndex = 0;
                lightmap.otoczenieLink = otoczenie;
                Walls();
            }
            else if (lokacja == lokacje.park)
            {
                var lightmap = Add<LightmapControllerPark>(Make("LightmapController"));
                lightmap.timeLink = zegar;
                lightmap.park = Baked("ParkModel", 1);
                lightmap.sciana = Baked("ParkSciana", 1);
                lightmap.otoczenieLink = otoczenie;
            }
            else if (lokacja == lokacje.staw)
            {
                var lightmap = Add<LightmapControllerStaw>(Make("LightmapController"));
                lightmap.timeLink = zegar;
                lightmap.otoczenieLink = otoczenie;
            }

            // Every building's sparkle (GodzinyOtwarcia shows it in the opening hours) rises while the player stands in it.
            foreach (GameObject sparkle in Host.AllObjects().Where(o => o.name == "Sparkle Rising").ToList())
                SparkleShow(sparkle);

            GameObject player = GameObject.FindGameObjectWithTag("Player");
            Pasek(player);
            Add<FollowTransform>(Make("KameraCel")).targetTransform = player.transform;
            // The animation readout beside the player's AnimationControllerKucyk, on the tagged model's parent (it removes itself outside the editor).
            Add<AnimationDebug>(player.transform.parent.gameObject);
        }

        // The sun: its light follows the hour and the weather; the rain shows while it rains.
        static void Sun(CzasController zegar)
        {
            GameObject slonce = Make("Directional light");
            var swiatlo = Add<SwiatloController>(slonce);
            swiatlo.swiatlo = Add<Light>(slonce);
            swiatlo.timeLink = zegar;
            swiatlo.kolorki = new[] { new Color(1, 0.8f, 0.6f), Color.white, new Color(1, 0.6f, 0.4f), new Color(0.2f, 0.2f, 0.5f) };
            swiatlo.rainLink = Make("Deszcz");
            swiatlo.rainLink.active = false;
        }

        static Light Lamp(string name)
        {
            GameObject lamp = Make(name + "Swiatlo");
            lamp.transform.parent = GameObject.Find(name).transform;
            return Add<Light>(lamp);
        }

        // A lamp's halo: a light the clock switches, turned towards the camera.
        static void Halo(CzasController zegar, string name)
        {
            GameObject halo = Make(name);
            var controller = Add<HaloController>(halo);
            controller.swiatlo = Add<Light>(halo);
            controller.timeLink = zegar;
            Add<LookAt>(halo).cameraLink = Camera.main;
        }

        // A model with baked night lightmaps: its renderer (or each of its count children's) keeps the bake's index.
        static GameObject Baked(string name, int count)
        {
            GameObject model = Make(name);
            for (int i = 0; i < count; i++)
            {
                GameObject part = Make(name + i);
                part.transform.parent = model.transform;
                Add<MeshRenderer>(part).lightmapIndex = i;
            }
            return model;
        }

        // A sparkle under parent: its particles and its ring, which SparkleRisingShowHide tints.
        static GameObject Sparkle(Transform parent)
        {
            GameObject sparkle = Make("Sparkle Rising");
            sparkle.transform.parent = parent;
            SparkleShow(sparkle);
            return sparkle;
        }

        static void SparkleShow(GameObject sparkle)
        {
            Add<Collider>(sparkle);
            GameObject particles = Make("Particles");
            particles.transform.parent = sparkle.transform;
            particles.active = false;
            GameObject kolko = Make("Kolko");
            kolko.transform.parent = sparkle.transform;
            var show = Add<SparkleRisingShowHide>(sparkle);
            show.particles = particles;
            show.kolko = Add<MeshRenderer>(kolko);
        }

        // The bar under the player, held level (at 45 degrees in town).
        static void Pasek(GameObject player)
        {
            GameObject pasek = Make("Pasek");
            pasek.transform.parent = player.transform;
            Add<MeshRenderer>(pasek);
            Add<PasekRotator>(pasek);
        }

        // The walls: a wall's points build it (a point's build set in the inspector asks for it), and the built wall
        // gets the component that hides it in play.
        static void Walls()
        {
            GameObject sciany = Make("Sciany");
            Add<pokazSciany>(sciany);
            GameObject sciana = Make("Sciana");
            sciana.transform.parent = sciany.transform;
            Add<budowaScian>(sciana);
            Vector3[] punkty = { new Vector3(-50, 0, -50), new Vector3(50, 0, -50), new Vector3(50, 0, 50) };
            for (int i = 0; i < punkty.Length; i++)
            {
                GameObject punkt = Make((i + 1).ToString());
                punkt.transform.parent = sciana.transform;
                punkt.transform.position = punkty[i];
                Add<budowaScianPunkt>(punkt).build = i == punkty.Length - 1;
            }
        }

        // Called by the race's set-up: each runner's label, coloured for the player or a rival.
        static void RunnerLabels(List<GameObject> runners)
        {
            foreach (GameObject runner in runners)
            {
                GameObject label = Make("Etykieta");
                label.transform.parent = runner.transform;
                Add<MeshRenderer>(label);
                Add<TextMesh>(label);
                Add<TextColor>(label).character = runner.transform;
            }
        }

        // Called by the puzzle's set-up: the time and score readout of levelController.
        static void PuzzleGui(levelController level)
        {
            var readout = Add<gui>(level.gameObject);
            readout.timeGUI = level.timeGUI;
            readout.levelGUI = Add<GUIText>(Make("levelGUI"));
        }
    }
}
