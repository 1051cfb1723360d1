using System.IO;
using UnityEngine;

namespace FileSystem
{
    /// <summary>
    /// The game's folders, built by Init from the engine's Application paths. writablePath ends with
    /// a separator (callers append names to it); the *Path members are plain file-system paths, the
    /// *Url members the file:// URLs of the same folders for web requests. Asset bundles live in the
    /// "AssetBundles" folder of the streaming assets and of the writable folder. Init creates the
    /// writable folders that callers write into without creating them first.
    /// </summary>
    public static class GamePath
    {
        private const string AssetBundleFolder = "AssetBundles";

        public static string writablePath { get; private set; }

        public static string writableAssetUrl { get; private set; }

        public static string writableAssetBundlePath { get; private set; }

        public static string streamingAssetsPath { get; private set; }

        public static string streamingAssetsUrl { get; private set; }

        public static string streamingAssetsAssetBundlePath { get; private set; }

        public static string streamingAssetsAssetBundleUrl { get; private set; }

        public static string cachePath { get; private set; }

        public static string logPath { get; private set; }

        /// <summary>Where a downloaded app package is saved; Lua may point it elsewhere.</summary>
        public static string packagePath { get; set; }

        public static void Init()
        {
            string persistent = Application.persistentDataPath;
            writablePath = persistent.EndsWith("/") || persistent.EndsWith("\\") ? persistent : persistent + Path.DirectorySeparatorChar;
            writableAssetUrl = ToUrl(writablePath);
            writableAssetBundlePath = Path.Combine(writablePath, AssetBundleFolder);

            streamingAssetsPath = Application.streamingAssetsPath;
            streamingAssetsUrl = ToUrl(streamingAssetsPath);
            streamingAssetsAssetBundlePath = Path.Combine(streamingAssetsPath, AssetBundleFolder);
            streamingAssetsAssetBundleUrl = ToUrl(streamingAssetsAssetBundlePath);

            cachePath = Application.temporaryCachePath;
            logPath = Path.Combine(writablePath, "log");
            packagePath = Path.Combine(writablePath, "package");

            Directory.CreateDirectory(writablePath);
            Directory.CreateDirectory(writableAssetBundlePath);
            Directory.CreateDirectory(logPath);
        }

        public static void DumpPaths()
        {
            Debug.Log("GamePath.writablePath: " + writablePath);
            Debug.Log("GamePath.writableAssetUrl: " + writableAssetUrl);
            Debug.Log("GamePath.writableAssetBundlePath: " + writableAssetBundlePath);
            Debug.Log("GamePath.streamingAssetsPath: " + streamingAssetsPath);
            Debug.Log("GamePath.streamingAssetsUrl: " + streamingAssetsUrl);
            Debug.Log("GamePath.streamingAssetsAssetBundlePath: " + streamingAssetsAssetBundlePath);
            Debug.Log("GamePath.streamingAssetsAssetBundleUrl: " + streamingAssetsAssetBundleUrl);
            Debug.Log("GamePath.cachePath: " + cachePath);
            Debug.Log("GamePath.logPath: " + logPath);
            Debug.Log("GamePath.packagePath: " + packagePath);
        }

        /// <summary>"/a/b" gives "file:///a/b", "C:\a" gives "file:///C:/a"; a trailing separator is kept.</summary>
        private static string ToUrl(string path)
        {
            string p = path.Replace('\\', '/');
            return p.StartsWith("/") ? "file://" + p : "file:///" + p;
        }
    }
}
