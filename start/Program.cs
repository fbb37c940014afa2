// The console start: plays Unity's part. Loads scene 0, then reads one command a line (from the file
// named on the command line, else from standard input) and runs frames and input through the stand-in host.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

namespace Game
{
    public static class Start
    {
        public static int Main(string[] args)
        {
            TextReader input = args.Length > 0 && args[0] != "-" ? File.OpenText(args[0]) : Console.In;
            // A second argument WxH tells the start another screen size than 1024x768.
            if (args.Length > 1)
            {
                string[] size = args[1].Split('x');
                Host.ScreenWidth = int.Parse(size[0]);
                Host.ScreenHeight = int.Parse(size[1]);
            }
            Run(input, Console.Out);
            input.Dispose();
            return 0;
        }

        // The whole run: scene firstScene (0 unless a test asks for another), then the commands of input.
        public static void Run(TextReader input, TextWriter output, int firstScene = 0)
        {
            Host.Log = line => output.WriteLine(line);
            Scenes.Install();
            Host.LoadScene(firstScene);
            string line;
            while (!Host.HasQuit && (line = input.ReadLine()) != null)
            {
                line = StripComment(line).Trim();
                if (line.Length == 0) continue;
                try { Command(line, output); }
                catch (FormatException) { output.WriteLine("bad command: " + line); }
                catch (ArgumentException) { output.WriteLine("bad command: " + line); }
                catch (IndexOutOfRangeException) { output.WriteLine("bad command: " + line); }
            }
            output.Flush();
        }

        // '#' starts a comment at the start of a line or after a space, except "#K" (a digit after it) in click.
        static string StripComment(string line)
        {
            for (int i = 0; i < line.Length; i++)
                if (line[i] == '#' && (i == 0 || char.IsWhiteSpace(line[i - 1])) && !(i + 1 < line.Length && char.IsDigit(line[i + 1])))
                    return line.Substring(0, i);
            return line;
        }

        static void Command(string line, TextWriter output)
        {
            int space = line.IndexOf(' ');
            string verb = space < 0 ? line : line.Substring(0, space);
            string rest = space < 0 ? string.Empty : line.Substring(space + 1).Trim();
            // Words at the spaces; a name in double quotes ("Sparkle Rising") is one word.
            string[] words = Regex.Matches(rest, "\"[^\"]*\"|\\S+").Select(word => word.Value.Trim('"')).ToArray();
            switch (verb)
            {
                case "frames": Host.RunFrames(int.Parse(rest, CultureInfo.InvariantCulture)); break;
                case "wait": Host.RunSeconds(Number(rest)); break;
                case "click":
                    int hash = rest.LastIndexOf(" #", StringComparison.Ordinal);
                    if (hash >= 0) InputHost.Click(rest.Substring(0, hash).Trim(), int.Parse(rest.Substring(hash + 2), CultureInfo.InvariantCulture));
                    else InputHost.Click(rest);
                    PlayOut();
                    if (InputHost.LastClickMiss != null) output.WriteLine("no control " + InputHost.LastClickMiss + " on the screen");
                    break;
                case "type": InputHost.Type(rest); PlayOut(); break;
                case "slider": InputHost.Slider(int.Parse(words[0], CultureInfo.InvariantCulture), Number(words[1])); PlayOut(); break;
                case "key": InputHost.Key(Key(rest)); PlayOut(); break;
                case "hold": InputHost.Hold(Key(rest)); PlayOut(); break;
                case "release": InputHost.Release(Key(rest)); PlayOut(); break;
                case "button": InputHost.Button(rest); PlayOut(); break;
                case "axis": InputHost.Axis(words[0], Number(words[1])); PlayOut(); break;
                case "tap": Tap(words, 0, output); break;
                case "rtap": Tap(words, 1, output); break;
                case "drag": Drag(words, output); break;
                case "touch": Touch(words, true, output); break;
                case "leave": Touch(words, false, output); break;
                case "screen": foreach (string shown in GuiHost.Screen()) output.WriteLine(shown); break;
                case "quit": Host.Quit(); break;
                default: output.WriteLine("unknown command: " + line); break;
            }
        }

        // Runs a frame for the input just given, then frames until it has played out.
        static void PlayOut()
        {
            int frames = 0;
            do { Host.RunFrame(); frames++; }
            while (InputHost.PendingWork && !Host.HasQuit && frames < 100);
        }

        static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

        static KeyCode Key(string name) { return (KeyCode)Enum.Parse(typeof(KeyCode), name, true); }

        // Any live object of that name, active or not, the first found (the k-th with k).
        static GameObject Named(string name, TextWriter output, int k = 1)
        {
            foreach (GameObject found in Host.AllObjects()) if (found.name == name && --k == 0) return found;
            output.WriteLine("no object " + name);
            return null;
        }

        // "NAME" or "NAME #K" at words[at]: the object, and the index of the word after it.
        static GameObject Named(string[] words, ref int at, TextWriter output)
        {
            string name = words[at++];
            int k = 1;
            if (at < words.Length && words[at].StartsWith("#")) k = int.Parse(words[at++].Substring(1), CultureInfo.InvariantCulture);
            return Named(name, output, k);
        }

        static void Tap(string[] words, int mouseButton, TextWriter output)
        {
            int at = 0;
            GameObject target = Named(words, ref at, output);
            if (target == null) return;
            Vector3 point = words.Length >= at + 3 ? new Vector3(Number(words[at]), Number(words[at + 1]), Number(words[at + 2])) : target.transform.position;
            InputHost.Tap(target, point, mouseButton);
            PlayOut();
        }

        // drag OBJECT [#K] [ONTO [#K]]: press on OBJECT, drag it over the trigger ONTO, release.
        static void Drag(string[] words, TextWriter output)
        {
            int at = 0;
            GameObject target = Named(words, ref at, output);
            GameObject onto = at < words.Length ? Named(words, ref at, output) : null;
            if (target == null || at > 1 && onto == null) return;
            InputHost.Drag(target, onto);
            PlayOut();
        }

        // The player (tagged Player), or the object named second, walks into or out of the trigger of the object named first.
        static void Touch(string[] words, bool enter, TextWriter output)
        {
            int at = 0;
            GameObject target = Named(words, ref at, output);
            GameObject player = at < words.Length ? Named(words, ref at, output) : GameObject.FindGameObjectWithTag("Player");
            if (player == null && at == words.Length) output.WriteLine("no object tagged Player");
            if (target == null || player == null) return;
            Host.SendTrigger(target, player, enter);
        }
    }
}
