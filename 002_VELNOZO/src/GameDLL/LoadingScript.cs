/*
 * Drives the startup loading screen from a MonoBehaviour that survives scene loads. Unless a
 * develop build has an upload URL configured, Start runs one coroutine through asset-bundle setup,
 * a shader load, the important preloads, action data, the sprite and DragonBones lookup tables and
 * the general preloads, then destroys its own GameObject. Progress arrives three ways: direct
 * calls with fixed percentages, SYNC_LOADING_PROGRESS steps while bundles initialize, and
 * APPLICATION_UPDATE_PROGRESS fractions; each either moves the bar or is forwarded to
 * onLoadingProgressEvent. PreloadLoader is an enumerator that starts loads for a list and reports
 * done once every callback has returned. Preloader is a separate coroutine preloader that
 * instantiates prefabs and parents them under named roots.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime;
using CustomShaders;
using EffectSystem;
using FileSystem;
using GameLogic;
using GameState;
using MessageSystem;
using UnityEngine;
using UnityEngine.UI;

namespace GameDLL
{
    public class LoadingScript : MonoBehaviour
    {
        [Serializable]
        public class SerializedGO
        {
            public string ab;
            public string asset;
            public string parent;
        }
        public enum LoadingStage
        {
            eNone,
            eInitModelAndControls,
            eInitAssetBundles,
            eLoadingConfigs,
            eFinish
        };
        #region Variable

        private GameObject m_AssetBundleInitializer;
        private bool m_bStartLoadNextScene;

        /// <summary>
        /// If this is null, the percentage overload of OnLoadingProgress returns at once, even when
        /// onLoadingProgressEvent is set.
        /// </summary>
        public VELNOZO.VELNOZOProgressBarAni m_LoadingProgress;
        public Text m_LoadingText;
        public Text m_ProgressValueText;
        private float loadingProgress = 0;

        /// <summary>
        /// When set, progress goes here instead of to the bar, as {index, max, message, source};
        /// source is 1 for fixed-step calls and 2 for event-driven fractions.
        /// </summary>
        public static Action<object[]> onLoadingProgressEvent;

        private LoadingStage loadingStage = LoadingStage.eNone;
        private bool IsRegEvent;
        private bool isDebug;
        private List<string> DebugText;

        private string debugUploadUrl;
        private bool DebugLoadDone;
        private int loadCount;
        private int nSerializedGOToLoaded;
        #endregion
        // Use this for initialization
        private void Awake()
        {
            // Keeps the loader alive across scene loads while the coroutine runs; DoLoading ends
            // by destroying its GameObject.
            DontDestroyOnLoad(this);
        }
        void Start()
        {
            isDebug = AppDataModel.AppConfig_GetBool("develop", false);
            debugUploadUrl = AppDataModel.AppConfig_GetString("develop_upload_url", "");
            // With develop on and an upload URL set, DoStart is not called here, so nothing loads
            // from Start.
            if (!isDebug || string.IsNullOrEmpty(debugUploadUrl))
            {
                DebugLoadDone = false;
                loadCount = 0;
                DoStart();
            }

        }

        private void DoStart()
        {
            // The hash tables are built before any loading starts, so that controllers created
            // from loaded assets can use them.
            ActorStateMachineControllerBase.InitActionKeyHash();
            EffectSystem.ParticleSystemAnimatorController.InitHash();

            Debug.Log("LoadingScript : start");

            m_bStartLoadNextScene = true;

            Language.Init();
            // Added before the coroutine starts so early bundle-init steps are caught;
            // InitializeAssetBundle removes it when it ends.
            MsgDispatcher.AddEventListener(GlobalEventType.SYNC_LOADING_PROGRESS, OnAssetBundleInitLoadingProgress);
            LevelLoadingManager.Initialize();

            // Unity runs the coroutine up to its first yield inside this call, so
            // DLLLoader.Initialize and OnBeforePreload run before SubscribeEvent registers the
            // APPLICATION_UPDATE_PROGRESS listener.
            StartCoroutine(DoLoading());
            SubscribeEvent();
        }


        void Update()
        {
        }
        IEnumerator DoLoading()
        {
            DLLLoader.Initialize();
            GameFrame.eventHandler.OnBeforePreload();
            // shadereq is assigned inside InitializeAssetBundle, and this coroutine waits for it
            // only after the general preload, so the shader load overlaps with that preload.
            yield return InitializeAssetBundle();
            Common.Singleton<EffectBallisticsManager>.Instance().Init();
            // The assignment keeps the enumerator in generalAsset as well as waiting on it.
            yield return generalAsset = this.PreLoadGeneralAssetAsync();
            yield return shadereq;
            GameModeManager.Instance.OnApplicationLoading();
            GameFrame.eventHandler.OnAfterPreload();
            MsgDispatcher.SendMessageDelay(GlobalEventType.APPLICATION_PRELOAD_FINISH);
            // isProgressAnimation starts as true, so the fixed-step calls update only the label;
            // clearing it lets this final 100% call animate the bar and write the percentage text.
            isProgressAnimation = false;
            OnLoadingProgress(100, 100, CSTRING.GET_CN(194));
            // Destroying the GameObject triggers OnDestroy, which unsubscribes and destroys
            // m_AssetBundleInitializer.
            Destroy(this.gameObject);
        }

        private void LateUpdate()
        {
        }

        private void FixedUpdate()
        {
        }
        void OnLevelLoaded(int level)
        {
        }
        void OnLuaUpdateFinish(object[] parms)
        {
            StartCoroutine(InitializeAssetBundle());
        }

        IEnumerator InitializeAssetBundle()
        {
            OnLoadingProgress(50, 100, CSTRING.GET_CN(195));
            var load = AssetBundleSystem.AssetBundleCacheManager.StartLoading();
            // A null result means the manifest load did not start; the error is logged and loading
            // continues without waiting.
            if (load != null)
            {
                yield return load;
                Debug.Log("Initialize AssetBundleManifest ok");
            }
            else
            {
                Debug.LogError("Initialize AssetBundleManifest error");
            }
            OnLoadingProgress(60, 100, CSTRING.GET_CN(196));

            OnLoadingProgress(70, 100, CSTRING.GET_CN(194));
            // The shader load starts here without a wait; the count comes from the LoadShaderCount
            // config value, which defaults to 2.
            shadereq = ShaderManager.Instance.LoadShader("shader.ab",
                                AppDataModel.AppConfig_GetInt("LoadShaderCount", 2));
            OnLoadingProgress(95, 100, CSTRING.GET_CN(195));
            Common.Singleton<AssetBundleSystem.AssetbundleProperty>.Instance().StartupApplication();
            // The important list must finish before action data loads, since the next yield waits
            // on ActionDataSourceLoader.
            yield return PreLoadImportentAssetAsync();
            AssetBundleSystem.Loader.ActionDataSourceLoader.Init();
            AssetBundleSystem.Loader.ActionDataSourceLoaderRequest actionload = new AssetBundleSystem.Loader.ActionDataSourceLoaderRequest();
            actionload.onProgress = (i, c) => { };
            // Waits one frame at a time until ActionDataSourceLoader reports that every action
            // asset reached the pool.
            yield return actionload;

            OnLoadingProgress(95, 100, CSTRING.GET_CN(196));

            // 读取自己生成的sprite atlas表
            Common.Singleton<SpriteConfig>.Instance().ReadSpriteAtlas(GamePath.writablePath, "config/lookup/spritealtas.bytes");
            Common.Singleton<SpriteConfig>.Instance().ReadSpriteAnimation(GamePath.writablePath, "config/lookup/sprite_animations.bytes");
            Common.Singleton<SpriteConfig>.Instance().Read2DAnimationSprite(GamePath.writablePath, "config/lookup/2danimation_sprites.bytes");

            Common.Singleton<DragonBonesDataInfoConfig>.Instance().ReadDragonBonesDataInfo(GamePath.writablePath, "config/lookup/dragonbones.bytes");
            // Removed here, after bundle init, so later SYNC_LOADING_PROGRESS steps no longer move
            // the bar.
            MsgDispatcher.RemoveEventListener(GlobalEventType.SYNC_LOADING_PROGRESS, OnAssetBundleInitLoadingProgress);
        }

        void OnLoadingProgress(int index, int maxi, string message)
        {
            if (m_LoadingProgress == null)
            {
                return;
            }
            if (onLoadingProgressEvent != null)
            {
                onLoadingProgressEvent(new object[] { index, maxi, message, 1 });
            }
            else
            {
                m_LoadingText.text = message;
                // Example: index 70 and maxi 100 give v = 0.7; with mMaxValue 100 the bar goes to
                // 70 and the text shows "70%", but with mMaxValue 200 the value would be 140, so
                // the text is a true percentage only when mMaxValue is 100.
                float v = ((float)index) / maxi;
                progressValue = (int)(v * m_LoadingProgress.mMaxValue);
                if (!isProgressAnimation)
                {
                    m_LoadingProgress.Animate(progressValue);
                    this.m_ProgressValueText.text = progressValue.ToString() + "%";
                }            
            }
        }

        void OnAssetBundleInitLoadingProgress(object[] args)
        {
            // args[0] must be a boxed int; keys 1 to 4 set the bar to 60, 65, 70 and 75, and any
            // other key is ignored.
            int key = (int)args[0];
            switch (key)
            {
                case 1:
                    OnLoadingProgress(60, 100, CSTRING.GET_CN(195));
                    break;
                case 2:
                    OnLoadingProgress(65, 100, CSTRING.GET_CN(196));
                    break;
                case 3:
                    OnLoadingProgress(70, 100, CSTRING.GET_CN(194));
                    break;
                case 4:
                    OnLoadingProgress(75, 100, CSTRING.GET_CN(195));
                    break;
            }
        }

        void OnDestroy()
        {
            // OnDisable also unsubscribes; the IsRegEvent check makes the second call return
            // early.
            UnsubscribeEvent();
            Debug.Log("LoadingScript : OnDestroy");
            Destroy(m_AssetBundleInitializer);
            m_AssetBundleInitializer = null;
        }
        void OnDisable()
        {
            UnsubscribeEvent();
        }
        void SubscribeEvent()
        {
            // The flag records the registration so UnsubscribeEvent removes the listener only
            // once.
            IsRegEvent = true;
            MsgDispatcher.AddEventListener(GlobalEventType.APPLICATION_UPDATE_PROGRESS, OnLoadingProgress);
        }
        void UnsubscribeEvent()
        {
            if (!IsRegEvent)
            {
                return;
            }
            IsRegEvent = false;
            MsgDispatcher.RemoveEventListener(GlobalEventType.APPLICATION_UPDATE_PROGRESS, OnLoadingProgress);
        }
        /// <summary>
        /// Handler for APPLICATION_UPDATE_PROGRESS: args[0] is unboxed as a float fraction and
        /// args[1] as the message string.
        /// </summary>
        void OnLoadingProgress(object[] args)
        {
            if (onLoadingProgressEvent != null)
            {
                if (m_LoadingProgress == null)
                {
                    return;
                }
                // Example: 0.45 with mMaxValue 100 gives 45, sent with max 100 and source 2; null
                // is checked only on this path, unlike the percentage overload.
                int index = Mathf.FloorToInt((float)args[0] * m_LoadingProgress.mMaxValue);
                onLoadingProgressEvent(new object[] { index, m_LoadingProgress.mMaxValue, (string)args[1], 2 });
            }
            else
            {
                String text = (String)args[1];
                if (!String.IsNullOrEmpty(text) && m_LoadingText != null)
                {
                    m_LoadingText.text = text;
                }

                float v = (float)args[0];
                // A negative fraction updates only the label; otherwise the bar animates whatever
                // isProgressAnimation says, and the percentage text is left unchanged.
                if (v >= 0 && m_LoadingProgress != null)
                {
                    progressValue = (int)(v * m_LoadingProgress.mMaxValue);
                    m_LoadingProgress.Animate(progressValue);
                }
            }
        }
        private IEnumerator generalAsset;
        private IEnumerator shadereq;

        private int progressValue = 0;
        private int mProgressValue = 0;
        IEnumerator PreLoadImportentAssetAsync()
        {
            // The PreloadLoader constructor starts every load at once, so work begins when this
            // method is called, not when the result is yielded.
            return new PreloadLoader(Common.Singleton<AssetBundleSystem.AssetbundleProperty>.Instance().ImportentAssetBundlePreloadList);
        }

        IEnumerator PreLoadGeneralAssetAsync()
        {
            return new PreloadLoader(Common.Singleton<AssetBundleSystem.AssetbundleProperty>.Instance().GeneralAssetBundlePreloadList);
        }

        IEnumerator DestoryChecker()
        {
            yield return generalAsset;
            yield return shadereq;
            Destroy(this);
        }

        public String NextScene = "Login";

        private void PreloadScene()
        {
            MsgDispatcher.SendMessageDelay(GlobalEventType.START_NETGAME_PROGRESS, "Login");
        }

        Vector2 scrollPosition = Vector2.zero;
        private bool isProgressAnimation = true;
        
        public GameObject[] m_LoadedGameObject;

        /// <summary>
        /// An IEnumerator that stays pending until each load it started has called back; the loaded
        /// GameObjects are activated together at the end.
        /// </summary>
        public class PreloadLoader : IEnumerator
        {
            public PreloadLoader(List<AssetBundleSystem.AssetbundleProp> toLoadList)
            {
                DoPreloadAction(toLoadList);
            }
            private bool isDone;

            private void DoPreloadAction(List<AssetBundleSystem.AssetbundleProp> toLoadList)
            {
                // An empty list is done at once; loadedGameObject stays null, but no callback can
                // run to read it.
                if (toLoadList.Count <= 0)
                {
                    isDone = true;
                    return;
                }
                loadedGameObject = new List<GameObject>();
                // The counter holds the full list length before the first load starts, so a
                // callback that fires during the loop counts down from the total.
                toLoadedCount = toLoadList.Count;
                for (int idx = 0; idx < toLoadList.Count; ++idx)
                {
                    var assetbundleProp = toLoadList[idx];
                    const int i = 1;
                    if (assetbundleProp.type == AssetBundleSystem.AssetbundleProp.eType.eGameObject)
                    {
                        // The index travels in args with the prop; this callback reads only
                        // args[0].
                        AssetBundleSystem.Loader.AssetLoader.LoadAssetAsGameObject(
                          new object[] { assetbundleProp, idx },
                          assetbundleProp.abname, string.IsNullOrEmpty(assetbundleProp.assetName) ? null : assetbundleProp.assetName,
                           true, i, OnAssetGameObject, null, AssetBundleSystem.Loader.eABLoadPriority.eABPreload);
                    }
                    else if (assetbundleProp.type == AssetBundleSystem.AssetbundleProp.eType.eAssetArray)
                    {
                        AssetBundleSystem.Loader.AssetLoader.LoadAssetList<UnityEngine.Object>(new object[] { assetbundleProp }, assetbundleProp.abname, true, OnAssetObjectArray);
                    }
                    else
                    {
                        AssetBundleSystem.Loader.AssetLoader.LoadAsset<UnityEngine.Object>(
                            new object[] { assetbundleProp },
                            assetbundleProp.abname,
                            string.IsNullOrEmpty(assetbundleProp.assetName) ? null : assetbundleProp.assetName
                             , true, i, OnAssetObject, null, AssetBundleSystem.Loader.eABLoadPriority.eABPreload);
                    }
                }

            }

            void CheckIsDone()
            {
                // Objects are activated only after the last callback: with three entries,
                // activation happens in the third callback, whichever entry that is.
                if (toLoadedCount <= 0)
                {
                    for (int idx = 0; idx < loadedGameObject.Count; ++idx)
                    {
                        var go = loadedGameObject[idx];
                        if (go != null)
                        {
                            go.SetActive(true);
                        }
                    }
                    isDone = true;
                }
            }

            private int toLoadedCount;
            private List<UnityEngine.GameObject> loadedGameObject;
            void OnAssetGameObject(object[] args, GameObject prefab
                 , AssetBundleSystem.IAssetRef assetRef)
            {
                assetRef.MarkUnloadFalse();
                // The count drops before the null check, so a failed prefab load still counts
                // toward completion.
                toLoadedCount--;
                if (prefab != null)
                {
                    AssetBundleSystem.AssetbundleProp ai = (AssetBundleSystem.AssetbundleProp)args[0];
                    string rname = ai.bootRoot;
                    GameObject go = CloneUtility.CloneGameObject(prefab, assetRef);
                    go.name = "[Preload]" + prefab.name;
                    if (!string.IsNullOrEmpty(rname))
                    {
                        // GameObject.Find returns null when the root is missing; the instance
                        // is then logged and kept across scene loads instead of being parented.
                        GameObject root = GameObject.Find(rname);
                        if (root == null)
                        {
                            go.AddComponent<Common.DontDestroyOnLoad>();
                            Debug.LogError(rname);
                        }
                        else
                        {
                            go.transform.SetParent(root.transform, false);
                            // The sibling index is applied only after parenting, as it is relative
                            // to the root's children.
                            go.transform.SetSiblingIndex(ai.siblingIndex);
                        }
                    }
                    loadedGameObject.Add(go);
                }
                CheckIsDone();
            }

            void OnAssetObject(object[] args, UnityEngine.Object prefab
                 , AssetBundleSystem.IAssetRef assetRef)
            {
                assetRef.MarkUnloadFalse();
                toLoadedCount--;
                CheckIsDone();
            }

            void OnAssetObjectArray(object[] args, UnityEngine.Object[] prefab
                 , AssetBundleSystem.IAssetRef assetRef)
            {
                assetRef.MarkUnloadFalse();
                toLoadedCount--;
                CheckIsDone();
            }

            public object Current
            {
                get
                {
                    return null;
                }
            }

            /// <summary>
            /// Coroutines waiting on this yield one frame per true result until isDone is set.
            /// </summary>
            public bool MoveNext()
            {
                return !isDone;
            }

            public void Reset()
            {
                
            }
        }
    }

    /// <summary>
    /// Loads a list of asset-bundle entries as a coroutine, reports progress as (returned, total),
    /// instantiates prefabs, and places and activates them only after every load has returned.
    /// </summary>
    public class Preloader
    {
        public Action<int, int> onProgress;
        public Action onFinish;

        public LoadedGameObjectInfo[] m_LoadedGameObject;

        public class SerializedGO
        {
            public string ab;
            public string asset;
            public string parent;
        }

        public class LoadedGameObjectInfo
        {
            public UnityEngine.GameObject gameObject;
            public AssetBundleSystem.AssetbundleProp assetbundleProp;
        }

        public IEnumerator PreLoad(List<AssetBundleSystem.AssetbundleProp> toload)
        {
            ThreadPriority oldPriority = Application.backgroundLoadingPriority;
            // Background loading priority is raised or lowered from an option for the load and set
            // back to the old value at the end.
            Application.backgroundLoadingPriority = (ThreadPriority)AppDataModel.GetOptionInt("option.LoadingScript.backgroundLoadingPriority");
            float oldtime = Time.realtimeSinceStartup;
            // Counts outstanding callbacks; each callback type decrements it once.
            nSerializedGOToLoaded = toload.Count;
            int toLoadCount = toload.Count;
            // Slots are indexed by list position; non-GameObject entries and null prefabs leave
            // null slots that the later passes skip.
            m_LoadedGameObject = new LoadedGameObjectInfo[nSerializedGOToLoaded];
            for (int idx = 0; idx < toload.Count; ++idx)
            {
                var assetbundleProp = toload[idx];
                const int i = 1;
                if (assetbundleProp.type == AssetBundleSystem.AssetbundleProp.eType.eGameObject)
                {
                    AssetBundleSystem.Loader.AssetLoader.LoadAssetAsGameObject(
                      new object[] { assetbundleProp, idx },
                      assetbundleProp.abname, string.IsNullOrEmpty(assetbundleProp.assetName) ? null : assetbundleProp.assetName,
                       true, i, OnAssetGameObject, null, AssetBundleSystem.Loader.eABLoadPriority.eABPreload);
                }
                else if (assetbundleProp.type == AssetBundleSystem.AssetbundleProp.eType.eAssetArray)
                {
                    AssetBundleSystem.Loader.AssetLoader.LoadAssetList<UnityEngine.Object>(new object[] { assetbundleProp }, assetbundleProp.abname, true, OnAssetObjectArray);
                }
                else
                {
                    AssetBundleSystem.Loader.AssetLoader.LoadAsset<UnityEngine.Object>(
                        new object[] { assetbundleProp },
                        assetbundleProp.abname,
                        string.IsNullOrEmpty(assetbundleProp.assetName) ? null : assetbundleProp.assetName
                         , true, i, OnAssetObject, null, AssetBundleSystem.Loader.eABLoadPriority.eABPreload);
                }

                if (onProgress != null)
                {
                    // Example: with four entries and one callback already returned, this reports
                    // (1, 4).
                    onProgress(toLoadCount - nSerializedGOToLoaded, toLoadCount);
                }
            }

            // Polls once per frame and reports progress until every callback has returned.
            while (nSerializedGOToLoaded > 0)
            {
                yield return null;
                if (onProgress != null)
                {
                    onProgress(toLoadCount - nSerializedGOToLoaded, toLoadCount);
                }
            }
            Debug.Log("LoadingScript.DoLoading loading time : " + (Time.realtimeSinceStartup - oldtime) + " " + UnityEngine.Application.backgroundLoadingPriority);

            // All objects are parented before any sibling index is set, because SetParent puts
            // each child last and would shift indices set earlier.
            for (int iGO = 0; iGO < m_LoadedGameObject.Length; iGO++)
            {
                var loadInfo = m_LoadedGameObject[iGO];
                if (loadInfo != null)
                {
                    if (!string.IsNullOrEmpty(loadInfo.assetbundleProp.bootRoot))
                    {
                        GameObject go = GameObject.Find(loadInfo.assetbundleProp.bootRoot);
                        if (go == null)
                        {
                            // A missing root is logged, and the object is kept across scene loads
                            // instead of being parented.
                            loadInfo.gameObject.AddComponent<Common.DontDestroyOnLoad>();
                            Debug.LogError(loadInfo.assetbundleProp.bootRoot);
                        }
                        else
                        {
                            Transform root = go.transform;
                            loadInfo.gameObject.transform.SetParent(root, false);
                        }

                    }
                }
            }
            if (onProgress != null)
            {
                onProgress(toLoadCount, toLoadCount);
            }
            for (int iGO = 0; iGO < m_LoadedGameObject.Length; ++iGO)
            {
                LoadedGameObjectInfo loadInfo = m_LoadedGameObject[iGO];
                if (loadInfo != null)
                {
                    if (!string.IsNullOrEmpty(loadInfo.assetbundleProp.bootRoot))
                    {
                        loadInfo.gameObject.transform.SetSiblingIndex(loadInfo.assetbundleProp.siblingIndex);
                    }
                    else
                    {
                        // Entries without a boot root are moved to the end of their current
                        // sibling list.
                        loadInfo.gameObject.transform.SetAsLastSibling();
                    }
                    // Activation comes after parenting and ordering, so objects wake up already in
                    // their final place.
                    loadInfo.gameObject.SetActive(true);
                }
            }

            Application.backgroundLoadingPriority = oldPriority;
            if (onFinish != null)
            {
                onFinish();
            }
        }

        private int nSerializedGOToLoaded;
        private void OnAssetGameObject(object[] args, GameObject prefab
             , AssetBundleSystem.IAssetRef assetRef)
        {
            nSerializedGOToLoaded--;
            if (prefab != null)
            {
                AssetBundleSystem.AssetbundleProp ai = (AssetBundleSystem.AssetbundleProp)args[0];
                int index = (int)args[1];
                GameObject go = GameObject.Instantiate(prefab);
                // The index from args[1] keeps results in list order whatever order the callbacks
                // arrive in.
                m_LoadedGameObject[index] = new LoadedGameObjectInfo() { gameObject = go, assetbundleProp = ai };
            }
        }

        private void OnAssetObject(object[] args, UnityEngine.Object prefab
             , AssetBundleSystem.IAssetRef assetRef)
        {
            nSerializedGOToLoaded--;
        }

        private void OnAssetObjectArray(object[] args, UnityEngine.Object[] prefab
             , AssetBundleSystem.IAssetRef assetRef)
        {
            nSerializedGOToLoaded--;
        }
    }
}
