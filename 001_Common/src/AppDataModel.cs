/*
 * Holds app-wide settings in two stores. The first is the app config reader, which is handed in
 * through SetAppConfig. The second is a version file under the writable path, loaded lazily on the
 * first version read or write and rewritten to disk after every change. Group versions live in the
 * version file under "g" plus the group id, and group 0 doubles as the resource version. A
 * separate registry maps option keys to typed get/set callbacks; options must be registered with
 * RegOption before InitOption copies matching config values into them.
 */
using System.IO;
using System.Collections.Generic;
using System;
using Object = UnityEngine.Object;

using UnityEngine.Networking;
using UnityEngine;

	public static class AppDataModel 
	{

	#region option
		/// <summary>
		/// Pairs optional get and set callbacks with a cached value: setting calls the setter and
		/// then always updates cacheValue, while reading prefers the getter over the cache when one
		/// is assigned.
		/// </summary>
		public class AppOption<T>
		{
			public System.Action<T> setOptionCallback;

			public delegate T getOptionDelegate();
			public getOptionDelegate getOptionCallback;

			public T cacheValue;
		}

		/// <summary>
		/// Records which typed dictionary a registered key lives in, so InitOption reads the config
		/// value back as that same type.
		/// </summary>
		public enum OptionType
		{
			boolean,
			int32,
			str,
			single,
		}

		private static Dictionary<string, AppOption<bool>> s_boolOptions = new Dictionary<string, AppOption<bool>>();
		private static Dictionary<string, AppOption<int>> s_intOptions = new Dictionary<string, AppOption<int>>();
		private static Dictionary<string, AppOption<float>> s_floatOptions = new Dictionary<string, AppOption<float>>();
		private static Dictionary<string, AppOption<string>> s_stringOptions = new Dictionary<string, AppOption<string>>();
		/// <summary>
		/// One key-to-type index shared by all four dictionaries; registering a key under a second
		/// type overwrites its entry here while the first typed dictionary still holds the old
		/// option.
		/// </summary>
		private static Dictionary<string, OptionType> s_OptionType = new Dictionary<string, OptionType>();

	#endregion

		public const string INSTALL_FLAG_KEY = "INSTALL_FLAG";
		public const string DATA_FROM_BUNDLE = "data_from_bundle";

		public const string APP_OPEN_COUNT_KEY = "APP_OPEN_COUNT";

		/// <summary>
		/// Prefix for per-group version keys, so group 3 is stored under "g3".
		/// </summary>
		public const string GROUP_BASE_KEY = "g";
		public const string API_LEVEL = "API_LEVEL";
		public const string PKG_DONWLOAD_SIZE = "pkg_donwload_size";
		public const string PKG_DONWLOAD_FILECOUNT = "pkg_donwload_count";
		
		public static string AppConfig_KEYNAME = "APP";
		public static string AppConfig_FILENAME = "AppConfig.json";

		static public string version_json = "version.json";//版本号用于，数据更新判断 & 热更新判断
		static public string version_key = "version";

		/// <summary>
		/// Filled by the first version get or set from version.json with ':' as separator;
		/// CreateVersionJson replaces it with an empty reader.
		/// </summary>
		public static PropertiesReader sVersionConfig = null;
		public static PropertiesReader sAppConfigReader = null;

		/// <summary>
		/// Value that SetAPILevel writes to the version file; if it was never assigned, 0 is
		/// written.
		/// </summary>
		public static int API_LEVEL_NUM { get; set; }

		public static void SetAppConfig( PropertiesReader appconfig)
		{
			sAppConfigReader = appconfig;
		}

		public static PropertiesReader GetAppConfig()
		{
			return sAppConfigReader;
		}

		/// <summary>
		/// Kept in the version file rather than the app config, so CreateVersionJson resets it too.
		/// </summary>
		public static void SetOpenAppCount(int count)
        {
			SetVersionJsonByKey(APP_OPEN_COUNT_KEY, count);
        }

		public static int GetOpenAppCount() {
			return GetVersionJsonByKey(APP_OPEN_COUNT_KEY, 0);
		}

		public static void SetAPILevel()
		{
			SetVersionJsonByKey(API_LEVEL, API_LEVEL_NUM);
		}
		public static int GetAPILevel()
		{
			return GetVersionJsonByKey(API_LEVEL, 0);
		}
		/// <summary>
		/// Passes true as the fallback, and like the other app config readers it needs SetAppConfig
		/// to have run first.
		/// </summary>
		public static bool GetDataFromBundle()
		{
			return sAppConfigReader.GetBool(DATA_FROM_BUNDLE, true);
		}

		/// <summary>
		/// Reads "version" from the app config, which is separate from GetResourceVersion's group 0
		/// entry in the version file.
		/// </summary>
		public static int GetAppResourceVersion()
		{
			return sAppConfigReader.GetInt(version_key, 0);
		}
		/// <summary>
		/// 0号group的版本号
		/// </summary>
		public static int GetResourceVersion()
		{
			return GetGroupVersion(0);
		}

		public static void SetResourceVersion(int ver)
		{
			SetGroupVersion(0, ver);
		}

		/// <summary>
		/// Loads the version file at most once, then asks the reader for an int with defaultValue
		/// as the fallback.
		/// </summary>
		public static int GetVersionJsonByKey(string key, int defaultValue = 0)
		{
			if (sVersionConfig == null)
            {
				string version_jsonpath = version_json;
				sVersionConfig = PropertiesReader.LoadFormFile(Path.Combine(FileSystem.GamePath.writablePath, version_jsonpath), ':');
			}

			return sVersionConfig.GetInt(key, defaultValue);
		}

		/// <summary>
		/// Every call writes the whole version file back, so setting several keys costs one file
		/// write per key.
		/// </summary>
		public static void SetVersionJsonByKey(string key, int ver)
        {
			string version_jsonpath = version_json;
			string path = Path.Combine(FileSystem.GamePath.writablePath, version_jsonpath);
			if (sVersionConfig == null)
            {
				sVersionConfig = PropertiesReader.LoadFormFile(path, ':');
			}
			sVersionConfig.SetValue(key, ver);
			sVersionConfig.Write(path);
		}

		/// <summary>
		/// Does nothing if no app config has been set; otherwise updates the key in memory and
		/// writes the reader to AppConfig.json under the writable path.
		/// </summary>
		public static void SetAppConfigJsonKey(string key, int ver)
		{
			string version_jsonpath = AppConfig_FILENAME;
			string path = Path.Combine(FileSystem.GamePath.writablePath, version_jsonpath);
			if (sAppConfigReader == null)
			{
				return;
			}
			sAppConfigReader.SetValue(key, ver);


			sAppConfigReader.Write(path);
		}

		public static void SetAppConfigJsonStringValue(string key, string ver)
		{
			string version_jsonpath = AppConfig_FILENAME;
			string path = Path.Combine(FileSystem.GamePath.writablePath, version_jsonpath);
			if (sAppConfigReader == null)
			{
				return;
			}
			sAppConfigReader.SetValue(key, ver);
			sAppConfigReader.Write(path);
		}

		/// <summary>
		/// Parses newline-separated "key:value" lines into the app config, splitting on the first
		/// ':' only, so "a:b:c" gives key "a" and value "b:c". Returns true, and writes the file,
		/// only if at least one pair was set and no exception was thrown.
		/// </summary>
		public static bool SetAppConfigJsonKeyArray(string str)
		{
			string version_jsonpath = AppConfig_FILENAME;
			string path = Path.Combine(FileSystem.GamePath.writablePath, version_jsonpath);
			if (sAppConfigReader == null)
			{
				return false;
			}
			//别人传过来的分行符是‘/n’
			var isSuccess = false;
			try
			{
				var app0Values = str.Split('\n');
				foreach (var s in app0Values)
				{
					if (!string.IsNullOrEmpty(s))
					{
						int idx = s.IndexOf(":");
						if (idx != -1)
						{
							string key = s.Substring(0, idx);
							string value = s.Substring(idx + 1);
							// Lines like ":x" or "x:" are dropped without a log, unlike lines that
							// have no colon at all.
							if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
							{
								sAppConfigReader.SetValue(key, value);
								isSuccess = true;
							}
						}
						else
						{
							Debug.LogErrorFormat("please input corrent content: {0}", s);
						}
					}
				}
			}
			catch (Exception ex)
            {
				// Pairs applied before the exception stay changed in memory, but the file is not
				// written.
				isSuccess = false;
				Debug.LogErrorFormat("SetAppConfigJson err {0}",ex.ToString());

            }

			if (isSuccess)
			{
				sAppConfigReader.Write(path);
			}
			return isSuccess;
		}


		/// <summary>
		/// Replaces any loaded version data with an empty reader and saves it, clearing group
		/// versions, open count and API level at once.
		/// </summary>
		public  static void CreateVersionJson()
        {

			string path = Path.Combine(FileSystem.GamePath.writablePath, version_json);
			sVersionConfig = PropertiesReader.Create();
			sVersionConfig.Write(path);
		}

		public static void SetGroupVersion(int groupid, int version)
        {
			SetVersionJsonByKey(GROUP_BASE_KEY + groupid.ToString(), version);
        }
		public static int GetGroupVersion(int groupid)
        {
			return GetVersionJsonByKey(GROUP_BASE_KEY + groupid.ToString());
        }
		public static int AppConfig_GetInt(string key, int defaultValue)
		{
			 return sAppConfigReader.GetInt(key, defaultValue);
		}

		public static string AppConfig_GetString(string key, string defaultValue = "")
		{
			return sAppConfigReader.GetString(key, defaultValue);
		}

		public static bool AppConfig_GetBool(string key, bool defaultValue = false)
		{
			return sAppConfigReader.GetBool(key, defaultValue);
		}

		public static float AppConfig_GetFloat(string key, float defaultValue)
		{
			return sAppConfigReader.GetFloat(key, defaultValue);
		}

		/// <summary>
		/// Only keys that appear both in the app config and in s_OptionType are applied, each read
		/// as its registered type. A key that fails to convert is logged and skipped so the rest
		/// still load. Options registered after this call receive no config value.
		/// </summary>
		public static void InitOption()
		{
			var dic = sAppConfigReader.AllProperties;
			foreach (var kv in dic)
			{
				OptionType optionType;

				if (s_OptionType.TryGetValue(kv.Key, out optionType))
				{
					try
					{
						switch (optionType)
						{
							case OptionType.boolean:
								SetOption(kv.Key, sAppConfigReader.Get<bool>(kv.Key));
								break;
							case OptionType.int32:
								SetOption(kv.Key, sAppConfigReader.Get<int>(kv.Key));
								break;
							case OptionType.str:
								SetOption(kv.Key, sAppConfigReader.Get<string>(kv.Key));
								break;
							case OptionType.single:
								SetOption(kv.Key, sAppConfigReader.Get<float>(kv.Key));
								break;
						}
					}
					catch (Exception e)
					{
						UnityEngine.Debug.LogErrorFormat("InitOption Error key = \"{0}\"", kv.Key);
						UnityEngine.Debug.LogException(e);
					}
					
				}
			}
		}

		/// <summary>
		/// Calls the setter before caching; an unregistered key only logs a warning. The int, float
		/// and string overloads follow the same pattern.
		/// </summary>
		public static void SetOption(string key, bool flag)
		{
			AppOption<bool> appOption;
			if (s_boolOptions.TryGetValue(key, out appOption))
			{
				if (appOption.setOptionCallback != null)
				{
					appOption.setOptionCallback(flag);
				}

				appOption.cacheValue = flag;
			}
			else
			{
				Debug.LogWarning("Option not found " +  key);
			}
		}

		public static void SetOption(string key, int flag)
		{
			AppOption<int> appOption;
			if (s_intOptions.TryGetValue(key, out appOption))
			{
				if (appOption.setOptionCallback != null)
				{
					appOption.setOptionCallback(flag);
				}

				appOption.cacheValue = flag;
			}
			else
			{
				Debug.LogWarning("Option not found " +  key);
			}
		}

		public static void SetOption(string key, float flag)
		{
			AppOption<float> appOption;
			if (s_floatOptions.TryGetValue(key, out appOption))
			{
				if (appOption.setOptionCallback != null)
				{
					appOption.setOptionCallback(flag);
				}

				appOption.cacheValue = flag;
			}
			else
			{
				Debug.LogWarning("Option not found " +  key);
			}
		}

		public static void SetOption(string key, string flag)
		{
			AppOption<string> appOption;
			if (s_stringOptions.TryGetValue(key, out appOption))
			{
				if (appOption.setOptionCallback != null)
				{
					appOption.setOptionCallback(flag);
				}
				appOption.cacheValue = flag;
			}
			else
			{
				Debug.LogWarning("Option not found " +  key);  
			}
		}

		/// <summary>
		/// An unknown key logs and returns false, just as the int and string getters return 0 and
		/// null.
		/// </summary>
		public static bool GetOptionBool(string key)
		{
			AppOption<bool> appOption;
			if (s_boolOptions.TryGetValue(key, out appOption))
			{
				if(appOption.getOptionCallback != null)
				{
					return appOption.getOptionCallback();
				}
				
				return appOption.cacheValue;
			}
			else
			{
				 Debug.LogWarning("Option not found " +  key);
			}

			return false;
		}

		public static int GetOptionInt(string key)
		{
			AppOption<int> appOption;
			if (s_intOptions.TryGetValue(key, out appOption))
			{
				if(appOption.getOptionCallback != null)
				{
					return appOption.getOptionCallback();
				}

				return appOption.cacheValue;
			}
			else
			{
				Debug.LogWarning("Option not found " +  key);
			}

			return 0;
		}

		public static string GetOptionString(string key)
		{
			AppOption<string> appOption;
			if (s_stringOptions.TryGetValue(key, out appOption))
			{
				if(appOption.getOptionCallback != null)
				{
					return appOption.getOptionCallback();
				}
				return appOption.cacheValue;
			}
			else
			{
				Debug.LogWarning("Option not found " +  key);
			}

			return null;
		}

		public static float GetOptionFloat(string key)
		{
			AppOption<float> appOption;
			if (s_floatOptions.TryGetValue(key, out appOption))
			{
				if(appOption.getOptionCallback != null)
				{
					return appOption.getOptionCallback();
				}
				return appOption.cacheValue;
			}
			else
			{
				// Unlike the other getters, an unknown float key throws instead of returning a
				// default.
				throw new Exception("Option not found " + key);
			}
		}

		/// <summary>
		/// Replaces any earlier option under the same key and records its type for InitOption.
		/// </summary>
		public static void RegOption(string key, AppOption<bool> option)
		{
			s_boolOptions[key] = option;
			s_OptionType[key] = OptionType.boolean;
		}

		public static void RegOption(string key, AppOption<int> option)
		{
			s_intOptions[key] = option;
			s_OptionType[key] = OptionType.int32;
		}

		public static void RegOption(string key, AppOption<string> option)
		{
			s_stringOptions[key] = option;
			s_OptionType[key] = OptionType.str;
		}

		public static void RegOption(string key, AppOption<float> option)
		{
			s_floatOptions[key] = option;
			s_OptionType[key] = OptionType.single;
		}
	}
