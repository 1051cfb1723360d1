/*
 * A controller kept alive across scene loads that drives the application's game-state lifecycle.
 * It registers for application state changes in Awake: entering game mode calls EnterGameState,
 * showing login leaves game state when coming from it, and quit tears everything down. Game-state
 * listeners are registered during OnApplicationLoading and told of startup, enter, leave and quit;
 * scene-map listeners get scene enter, leave and load events. Game modes are GameMode components
 * on this object, switched by name through ChangeMode, with global messages announcing each leave
 * and enter. Once StartLuaApplication has run, a Lua table receives start, pause, resume and quit
 * events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Common;
using Framework;
using Lua;
using NetWorkUnit;
using EffectSystem;
using PoolSystem;
using MessageSystem;
using AssetBundleSystem.Loader;
using VELNOZO;
using EntitySystem;

namespace GameState
{
    public class GameModeManager : MonoBehaviour, ApplicationSystem.IAppliactionStateEvent
    {
        public delegate void WaitPlayerInitDelegate();
        [HideInInspector]
        public string CurrentModeName = "";
        public float HeartBeatInterval = 30.0f;
        public float LantencyInterval = 6f;
        public float DisconnectTime = 30.0f;

        public bool EnableShadowLight;
        public Light ShadowLight;
        public static GameModeManager Instance;
        internal GameMode CurrentMode = null;
        /// <summary>
        /// Stamped on each pause; on resume the time since this stamp is logged.
        /// </summary>
        public DateTime PausedTime = DateTime.MinValue;

        [HideInInspector]
        public float HeartBeatDeltaTime;
        [HideInInspector]
        public float LantencyDeltaTime;
        public List<IGameStateListener> GameStateListeners = new List<IGameStateListener>();
        public List<ISceneMapListener> mSceneMapListeners = new List<ISceneMapListener>();

        public bool IsApplicationPause;
        public bool IsApplicationFocus;

        /// <summary>
        /// These two flags let RegisterControl replay startup and game-state entry to listeners
        /// that register late.
        /// </summary>
        protected bool m_OnApplicationLoadingFinished;
        protected bool m_HasEnterGameState = false;
        private LuaFunctionTable mLuaFunctionTable;

        public List<string> WindowsShowOnEnterGameMode = new List<string>();

        // 垃圾回收
        private void GC_Collect()
        {
            // 卸载动态加载的AssetBundle.
            ReleaseAssetController.UnloadUnusedAssets();
        }

        private void Awake()
        {
            Instance = this;


            // Every mode component and the manager itself start disabled. ChangeMode enables the
            // chosen mode, and EnterGameState enables the manager.
            GameMode[] _modes = gameObject.GetComponents<GameMode>();
            foreach (var mode in _modes)
            {
                mode.enabled = false;
            }
            enabled = false;
            // Survives scene loads, so Instance, the registered listeners and the current mode
            // persist across them.
            DontDestroyOnLoad(gameObject);

            // From here, OnApplicationStateChange is how login, game entry and quit reach this
            // manager.
            ApplicationSystem.ApplicationStateController.m_Events.Add(this);
        }

        /// <summary>
        /// A late registrant gets the notifications it missed, in order: StartupApplication if
        /// loading has finished, then EnterGameState if game state is already entered. A listener
        /// registered twice is added and notified twice.
        /// </summary>
        public void RegisterControl(IGameStateListener control)
        {
            GameStateListeners.Add(control);
            if (m_OnApplicationLoadingFinished)
            {
                control.StartupApplication();
            }
            if (m_HasEnterGameState)
            {
                control.EnterGameState();
            }
        }

        void OnEnable()
        {
            // The pause and focus flags reset each time the manager is enabled, which
            // EnterGameState does.
            IsApplicationPause = false;
            IsApplicationFocus = false;
        }

        private void OnApplicationPause(bool pauseStatus)
        {
            // Pause records the time and calls Lua onAppPause; resume logs the sleep in
            // milliseconds and calls onAppResume. The Lua calls are skipped until
            // StartLuaApplication has created the table.
            IsApplicationPause = pauseStatus;
            if (pauseStatus)
            {
                PausedTime = DateTime.Now;
                if (mLuaFunctionTable != null)
                {
                    mLuaFunctionTable.Call((int)LuaAppEvent.onAppPause);
                }
            }
            else
            {
                var pauseInterval = DateTime.Now - PausedTime;
                Debug.LogFormat("Application Sleep {0}ms", pauseInterval.TotalMilliseconds);
                if (mLuaFunctionTable != null)
                {
                    mLuaFunctionTable.Call((int)LuaAppEvent.onAppResume);
                }
            }
        }

        private void OnApplicationFocus(bool focusStatus)
        {
            IsApplicationFocus = focusStatus;
        }

        void Update()
        {

        }


        public void EnterGameState()
        {
            // Set first, so listeners registering after this point are brought into game state by
            // RegisterControl.
            m_HasEnterGameState = true;
            enabled = true;
            // The heartbeat and latency countdowns restart from their full intervals on every
            // entry into game state.
            HeartBeatDeltaTime = HeartBeatInterval;
            LantencyDeltaTime = LantencyInterval;
            for (int i = 0; i < GameStateListeners.Count; ++i)
            {
                GameStateListeners[i].EnterGameState();
            }

        }

        public void EnterSceneMap(bool param)
        {
            for (int i = 0; i < mSceneMapListeners.Count; ++i)
            {
                mSceneMapListeners[i].EnterSceneMap(param);
            }
        }

        public void LeaveSceneMap(bool param)
        {
            for (int i = 0; i < mSceneMapListeners.Count; ++i)
            {
                mSceneMapListeners[i].LeaveSceneMap(param);
            }
        }

        public void EnterFirstGameMode()
        {
            var instance = VELNOZO.VELNOZOManager.Instance;
        }
        public void LeaveGameState()
        {
            m_HasEnterGameState = false;
            // Passing null treats this as a move to no mode: performance work is paused and a
            // target-less leave message goes out. Listeners are told only after the mode is gone,
            // and then asset caches are cleared and unused assets unloaded.
            LeaveCurrentMode(null);
            enabled = false;
            for (int i = 0; i < GameStateListeners.Count; ++i)
            {
                GameStateListeners[i].LeaveGameState();
            }

            AssetPoolLoader.ClearAllCache();

            GC_Collect();
        }
        public void ChangeMode(string newModeName)
        {
            // 先从组件列表中查找需要切换的模式
            GameMode[] _modes = gameObject.GetComponents<GameMode>();
            GameMode newMode = null;
            for (int i = 0; i < _modes.Length; ++i)
            {
                GameMode _mode = _modes[i];
                if (_mode.GameModeName == newModeName)
                {
                    newMode = _mode;
                    break;
                }
            }
            GameMode OldMode = CurrentMode;
            // A match with the current mode returns here, and so does an unknown name while no
            // mode is current (both null). An unknown name while a mode is current leaves that
            // mode and ends with no mode.
            if (OldMode == newMode)
                return;
            // Only on the very first switch, from no mode to a real one.
            if (CurrentMode == null && newMode != null)
            {
                EnterFirstGameMode();
            }
            LeaveCurrentMode(newMode);
            // Unity's object truthiness also treats a destroyed component as absent here.
            if (newMode)
            {
                CurrentMode = newMode;
                CurrentModeName = CurrentMode.GameModeName;
                // The mode is enabled only after EnterMode has run, so it does not update before
                // entering.
                CurrentMode.EnterMode(OldMode);
                CurrentMode.enabled = true;
                if (OldMode == null)
                {
                    // The enter message carries the previous mode's name, or no argument on the
                    // first entry.
                    MsgDispatcher.SendMessage(GlobalEventType.ENTER_GAMEMODE);
                }
                else
                {
                    MsgDispatcher.SendMessage(GlobalEventType.ENTER_GAMEMODE, OldMode.name);
                }
            }
        }

        void LeaveCurrentMode(GameMode NewMode)
        {
            // Without a target mode, performance work is paused as for loading. With one, the
            // leave message names the mode being switched to.
            if (NewMode == null)
            {
                BeforeStartLoading();
                MsgDispatcher.SendMessage(GlobalEventType.LEAVE_GAMEMODE);
            }
            else
            {
                MsgDispatcher.SendMessage(GlobalEventType.LEAVE_GAMEMODE, NewMode.name);
            }

            if (CurrentMode != null)
            {
                // The old mode is disabled before LeaveMode so it stops updating during teardown.
                // CurrentMode is then cleared, so ChangeMode can install the new one.
                CurrentMode.enabled = false;
                CurrentMode.LeaveMode(NewMode); //销毁之前的模式，转为切换到空模式
                CurrentMode = null;
            }
        }

        /// <summary>
        /// Each load start pauses PerformanceInterface and the matching load finish, through
        /// BeforeDoneLoading, resumes it.
        /// </summary>
        public void BeforeStartLoading()
        {
            PerformanceInterface.Instance.Pause();
        }

        public void BeforeDoneLoading()
        {
            PerformanceInterface.Instance.Resume();
        }

        public void OnSceneLoadStart()
        {
            BeforeStartLoading();
            for (int i = 0; i < mSceneMapListeners.Count; ++i)
            {
                mSceneMapListeners[i].OnSceneLoadStart();
            }

            // Scene-map listeners are told before the global pre-load message goes out; the finish
            // path below uses the same order.
            MsgDispatcher.SendMessage(GlobalEventType.PRE_ONSCENELOAD);
        }



        public void OnSceneLoadFinish()
        {
            BeforeDoneLoading();

            for (int i = 0; i < mSceneMapListeners.Count; ++i)
            {
                mSceneMapListeners[i].OnSceneLoadFinish();
            }
            MsgDispatcher.SendMessage(GlobalEventType.PRE_ONSCENELOADFINISH);
        }

        public void OnLevelLoadStart()
        {
            BeforeStartLoading();

            if (CurrentMode != null)
            {
                CurrentMode.OnLevelLoadStart();
            }
            MsgDispatcher.SendMessage(GlobalEventType.PRE_ONLEVELLOAD);
        }

        public void OnLevelLoadFinish(int level = 0)
        {
            BeforeDoneLoading();

            if (CurrentMode != null)
            {
                CurrentMode.OnLevelLoadFinish();
            }
        }

        /// <summary>
        /// Order matters here. The startup listener is hooked first, listeners are registered while
        /// the finished flag is still false, and the flag is set last. As a result, each of these
        /// listeners gets StartupApplication once, from InvokeStartupApplication rather than from
        /// RegisterControl.
        /// </summary>
        public void OnApplicationLoading()
        {
            MsgDispatcher.AddEventListener(GlobalEventType.ON_APPLICATION_STARTUP, OnAppStartupLoadingFinish);

            RegisterControl(ResourceStateManager.Instance());
            RegisterControl(GameInterface.Instance());
            RegisterControl(ColorSettings.Instance());
            RegisterControl(PlayerInput.Instance);
            RegisterControl(TimerHelper.Instance);
            RegisterControl(VELNOZOMaskManager.Instance);
            RegisterControl(EntityManager.Instance);

            RegisterControl(SystemMsgTip.Instacne);
            RegisterControl(IsoTilemapGame.IsoGameSetting.Instance);

            InvokeStartupApplication();
            m_OnApplicationLoadingFinished = true;
        }

        /// <summary>
        /// Listeners start in registration order, then every GameMode component on this object is
        /// initialized.
        /// </summary>
        private void InvokeStartupApplication()
        {
            for (int i = 0; i < GameStateListeners.Count; ++i)
            {
                GameStateListeners[i].StartupApplication();
            }

            GameMode[] _modes = gameObject.GetComponents<GameMode>();
            foreach (var mode in _modes)
            {
                mode.Init();
            }
        }

        /// <summary>
        /// 退出应用程序
        /// </summary>
        public void DelayQuitApp(float time)
        {
            StartCoroutine(_DelayQuitApp(time));
        }

        /// <summary>
        /// WaitForSeconds counts scaled time, so Time.timeScale stretches or shrinks the delay.
        /// </summary>
        IEnumerator _DelayQuitApp(float time)
        {
            yield return new WaitForSeconds(time);
            Application.Quit();
        }
        /// <summary>
        /// Shutdown order: flag pooled assets, tell the network parser and Lua, optionally leave
        /// game state, dispose the Lua table, quit listeners, finalize modes, stop effects, and
        /// finally tear down the message dispatcher and Lua.
        /// </summary>
        public void QuitApp(bool leaveGameState)
        {
            // 设置应用已经退出标志. 防止退出后PooledAsset对象还缓存.
            PooledAsset.IsApplicationQuited = true;
            NetWorkProtocolParser.Instance().OnLuaQuit();
            if (mLuaFunctionTable != null)
            {
                mLuaFunctionTable.Call((int)LuaAppEvent.onQuitApplication);
            }
            if (leaveGameState)
            {
                Instance.LeaveGameState();
            }
            if (mLuaFunctionTable != null)
            {
                // Disposed only after leaving game state, and nulled so that later pause or resume
                // events skip Lua.
                mLuaFunctionTable.Dispose();
                mLuaFunctionTable = null;
            }
            // Reverse order, so the listeners registered last are the first to quit.
            for (int i = GameStateListeners.Count - 1; i >= 0; --i)
            {
                GameStateListeners[i].QuitApplication();
            }
            GameMode[] _modes = gameObject.GetComponents<GameMode>();
            foreach (var mode in _modes)
            {
                mode.Fini();
            }

            if (EffectSystemLocator.effectManager != null)
            {
                EffectSystemLocator.effectManager.StopAllEffect();
            }

            MsgDispatcher.Instance.OnDestroy();
            LuaManager.Singleton.DOApplicationQuit();
        }

        /// <summary>
        /// Both shadow methods do nothing unless EnableShadowLight is set, in which case
        /// ShadowLight must be assigned.
        /// </summary>
        public void EnableRealTimeShadow()
        {
            if (EnableShadowLight)
            {
                ShadowLight.gameObject.SetActive(true); //开启实时阴影灯光
            }
        }

        public void DisableRealTimeShadow()
        {
            if (EnableShadowLight)
            {
                ShadowLight.gameObject.SetActive(false);
            }
        }

        void OnAppStartupLoadingFinish(params object[] args)
        {

        }


        public void AddSceneMapListener(ISceneMapListener control)
        {
            mSceneMapListeners.Add(control);
        }

        public void RemoveSceneMapListener(ISceneMapListener control)
        {
            mSceneMapListeners.Remove(control);
        }
        /// <summary>
        /// A static shortcut through Instance, so the manager's Awake must already have run.
        /// </summary>
        public static void OnSceneReadyToPlay()
        {
            Instance.OnSceneLoadFinish();
        }

        /// <summary>
        /// Only ShowLogin, EnterGameMode and Quit are handled. Game state is left, directly or
        /// inside QuitApp, only when the old state was EnterGameMode, so returning to login from
        /// anywhere else just sends the delayed login message.
        /// </summary>
        public void OnApplicationStateChange(ApplicationSystem.eApplicationState oldState, ApplicationSystem.eApplicationState newState)
        {
            switch (newState)
            {
                case ApplicationSystem.eApplicationState.ShowLogin:
                    if (oldState == ApplicationSystem.eApplicationState.EnterGameMode)
                    {
                        Instance.LeaveGameState();
                    }

                    MessageSystem.MsgDispatcher.SendMessageDelay(MessageSystem.GlobalEventType.GAME_QUIT_TO_LOGIN_SUCCESS, "Login");

                    break;
                case ApplicationSystem.eApplicationState.EnterGameMode:
                    Instance.EnterGameState();
                    break;
                case ApplicationSystem.eApplicationState.Quit:
                    Instance.QuitApp(oldState == ApplicationSystem.eApplicationState.EnterGameMode);
                    break;
            }
        }

        public void StartLuaApplication()
        {
            int totalEventCount = 5;
            // Enum values 0 to 4 are bound to Lua functions in the LuaApplication table, named
            // after the enum members, so an event with value 5 or more is never bound. onAppStart
            // is called once binding is done.
            mLuaFunctionTable = new LuaFunctionTable(LuaClient.GetMainState().GetTable("LuaApplication", true), totalEventCount);
            for (int i = 0; i < totalEventCount; ++i)
            {
                mLuaFunctionTable.SetMethod(i, ((LuaAppEvent)i).ToString());
            }
            mLuaFunctionTable.Call((int)LuaAppEvent.onAppStart);
        }

    }
}
