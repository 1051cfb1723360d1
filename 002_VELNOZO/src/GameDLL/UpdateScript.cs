/*
 * Runs the startup sequence: DOStart reads app config flags, adds the loader components, runs the
 * update manager unless in full-game test mode, initializes the asset bundle cache, loads the
 * startup bundles, and creates the Lua manager and game-mode objects, then posts the UI-init
 * message. When the startup-resources event arrives, OnLuaUpdateFinish disables this script and
 * enables the loading script component.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using AssetBundleSystem;
using AssetBundleSystem.Loader;
using ConfigData;
using Common;
using SceneSystem;
using UpdateSystem;
using MessageSystem;
using LuaInterface;
using Lua;
using FileSystem;

using Framework;
using GameState;
using GameState.Command;
using GameDLLBridge;

namespace GameDLL
{
    public class UpdateScript : MonoBehaviour
    {
        public static UpdateScript Instance;
        bool _mIsUpdateFinished = false;
        PropertiesReader mAppConfig;
        MonoBehaviour LoadingScriptComponent;
        private void Start()
        {
            Debug.Log("Start UpdateScript");
            Instance = this;
            gameObject.AddComponent<UpdateScriptUtils>();
            // Added disabled so the loading script stays idle until OnLuaUpdateFinish enables it.
            LoadingScriptComponent = gameObject.AddComponent(GameDLLLoader.LoadScriptType) as MonoBehaviour;
            LoadingScriptComponent.enabled = false;

            StartCoroutine(this.DOStart());
        }

        IEnumerator DOStart()
        {
            DataLoader.s_data_from_bundle = true;
            DataLoader.s_data_from_bundle = AppDataModel.AppConfig_GetBool("data_from_bundle");
            // Lua scripts come from bundles exactly when config data does.
            LuaConst.loadFromBundle = DataLoader.s_data_from_bundle;
            LuaConst.enableLuaLooper = AppDataModel.AppConfig_GetBool("enableLuaLooper");
            //1."添加ManagerRoot上的组件"
            this.AssetBundleIntialize();
            UpdateManager updateManager = Common.SharedSingletonBehaviour<UpdateManager>.Instance;
            // The WWWLoader singleton used here is the one AssetBundleIntialize just added, so
            // that call has to come first.
            Common.SharedSingletonBehaviour<WWWLoader>.Instance.parseDownloadURL = updateManager.MakeDownloadURL;
            Common.SharedSingletonBehaviour<WWWLoader>.Instance.onFileDownloadSuccess = updateManager.UpdateLocalFileVersion;

            if (!AssetBundleCacheManager.isFullGameForTest)
            {
                // The update manager finishes before the asset bundle cache is set up with its
                // paths.
                yield return StartCoroutine(updateManager.Initialize());
            }

            //3.初始化AssetBundle系统.
            AssetBundleWWWLoader.Initialize();
            AssetBundleCacheManager.SetAssetBundleWritablePath(GamePath.writableAssetBundlePath);
            AssetBundleCacheManager.SetAssetBundleStreamingPath(GamePath.streamingAssetsAssetBundlePath);
            yield return StartCoroutine(AssetBundleCacheManager.Initialize());

            // Registered before the startup bundles and Lua are set up, and OnLuaUpdateFinish
            // removes it on its first delivery.
            MsgDispatcher.AddEventListener(MessageSystem.GlobalEventType.INIT_EVT_UPDATE_STARTIUPRESOURCES, OnLuaUpdateFinish);
            //4.加载启动需要的AssetBundle.
            yield return DataLoader.LoadStartupBundles();

            //7."添加LuaManager上的组件".
            yield return null;
            // Lua references are added right after the manager is created, before the game-mode
            // objects exist.
            LuaManager.Create(ManagerRoot.GetRoot(), false);
            LuaManager.Singleton.AddLuaReference(Common.Singleton<Framework.ScriptEventInterface>.Instance());
            LoaderIntialize();

            yield return null;
            MsgDispatcher.SendMessageDelay(MessageSystem.GlobalEventType.APPLICATION_EVT_UPDATE_INITUI);
            Debug.Log("APPLICATION_EVT_UPDATE_INITUI");
        }

        /// <summary>
        ///1."添加ManagerRoot上的组件".
        /// </summary>
        void AssetBundleIntialize()
        {
            // DontDestroyOnLoad below keeps these loader singletons alive across scene loads.
            var loader = new GameObject("[Runtime]Loaders");
            loader.AddComponent<UnitySceneLoader>();
            loader.AddComponent<UpdateCacheManager>();
            loader.AddComponent<WWWLoader>();
            loader.AddComponent<WWWRequest>();
            loader.AddComponent<WWWRequest_BISystem>();
            loader.AddComponent<DataLoader>();
            loader.AddComponent<WWWFileLoader>();
            loader.AddComponent<WWWRequestFile>();

            DontDestroyOnLoad(loader);

            Debug.Log("AssetBundleIntialize");
        }

        void LoaderIntialize()
        {
            GameObject loaderPrefab = new GameObject("[Runtime]GameModeManager");
            ARPGMode arpgMode = loaderPrefab.AddComponent<ARPGMode>();
            arpgMode.GameModeName = "arpg";
            loaderPrefab.AddComponent<GameModeManager>();
            loaderPrefab.AddComponent<TimerHelper>();
            loaderPrefab.AddComponent<PlayerInput>();
            loaderPrefab.AddComponent<CommandPool>();
            loaderPrefab.AddComponent<GameInvokeInterface>();

            DontDestroyOnLoad(loaderPrefab);

            Debug.Log("LoaderIntialize");
        }

        private void OnLuaUpdateFinish(object[] args)
        {
            MsgDispatcher.RemoveEventListener(MessageSystem.GlobalEventType.INIT_EVT_UPDATE_STARTIUPRESOURCES, OnLuaUpdateFinish);
            // The update script turns itself off and passes control to the loading script,
            // dropping both references.
            enabled = false;
            LoadingScriptComponent.enabled = true;
            Instance = null;
            LoadingScriptComponent = null;
        }

        protected void OnDestroy()
        {
            Instance = null;
        }
    }
}
