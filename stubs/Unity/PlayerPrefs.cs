// Stand-in for Unity's PlayerPrefs (no engine here): the values live in playerprefs.txt in Application.persistentDataPath,
// one "type<TAB>key<TAB>value" a line, written at each change and read again when that folder changes.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string loadedFrom;
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }

        static Dictionary<string, object> Values()
        {
            string path = FilePath;
            if (path == loadedFrom) return values;
            loadedFrom = path;
            values.Clear();
            if (File.Exists(path))
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] parts = line.Split('\t');
                    if (parts.Length != 3) continue;
                    string key = Unescape(parts[1]);
                    if (parts[0] == "int") values[key] = int.Parse(parts[2], CultureInfo.InvariantCulture);
                    else values[key] = Unescape(parts[2]);
                }
            return values;
        }

        static void Write()
        {
            var text = new StringBuilder();
            foreach (KeyValuePair<string, object> pair in values)
                text.Append(pair.Value is int ? "int" : "string").Append('\t').Append(Escape(pair.Key)).Append('\t')
                    .Append(pair.Value is int ? ((int)pair.Value).ToString(CultureInfo.InvariantCulture) : Escape((string)pair.Value)).Append('\n');
            File.WriteAllText(loadedFrom, text.ToString());
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

        static string Unescape(string s)
        {
            var text = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    c = n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n;
                }
                text.Append(c);
            }
            return text.ToString();
        }

        public static int GetInt(string key)
        {
            object value;
            return Values().TryGetValue(key, out value) && value is int ? (int)value : 0;
        }

        public static string GetString(string key)
        {
            object value;
            return Values().TryGetValue(key, out value) && value is string ? (string)value : "";
        }

        /// <summary>
        /// Each set rewrites the file at once, while Unity keeps changes in memory until
        /// PlayerPrefs.Save or quit.
        /// </summary>
        public static void SetInt(string key, int value) { Values()[key] = value; Write(); }
        public static void SetString(string key, string value) { Values()[key] = value; Write(); }

        public static void DeleteAll() { Values().Clear(); Write(); }
    }
}
