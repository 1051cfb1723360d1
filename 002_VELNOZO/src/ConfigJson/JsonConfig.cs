/*
 * Keeps a flat string-keyed dictionary of settings that can be created empty, loaded from JSON
 * text or a file, read and changed through typed getters and setters, and saved back to a
 * remembered path. Create and Read set the path that a later Write with no argument reuses. When
 * nothing is loaded or the key is absent, getters return the given default, or null for arrays.
 * Setters create the dictionary on first use, so a fresh instance can be filled before it is
 * written.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using GameState;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Networking;

namespace ConfigJson
{
    public class JsonConfig
    {
        string _fileURL;
        Dictionary<string, object> _config;
        /// <summary>
        /// Starts an empty dictionary and stores the path without touching the file, so a later
        /// Write() creates or overwrites that file.
        /// </summary>
        public bool Create(string localUrl)
        {
            this._fileURL = localUrl;
            this._config = new Dictionary<string, object>();
            return true;
        }
        public bool Read(string localUrl,bool reportError)
        {
            _fileURL = localUrl;
            var jsonString = FileSystem.FileHelper.ReadFileText(localUrl, reportError);
            // Empty or unreadable text returns false before parsing, so any dictionary loaded
            // earlier stays in place.
            if (string.IsNullOrEmpty(jsonString))
            {
                return false;
            }
            return Parse(jsonString);
        }
        public bool Parse(string content)
        {
            try
            {
                // The whole dictionary is replaced; nested objects and arrays stay as Json.NET
                // token values, not plain .NET types.
                this._config = JsonConvert.DeserializeObject<Dictionary<string, object>>(content);
                return true;
            }
            catch(System.Exception e)
            {
                // On malformed JSON the exception is logged and false is returned, and _config
                // keeps its previous value.
                UnityEngine.Debug.LogException(e);
                return false;
            }


        }
        public bool Write(string localUrl = null, int flag = 0)
        {
            // A null path keeps the one stored by Create, Read or an earlier Write; a non-null one
            // replaces it for later calls as well.
            if (null != localUrl)
                this._fileURL = localUrl;

            if (string.IsNullOrEmpty(this._fileURL))
                return false;

            if (null == this._config)
                return false;

            // flag is cast to Json.NET's Formatting, so 0 writes compact JSON and 1 writes
            // indented JSON.
            var jsonRead = JsonConvert.SerializeObject(this._config, (Formatting)flag);

            System.IO.File.WriteAllText(this._fileURL, jsonRead);
            return true;
        }
        public string GetString(string key, string defaultValue)
        {
            if (null == this._config || !this._config.ContainsKey(key))
                return defaultValue;

            // Any stored value is turned into text, so a number 5 comes back as "5".
            return System.Convert.ToString(this._config[key]);
        }
        public string[] GetStringArray(string key)
        {
            if (null == this._config || !this._config.ContainsKey(key))
                return null;

            // Json.NET reads arrays as JArray, not string[], so a value loaded from a file is
            // converted here.
            var array = this._config[key] as Newtonsoft.Json.Linq.JArray;
            if (null != array)
                return array.ToObject<string[]>();
            return (this._config[key]) as string[];
        }
        public int GetInt(string key, int defaultValue)
        {
            if (null == this._config || !this._config.ContainsKey(key))
                return defaultValue;

            // The value is read through its text form: a long 5 from a file or an int from SetInt
            // becomes "5" and then 5.
            int.TryParse(System.Convert.ToString(this._config[key]), out defaultValue);
            return defaultValue;
        }
        public double GetDouble(string key, double defaultValue)
        {
            if (null == this._config || !this._config.ContainsKey(key))
                return defaultValue;
            var value = this._config[key];
            // Json.NET reads whole numbers as long, so a value such as 5 from a file is accepted
            // as well.
            if (value is double || value is long)
            {
                return System.Convert.ToDouble(value);
            }
            return defaultValue;
        }
        public float GetFloat(string key, float defaultValue)
        {
            // Goes through GetDouble, so the same double-or-long rule applies before the result is
            // narrowed to float.
            return (float) this.GetDouble(key, defaultValue);
        }
        public bool GetBool(string key, bool defaultValue)
        {
            if (null == this._config || !this._config.ContainsKey(key))
                return defaultValue;
            var v = this._config[key];
            // Only a real bool counts; a string such as "true" returns the default.
            if (v is bool)
            {
                return System.Convert.ToBoolean(v);
            }
            return defaultValue;
        }

        public void SetString(string key, string value)
        {
            if (null == this._config)
                this._config = new Dictionary<string, object>();

            this._config[key] = value;

        }
        public void SetInt(string key, int value)
        {
            if (null == this._config)
                this._config = new Dictionary<string, object>();

            this._config[key] = System.Convert.ToInt32(value);

        }
        public void SetDouble(string key, double value)
        {
            if (null == this._config)
                this._config = new Dictionary<string, object>();

            this._config[key] = System.Convert.ToDouble(value);

        }
        public void SetFloat(string key, float value)
        {
            if (null == this._config)
                this._config = new Dictionary<string, object>();

            // Stored as a double so that GetDouble, which accepts only double or long, reads it
            // back.
            this._config[key] = System.Convert.ToDouble(value);
        }	
        public void SetBool(string key, bool value)
        {
            if (null == this._config)
                this._config = new Dictionary<string, object>();

            this._config[key] = System.Convert.ToBoolean(value);
        }

        /// <summary>
        /// Removing an absent key, or any key before a dictionary exists, does nothing.
        /// </summary>
        public void RemoveKey(string key)
        {
            if (null != this._config && this._config.ContainsKey(key))
            {
                this._config.Remove(key);
            }

        }
    }
}
