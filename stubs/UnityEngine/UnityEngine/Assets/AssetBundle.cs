// Stand-in for UnityEngine.AssetBundle. A bundle file is a zip of named entries (read with .NET's
// zip classes); each entry is one asset, named by its path in the zip. The entry's extension gives
// the asset's type (see CreateAssets): a TextAsset unless it says otherwise; a ".prefab" entry is a
// GameObject tree and a ".asset" entry a ScriptableObject, both in JSON; a ".wav" or ".ogg" entry an
// AudioClip; a ".mp4" entry a VideoClip; a ".mixer" entry an AudioMixer (JSON, see
// UnityEngine.Audio); a ".mat" entry a Material, {"shader": name} or nothing. An asset keeps the
// case of its entry's name; lookups by name ignore case. A missing or broken bundle loads as null, with
// Unity's error log.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public partial class AssetBundle : Object
    {
        static readonly List<AssetBundle> s_Loaded = new List<AssetBundle>();

        // entry path → bytes, in the zip's order
        readonly List<KeyValuePair<string, byte[]>> m_Entries = new List<KeyValuePair<string, byte[]>>();
        // entry path → the assets made from it
        readonly Dictionary<string, Object[]> m_Assets = new Dictionary<string, Object[]>();
        string m_Source;

        AssetBundle()
        {
        }

        public static AssetBundle LoadFromFile(string path)
        {
            string full;
            byte[] bytes;
            try
            {
                full = Path.GetFullPath(path);
                bytes = File.ReadAllBytes(full);
            }
            catch (Exception)
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            return Open(bytes, full, Path.GetFileName(full));
        }

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            if (binary == null)
                throw new ArgumentNullException("binary");
            return Open(binary, null, "");
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            return new AssetBundleCreateRequest(() => LoadFromFile(path));
        }

        static AssetBundle Open(byte[] bytes, string source, string name)
        {
            if (source != null && s_Loaded.Exists(b => b.m_Source == source))
            {
                Debug.LogError("The AssetBundle '" + source + "' can't be loaded because another AssetBundle with the same files is already loaded.");
                return null;
            }
            var bundle = new AssetBundle();
            try
            {
                using (var zip = new ZipArchive(new MemoryStream(bytes), ZipArchiveMode.Read))
                {
                    foreach (var entry in zip.Entries)
                    {
                        if (entry.FullName.EndsWith("/"))
                            continue;
                        using (var s = entry.Open())
                        {
                            var ms = new MemoryStream();
                            s.CopyTo(ms);
                            bundle.m_Entries.Add(new KeyValuePair<string, byte[]>(entry.FullName.Replace('\\', '/'), ms.ToArray()));
                        }
                    }
                }
            }
            catch (InvalidDataException)
            {
                Debug.LogError("Unable to read header from archive file: " + (source ?? "Memory"));
                return null;
            }
            bundle.m_Source = source;
            bundle.name = name;
            s_Loaded.Add(bundle);
            return bundle;
        }

        public string[] GetAllAssetNames()
        {
            return m_Entries.ConvertAll(e => e.Key.ToLowerInvariant()).ToArray();
        }

        public Object LoadAsset(string name)
        {
            return LoadAsset(name, typeof(Object));
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return (T)LoadAsset(name, typeof(T));
        }

        // By the asset's path in the bundle or by its name (the file name without extension),
        // either case; the first entry that matches and whose asset is a `type`.
        public Object LoadAsset(string name, Type type)
        {
            if (name == null)
                throw new NullReferenceException("The input asset name cannot be null.");
            if (name.Length == 0)
                throw new ArgumentException("The input asset name cannot be empty.");
            foreach (var e in m_Entries)
            {
                if (!Matches(e.Key, name))
                    continue;
                var asset = Array.Find(GetAssets(e), type.IsInstanceOfType) ?? ScriptableAsset(e, type);
                if (asset != null)
                    return asset;
            }
            return null;
        }

        // An entry "<name>.asset" holds a ScriptableObject's serialized fields in JSON, in the form
        // of a prefab component's fields (AssetBundle.Prefab.cs), so a field may name an asset of this
        // bundle; it is made, once, as the ScriptableObject type it is asked for.
        Object ScriptableAsset(KeyValuePair<string, byte[]> entry, Type type)
        {
            if (!typeof(ScriptableObject).IsAssignableFrom(type) || type.IsAbstract || !entry.Key.EndsWith(".asset", StringComparison.OrdinalIgnoreCase))
                return null;
            var asset = (ScriptableObject)Activator.CreateInstance(type, true);
            using (var json = System.Text.Json.JsonDocument.Parse(new TextAsset(entry.Value).text))
                ReadObject(asset, json.RootElement, null, this);
            asset.name = ShortName(entry.Key);
            asset.Created();
            m_Assets[entry.Key] = new Object[] { asset };
            return asset;
        }

        public Object[] LoadAllAssets()
        {
            return LoadAllAssets(typeof(Object));
        }

        public T[] LoadAllAssets<T>() where T : Object
        {
            return Array.ConvertAll(LoadAllAssets(typeof(T)), a => (T)a);
        }

        public Object[] LoadAllAssets(Type type)
        {
            var all = new List<Object>();
            foreach (var e in m_Entries)
            {
                all.AddRange(Array.FindAll(GetAssets(e), type.IsInstanceOfType));
            }
            return all.ToArray();
        }

        public AssetBundleRequest LoadAssetAsync<T>(string name)
        {
            return LoadAssetAsync(name, typeof(T));
        }

        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            return new AssetBundleRequest(() => { var a = LoadAsset(name, type); return a == null ? new Object[0] : new[] { a }; });
        }

        public AssetBundleRequest LoadAllAssetsAsync()
        {
            return LoadAllAssetsAsync(typeof(Object));
        }

        public AssetBundleRequest LoadAllAssetsAsync<T>()
        {
            return LoadAllAssetsAsync(typeof(T));
        }

        public AssetBundleRequest LoadAllAssetsAsync(Type type)
        {
            return new AssetBundleRequest(() => LoadAllAssets(type));
        }

        // true also destroys the assets loaded from the bundle.
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                foreach (var assets in m_Assets.Values)
                {
                    foreach (var asset in assets)
                        DestroyImmediate(asset);
                }
            }
            m_Assets.Clear();
            m_Entries.Clear();
            s_Loaded.Remove(this);
            DestroyImmediate(this);
        }

        public static void UnloadAllAssetBundles(bool unloadAllObjects)
        {
            foreach (var bundle in s_Loaded.ToArray())
                bundle.Unload(unloadAllObjects);
        }

        static bool Matches(string path, string name)
        {
            name = name.Replace('\\', '/');
            if (string.Equals(path, name, StringComparison.OrdinalIgnoreCase))
                return true;
            return string.Equals(ShortName(path), name, StringComparison.OrdinalIgnoreCase);
        }

        static string ShortName(string path)
        {
            return Path.GetFileNameWithoutExtension(path);
        }

        // The assets an entry holds (made once, when first loaded): the main asset, then its sub-assets.
        Object[] GetAssets(KeyValuePair<string, byte[]> entry)
        {
            Object[] assets;
            if (!m_Assets.TryGetValue(entry.Key, out assets) || Array.Exists(assets, a => a == null))
            {
                // While it is made, the entry holds nothing: a field of its own that names an asset
                // of the same name (a prefab "girl" and its "girl.json") finds the other entry.
                m_Assets[entry.Key] = new Object[0];
                assets = CreateAssets(entry.Key, entry.Value);
                m_Assets[entry.Key] = assets;
            }
            return assets;
        }

        // By the entry's extension: an image is a Texture2D with a Sprite of the whole image, a
        // ".prefab" a GameObject (AssetBundle.Prefab.cs), a ".mat" a Material (of the shader that its JSON
        // names, if any), a ".mp4" a VideoClip, a ".wav" or ".ogg" an AudioClip (none when
        // its header does not read), the entry "AssetBundleManifest" is the manifest, anything else a
        // TextAsset. Each is named by the file name without extension.
        Object[] CreateAssets(string path, byte[] bytes)
        {
            Object[] assets;
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".png":
                case ".jpg":
                case ".jpeg":
                case ".tga":
                    var texture = new Texture2D(2, 2);
                    texture.LoadImage(bytes);
                    assets = new Object[] { texture, Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f)) };
                    break;
                case ".prefab":
                    assets = new Object[] { CreatePrefab(bytes, this) };
                    break;
                case ".mat":
                    assets = new Object[] { ReadMaterial(bytes) };
                    break;
                case ".mixer":
                    assets = new Object[] { Audio.AudioMixer.Read(bytes) };
                    break;
                case ".mp4":
                    assets = new Object[] { Video.VideoClip.Read(bytes) };
                    break;
                case ".wav":
                case ".ogg":
                    AudioClip clip = AudioClip.Read(bytes);
                    assets = clip == null ? new Object[0] : new Object[] { clip };
                    break;
                default:
                    if (string.Equals(ShortName(path), "AssetBundleManifest", StringComparison.OrdinalIgnoreCase))
                        assets = new Object[] { AssetBundleManifest.Parse(bytes) };
                    else
                        assets = new Object[] { new TextAsset(bytes) };
                    break;
            }
            foreach (var asset in assets)
                asset.name = ShortName(path);
            return assets;
        }

        static Material ReadMaterial(byte[] bytes)
        {
            string text = new TextAsset(bytes).text;
            if (text.Trim().Length == 0)
                return new Material((Shader)null);
            using (var json = System.Text.Json.JsonDocument.Parse(text))
            {
                System.Text.Json.JsonElement shader;
                return new Material(json.RootElement.TryGetProperty("shader", out shader) ? Shader.Find(shader.GetString()) : null);
            }
        }
    }
}
