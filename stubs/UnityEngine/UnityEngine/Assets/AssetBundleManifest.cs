// Stand-in for UnityEngine.AssetBundleManifest: the asset "AssetBundleManifest" of a manifest
// bundle. The entry holds Unity's manifest text: "Name: <bundle>" lines, each followed by
// "Dependency_<n>: <bundle>" lines for the bundles it depends on directly.
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public partial class AssetBundleManifest : Object
    {
        readonly Dictionary<string, List<string>> m_Dependencies = new Dictionary<string, List<string>>();

        internal static AssetBundleManifest Parse(byte[] bytes)
        {
            var manifest = new AssetBundleManifest();
            List<string> current = null;
            foreach (var raw in Encoding.UTF8.GetString(bytes).Split('\n'))
            {
                string line = raw.Trim();
                int colon = line.IndexOf(':');
                if (colon < 0)
                    continue;
                string key = line.Substring(0, colon);
                string value = line.Substring(colon + 1).Trim();
                if (key == "Name")
                {
                    current = new List<string>();
                    manifest.m_Dependencies[value] = current;
                }
                else if (key.StartsWith("Dependency_") && current != null)
                {
                    current.Add(value);
                }
            }
            return manifest;
        }

        // Direct and indirect dependencies, each once.
        public string[] GetAllDependencies(string assetBundleName)
        {
            var all = new List<string>();
            var todo = new Stack<string>();
            todo.Push(assetBundleName);
            while (todo.Count > 0)
            {
                List<string> deps;
                if (!m_Dependencies.TryGetValue(todo.Pop(), out deps))
                    continue;
                foreach (var dep in deps)
                {
                    if (dep != assetBundleName && !all.Contains(dep))
                    {
                        all.Add(dep);
                        todo.Push(dep);
                    }
                }
            }
            return all.ToArray();
        }
    }
}
