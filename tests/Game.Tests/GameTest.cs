// What every test starts from: its own data folder, a reset host, and the start's run over an input text.
using System;
using System.Collections.Generic;
using System.IO;
using Game;
using UnityEngine;

namespace Game.Tests
{
    public abstract class GameTest : IDisposable
    {
        protected readonly string Data = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

        protected string DataFiles { get { return Path.Combine(Data, "_DataFiles"); } }

        protected GameTest()
        {
            Directory.CreateDirectory(Data);
            Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", Data);
            Host.Reset();
            LoadMainMenu.loadMainMenu = false;
            MENU.grany_profil = 0;
            SettingsControllerScript.soundVolume = 50;
            SettingsControllerScript.effectsVolume = 50;
            SettingsControllerScript.wyglad = 2;
        }

        public void Dispose()
        {
            Host.Reset();
            Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", null);
            Directory.Delete(Data, true);
        }

        // The start from the scene named, over the input; what it printed.
        protected static string Run(string input, string firstScene = "Intro")
        {
            var output = new StringWriter();
            Start.Run(new StringReader(input), output, Scenes.Number(firstScene));
            return output.ToString();
        }

        // A profile file as the creator writes it.
        protected void WriteProfile(int slot, string name, string lastLocation = "farma", int farmKind = 0)
        {
            Directory.CreateDirectory(DataFiles);
            var pony = new Kucyk { Imie = name, Scenariusz = 1, OstatniaLokacja = lastLocation, RodzajFarmy = farmKind };
            new GameContainer { Kucyki = new List<Kucyk> { pony } }.Save(Path.Combine(DataFiles, "profil" + slot + ".xml"));
        }

        // ustawienia.xml naming the profile played, as the profile list writes it.
        protected void WriteSettings(int playedProfile)
        {
            Directory.CreateDirectory(DataFiles);
            var settings = new SettingsContainer { GlobalSettings = new List<Settings> { new Settings { GranyProfil = playedProfile } } };
            settings.Save(Path.Combine(DataFiles, "ustawienia.xml"));
        }

        protected int PlayedProfileInFile()
        {
            return SettingsContainer.Load(Path.Combine(DataFiles, "ustawienia.xml")).GlobalSettings[0].GranyProfil;
        }
    }
}
