/*
 * Supplies this game's application-event callbacks, each setting up one stage of startup or
 * reacting to a runtime event. The early hook routes logger toast, notify and error-box actions to
 * VELNOZOManager, and fixes the API level, landscape orientation and asset-bundle decrypt key. The
 * config hook applies AppDataModel settings for logging, Bugly, Lua, strict mode and DOTween. The
 * game-path hook builds the Looper that ticks messaging, networking, action pools and lookups.
 * Later hooks register the pool and effect services, and the low-memory hook runs a Lua collection
 * before the framework releases memory.
 */
using UnityEngine;
using FileHelper = FileSystem.FileHelper;
using GamePath = FileSystem.GamePath;
using System.IO;
using Common;
using MessageSystem;
using ActionSystem;
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using Lua;
using UpdateSystem;
using VELNOZO;

namespace ApplicationSystem
{
    public static class BuildConfig
    {
        /// <summary>
        /// Copied into FileHelper.assetBundleDecryptKey by OnBeforeMainEntryInitialize, so
        /// reassigning it after that call does not change FileHelper's copy.
        /// </summary>
        public static string assetBundleDecryptKey = "";
    }

    public class SIMApplication : IGameApplicationEvent
    {
        public struct SIMFileNameTranslator : IFileNameTranslator
        {
            public string TranslateFileNameToMD5(string input)
            {
                return FileSystem.FileNameTranslator.MD5Hash(input);
            }

            public string TranslateFileName(string input)
            {
                return FileSystem.FileNameTranslator.Translate(input);
            }
        }

        /// <summary>
        /// Only version reaches Bugly. When openBugly is false the method returns before touching
        /// TencentBugly, so its static constructor is not triggered from here.
        /// </summary>
        static void InitBuglySDK(int appVersion, int version)
        {
            if (!global::AppDataModel.AppConfig_GetBool("openBugly", true))
            {
                Debug.Log(global::CSTRING.GET_CN(197));
                return;
            }

            ThirdPartyCodeSupport.TencentBugly.Instance.InitApp(version);
        }

        public void OnBeforeMainEntryInitialize()
        {
            GameLogger.showToastAction = VELNOZOManager.Instance.ShowToast;
            GameLogger.showNotifyAction = VELNOZOManager.Instance.ShowNotify;
            GameLogger.showErrorBoxAction = VELNOZOManager.Instance.ShowErrorBox;

            // The same 434 is hard-coded in BuglyForAndroid's default Bugly config, so the two
            // must change together.
            global::AppDataModel.API_LEVEL_NUM = 434;

            global::CheckScreenOrientation.updateScreenOrientation = VELNOZODeviceAutoFit.SetLandscape;

            FileHelper.assetBundleDecryptKey = BuildConfig.assetBundleDecryptKey;
        }

        public void OnAppConfigLoaded(int AppVersion, int WritablePathVersion)
        {
            var szLogFile = Path.Combine(GamePath.logPath, global::AppDataModel.AppConfig_GetString("logFile", ""));
            var szLogErrFile = Path.Combine(GamePath.logPath, global::AppDataModel.AppConfig_GetString("logErrFile", "logErr.txt"));

            // Both logs sit under GamePath.logPath by default, with the error log falling back to
            // logErr.txt. With log.enableFileLog set, only the main log moves to the user's
            // desktop folder.
            if (AppDataModel.AppConfig_GetBool("log.enableFileLog", false))
            {
                szLogFile = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop), AppDataModel.AppConfig_GetString("logFile", ""));
            }
            
            var LogLevel = AppDataModel.AppConfig_GetInt("log", 1);
            GameLogger.Init(szLogFile, szLogErrFile, LogLevel);
            // Bugly receives the newer of the packaged and writable-path versions: AppVersion 12
            // with WritablePathVersion 15 gives 15.
            InitBuglySDK(AppVersion, Mathf.Max(AppVersion, WritablePathVersion));

            LuaManager.dumpStack = global::AppDataModel.AppConfig_GetBool("log.dumpStack", true);
            var strictMode = global::AppDataModel.AppConfig_GetInt("strict_mode", 0);
            // A strict_mode of 0 or less leaves error boxes unregistered; any positive level is
            // handed to VELNOZOManager.
            if (strictMode > 0)
            {
                VELNOZOManager.Instance.RegisterShowErrorBox(strictMode);
            }

            AssetLoader.enableLoadErrorLog = global::AppDataModel.AppConfig_GetBool("log.enableLoadErrorLog", false);

            // DOTween starts with recycling off, safe mode on and only errors logged, pre-sized
            // for 400 tweeners and 100 sequences.
            DG.Tweening.DOTween.Init(false, true, DG.Tweening.LogBehaviour.ErrorsOnly).SetCapacity(400, 100);

            if (Application.platform == RuntimePlatform.Android)
            {
                Helpers.AndroidSDKProxy.Insance.HideCustomSplash();
            }
        }

        public void OnGamePathInitialized()
        {
            Looper mLooper = Looper.Create();

            // The same NetWorkService instance is both registered with NetworkManager and added to
            // the Looper below, so the service NetworkManager hands out is the one being ticked.
            NetWorkUnit.NetWorkService AC = new NetWorkUnit.NetWorkService(0u);
            NetWorkUnit.NetworkManager.Instance.SetNetWorkService(AC);

            mLooper.AddLoopAble(MsgDispatcher.Instance);
            mLooper.AddLoopAble(AC);
            mLooper.AddLoopAble(Common.Singleton<ActionGroupPool>.Instance());
            mLooper.AddLoopAble(new ObjectLookupUpdater(1.0f));

            mLooper.gameObject.AddComponent<UpdateManager>();

            global::LuaConst.zbsDir = AppDataModel.AppConfig_GetString("zbsDir", "");
            // An empty or missing zbsDir forces the Lua debugger off whatever openZbsDebugger
            // says; that flag applies only when a directory is set.
            if (string.IsNullOrEmpty(global::LuaConst.zbsDir))
            {
                global::LuaConst.openLuaDebugger = false;
            }
            else
            {
                global::LuaConst.openLuaDebugger = AppDataModel.AppConfig_GetBool("openZbsDebugger", false);
            }

            global::ReleaseAssetController.supportToastLog = global::AppDataModel.AppConfig_GetBool("supportToastLog.releaseAsset", false);

            global::AppDataModel_Option.RegOption();
        }

        public void OnAfterMainEntryInitialize()
        {
            PoolSystem.PoolSystemLocator.Provide(new PoolSystem.SpawnPoolCreatorSIM());
        }

        public void OnBeforePreload()
        {
            // Configs load before the manager is published to EffectSystemLocator, so this path
            // never exposes an unconfigured effect manager.
            EffectSystem.GameEffectMgr GameEffectMgr = new GameObject("[Runtime]GameEffectMgr").AddComponent<EffectSystem.GameEffectMgr>();
            GameEffectMgr.LoadConfigs();
            EffectSystem.EffectSystemLocator.effectManager = GameEffectMgr;
        }

        public void OnAfterPreload()
        {
            InitializeActorEasyCollider2D();
        }

        public static void InitializeActorEasyCollider2D()
        {
        }

        public void OnLowMemory()
        {
            // With no main Lua state the collect step is skipped; otherwise a full Lua collection
            // runs before the framework release. The remaining memory is logged before and after
            // that release.
            LuaInterface.LuaState luaState = global::LuaClient.GetMainState();
            if (luaState != null)
            {
                luaState.DoString("collectgarbage('collect')", "LuaState.cs");
            }
            var remain = global::AssetClearController.Instance.GetSystemRemainMemory();
            Debug.LogFormat("[LowMemory] curRamUse{0}M", remain);
            Framework.MemoryInterface.OnLowMemory();
            remain = global::AssetClearController.Instance.GetSystemRemainMemory();
            Debug.LogFormat("[LowMemory] After Release curRamUse{0}M", remain);
        }

        public void OnApplicationQuit()
        {
            Debug.Log("ApplicationStateController" + ApplicationStateController.quitState);
        }
    }
}
