/*
 * Caches external behavior trees by asset name and initializes each tree the first time it is
 * looked up. OnLoadFinish builds a fresh dictionary from the loaded trees and sets the static flag
 * that ExternalBehaviorTreeManagerRequest polls in MoveNext. Init does not start any load, so the
 * flag is set only once some loader is handed OnLoadFinish. Read and Write share a small binary
 * format: an Int32 count followed by that many length-prefixed strings.
 */
using System.Collections.Generic;
using System.Collections;
using Common;
using BehaviorDesigner.Runtime;
using UnityEngine;
namespace AssetBundleSystem.Loader
{

    public class ExternalBehaviorTreeManagerRequest : IEnumerator
    {
        public delegate void ProgressCallback(int i, int max);

        public ProgressCallback onProgress;

        public object Current
        {
            get
            {
                return null;
            }
        }

        public bool MoveNext()
        {
            return !ExternalBehaviorTreeManager.IsLoadedFinish();
        }
        public void Reset()
        {

        }
    }

    public class ExternalBehaviorTreeInfoBase
    {
        public string editor_desc;
        public string tag;
    }

    public class ExternalBehaviorTreeInfo : ExternalBehaviorTreeInfoBase
    {
        public BehaviorDesigner.Runtime.ExternalBehaviorTree ebt;
    }

    public static class ExternalBehaviorTreeManager
    {
        public const string s_DataPath = "behavior/{0}.ab";

        /// <summary>
        /// Stays null until OnLoadFinish runs, and GetExternalBehaviorTree dereferences it, so
        /// lookups must wait for the load to finish.
        /// </summary>
        public static Dictionary<string, ExternalBehaviorTreeInfo> behaviorTreeCaches;
        private static bool s_isLoadFinish = false;

        public static bool Init()
        {
            return true;
        }

        public static void OnLoadFinish(object[] args, ExternalBehaviorTree[] allshaders
            , IAssetRef assetRef)
        {
            // The dictionary is replaced on every call, so a second load drops earlier entries;
            // Add throws ArgumentException if two trees share a name.
            behaviorTreeCaches = new Dictionary<string, ExternalBehaviorTreeInfo>();
            for (int idx = 0; idx < allshaders.Length; ++idx)
            {
                ExternalBehaviorTreeInfo shader = new ExternalBehaviorTreeInfo();
                shader.ebt = allshaders[idx];
                behaviorTreeCaches.Add(allshaders[idx].name, shader);
            }
            s_isLoadFinish = true;
        }

        public static bool IsLoadedFinish()
        {
            return s_isLoadFinish;
        }

        public static ExternalBehaviorTreeInfo GetExternalBehaviorTree(string name)
        {
            ExternalBehaviorTreeInfo bt = null;
            behaviorTreeCaches.TryGetValue(name, out bt);
            // A missing name returns null untouched; a found tree is initialized only on its first
            // lookup and returned as is afterwards.
            if (bt != null && !bt.ebt.Initialized)
            {
                bt.ebt.Init();
            }
            return bt;
        }

        public static Dictionary<string, ExternalBehaviorTreeInfo> Read(string url)
        {
            Dictionary<string, ExternalBehaviorTreeInfo> info = new Dictionary<string, ExternalBehaviorTreeInfo>();
            byte[] bytes = System.IO.File.ReadAllBytes(url);
            if (bytes == null)
            {
                return null;
            }
            System.IO.MemoryStream Fs = new System.IO.MemoryStream(bytes);
            System.IO.BinaryReader Reader = new System.IO.BinaryReader(Fs);
            // Example: a count of 2 followed by "a" and "b" gives two keys whose info objects have
            // a null ebt, because only names are stored; a repeated name makes Add throw.
            int no = Reader.ReadInt32();
            for (int i = 0; i < no; ++i)
            {
                ExternalBehaviorTreeInfo inf = new ExternalBehaviorTreeInfo();
                string name = Reader.ReadString();
                info.Add(name, inf);
            }
            Fs.Close();
            return info;
        }

        public static void Write(Dictionary<string, string> data, string url)
        {
            System.IO.FileStream FileStream = new System.IO.FileStream(url, System.IO.FileMode.Create);
            System.IO.BinaryWriter Writer = new System.IO.BinaryWriter(FileStream);

            // The count comes first so Read knows how many strings follow; only keys are written,
            // so {"a":"x","b":"y"} becomes 2, "a", "b" and the values are lost.
            Writer.Write(data.Count);
            foreach (var pair in data)
            {
                string key = pair.Key;
                Writer.Write(key);
            }

            // Closing the writer flushes its buffered bytes before the file stream is closed.
            Writer.Close();
            FileStream.Close();
        }
    }
}
