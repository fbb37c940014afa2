// The scenery of the farm and the places as the start sets it up: day and night (lamps, halos, lightmaps, the sun and
// the rain) switched by the game clock, and the walls built from their points.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("Game")]
    public class SceneryTests : GameTest
    {
        // A grown-up pony played from slot 1, its clock at the hour and minute given, in the weather given.
        void WriteClockProfile(int hour, int minute, string weather = "slonce", System.Action<Kucyk> change = null)
        {
            Directory.CreateDirectory(DataFiles);
            var pony = new Kucyk
            {
                Imie = "Iskierka", Scenariusz = 2, OstatniaLokacja = "miasto", Godzina = hour, Minuta = minute, Pieniadze = 1000,
                Glod = 100, Energia = 100, Higiena = 100, Szczescie = "Happy", Zdrowie = "Healthy", StanCywilny = "Single",
                Aspiracje = "Money", Praca = "brak", BiezacyKurs = "brak", LubiRozmawiacO = "None", Dorosly = 1, Dorosly3 = 1,
                CzasMalzenstwaStart = -1, Pogoda = weather, RandCzasTrwania = 1440,
            };
            if (change != null) change(pony);
            new GameContainer { Kucyki = new List<Kucyk> { pony } }.Save(Path.Combine(DataFiles, "profil1.xml"));
            MENU.grany_profil = 1;
        }

        static bool Shines(string name)
        {
            return Host.AllObjects().First(o => o.name == name).GetComponent<Light>().enabled;
        }

        static int LightmapOf(string name)
        {
            return Host.AllObjects().First(o => o.name == name).GetComponent<Renderer>().lightmapIndex;
        }

        [Fact]
        public void AtSevenPmTheTownsLampsAndHaloGoOnAndItsNightLightmapsComeBack()
        {
            WriteClockProfile(18, 59, "deszcz");

            string output = Run("frames 1\nscreen\nframes 1", "Miasto");
            bool lampByDay = Shines("Latarnia0Swiatlo"), haloByDay = Shines("Halo");
            int townByDay = LightmapOf("Miasto0");
            Host.RunSeconds(61);

            Assert.DoesNotContain("Exception", output);
            Assert.False(lampByDay);
            Assert.False(haloByDay);
            Assert.Equal(-1, townByDay);
            Assert.True(Shines("Latarnia0Swiatlo"));
            Assert.True(Shines("Latarnia1Swiatlo"));
            Assert.True(Shines("Halo"));
            Assert.Equal(0, LightmapOf("Miasto0"));
            Assert.Equal(2, LightmapOf("Otoczenie2"));
            Assert.True(GameObject.Find("Deszcz"));
            // The player's animation readout (AnimationDebug) draws its first frame, then removes itself outside the editor.
            Assert.Contains("Animation: idle", output);
            Assert.Null(GameObject.Find("Player").GetComponent<AnimationDebug>());
        }

        [Fact]
        public void AtSevenPmTheFarmsLampsAndHaloGoOn()
        {
            WriteClockProfile(18, 59);

            string output = Run("frames 2", "Farma");
            bool lampByDay = Shines("LatarniaFarma0Swiatlo");
            Host.RunSeconds(61);

            Assert.DoesNotContain("Exception", output);
            Assert.False(lampByDay);
            Assert.True(Shines("LatarniaFarma0Swiatlo"));
            Assert.True(Shines("LatarniaFarma1Swiatlo"));
            Assert.True(Shines("HaloFarma"));
        }

        // In the tutorial's first step the end of the path sparkles; walking in moves the tutorial on and the sparkle goes.
        [Fact]
        public void TheTutorialsPathEndSparklesUntilThePonyWalksIn()
        {
            WriteClockProfile(12, 0, change: pony => { pony.Scenariusz = 1; pony.Tutorial = 1; pony.OstatniaLokacja = "farma"; });

            Run("frames 2", "Farma");
            bool sparkleBefore = GameObject.Find("KoniecSciezki/Sparkle Rising");
            Host.SendTrigger(GameObject.Find("KoniecSciezki"), GameObject.FindGameObjectWithTag("Player"), true);
            Host.RunFrames(2);

            Assert.True(sparkleBefore);
            Assert.Equal(2, GUI_farma.tutorial);
            Assert.False(GameObject.Find("KoniecSciezki/Sparkle Rising"));
        }

        // Loaded by night, the park's lightmaps go at 7:00 with the lamps; the park and the pond loaded by day drop their bake at once.
        [Fact]
        public void AtSevenAmTheParksNightLightmapsAndLampsGoOff()
        {
            WriteClockProfile(6, 59);

            Run("frames 2", "Park");
            bool lampByNight = Shines("Latarnia0Swiatlo");
            int parkByNight = LightmapOf("ParkModel0");
            Host.RunSeconds(61);

            Assert.True(lampByNight);
            Assert.Equal(0, parkByNight);
            Assert.False(Shines("Latarnia0Swiatlo"));
            Assert.False(Shines("Halo"));
            Assert.Equal(-1, LightmapOf("ParkModel0"));
            Assert.Equal(-1, LightmapOf("ParkSciana0"));
            Assert.Equal(-1, LightmapOf("Otoczenie1"));
            Assert.False(GameObject.Find("Deszcz"));

            WriteClockProfile(12, 0);
            Run("frames 2", "Park");
            Assert.Equal(-1, LightmapOf("ParkModel0"));
            Run("frames 2", "Staw");
            Assert.Equal(-1, LightmapOf("Otoczenie1"));
        }

        [Fact]
        public void AWallsPointBuildsTheWallWhichHidesItselfInPlay()
        {
            WriteClockProfile(12, 0);

            Run("frames 3", "Miasto");

            var wall = Host.AllObjects().First(o => o.name == "Sciana").GetComponent<budowaScian>();
            var built = (GameObject)wall.sciana;
            Assert.Equal("Sciana ZBUDOWANA", built.name);
            Assert.NotNull(built.GetComponent<budowaScianSchowajSciane>());
            Assert.Equal(new Vector3(50, 5, 50), wall.verts[5]);
            Assert.Equal(24, built.GetComponent<MeshFilter>().mesh.triangles.Length);
            Assert.False(built);
        }
    }
}
