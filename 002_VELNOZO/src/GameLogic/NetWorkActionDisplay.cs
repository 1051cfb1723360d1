/*
 * Loads levels on request from the global message dispatcher and reports progress back through it.
 * A load message either activates a scene that was already preloaded or starts a coroutine that
 * loads the scene directly or after its asset bundle. Both paths leave the operation in
 * LoadingRequest, which Update polls about every 0.1 seconds to send a percent message or, once
 * done, a finish message. Preload messages start scene loads held back from activation and keep
 * them in preloadSceneDic until a load message for that level claims them.
 */
using System.Collections;
using System.Diagnostics;
using UnityEngine;
using GameState;
using MessageSystem;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using AssetBundleSystem;
using System.Collections.Generic;
using Debug = UnityEngine.Debug;

namespace GameLogic
{
    public class LevelLoadingManager : MonoBehaviour
    {
        public class SceneEntry
        {
            public string assetbundle;
            public string scenename;
        }

        public static string LoadFinishEventType(string level)
        {
            // Joins the load event type and the level with an underscore.
            return string.Format("{0}_{1}", GlobalEventType.TYPE_EVENT_LOAD, level);
        }

        public string LevelToLoad = "";
        public Dictionary<string,AsyncOperation> preloadSceneDic = new Dictionary<string, AsyncOperation>();

        /// <summary>
        /// Set in Awake, so it points to the last instance that awoke.
        /// </summary>
        public static LevelLoadingManager Instance = null;
        AsyncOperation LoadingRequest = null;

        float TickPass = 0f;

        public static Dictionary<string, SceneEntry> sSceneEntrys = new Dictionary<string, SceneEntry>();

        public static void Initialize()
        {
            LoadSceneConfig();
        }

        static void LoadSceneConfig()
        {
        }

        void Update()
        {
            TickPass += Time.deltaTime;
            // Throttles polling so that progress messages go out at most about ten times a second.
            if (TickPass < 0.1f)
                return;

            TickPass = 0;

            if (LoadingRequest != null)
            {
                if (LoadingRequest.isDone)
                {
                    // Cleared before sending, so the finish message goes out once per load.
                    LoadingRequest = null;
                    MsgDispatcher.SendMessageDelay(GlobalEventType.TYPE_EVENT_LOAD_FINISH, LevelToLoad);
                }
                else
                {
                    MsgDispatcher.SendMessageDelay(GlobalEventType.TYPE_EVENT_LOAD_PERCENT, LoadingRequest.progress, LevelToLoad);
                }
            }
        }
        void Awake()
        {
            Instance = this;
            // Survives the Single-mode scene loads it starts, so its listeners and polling
            // continue.
            DontDestroyOnLoad(gameObject);
        }

        void Start()
        {
            MsgDispatcher.AddEventListener(GlobalEventType.TYPE_EVENT_LOAD, OnLoadLevel);
            MsgDispatcher.AddEventListener(GlobalEventType.TYPE_EVENT_PRELOAD_SCENE, OnPreLoadLevel);
        }

        void OnDestroy()
        {
            MsgDispatcher.RemoveEventListener(GlobalEventType.TYPE_EVENT_LOAD, OnLoadLevel);
            MsgDispatcher.RemoveEventListener(GlobalEventType.TYPE_EVENT_PRELOAD_SCENE, OnPreLoadLevel);
        }

        void OnLoadLevel(object[] args)
        {
            // args[0] must be the level name; GameModeManager is told first, and a zero progress
            // is sent at once.
            GameState.GameModeManager.Instance.OnLevelLoadStart();
            string level = args[0] as string;
            LevelToLoad = level;

            MsgDispatcher.SendMessageDelay(GlobalEventType.TYPE_EVENT_LOAD_PERCENT, 0f, LevelToLoad);
            // A level already preloaded is activated rather than loaded a second time; its stored
            // operation becomes LoadingRequest, so progress and finish messages are still sent.
            if (CheckIsPreloaded(level))
            {
                LoadingRequest = preloadSceneDic[level];
                ActivePreloadScene(level);
            }
            else
            {
                StartCoroutine(LoadDoUnityFromAB(level));
            }
        }

        public IEnumerator LoadDoUnityFromAB(string name)
        {
            SceneEntry entry = null;
            if (false == sSceneEntrys.TryGetValue(name, out entry))
            {
                // With no bundle entry, the scene is loaded by name from the build, and the
                // operation is stored for Update to poll.
                LoadingRequest = SceneManager.LoadSceneAsync(name, LoadSceneMode.Single);
                yield break;
            }

            bool bIsNew = false;
            var request = AssetBundleCacheManager.LoadAssetBundleAsync(entry.assetbundle, AssetBundleSystem.Loader.eABLoadPriority.AB_PRIORITY_HIGH, false, out bIsNew);
            if (request == null)
            {
                MsgDispatcher.SendMessageDelay(GlobalEventType.TYPE_EVENT_LOAD_PERCENT, 0f, CSTRING.GET_CN(189) + entry.assetbundle);
                Debug.LogError("Failed AssetBundleLoadAssetOperation from the AssetBundle " + entry.assetbundle + ".");
                yield break;
            }
            // Waits for the bundle before starting the scene load from it.
            yield return StartCoroutine(request);

            LoadingRequest = SceneManager.LoadSceneAsync(entry.scenename, LoadSceneMode.Single);
            // LoadingRequest is set before waiting, so Update reports progress while the scene
            // loads.
            yield return LoadingRequest;

            SceneManager.SetActiveScene(SceneManager.GetSceneByName(entry.scenename));

            request.MainAssetBundle.MarkUnloadFalse();
            request.AutoRelease();

            yield return Yielders.EndOfFrame;
        }

        bool CheckIsPreloaded(string name)
        {
            return preloadSceneDic.ContainsKey(name);
        }

        void ActivePreloadScene(string name)
        {
            var refoerence = preloadSceneDic[name];
            if (refoerence != null)
            {
                refoerence.allowSceneActivation = true;
            }
            // Removing the entry means a later load of the same level starts a fresh load.
            preloadSceneDic.Remove(name);
        }

        void OnPreLoadLevel(object[] args)
        {
            string level = args[0] as string;
            // A level that is already waiting is not preloaded twice.
            if (!CheckIsPreloaded(level))
            {
                StartCoroutine(PreLoadDoUnityFromAB(level));

            }
        }

        IEnumerator PreLoadDoUnityFromAB(string name)
        {
            SceneEntry entry = null;
            // Only levels without a bundle entry are preloaded; for the others nothing is stored,
            // and a later load goes through LoadDoUnityFromAB.
            if (false == sSceneEntrys.TryGetValue(name, out entry))
            {
                // allowSceneActivation is cleared here, so the scene waits until it is activated.
                AsyncOperation ot = SceneManager.LoadSceneAsync(name, LoadSceneMode.Single);
                if (ot != null)
                    ot.allowSceneActivation = false;
                // Unity keeps such a load at progress 0.9 with isDone false, so Update only sees
                // it finish after ActivePreloadScene sets activation.
                preloadSceneDic[name] = ot;
            }

            yield return Yielders.EndOfFrame;
        }
    }

    public class NetworkDisplayer : MonoBehaviour
    {
        void Awake()
        {
            // Keeps this object alive across scene loads.
            DontDestroyOnLoad(gameObject);
        }
    }
}
