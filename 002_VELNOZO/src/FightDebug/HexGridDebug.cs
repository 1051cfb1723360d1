/*
 * Boots the game's startup systems in a debug scene. Start installs a SIMApplication event handler
 * and runs Initialize. Initialize loads the app config from the writable path, applies logging and
 * platform settings, raises the handler's lifecycle hooks in order and then starts DOStart.
 * DOStart sets up asset bundle loaders, the update manager and the cache, loads the startup
 * bundles, creates the Lua manager and game mode objects, and finally asks for the loading UI.
 * OnLuaUpdateFinish hands control to a LoadingScript that DOStart adds disabled.
 */
using ConfigData;
using UnityEngine;
using System.Collections;
using Object = UnityEngine.Object;
using ApplicationSystem;
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using Common;
using FileSystem;
using GameState;
using GameState.Command;
using Framework;
using Lua;
using MessageSystem;
using Rendering;
using SceneSystem;
using UpdateSystem;

namespace FightDebug
{
    public class HexGridDebug : MonoBehaviour
    {
        private MonoBehaviour LoadingScriptComponent = null;
        /// <summary>
        /// Set by OnEnterLoad when the ENTERLOAD event first arrives; nothing in this class resets
        /// it.
        /// </summary>
        public static bool s_ToggleLoadFinish = false;

        void Start()
        {
            // The handler must exist before Initialize, whose first step calls into it.
            GameFrame.eventHandler = new ApplicationSystem.SIMApplication();
            StartCoroutine(Initialize());
        }

        IEnumerator Initialize()
        {
            GameFrame.eventHandler.OnBeforeMainEntryInitialize();

            Debug.Log("Start Initialize");
            GamePath.Init();

            // Yielding the nested coroutine waits for it to finish; if no config was found it only
            // logs an error and Initialize continues.
            yield return LoadAppConfig();

            AssetBundleCacheManager.isFullGameForTest = AppDataModel.AppConfig_GetBool("AssetBundleCacheManager.isFullGameForTest", false);

            int nAppResVersion = AppDataModel.GetAppResourceVersion();
            AppDataModel.GetOpenAppCount();
            AppDataModel.GetDataFromBundle();
            int nResourceVersion = AppDataModel.GetResourceVersion();

            // 打开日志输出
            Common.GameLogger.enableFileLog = AppDataModel.AppConfig_GetBool("log.enableFileLog", false);
            Common.GameLogger.enableErrFileLog = AppDataModel.AppConfig_GetBool("log.enableErrFileLog", false);
            Common.GameLogger.onlySaveLogString = AppDataModel.AppConfig_GetBool("log.onlySaveLog", false);
            GameFrame.eventHandler.OnAppConfigLoaded(nAppResVersion, nResourceVersion);
            // Needs GamePath initialized, because it points RawDataConfig at the writable path.
            InitializeGlobals();

            string appPlatformName = AppDataModel.AppConfig_GetString("platformName", "");
            if (!string.IsNullOrEmpty(appPlatformName))
            {
                Common.Utility.SetupPlatformName(appPlatformName);
            }

            GameLogger.supportToastLog = AppDataModel.AppConfig_GetBool("supportToastLog", false);

            GamePath.DumpPaths();

            // Each WaitForEndOfFrame pushes the next lifecycle hook to a later point in the frame
            // sequence.
            yield return new WaitForEndOfFrame();

            GameFrame.eventHandler.OnGamePathInitialized();

            AppDataModel.InitOption();

            // Keeps the scene's GUI_ROOT object alive across scene loads.
            DontDestroyOnLoad(GameObject.Find("GUI_ROOT"));

            BuglyAgent.ConfigDebugMode(AppDataModel.AppConfig_GetBool("bugly.debugMode", false));

            yield return new WaitForEndOfFrame();

            GameFrame.eventHandler.OnAfterMainEntryInitialize();

            this.gameObject.AddComponent<UpdateScriptUtils>();
            // DOStart runs as a separate coroutine, so Initialize finishes without waiting for it.
            StartCoroutine(DOStart());
        }

        void InitializeGlobals()
        {
            RawDataConfig.rootPath = GamePath.writablePath;

            ManagerRoot.Create();
            MaterialPropertyBlockUtlis.Initialize();

            AssetBundleRef.OnDeleteSelfCallback = new AssetBundleRef.OnDeleteSelfDelegate(AssetBundleCacheManager.OnDeleteAssetBundleRef);
        }

        /// <summary>
        /// Reads the config only from the writable path as ':'-separated properties, then forces
        /// HexGridDebugMode to true before handing it to AppDataModel.
        /// </summary>
        IEnumerator LoadAppConfig()
        {
            string appConfigKeyName = AppDataModel.AppConfig_KEYNAME;
            string appConfigFilename = AppDataModel.AppConfig_FILENAME;

            // 先一次读取路径,然后再导入配置相关的项目
            string streamingAssetsAppConfigFullPath = System.IO.Path.Combine(GamePath.writablePath, appConfigFilename);

            PropertiesReader appConfigReader = null;
            PropertiesReader tempReader = null;
            if (System.IO.File.Exists(streamingAssetsAppConfigFullPath))
            {
                tempReader = PropertiesReader.LoadFormFile(streamingAssetsAppConfigFullPath, ':');
                if (tempReader != null && appConfigReader == null)
                {
                    appConfigReader = tempReader;
                }
            }

            if (appConfigReader == null)
            {
                Debug.LogError("unable to load any AppConfig anywhere");
                yield break;
            }

            appConfigReader.SetValue<bool>("HexGridDebugMode", true);
            AppDataModel.SetAppConfig(appConfigReader);
        }

        IEnumerator DOStart()
        {
            // Added disabled so it does not run until OnLuaUpdateFinish enables it.
            this.gameObject.AddComponent<GameDLL.LoadingScript>().enabled = false;

            // In this mode, data and Lua are loaded from loose files rather than from asset
            // bundles.
            DataLoader.s_data_from_bundle = false;
            LuaConst.loadFromBundle = DataLoader.s_data_from_bundle;
            LuaConst.enableLuaLooper = AppDataModel.AppConfig_GetBool("enableLuaLooper", true);

            AssetBundleIntialize();

            UpdateManager updateMsg = SharedSingletonBehaviour<UpdateManager>.Instance;
            // The WWWLoader gets its URL builder and download-success handler from the
            // UpdateManager before the update manager and cache are initialized.
            SharedSingletonBehaviour<WWWLoader>.Instance.parseDownloadURL = updateMsg.MakeDownloadURL;
            SharedSingletonBehaviour<WWWLoader>.Instance.onFileDownloadSuccess = updateMsg.UpdateLocalFileVersion;
            // The update step is skipped in full-game test mode, which Initialize read from the
            // config.
            if (AssetBundleCacheManager.isFullGameForTest == false)
            {
                yield return StartCoroutine(updateMsg.Initialize());
            }

            AssetBundleWWWLoader.Initialize();

            // The paths are set before the cache manager's Initialize, which runs right after.
            AssetBundleCacheManager.SetAssetBundleWritablePath(GamePath.writableAssetBundlePath);
            AssetBundleCacheManager.SetAssetBundleStreamingPath(GamePath.streamingAssetsAssetBundlePath);

            yield return StartCoroutine(AssetBundleCacheManager.Initialize());

            // The listeners are in place before the startup bundles and Lua load.
            MsgDispatcher.AddEventListener(GlobalEventType.LUA_UPDATEFINISH, OnLuaUpdateFinish);
            MsgDispatcher.AddEventListener(GlobalEventType.ENTERLOAD, OnEnterLoad);

            yield return DataLoader.LoadStartupBundles();

            yield return null;

            // Relies on the root made by ManagerRoot.Create in InitializeGlobals.
            LuaManager.Create(ManagerRoot.GetRoot(), false);
            LuaManager.Singleton.AddLuaReference(Common.Singleton<ScriptEventInterface>.Instance());

            LoaderIntialize();

            yield return null;

            // Sent with a delay as the last step, after all loaders and game mode objects exist.
            MsgDispatcher.SendMessageDelay(GlobalEventType.STARTLOADINGUI);
        }

        void AssetBundleIntialize()
        {
            // Groups the loader components on one object that is kept across scene loads.
            GameObject assetsContainer = new GameObject("[Runtime]Loaders");

            assetsContainer.AddComponent<UnitySceneLoader>();
            assetsContainer.AddComponent<UpdateCacheManager>();
            assetsContainer.AddComponent<WWWLoader>();
            assetsContainer.AddComponent<WWWRequest>();
            assetsContainer.AddComponent<WWWRequest_BISystem>();
            
            assetsContainer.AddComponent<DataLoader>();

            DontDestroyOnLoad(assetsContainer);
        }

        void LoaderIntialize()
        {
            // Holds an ARPG mode named "arpg" plus manager, timer, input, command and invoke
            // components, kept across scene loads.
            GameObject gameStateManager = new GameObject("[Runtime]GameModeManager");

            ARPGMode arpgMode = gameStateManager.AddComponent<ARPGMode>();
            arpgMode.GameModeName = "arpg";
            // c#对象
            gameStateManager.AddComponent<GameModeManager>();
            // 计时对象
            gameStateManager.AddComponent<TimerHelper>();
            // 输入输出对象
            gameStateManager.AddComponent<PlayerInput>();
            gameStateManager.AddComponent<CommandPool>();       
            gameStateManager.AddComponent<GameInvokeInterface>();
            DontDestroyOnLoad(gameStateManager);
        }
        
        /// <summary>
        /// Removes itself so it runs once, then disables this component and enables the
        /// LoadingScript to take over.
        /// </summary>
        void OnLuaUpdateFinish(object[] args)
        {
            MsgDispatcher.RemoveEventListener(GlobalEventType.LUA_UPDATEFINISH, OnLuaUpdateFinish);

            this.enabled = false;
            this.gameObject.GetComponent<GameDLL.LoadingScript>().enabled = true;
        }

        /// <summary>
        /// Static so it can be registered without an instance; it unregisters itself after the
        /// first event.
        /// </summary>
        public static void OnEnterLoad(object[] args)
        {
            MessageSystem.MsgDispatcher.RemoveEventListener(MessageSystem.GlobalEventType.ENTERLOAD, OnEnterLoad);

            s_ToggleLoadFinish = true;
        }
    }
}
