/*
 * Keeps a string-to-string map on a MonoBehaviour and asks the message system to refresh it.
 * RequestRefresh sends the typo, the key and this component itself, so a handler can write back
 * through AddDict, RemoveDict or SetDict.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Configs
{
    public class DataInspector : MonoBehaviour
    {
        public string typo = "";
        public string key = "";
        public Dictionary<string, string> dataDict = new Dictionary<string, string>();
        public string handle;
        static int s_handle = 0;
        void OnEnable()
        {
        }
        void OnDisable()
        {
        }

        //============================= 消息处理 ==========================
        public void RequestRefresh()
        {
            // An empty typo sends nothing, whatever key holds.
            if (typo != "")
            {
                MessageSystem.MsgDispatcher.SendMessage(MessageSystem.GlobalEventType.RefreshDataInspector, typo, key, this);
            }
        }
        public void AddDict(string key, string value)
        {
            // Overwrites an existing key instead of letting Dictionary.Add throw on a duplicate.
            if (dataDict.ContainsKey(key))
            {
                dataDict[key] = value;
            }
            else
            {
                dataDict.Add(key, value);
            }
        }
        public void RemoveDict(string key)
        {
            if (dataDict.ContainsKey(key))
            {
                dataDict.Remove(key);
            }
        }
        public void SetDict(string[] keys, string[] values)
        {
            // Clears the whole map before refilling it, pairing keys and values by index. values
            // must be at least as long as keys, and a repeated key makes Add throw after the
            // earlier pairs are stored.
            dataDict.Clear();
            for (int i = 0; i < keys.Length; i++)
            {
                dataDict.Add(keys[i], values[i]);
            }
        }

    }
}
