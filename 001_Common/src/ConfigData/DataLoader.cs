/*
 * Loads the asset bundles that hold scripts and configuration and serves their text assets as byte
 * arrays. DataLoader is a scene component: its Awake stores it as the shared instance and indexes
 * override files from an inject folder. The static load methods fill its four bundle fields
 * through that instance, so Awake must run before any of them. ReadData picks a bundle from a
 * path's first folder, returns a matching inject file if one exists, and otherwise loads the asset
 * and passes its bytes through FileHelper.XORAssetBundleContent.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.Text;
using Common;
using FileSystem;

namespace ConfigData
{
    /// <summary>
    /// Both hooks are static and null by default; while unset, Rename and decrypt return their
    /// argument unchanged.
    /// </summary>
    public static class DataDecryptService
    {
        public delegate string RenameDelegate(string name);
        public delegate byte[] DecryptDelegate(byte[] data);

        public static RenameDelegate renameCallback;
        public static DecryptDelegate decryptCallback;

        public static string Rename(string name)
        {
            if (renameCallback != null)
            {
                return renameCallback(name);
            }
            return name;
        }

        public static byte[] decrypt(byte[] data)
        {
            if (decryptCallback != null)
            {
                return decryptCallback(data);
            }
            return data;
        }
    }

    /// <summary>
    /// data loader, wrapped IO system
    /// </summary>
    public class DataLoader : MonoBehaviour
    {
        /// <summary>
        /// Chooses the source for ReadData(root, filename), ReadString and the raw-data readers:
        /// true reads through the bundles, false reads loose files from disk.
        /// </summary>
        public static bool s_data_from_bundle = false;

        /// <summary>
        /// Filled by LoadDataFromBundle with each text asset's name and bytes; a later asset with
        /// the same name replaces the earlier one.
        /// </summary>
        private readonly Dictionary<string, byte[]> mFileMappings = new Dictionary<string, byte[]>();
        private static DataLoader sInstance;
        public AssetBundle baseBundle;
        public AssetBundle configBundle;
        public AssetBundle dataBundle;

        public AssetBundle binaryBundle;

        /// <summary>
        /// Set when LoadBaseBundle assigns the base bundle; ReLoadBaseBundle does not change it.
        /// </summary>
        public static bool baseFileLoadFlag;

        /// <summary>
        /// UTF-8 without a byte order mark, used for both the bundle and the file branch of
        /// ReadString.
        /// </summary>
        static readonly UTF8Encoding s_encoding = new UTF8Encoding(false);

        public static bool s_HasInjectSource = false;
        static string[] s_InjectBundleNames = new string[] { "data", "config", "lua", "tolua" };
        /// <summary>
        /// Maps a dotted lowercase name to the full path of an override file; ReadData checks it
        /// before reading from a bundle.
        /// </summary>
        public static Dictionary<string, string> s_InjectSource = new Dictionary<string, string>();
        /// <summary>
        /// Walks every file under the writable inject folder and keys it by its relative path
        /// without extension, so inject/Config/Item.data becomes "config.item", the same form
        /// ReadData builds. Dictionary.Add throws when two files produce one key, such as files
        /// that differ only in extension or letter case.
        /// </summary>
        public static Dictionary<string, string> InitInjection()
        {
            s_HasInjectSource = false;
            string injectRootDir = System.IO.Path.Combine(GamePath.writablePath, "inject");
            if (Directory.Exists(injectRootDir))
            {
                string[] fileNames = Directory.GetFiles(injectRootDir, "*.*", SearchOption.AllDirectories);
                foreach (string file in fileNames)
                {
                    string fileName = Path.GetFileNameWithoutExtension(file);
                    // Substring drops the root folder and its separator; slashes become dots after
                    // lowercasing so the key matches ReadData's names.
                    string key = Path.Combine(Path.GetDirectoryName(file).Substring(injectRootDir.Length + 1), fileName)
                        .Replace('\\', '/').ToLower().Replace('/', '.');

                    s_InjectSource.Add(key, file);

                    s_HasInjectSource = true;
                }
            }
            return s_InjectSource;
        }

        public static DataLoader Instance
        {
            get
            {
                return sInstance;
            }
        }

        /// <summary>
        /// Publishes this component as the shared instance before any static loader reads
        /// sInstance, then indexes the inject files.
        /// </summary>
        private void Awake()
        {
            sInstance = this;
            InitInjection();
        }

        /// <summary>
        /// Unload(true) also destroys objects already loaded from each bundle, so assets taken from
        /// them do not survive this component.
        /// </summary>
        private void OnDestroy()
        {
            if (baseBundle)
            {
                baseBundle.Unload(true);
                baseBundle = null;
            }
            if (configBundle != null)
            {
                configBundle.Unload(true);
                configBundle = null;
            }
            if (dataBundle != null)
            {
                dataBundle.Unload(true);
                dataBundle = null;
            }
            if (binaryBundle != null)
            {
                binaryBundle.Unload(true);
                binaryBundle = null;
            }
        }

        public static IEnumerator LoadStartupBundles()
        {
            yield return LoadBaseBundle();
        }

        /// <summary>
        /// LoadBaseBundle is a coroutine, so the synchronous ReLoadBaseBundle is used here;
        /// the base bundle is unloaded and reloaded along with the others.
        /// </summary>
        public static void ReloadBundles()
        {
            ReLoadBaseBundle(null);
            LoadBinaryBundle(null);
            LoadConfigBundle(null);
        }

        /// <summary>
        /// Prefers a copy under the writable bundle path and falls back to the streaming-assets
        /// copy when there is none.
        /// </summary>
        private static AssetBundle LoadAssetBundleFromFile(string abName)
        {
            string fileFullPath = Path.Combine(GamePath.writableAssetBundlePath, abName);
            if (File.Exists(fileFullPath))
                return AssetBundle.LoadFromFile(fileFullPath);
            
            return AssetBundle.LoadFromFile(Path.Combine(GamePath.streamingAssetsAssetBundlePath, abName));
        }

        public IEnumerator LoadAAssetBoundle(string url, string boundleName, System.Action<AssetBundle> callback, bool needDownload = false)
        {
            yield return null;
        }

        /// <summary>
        /// Loads synchronously and yields one frame only so that it can run as a coroutine, which
        /// LoadStartupBundles waits on.
        /// </summary>
        public static IEnumerator LoadBaseBundle()
        {
            sInstance.baseBundle = LoadAssetBundleFromFile("base.ab");
            baseFileLoadFlag = true;
            yield return null;
        }

        /// <summary>
        /// Unloads the current base bundle first, because Unity refuses to load a bundle while the
        /// same bundle is still loaded.
        /// </summary>
        public static void ReLoadBaseBundle(System.Action callback)
        {
            if (sInstance.baseBundle != null)
            {
                sInstance.baseBundle.Unload(true);
                sInstance.baseBundle = null;
            }

            sInstance.baseBundle = LoadAssetBundleFromFile("base.ab");
            if (null != callback)
            {
                callback();
            }
        }

        public static void LoadBinaryBundle(System.Action callback)
        {
            if (sInstance.binaryBundle != null)
            {
                sInstance.binaryBundle.Unload(true);
                sInstance.binaryBundle = null;
            }
            sInstance.binaryBundle = LoadAssetBundleFromFile("binary.ab");
            if (null != callback)
            {
                callback();
            }
        }

        /// <summary>
        /// The config and data bundles are swapped together, so paths under config/ and data/ see
        /// the same reload.
        /// </summary>
        public static void LoadConfigBundle(System.Action callback)
        {
            if (sInstance.configBundle != null)
            {
                sInstance.configBundle.Unload(true);
                sInstance.configBundle = null;
            }

            if (sInstance.dataBundle != null)
            {
                sInstance.dataBundle.Unload(true);
                sInstance.dataBundle = null;
            }
            sInstance.configBundle = LoadAssetBundleFromFile("config.ab");
            sInstance.dataBundle = LoadAssetBundleFromFile("data.ab");
            if (null != callback)
            {
                callback();
            }
        }

        /// <summary>
        /// Opens a bundle at an explicit path, copies every text asset's bytes into mFileMappings,
        /// then unloads the bundle so that only the copies remain.
        /// </summary>
        public static void LoadDataFromBundle(string path)
        {
            var fileMappings = sInstance.mFileMappings;
            var bundle = AssetBundle.LoadFromFile(path);
            var allAssets = bundle.LoadAllAssets<TextAsset>();
            foreach (var textAsset in allAssets)
            {
                fileMappings[textAsset.name] = textAsset.bytes;
            }
            bundle.Unload(true);
        }

        /// <summary>
        /// 从Bundle读取文件的byte数据
        /// 资源bundle文件必须使用xor_ab工具转换，否则无法读取
        /// </summary>
        public static byte[] ReadData(string inputPath)
        {
            // Worked example: "Config/Item.data" lowercases to "config/item.data", loses its
            // extension to "config/item" and becomes "config.item", meaning bundle "config" and
            // asset "item". A path with no folder, such as "item.data", has no dot left and throws
            // FileLoadException.
            string resName = inputPath.ToLower();
            int extPos = resName.LastIndexOf(".");
            // rremove extension name
            if (extPos > 0)
            {
                resName = resName.Remove(extPos);
            }
            resName = resName.Replace('/', '.');

            int pos = resName.IndexOf('.');
            if (pos == -1)
            {
                throw new System.IO.FileLoadException(inputPath);
            }
            string bundleName = resName.Substring(0, pos);

            AssetBundle bundle = null;
            // tolua reads the base bundle and lua reads the binary bundle, and any other first
            // segment throws; the bundle is chosen before the inject check, so an unknown prefix
            // throws even when an inject file matches.
            switch (bundleName)
            {
                case "tolua":
                    bundle = sInstance.baseBundle;
                    break;
                case "config":
                    bundle = sInstance.configBundle;
                    break;
                case "data":
                    bundle = sInstance.dataBundle;
                    break;
                case "lua":
                    bundle = sInstance.binaryBundle;
                    break;
                default:
                    throw new System.SystemException(string.Format("unknown bundlename {0}", bundleName));
            }
            // A matching inject file is returned exactly as read from disk, without the
            // FileHelper.XORAssetBundleContent pass applied to bundle assets.
            if (s_HasInjectSource)
            {
                string injectPath;
                if (s_InjectSource.TryGetValue(resName, out injectPath))
                {
                    if (File.Exists(injectPath))
                    {
                        Debug.Log("data injection -> " + injectPath);
                        return File.ReadAllBytes(injectPath);
                    }
                }
            }

            string assetName = resName.Substring(pos + 1);


            // Needs the matching Load...Bundle call to have run first, since the chosen bundle
            // field is null until then.
            var asset = bundle.LoadAsset<TextAsset>(assetName);
            if (asset == null)
            {
                throw new System.SystemException(string.Format("unable to find asset {0} from bundle {1}", inputPath, bundle.name));
            }
            byte[] buffer = FileHelper.XORAssetBundleContent(asset.bytes);
            // The TextAsset is unloaded once its bytes are processed, so it is not kept in memory
            // between reads.
            Resources.UnloadAsset(asset);
            return buffer;
        }

        /// <summary>
        /// don't use this api
        /// </summary>
        public static byte[] ReadData(string root, string filename)
        {
            // In bundle mode root is ignored, and filename itself must begin with a bundle folder.
            if (DataLoader.s_data_from_bundle)
            {
                return ReadData(filename);
            }
            else
            {
                return File.ReadAllBytes(Path.Combine(root, filename));
            }
        }

        public static string ReadString(string root, string filename)
        {
            // Bundle mode prefixes "config/", so ReadString(root, "item.json") reads asset "item"
            // from the config bundle; file mode reads root combined with filename.
            if (DataLoader.s_data_from_bundle)
            {
                byte[] data = DataLoader.ReadData("config/" + filename);
                return s_encoding.GetString(data);
            }
            return File.ReadAllText(Path.Combine(root, filename), s_encoding);
        }
    }
}
