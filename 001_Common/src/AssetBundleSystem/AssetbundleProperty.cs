/*
 * Reads and writes the per-bundle property table and, at startup, turns it into the set of static
 * bundle names and two preload lists. The binary layout is a record count followed by each
 * record's fields in a fixed order, which Read and Write share.
 */
using System.Collections.Generic;

namespace AssetBundleSystem
{
    public class AssetbundleProperty : Common.Singleton<AssetbundleProperty>,Common.IGameStateListener
    {
        public const string cDataPath = "config/setting/assetbundle_property.bytes";
        /// <summary>
        /// Returns false with both outputs empty when no data is found. Every record goes into
        /// dict, and dict.Add throws on a repeated bundle name. With runtime true, the list keeps
        /// only bootLoad records; otherwise it keeps all of them.
        /// </summary>
        public static bool Read(string filepath, string filename, bool runtime, out System.Collections.Generic.Dictionary<string,AssetbundleProp> dict,out List<AssetbundleProp> list)
        {
            dict = new System.Collections.Generic.Dictionary<string, AssetbundleProp>();
            list = new List<AssetbundleProp>();
            byte[] bytes = ConfigData.DataLoader.ReadData(filepath, filename);
            if (bytes == null)
                return false;

            var mem = new System.IO.MemoryStream(bytes);
            var read = new System.IO.BinaryReader(mem);

            // The record count comes first. Strings use BinaryReader's length-prefixed form, so
            // each field must be read in exactly the order Write emits it.
            int c = read.ReadInt32();
            for (int i = 0; i < c; i++)
            {
                var prop = new AssetbundleProp();
                prop.abname = read.ReadString();
                prop.assetName = read.ReadString();
                prop.bootLoad = read.ReadBoolean();
                prop.isStatic = read.ReadBoolean();
                prop.bootRoot = read.ReadString();
                // eType is stored as a 32-bit integer.
                prop.type =(AssetbundleProp.eType) read.ReadInt32();
                prop.isImportent = read.ReadBoolean();
                dict.Add(prop.abname, prop);
                if (!runtime)
                {
                    list.Add(prop);
                }
                else if (prop.bootLoad)
                {
                    list.Add(prop);
                }
            }
            read.Close();
            mem.Close();
            return true;
        }

        /// <summary>
        /// Shared by all instances. It is filled from isStatic records at startup and changed by
        /// the Mark methods; adding a name twice has no effect.
        /// </summary>
        public static HashSet<string> s_StaticAssetbundle = new HashSet<string>();
        public static bool IsAssetbundleStatic(string abname)
        {
            return s_StaticAssetbundle.Contains(abname);
        }
        public static void MarkAssetBundleStatic(string abname)
        {
            s_StaticAssetbundle.Add(abname);
        }
        public static void UnMarkAssetBundleStatic(string abname)
        {
            s_StaticAssetbundle.Remove(abname);
        }

        /// <summary>
        /// FileMode.Create replaces any existing file, and the field order here must match Read.
        /// </summary>
        public static void Write(List<AssetbundleProp> data, string path)
        {
            var file = new System.IO.FileStream(path, System.IO.FileMode.Create);
            var writer = new System.IO.BinaryWriter(file);
            writer.Write(data.Count);
            foreach (var it in data)
            {
                writer.Write(it.abname);
                writer.Write(it.assetName);
                writer.Write(it.bootLoad);
                writer.Write(it.isStatic);
                writer.Write(it.bootRoot);
                writer.Write((int)it.type);
                writer.Write(it.isImportent);
            }
            writer.Close();
            file.Close();
        }




        protected Dictionary<string, AssetbundleProp> mAssetbundlePropGroup;
        //需要预加载数据
        public List<AssetbundleProp> AssetBundlePreloadList;


        /// <summary>
        /// Both lists are filled in StartupApplication from bootLoad records and split by
        /// isImportent.
        /// </summary>
        public List<AssetbundleProp> ImportentAssetBundlePreloadList = new List<AssetbundleProp>();
        public List<AssetbundleProp> GeneralAssetBundlePreloadList = new List<AssetbundleProp>();




        #region

        /// <summary>
        /// AssetBundlePreloadList receives every bootLoad record from Read. A failed read leaves
        /// the dictionary empty, so no static names or preloads are added.
        /// </summary>
        public void StartupApplication()
        {
            Read(FileSystem.GamePath.writablePath,cDataPath, true, out mAssetbundlePropGroup, out AssetBundlePreloadList);

            foreach(var it in mAssetbundlePropGroup)
            {
                var prop = it.Value;
                if(prop.isStatic)
                {
                    s_StaticAssetbundle.Add(prop.abname);
                }
                if (prop.bootLoad)
                {
                    if (prop.isImportent)
                    {
                        ImportentAssetBundlePreloadList.Add(prop);                        
                    }
                    else
                    {
                        GeneralAssetBundlePreloadList.Add(prop);
                    }
                }
            }

        }

        public void EnterGameState()
        {
           
        }

        public void LeaveGameState()
        {
        }
        public void QuitApplication()
        {
        }

        #endregion

    }

}
