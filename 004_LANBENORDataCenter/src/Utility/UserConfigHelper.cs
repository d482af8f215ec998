/*
 * Stores per-user string settings in one JSON file as a map from "section/group" to key/value
 * pairs. Every read and every write reloads the whole file under a static lock. A write serializes
 * and rewrites the entire map.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;

namespace LANBENOR.Utility
{
    /// <summary>
    /// Per-user settings kept as key/value pairs under a section and a group, in one JSON file in
    /// the user's application data folder.
    /// </summary>
    public static class UserConfigHelper
    {
        private static readonly object _lock = new object();

        /// <summary>
        /// The path is settable, and every call reads its current value.
        /// </summary>
        public static string ConfigPath { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LANBENOR", "UserConfig.json");

        public static string Get(string key, string defaultValue, string section, string group)
        {
            var values = GetDictionary(section, group);
            return values.TryGetValue(key, out var value) ? value : defaultValue;
        }

        public static Dictionary<string, string> GetDictionary(string section, string group)
        {
            lock (_lock)
            {
                var all = Load();
                // The key joins section and group with a slash, so section "a/b" with group "c"
                // gives the same key as "a" with "b/c". A copy is returned, so changing it does
                // not affect later saves.
                return all.TryGetValue(section + "/" + group, out var values) ? new Dictionary<string, string>(values) : new Dictionary<string, string>();
            }
        }

        public static void AddOrModify(string key, string value, string section, string group)
        {
            lock (_lock)
            {
                var all = Load();
                if (!all.TryGetValue(section + "/" + group, out var values))
                {
                    all[section + "/" + group] = values = new Dictionary<string, string>();
                }
                values[key] = value;
                // Creates the folder on the first save.
                Directory.CreateDirectory(Path.GetDirectoryName(ConfigPath));
                File.WriteAllText(ConfigPath, JsonConvert.SerializeObject(all, Formatting.Indented));
            }
        }

        private static Dictionary<string, Dictionary<string, string>> Load()
        {
            // A missing file, or JSON that deserializes to null, reads as no settings.
            if (!File.Exists(ConfigPath)) return new Dictionary<string, Dictionary<string, string>>();
            return JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, string>>>(File.ReadAllText(ConfigPath))
                   ?? new Dictionary<string, Dictionary<string, string>>();
        }
    }
}
