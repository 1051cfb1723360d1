/*
 * Holds debug switches set in the Inspector; on Awake it turns Unity's default logger off when
 * disableLog is checked, which silences Debug calls that go through that logger.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Networking;
using MessageSystem;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sirenix.OdinInspector;
using AssetBundleSystem;
using ConfigJson;

namespace GameLogic
{
    public class DebugConfig : MonoBehaviour
    {
        [Serializable]
        public class SceneIndexFromMapEntry
        {
            public string name;
            public int index;
        }

        public static DebugConfig Instance = null;

        public float StartDebugRecvTime = 0.0f;
        public bool disableLog = false;
        public bool blockload = false;

        void Awake()
        {
            UnityEngine.Debug.unityLogger.logEnabled = !disableLog;
        }
    }
}
