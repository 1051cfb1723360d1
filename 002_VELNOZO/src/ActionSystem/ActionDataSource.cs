/*
 * Owns a parsed action tree and the default values of its shared variables, and turns that tree
 * into live actions. Read expects the default-value table before the root node, and both factory
 * methods also consume a trailing long and string after the tree. Create walks the tree
 * depth-first, allocating each node's action from ActionPool and appending the built children in
 * stream order.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using Common;

namespace ActionSystem
{
    public class ActionDataSource
    {
        public Dictionary<int, object> defaultSharedValues
        {
            get { return mDefaultSharedValues; }
        }
        protected ActionData mRootData;
        public string assetInstanceID;
        public string name;

        /// <summary>
        /// ActionRunner.GetSharedVariable falls back to this table when the runner has no value of
        /// its own for a key.
        /// </summary>
        internal Dictionary<int, object> mDefaultSharedValues = new Dictionary<int, object>();
        public ActionDataSource(ActionData data)
        {
            mRootData = data;
        }
        public void Read(BinaryReader br)
        {
            // A single byte counts the defaults; each one is an int key followed by a tagged
            // value, and a repeated key makes Dictionary.Add throw.
            var count = br.ReadByte();
            for (int i = 0; i < count; ++i)
            {
                var key = br.ReadInt32();
                var val = ActionData.ReadValue(br);
                mDefaultSharedValues.Add(key, val);
            }

            // Any root passed to the constructor is replaced by the one read here.
            mRootData = new ActionData();
            mRootData.ReadAction(br);
        }
        public void Write(BinaryWriter bw)
        {
            bw.Write((byte)mDefaultSharedValues.Count);
            foreach (var i in mDefaultSharedValues)
            {
                bw.Write(i.Key);
                ActionData.WriteValue(bw, i.Value);
            }
            mRootData.WriteAction(bw);
        }

        public bool TryGetSharedVariable(int index, out object val)
        {
            return mDefaultSharedValues.TryGetValue(index, out val);
        }
        public static ActionDataSource CreateFromFile(string pathname)
        {
            var bytes = File.ReadAllBytes($"Assets\\Prefabs\\actions\\" + pathname + ".bytes");
            var ms = new MemoryStream(bytes);
            BinaryReader br = new BinaryReader(ms);
            ActionDataSource actionSource = new ActionDataSource(null);
            actionSource.Read(br);
            var version = br.ReadInt64();
            var editorInstanceID = br.ReadString();
            br.Close();
            ms.Close();
            return actionSource;
        }
        public static ActionDataSource CreateTextAsset(TextAsset asset)
        {
            BinaryReader br = new BinaryReader(new MemoryStream(asset.bytes));
            ActionDataSource actionSource = new ActionDataSource(null);
            actionSource.Read(br);
            var version = br.ReadInt64();
            // Keeps the trailing string as assetInstanceID and the asset's name, which
            // ActionGroupPool uses as this source's key.
            actionSource.assetInstanceID = br.ReadString();
            br.Close();
            actionSource.name = asset.name;
            return actionSource;
        }

        Action CreateAction(ActionData data)
        {
            var pool = Singleton<ActionPool>.Instance();
            var newAction = pool.Alloc(data.typeid);
            // Resets the node's read cursors so each build reads parameters from the start, which
            // lets one source produce many trees.
            data.BeginRead();
            newAction.ReadActionData(data);

            var children = data.children;
            if (data.children != null)
            {
                for (int i = 0; i < children.Length; ++i)
                {
                    // Children are appended in stream order, each fully built before the next one
                    // starts.
                    newAction.Append(CreateAction(children[i]));
                }
            }
            return newAction;
        }
        // 创建一个表述节点本身
        public Action Create()
        {
            return CreateAction(mRootData);
        }
    }
}
