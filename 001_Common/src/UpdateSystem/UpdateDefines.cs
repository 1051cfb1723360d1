/*
 * Shared settings for the update system: logging switches, file and key names, timeouts, and
 * helpers for checking a UnityWebRequest result, writing log lines and hashing bytes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;
using LitJson;
namespace UpdateSystem
{   
    public static class UpdateDefines
    {
        public delegate void OnDownloadProgress(int downloadCount, int maxCount, string filename, int fileSize, float speed);
        //log
        public static bool UpdateLog = false;
        public static bool UpdateLogFile = false;
        public static bool IsSaveAsJson = false;
        public static bool IsLogWrite = false;
        public static bool IsLogBundle = false;
        public static bool IsEnableLog = false;
        public static bool logWWW
        {
            get;
            set;
        }
        public static bool IsLogLoadAssetEnd = false;
        public static bool IsLogClearCache = false;
        /// <summary>
        /// Bytes that FileWriteThread's coroutine writes between frame yields in chunked mode; 0 or
        /// less turns chunking off.
        /// </summary>
        public static int DownLoadWriteBytes = 1024;
       //update
		public const int BASE_GROUP = 0;
	    /// <summary>
	    /// Key format for a group's saved version; group 3 gives "g3".
	    /// </summary>
	    public const string VERSION_CONFIG_GROUP_FMT = "g{0}";
	    public const string server_filename = "assetbundleServerInfo.bytes";
		public const string local_filename = "localFileListVersion.bytes";	
        public const string baseBundleName = "base.ab";
		public static float logWWWInterval = 1.0f;
        public static System.Action<int,int> groupDownloadProgress = null;
        public static Dictionary<int ,long> totalGroupDownloaded = new Dictionary<int, long>();
        public static Dictionary<int,long> tempGroupDownloaded = new Dictionary<int, long>();
        public static int webRequestTimeout = 30;
        public static int downloadFileListManifestTimeout = 120;
		public static bool enableLogUnityWebRequestError
		{
			get;
			set;
		}

		const int responseCodeOK = 200;

		// 可以区分 http error 和
		public static bool IsUnityWebRequestFinishOK(this UnityWebRequest www, string url, out string error, bool isTextRequest = false)
		{
			if (www.result == UnityWebRequest.Result.ConnectionError)
			{
				error = "[request] url = " + url + "\n" + www.error;
				if (enableLogUnityWebRequestError)
				{
					Debug.LogError(error);
				}
				return false;
			}
			else if (www.result == UnityWebRequest.Result.Success)
			{
				error = null;
				return true;
			}
			else if(isTextRequest && www.downloadHandler != null)
			{
				error = www.downloadHandler.text;
				if (enableLogUnityWebRequestError && !string.IsNullOrEmpty(error))
				{
					Debug.LogErrorFormat("[responseCode] url = {0}\n{1}", url, error);
				}
			}
	
			error = string.Format("[responseCode] url = {0}\nresponseCode = {1}", url, www.responseCode);
			if (enableLogUnityWebRequestError)
			{
				Debug.LogError(error);
			}
			return false;
		}
		public static bool checkResponseCode = true;

		/// <summary>
		/// Always logs to the console. With UpdateLogFile on, it also appends a line stamped with
		/// UTC time to updatelog.txt in the writable path.
		/// </summary>
		internal static void WriteUpdateLog(string msg)
        {
            Debug.Log(msg);
            if(UpdateLogFile)
            {
                msg = string.Format("[{0}]{1}\n", DateTime.UtcNow, msg);
                File.AppendAllText(Path.Combine(FileSystem.GamePath.writablePath, "updatelog.txt"), msg);
            }   
        }
        /// <summary>
        /// Each helper is gated by its own flag: IsLogWrite here, IsLogBundle for LogBundleMsg, and
        /// IsEnableLog for both LogMsg and LogErrMsg.
        /// </summary>
        internal static void LogStreamMsg(string msg, params object[] args)
        {
            if (IsLogWrite)
                Debug.LogFormat(msg, args);
        }
        internal static void LogBundleMsg(string msg, params object[] args)
        {
            if (IsLogBundle)
                Debug.LogFormat(msg, args);
        }
        internal static void LogMsg(string msg, params object[] args)
        {
            if (IsEnableLog)
                Debug.LogFormat(msg, args);
        }
		internal static void LogErrMsg(string msg, params object[] args)
		{
			if (IsEnableLog)
				Debug.LogErrorFormat(msg, args);
		}

		/// <summary>
		/// MD5 digest as lowercase hex, so the 16 bytes become a 32-character string.
		/// </summary>
		public static string MD5ComputeHash(byte[] bytes)
        {
            System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] result = md5.ComputeHash(bytes);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < result.Length; i++)
            {
                sb.Append(result[i].ToString("x2"));
            }
            return sb.ToString();
        }

    }   
}
