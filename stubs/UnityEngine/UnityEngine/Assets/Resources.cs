// Stand-in for UnityEngine.Resources. Unity's Resources are baked into the player; here they are
// plain files under <Application.dataPath>/Resources, made into assets by their extension as a
// bundle's entries are. A path with no file loads null, as in Unity.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static partial class Resources
    {
        static readonly Dictionary<string, Object[]> s_Loaded = new Dictionary<string, Object[]>();

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return (T)Load(path, typeof(T));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string dir = Path.Combine(Application.dataPath, "Resources", Path.GetDirectoryName(path) ?? "");
            if (!Directory.Exists(dir))
                return null;
            foreach (var file in Directory.GetFiles(dir, Path.GetFileName(path) + ".*"))
            {
                Object[] assets;
                if (!s_Loaded.TryGetValue(file, out assets) || Array.Exists(assets, a => a == null))
                {
                    assets = AssetBundle.CreateAssets(file, File.ReadAllBytes(file));
                    s_Loaded[file] = assets;
                }
                var asset = Array.Find(assets, systemTypeInstance.IsInstanceOfType);
                if (asset != null)
                    return asset;
            }
            return null;
        }

        public static ResourceRequest LoadAsync(string path)
        {
            return LoadAsync(path, typeof(Object));
        }

        public static ResourceRequest LoadAsync<T>(string path) where T : Object
        {
            return LoadAsync(path, typeof(T));
        }

        public static ResourceRequest LoadAsync(string path, Type type)
        {
            return new ResourceRequest(() => Load(path, type));
        }

        // The stand-in's assets hold nothing beyond their managed data, so there is nothing to free.
        public static void UnloadAsset(Object assetToUnload)
        {
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            var op = new AsyncOperation();
            op.Begin();
            return op;
        }
    }

    public partial class ResourceRequest : AsyncOperation
    {
        readonly Func<Object> m_Load;

        internal ResourceRequest(Func<Object> load)
        {
            m_Load = load;
            Begin();
        }

        internal override bool Step()
        {
            asset = m_Load();
            return true;
        }

        public Object asset { get; private set; }
    }
}
