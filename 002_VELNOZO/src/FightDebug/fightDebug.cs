/*
 * Boots the game for a fight-debug scene as a Unity component. Start installs a SIMApplication
 * event handler and runs Initialize, which prepares paths and loads the app config from the
 * writable path with fightDebugMode forced on. It then applies logging and platform settings and
 * starts DOStart, which sets up loaders, asset bundles or the update manager, startup data, Lua
 * and the game-mode objects before posting LOADING_INIT_FINISH. A Lua update-finished event later
 * hands control to the LoadingScript, and an enter-load event raises the static s_ToggleLoadFinish
 * flag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using EntitySystem;
using MessageSystem;
using System.IO;

namespace FightDebug
{
    public class fightDebug : MonoBehaviour
    {
        private MonoBehaviour LoadingScriptComponent;
        void Start()
        {
            // The handler must exist before Initialize runs, because Initialize starts by calling
            // the handler's hooks.
            GameFrame.eventHandler = new ApplicationSystem.SIMApplication();
            StartCoroutine(Initialize());
        }
        System.Collections.IEnumerator Initialize()
        {
            GameFrame.eventHandler.OnBeforeMainEntryInitialize();
            Debug.Log("Start Initialize");

            // Paths come first, because both the config file location and ConfigData's root path
            // are built from GamePath.writablePath.
            FileSystem.GamePath.Init();

            // Waiting here means every AppConfig read below sees the loaded properties when the
            // load succeeds.
            yield return LoadAppConfig();

            AssetBundleSystem.AssetBundleCacheManager.isFullGameForTest = AppDataModel.AppConfig_GetBool("AssetBundleCacheManager.isFullGameForTest", false);

            var appResVersion = AppDataModel.GetAppResourceVersion();
            var openCount = AppDataModel.GetOpenAppCount();
            var dataFromBundle = AppDataModel.GetDataFromBundle();
            var resourceVersion = AppDataModel.GetResourceVersion();
            Common.GameLogger.enableFileLog = AppDataModel.AppConfig_GetBool("log.enableFileLog", false);
            Common.GameLogger.enableErrFileLog = AppDataModel.AppConfig_GetBool("log.enableErrFileLog", false);
            Common.GameLogger.onlySaveLogString = AppDataModel.AppConfig_GetBool("log.onlySaveLog", false);
            GameFrame.eventHandler.OnAppConfigLoaded(appResVersion, resourceVersion);
            InitializeGlobals();
            var appPlatformName = AppDataModel.AppConfig_GetString("platformName", "");
            // An empty or missing platformName leaves the platform name as it was.
            if (!string.IsNullOrEmpty(appPlatformName))
            {
                Common.Utility.SetupPlatformName(appPlatformName);
            }

            Common.GameLogger.supportToastLog = AppDataModel.AppConfig_GetBool("supportToastLog", false);
            FileSystem.GamePath.DumpPaths();

            yield return new WaitForEndOfFrame();
            GameFrame.eventHandler.OnGamePathInitialized();
            AppDataModel.InitOption();
            GameObject.DontDestroyOnLoad(GameObject.Find("GUI_ROOT"));

            var debugMode = AppDataModel.AppConfig_GetBool("bugly.debugMode", false);
            BuglyAgent.ConfigDebugMode(debugMode);

            yield return new WaitForEndOfFrame();

            GameFrame.eventHandler.OnAfterMainEntryInitialize();
            gameObject.AddComponent<UpdateScriptUtils>();
            StartCoroutine(DOStart());
        }

        /// <summary>
        /// Must run after GamePath.Init, since it copies writablePath into RawDataConfig.rootPath
        /// before ManagerRoot is created.
        /// </summary>
        void InitializeGlobals()
        {
            ConfigData.RawDataConfig.rootPath = FileSystem.GamePath.writablePath;

            ManagerRoot.Create();
            Rendering.MaterialPropertyBlockUtlis.Initialize();

            AssetBundleSystem.AssetBundleRef.OnDeleteSelfCallback =
                new AssetBundleSystem.AssetBundleRef.OnDeleteSelfDelegate(AssetBundleSystem.AssetBundleCacheManager.OnDeleteAssetBundleRef);
        }

        /// <summary>
        /// Reads only the AppConfig file in the writable path, parsed with ':' as the separator. If
        /// the file is absent or cannot be read, it logs an error and stops without calling
        /// SetAppConfig. The calling coroutine carries on either way.
        /// </summary>
        System.Collections.IEnumerator LoadAppConfig()
        {
            string keyName = AppDataModel.AppConfig_KEYNAME;
            string fileName = AppDataModel.AppConfig_FILENAME;
            var writablePath = System.IO.Path.Combine(FileSystem.GamePath.writablePath, fileName);

            PropertiesReader properties = null;

            PropertiesReader writablePath_properties = null;
            if (System.IO.File.Exists(writablePath))
            {
                writablePath_properties = PropertiesReader.LoadFormFile(writablePath, ':');
                if (writablePath_properties != null)
                {
                    if (properties == null)
                        properties = writablePath_properties;
                }
            }

            if (properties == null)
            {
                Debug.LogError("unable to load any AppConfig anywhere");
                yield break;
            }

            // fightDebugMode is always stored as true, whatever the file says.
            properties.SetValue<bool>("fightDebugMode", true);

            AppDataModel.SetAppConfig(properties);
        }

        /// <summary>
        /// Runs in a fixed order. Loader components are created before the WWWLoader instance gets
        /// the update manager's URL and success callbacks, event listeners are registered before
        /// startup bundles load, and Lua is created before the game-mode objects are added.
        /// </summary>
        IEnumerator DOStart()
        {
            // Added disabled, so it does nothing until OnLuaUpdateFinish enables it.
            gameObject.AddComponent<GameDLL.LoadingScript>().enabled = false;//减少loadingscript影响
            ConfigData.DataLoader.s_data_from_bundle = false;//Debug这里设置为true 在bundle中找数据 不再加载.cs.txt
            LuaConst.loadFromBundle = ConfigData.DataLoader.s_data_from_bundle;
            LuaConst.enableLuaLooper = AppDataModel.AppConfig_GetBool("enableLuaLooper", true);
            AssetBundleIntialize();

            UpdateSystem.UpdateManager manager = Common.SharedSingletonBehaviour<UpdateSystem.UpdateManager>.Instance;
            Common.SharedSingletonBehaviour<UpdateSystem.WWWLoader>.Instance.parseDownloadURL = manager.MakeDownloadURL;
            Common.SharedSingletonBehaviour<UpdateSystem.WWWLoader>.Instance.onFileDownloadSuccess = manager.UpdateLocalFileVersion;

            // When isFullGameForTest is set from AppConfig, the update step is skipped and the
            // asset bundle cache is initialized directly from the writable and streaming paths.
            // Otherwise UpdateManager.Initialize runs.
            if (AssetBundleSystem.AssetBundleCacheManager.isFullGameForTest)//不需要更新
            {
                AssetBundleSystem.Loader.AssetBundleWWWLoader.Initialize();
                AssetBundleSystem.AssetBundleCacheManager.SetAssetBundleWritablePath(FileSystem.GamePath.writableAssetBundlePath);
                AssetBundleSystem.AssetBundleCacheManager.SetAssetBundleStreamingPath(FileSystem.GamePath.streamingAssetsAssetBundlePath);
                yield return StartCoroutine(AssetBundleSystem.AssetBundleCacheManager.Initialize());
            }
            else
            {
                yield return StartCoroutine(manager.Initialize());
            }

            MsgDispatcher.AddEventListener(GlobalEventType.LUA_UPDATEFINISH, OnLuaUpdateFinish);
            MsgDispatcher.AddEventListener(GlobalEventType.ON_ENTER_LOAD, OnEnterLoad);

            yield return StartCoroutine(ConfigData.DataLoader.LoadStartupBundles());

            yield return null;   //等待mono一帧，以启动AssetBundle加载器
            Lua.LuaManager.Create(ManagerRoot.GetRoot(), false);
            Lua.LuaManager.Singleton.AddLuaReference(Common.Singleton<Framework.ScriptEventInterface>.Instance());
            LoaderIntialize();

            yield return null;
            MsgDispatcher.SendMessageDelay(GlobalEventType.LOADING_INIT_FINISH);
        }

        /// <summary>
        /// All loader components share one container object that survives scene loads.
        /// </summary>
        void AssetBundleIntialize()
        {
            GameObject container = new GameObject("[Runtime]Loaders");
            container.AddComponent<SceneSystem.UnitySceneLoader>();
            container.AddComponent<UpdateSystem.UpdateCacheManager>();
            container.AddComponent<UpdateSystem.WWWLoader>();
            container.AddComponent<UpdateSystem.WWWRequest>();
            container.AddComponent<UpdateSystem.WWWRequest_BISystem>();
            container.AddComponent<ConfigData.DataLoader>();

            GameObject.DontDestroyOnLoad(container);
        }

        void LoaderIntialize()
        {
            // The ARPG mode is named "arpg" and added before GameModeManager on the same object,
            // which is kept across scene loads.
            GameObject obj = new GameObject("[Runtime]GameModeManager");
            GameState.ARPGMode arpgMode = obj.AddComponent<GameState.ARPGMode>();
            arpgMode.GameModeName = "arpg";
            obj.AddComponent<GameState.GameModeManager>();

            obj.AddComponent<Lua.TimerHelper>();

            obj.AddComponent<Framework.PlayerInput>();
            obj.AddComponent<GameState.Command.CommandPool>();
            obj.AddComponent<Framework.GameInvokeInterface>();
            GameObject.DontDestroyOnLoad(obj);
        }

        /// <summary>
        /// Removes its own listener so it runs once, disables this bootstrap component and enables
        /// the LoadingScript added in DOStart. It relies on that component still being present.
        /// </summary>
        void OnLuaUpdateFinish(object[] args)
        {
            MsgDispatcher.RemoveEventListener(GlobalEventType.LUA_UPDATEFINISH, OnLuaUpdateFinish);
            this.enabled = false;
            var loading = this.gameObject.GetComponent<GameDLL.LoadingScript>();
            loading.enabled = true;
        }

        /// <summary>
        /// Static and one-shot: it unregisters itself and sets s_ToggleLoadFinish, which nothing in
        /// this class resets.
        /// </summary>
        static public void OnEnterLoad(object[] args)
        {
            MsgDispatcher.RemoveEventListener(GlobalEventType.ON_ENTER_LOAD, OnEnterLoad);
            s_ToggleLoadFinish = true;
        }

        public static bool s_ToggleLoadFinish = false;
    }    
}
