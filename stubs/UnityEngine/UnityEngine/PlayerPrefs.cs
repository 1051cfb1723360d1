// Stand-in for Unity's UnityEngine.PlayerPrefs: keys with int or string values, kept in the
// file PlayerPrefs.txt in Application.persistentDataPath (one "key<TAB>type<TAB>value" line each,
// escaped), written on every change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static partial class PlayerPrefs
    {
        private static Dictionary<string, object> s_Values;
        private static string s_Path;

        private static Dictionary<string, object> Values
        {
            get
            {
                // Unity keeps these values in the registry on Windows and in platform preference
                // files elsewhere, not in a text file under persistentDataPath.
                string path = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
                if (s_Values == null || s_Path != path)
                {
                    s_Path = path;
                    s_Values = Load(path);
                }
                return s_Values;
            }
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            // Each change is written to the file at once, unlike Unity, which keeps changes in
            // memory until PlayerPrefs.Save is called or the application quits.
            Save();
        }

        public static string GetString(string key)
        {
            return GetString(key, "");
        }

        public static string GetString(string key, string defaultValue)
        {
            return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        }

        private static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(s_Path));
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> pair in Values)
            {
                string type = pair.Value is int ? "i" : "s";
                string value = Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
                lines.Add(Uri.EscapeDataString(pair.Key) + "\t" + type + "\t" + Uri.EscapeDataString(value));
            }
            File.WriteAllLines(s_Path, lines);
        }

        private static Dictionary<string, object> Load(string path)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            if (!File.Exists(path))
            {
                return values;
            }
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3)
                {
                    continue;
                }
                string key = Uri.UnescapeDataString(parts[0]);
                string value = Uri.UnescapeDataString(parts[2]);
                if (parts[1] == "i" && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i))
                {
                    values[key] = i;
                }
                else if (parts[1] == "s")
                {
                    values[key] = value;
                }
            }
            return values;
        }

        /// <summary>Forgets what was read, so that the file is read again (after the path changes).</summary>
        internal static void Unload()
        {
            s_Values = null;
            s_Path = null;
        }
    }
}
