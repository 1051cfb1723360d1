/*
 * Holds one process-wide dictionary of user settings backed by a JSON file in the writable game
 * folder. The first get or set loads the file and fixes its path. After that, reads and writes go
 * to the in-memory copy until Flush serializes it back to the same path.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using UnityEngine;

namespace ConfigJson
{
    public static class UserDefault
    {
        // 用户数据
        public static string SELECT_ROLE_INDEX = "SELECT_ROLE_INDEX";
        public static string LAST_STORY_ID = "LAST_STORY_ID";
        public static string LAST_TianFu_INDEX1 = "LAST_TianFu_INDEX1";
        public static string LAST_TianFu_INDEX2 = "LAST_TianFu_INDEX2";
        public static string LAST_TianFu_INDEX3 = "LAST_TianFu_INDEX3";
        public const string KEY = "userDefault";
        public const string FILE = "userDefault.json";

        /// <summary>
        /// Shared by all callers; it becomes null when the file is missing, empty or malformed, and
        /// SetStringValue then recreates it.
        /// </summary>
        static Dictionary<string, object> sConfig = new Dictionary<string, object>();
        /// <summary>
        /// Empty until ReadFile runs; once set, it stops the file from being read again, even if
        /// that read returned nothing.
        /// </summary>
        static string ConfigPath = "";
        public static string GetStringValueByKey(string key,string defaultValue = "")
        {
            // The file is read on first use only, so values set but not yet written by Flush are
            // kept.
            if (string.IsNullOrEmpty(ConfigPath))
                ReadFile();
            if (sConfig == null || !sConfig.ContainsKey(key))
                return defaultValue;

            return System.Convert.ToString(sConfig[key]);
        }

        public static void SetStringValue(string key, string value)
        {
            if (string.IsNullOrEmpty(ConfigPath))
                ReadFile();

            if (sConfig == null)
                sConfig = new Dictionary<string, object>();

            sConfig[key] = value;
        }
        /// <summary>
        /// Replaces the cache with the file's content, which drops any values set but not yet
        /// flushed.
        /// </summary>
        public static void ReadFile()
        {
            ConfigPath = Path.Combine(FileSystem.GamePath.writablePath, FILE);
            sConfig = Read(ConfigPath);
        }

        /// <summary>
        /// Writes compact JSON to ConfigPath, so a get, a set or ReadFile must run first to set
        /// that path.
        /// </summary>
        public static void Flush()
        {
            string json = JsonConvert.SerializeObject(sConfig,Formatting.None);
            System.IO.File.WriteAllText(ConfigPath,json);
        }
        public static Dictionary<string, object> Read(string path)
        {
            var jsonString = FileSystem.FileHelper.ReadFileText(path, true);
            if (string.IsNullOrEmpty(jsonString))
            {
                return null;
            }
            return Parse(jsonString);
        }
        
        public static Dictionary<string, object> Parse(string content)
        {
            try
            {
                return JsonConvert.DeserializeObject<Dictionary<string, object>>(content);
            }
            catch(System.Exception e)
            {
                Debug.LogException(e);
                return null;
            }
        }
        
    }
}
