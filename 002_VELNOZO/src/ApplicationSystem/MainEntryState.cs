/*
 * Boots the app. Start keeps it running in the background and awake, then launches the Initialize
 * coroutine. That coroutine loads the app config by laying the writable copy over the built-in
 * one, then applies logging and update-log flags from it, sets up globals and paths, and
 * optionally plays the splash animation. GameFrame.eventHandler must already be set, since
 * Initialize calls its hooks along the way. At the end it compares app, writable-path and engine
 * versions to choose between the install state, which gets the versions through
 * FirstInstallScript's static fields, and the normal start state.
 */
using UnityEngine;
using FileSystem;
using AssetBundleSystem;
using Rendering;
using UpdateSystem;
using ApplicationSystem;
using Common;
using Helpers;
using System.Collections;
using System.IO;
using System.Collections.Generic;

namespace ApplicationSystem
{
    /// <summary>
    /// 1. 先进入First Install场景
    /// 2. 在进入Main Update场景
    /// 3. 在进入开始场景 开始场景做到出现开始按钮点击按钮再进入马甲包一
    /// </summary>
    public class MainEntryState : MonoBehaviour
    {
        private bool isInit = false;

        /// <summary>
        /// Kept static so CloseScreenSlash can remove the splash from anywhere later. It stays null
        /// when the splash is disabled or GUI_ROOT has no ScreenSlash component, and
        /// CloseScreenSlash then does nothing.
        /// </summary>
        private static ScreenSlash s_ScreenSlash;
        public static void CloseScreenSlash()
        {
            if (s_ScreenSlash != null)
            {
                s_ScreenSlash.DestroySlashObj();
            }
        }

        protected virtual void Start()
        {
            // enable run background
            UnityEngine.Application.runInBackground = true;
            Screen.sleepTimeout = SleepTimeout.NeverSleep;

            // Initialize runs synchronously up to its first yield, so the event handler's first
            // hook fires inside this call.
            StartCoroutine(Initialize());
        }

        void OnDestroy()
        {
            Debug.Log("MainEntry OnDestroy");
        }

        public TextAsset CSTRING_CNTextAsset;

        void InitializeGlobals()
        {
            // Uses the writable path, so GamePath.Init must already have run, which Initialize
            // does before calling this.
            ConfigData.RawDataConfig.rootPath = FileSystem.GamePath.writablePath;

            ManagerRoot.Create();

            MaterialPropertyBlockUtlis.Initialize();

            // Routes each AssetBundleRef's self-delete notice to the cache manager, so the cache
            // can react when a reference removes itself.
            AssetBundleRef.OnDeleteSelfCallback = AssetBundleCacheManager.OnDeleteAssetBundleRef;
        }

        // initialize

        private IEnumerator LoadAppConfig()
        {
            string keyName = AppDataModel.AppConfig_KEYNAME;
            string appConfigFileName = AppDataModel.AppConfig_FILENAME;

            // The writable config has the same file name as the built-in one but lives under the
            // writable path.
            string writableAppConfigPath = Path.Combine(GamePath.writablePath, AppDataModel.AppConfig_FILENAME);

            PropertiesReader baseAppConfig = null;

            {
                string path = Path.Combine(GamePath.streamingAssetsPath, appConfigFileName);
                if (File.Exists(path))
                {
                    // The built-in config is read with plain File APIs and is simply skipped when
                    // File.Exists reports it missing.
                    baseAppConfig = PropertiesReader.Load(File.ReadAllText(path));
                }
            }

            PropertiesReader writableAppConfig = null;
            {
                if (File.Exists(writableAppConfigPath))
                {
                    writableAppConfig = PropertiesReader.LoadFormFile(writableAppConfigPath);
                    if (writableAppConfig != null)
                    {
                        if (baseAppConfig == null)
                        {
                            baseAppConfig = writableAppConfig;
                        }
                        else
                        {
                            // Writable values override built-in ones key by key, and keys only in
                            // the built-in file survive. For example, built-in {a=1, b=2} with
                            // writable {b=3} gives {a=1, b=3}.
                            foreach (var pair in writableAppConfig.AllProperties)
                            {
                                baseAppConfig.AllProperties[pair.Key] = pair.Value;
                            }
                        }
                    }
                }
            }

            // 合并builtinAppConfig和writableAppConfig

            if (baseAppConfig == null)
            {
                // With neither file available, nothing is stored and the coroutine just ends;
                // Initialize continues with whatever AppConfig_Get* returns for missing keys.
                Debug.LogError("unable to load any AppConfig anywhere");
                yield break;
            }

            Debug.Log("load AppConfig finish");

            // write to db
            AppDataModel.SetAppConfig(baseAppConfig);

            // set platformPackageType
            SetPlatformPackageType();

            yield break;
        }


        void SetPlatformPackageType()
        {
            // A missing key gives 0, which is cast to the enum's zero value.
            ApplicationDefines.platformPackageType = (PlatformPackageType)AppDataModel.AppConfig_GetInt("App.platformPackageType", 0);
            if (Application.platform == RuntimePlatform.Android)
            {
                //开启安卓CSharp代理库，如果不开启安卓proxy lib用不上
                ApplicationDefines.enableAndroidCSharpProxy = AppDataModel.AppConfig_GetBool("Android.enableAndroidCSharpProxy", true);
            }
            else
            {
                ApplicationDefines.enableAndroidCSharpProxy = false;
            }

            // Set last, so anything checking this flag sees both package values already assigned.
            ApplicationDefines.bPlatformPackageTypeInit = true;
        }

        private IEnumerator Initialize()
        {
            if (isInit)
            {
                yield break;
            }

            GameFrame.eventHandler.OnBeforeMainEntryInitialize();

            Debug.Log("Start Initialize");

            // Loaded before anything that reads CSTRING text, including the install script's
            // GET_CN log lines.
            CSTRING.InitCN(CSTRING_CNTextAsset);

            GamePath.Init();

            // Every AppConfig_Get* call below depends on this finishing first, so it is awaited
            // rather than started alongside.
            yield return LoadAppConfig();

            // 设置是否每次都重新初始化持久化目录
            AssetBundleCacheManager.isFullGameForTest = AppDataModel.AppConfig_GetBool("AssetBundleCacheManager.isFullGameForTest");

            int AppVersion = AppDataModel.GetAppResourceVersion();
            int openAppCount = AppDataModel.GetOpenAppCount();
            bool dataFromBundle = AppDataModel.GetDataFromBundle();

            int WritablePathVersion = AppDataModel.GetResourceVersion();

            //是否在持久化位置产生log文件,请在游戏发布时关闭此选项
            GameLogger.enableFileLog = AppDataModel.AppConfig_GetBool("log.enableFileLog");
            GameLogger.enableErrFileLog = AppDataModel.AppConfig_GetBool("log.enableErrFileLog");
            GameLogger.onlySaveLogString = AppDataModel.AppConfig_GetBool("log.onlySaveLog");
            GameLogger.enableFileLog = true;

            GameFrame.eventHandler.OnAppConfigLoaded(AppVersion, WritablePathVersion);

            // Runs after the config is loaded and paths are set, because it points the raw config
            // data at the writable path.
            InitializeGlobals();

            var platformName = AppDataModel.AppConfig_GetString("platformName");
            if (!string.IsNullOrEmpty(platformName))
            {
                Utility.SetupPlatformName(platformName);
            }

            GameLogger.supportToastLog = AppDataModel.AppConfig_GetBool("supportToastLog");

            GamePath.DumpPaths();

            yield return new WaitForEndOfFrame();

            GameFrame.eventHandler.OnGamePathInitialized();

            UpdateDefines.IsEnableLog = AppDataModel.AppConfig_GetBool("enableLog");
            // With enableLog on, the update-system log flags in the else branch are forced on.
            // Otherwise each is read from its own config key and a missing key gives its default.
            if (!UpdateDefines.IsEnableLog)
            {
                UpdateDefines.logWWW = AppDataModel.AppConfig_GetBool("updateManager.logWWW");
                UpdateDefines.IsSaveAsJson = AppDataModel.AppConfig_GetBool("updateManager.isSaveAsJson");
                UpdateDefines.UpdateLog = AppDataModel.AppConfig_GetBool("updateManager.updateLog");
                UpdateDefines.UpdateLogFile = AppDataModel.AppConfig_GetBool("updateManager.updateLogFile");
                UpdateDefines.IsLogBundle = AppDataModel.AppConfig_GetBool("updateManager.logBundle");
                UpdateDefines.IsLogLoadAssetEnd = AppDataModel.AppConfig_GetBool("updateManager.logLoadAssetEnd");
                UpdateDefines.IsLogClearCache = AppDataModel.AppConfig_GetBool("updateManager.IsLogClearCache");
                UpdateDefines.IsLogWrite = AppDataModel.AppConfig_GetBool("updateManager.IsLogWrite");
                WWWRequest.enableLog = AppDataModel.AppConfig_GetBool("WWWRequest.enableLog");
                WWWLoader.enableLog = AppDataModel.AppConfig_GetBool("WWWLoader.enableLog");
            }
            else
            {
                UpdateDefines.logWWW = true;
                UpdateDefines.IsSaveAsJson = true;
                UpdateDefines.UpdateLog = true;
                UpdateDefines.UpdateLogFile = true;
                UpdateDefines.IsLogBundle = true;
                UpdateDefines.IsLogWrite = true;
                WWWRequest.enableLog = true;
                WWWLoader.enableLog = true;
            }

            AppDataModel.InitOption();

            Debug.LogFormat("AppVersion = {0} WritablePathVersion = {1} openAppCount = {2} dataFromBundle = {3}", AppVersion, WritablePathVersion, openAppCount, dataFromBundle);

            var ui_root = GameObject.Find("GUI_ROOT");
            // Kept across scene loads so the GUI root, which also carries the splash component,
            // outlives the state changes that follow.
            if (ui_root != null) GameObject.DontDestroyOnLoad(ui_root);

            BuglyAgent.ConfigDebugMode(AppDataModel.AppConfig_GetBool("bugly.debugMode"));

            yield return new WaitForEndOfFrame();

            // 播放启动页动画
            Debug.LogFormat("Start ShowScreenSlash");
            var enableScreenSlash = AppDataModel.AppConfig_GetBool("ShowScreenSlash");
            if (enableScreenSlash)
            {
                if (ui_root != null)
                {
                    s_ScreenSlash = ui_root.GetComponent<ScreenSlash>();
                    if (s_ScreenSlash != null)
                    {
                        s_ScreenSlash.enabled = true;
                        // Missing keys fall back to a 3 s wait, a 1 s destroy delay and normal
                        // animation speed.
                        var waitTime = AppDataModel.AppConfig_GetFloat("ScreenSlashWaitTime", 3f);
                        var delayDestroy = AppDataModel.AppConfig_GetFloat("ScreenSlashDelayDestroy", 1f);
                        var animSpeed = AppDataModel.AppConfig_GetFloat("ScreenSlashAnimSpeed", 1f);
                        // Initialize waits here until the splash coroutine ends, so state
                        // selection below only happens after the splash.
                        yield return s_ScreenSlash.StartCoroutine(s_ScreenSlash.Slash(waitTime, delayDestroy, animSpeed));
                    }
                }
            }
            else
            {
                if (ui_root != null)
                {
                    var sc = ui_root.GetComponent<ScreenSlash>();
                    if (sc != null)
                    {
                        // With the splash disabled, its object is removed at once so it is not
                        // left on screen.
                        sc.DestroySlashObj();
                    }
                }
            }
            Debug.LogFormat("End ShowScreenSlash");

            GameFrame.eventHandler.OnAfterMainEntryInitialize();

            // 如果是第一次安装 则进入FirstInstall
            string versionKey = "UnityEngine.version";
            int config_unity_version = AppDataModel.AppConfig_GetInt(versionKey, 0);
            int writable_unity_version = AppDataModel.GetVersionJsonByKey(versionKey);

            // Any one condition sends the app to first install. Examples are a first run (version
            // 0 or no recorded opens), a resource version of 5 against 4 stored in the writable
            // path, or a config engine version above the stored one. FirstInstallScript repeats
            // the engine-version test to choose a full reinstall.
            if (AppVersion == 0 || openAppCount <= 0 || AppVersion > WritablePathVersion ||
                writable_unity_version == 0 || config_unity_version > writable_unity_version)//APP.version在版本系统不为0即为更新后都需走首次安装
            {
                // Passed through static fields because the install script starts after the state
                // change and reads them in its own coroutine.
                FirstInstallScript.sAppVersion = AppVersion;
                FirstInstallScript.sWritablePathVersion = WritablePathVersion;

                Debug.Log("start eInstall");
                ApplicationStateController.ChangeState(eApplicationState.eInstall);
            }
            else
            {
                // continue launch
                openAppCount = openAppCount + 1;
                // Only the normal-launch path increments the count. The install path has
                // FirstInstallScript set it to 1 when it finishes.
                AppDataModel.SetOpenAppCount(openAppCount);
                ApplicationStateController.ChangeState(eApplicationState.eStartGameLogEntry);
            }
        }
    }
}
