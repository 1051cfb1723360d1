/*
 * Hosts the Lua virtual machine as a Unity component. Create sets the script directories and
 * spawns one GameObject carrying this component, whose Start runs the Initialze coroutine: it
 * builds the state, binds C# types and the custom CS functions, attaches registered references,
 * waits for the base data files and then runs the entry module. m_IsLuaStateReady keeps the
 * per-frame work off until that setup finishes, and Destroy clears it again. Update recycles
 * handed-out DataProp objects and calls luaState.Collect on an interval, while LateUpdate resets
 * any Lua stack top left nonzero.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using Common;
using NetWorkUnit;
using MessageSystem;
using ApplicationSystem;
using GameState;
using ConfigData;
using UnityEngine.SceneManagement;

namespace Lua
{
    public class LuaManager : LuaClient
    {
        /// <summary>
        /// When true, LateUpdate dumps the Lua stack before it resets the stack after a stack top
        /// error.
        /// </summary>
        public static bool dumpStack = false;
        private List<int> m_LuaObjectIDRemoveList = new List<int>();
        /// <summary>
        /// Seconds between the luaState.Collect calls in Update. m_LuaObjectIDRemoveTimePass adds
        /// up Time.deltaTime toward it, so 1.0 at 60 fps is roughly once every 60 frames.
        /// </summary>
        public float m_LuaObjectIDRemoveInterval = 1.0f;
        public int m_LuaObjectIDRemoveStep = 1;
        public float m_LuaObjectIDRemoveTimePass = 0f;

        /// <summary>
        /// Each entry gets AttachLuaReference in Initialze and DestroyLuaReference in Destroy.
        /// AddLuaReference only appends, so an entry added after the attach loop in Initialze has
        /// run is not attached here.
        /// </summary>
        private List<ILuaReference> m_luaObjectRef = new List<ILuaReference>();
        /// <summary>
        /// DataPropPool holds at most Max_DataProp_CacheSize reusable instances. DataPropFreeList
        /// holds each instance that GetDataProp handed out since the last Update, which moves them
        /// back into the pool.
        /// </summary>
        internal Queue<DataProp> DataPropPool = new Queue<DataProp>();
        internal Queue<DataProp> DataPropFreeList = new Queue<DataProp>();
        private const int Max_DataProp_CacheSize = 8;

        /// <summary>
        /// Runs Lua's own full collection through a script string first, then luaState.Collect.
        /// </summary>
        public void Collect()
        {
            luaState.DoString("collectgarbage('collect')", "LuaState.cs");
            luaState.Collect();
        }

        public static LuaManager Singleton { get; protected set; }
        bool m_IsLuaStateReady = false;
        float m_LuaStackCheckTimePass = 0f;
        /// <summary>
        /// Reuses the existing LuaFileUtils instance when there is one, otherwise makes a new one.
        /// </summary>
        protected override LuaFileUtils InitLoader()
        {
            if (LuaFileUtils.Instance != null)
            {
                return LuaFileUtils.Instance;
            }
            return new LuaFileUtils();
        }

        /// <summary>
        /// Returns at once when Singleton is set, so only the first call's paths and parent take
        /// effect. The LuaConst directories are assigned before AddComponent, so they are already
        /// in place when the component's Awake and Start run.
        /// </summary>
        public static void Create(Transform parent, bool encrypted)
        {
            if (Singleton != null)
            {
                return;
            }
            string root = FileSystem.GamePath.writablePath;
            LuaConst.luaDir = root + "lua";
            LuaConst.toluaDir = root + "ToLua";
            LuaConst.luaResDir = root + "lua";
            LuaConst.luaDataDir = root + "data";
            LuaConst.LuaFileExtension = ".lua";

            GameObject go = new GameObject() { name = "LuaManager" };
            go.transform.SetParent(parent);
            Singleton = go.AddComponent<LuaManager>();
        }

        /// <summary>
        /// Sets the LuaClient Instance to this component and subscribes OnSceneLoaded to scene
        /// loads.
        /// </summary>
        protected void Awake()
        {
            Instance = this;
            SceneManager.sceneLoaded += OnSceneLoaded;
        }

        protected void Start()
        {
            StartCoroutine(Initialze());
        }

        /// <summary>
        /// The order matters: the state and its libraries come first, then the loader and the
        /// bindings, then luaState.Start. Registered references are attached before the ready flag
        /// is set. The entry module runs only after DataLoader.baseFileLoadFlag turns true, and
        /// StartLuaApplication is called last.
        /// </summary>
        IEnumerator Initialze()
        {
            luaState = new LuaState();
            OpenLibs();
            yield return Yielders.EndOfFrame;
            InitLoader();
            yield return Yielders.EndOfFrame;
            // Empties the Lua stack before binding starts.
            luaState.LuaSetTop(0);
            yield return BindYield();
            yield return Yielders.EndOfFrame;
            luaState.Start();
            yield return Yielders.EndOfFrame;
            if (LuaConst.enableLuaLooper)
            {
                StartLooper();
                yield return Yielders.EndOfFrame;
            }
            for (int i = 0; i < m_luaObjectRef.Count; ++i)
            {
                m_luaObjectRef[i].AttachLuaReference(luaState);
            }

            m_IsLuaStateReady = true;
            // The ready flag is already true here, so Update and LateUpdate run while this waits
            // for the base data.
            yield return new WaitUntil(() =>
            {
                return DataLoader.baseFileLoadFlag;
            });
            StartMain();
            yield return Yielders.EndOfFrame;
            GameModeManager.Instance.StartLuaApplication();
        }

        protected override void OpenLibs()
        {
            base.OpenLibs();
            OpenCJson();
        }

        /// <summary>
        /// Runs the generated bindings and registers four C# functions in a global CS module table.
        /// It then maps MsgDispatcher.EventHandler to its DelegateFactory creator. The BeginModule
        /// and EndModule calls must stay paired.
        /// </summary>
        protected IEnumerator BindYield()
        {
            luaState.LuaGetTop();
            yield return LuaBinder.Bind(luaState);
            DelegateFactory.Init();
            LuaCoroutine.Register(luaState, this);
            yield return Yielders.EndOfFrame;
            luaState.LuaGetTop();
            luaState.BeginModule(null);
            luaState.BeginModule("CS");
            luaState.RegFunction("SendNetPacket", new LuaCSFunction(NetWorkProtocolParser.SendNetPacket));
            luaState.RegFunction("BindWindow", new LuaCSFunction(LuaCustomExport.BindWindow));
            luaState.RegFunction("BindWidget", new LuaCSFunction(LuaCustomExport.BindWidget));
            luaState.RegFunction("BindFunction", new LuaCSFunction(LuaCustomExport.BindFunction));
            luaState.EndModule();
            luaState.EndModule();
            DelegateFactory.dict[typeof(MessageSystem.MsgDispatcher.EventHandler)] = new DelegateFactory.DelegateCreate(GameCore_MsgDispatcher_EventHandler_Event.GameCore_MsgDispatcher_EventHandler);
        }

        /// <summary>
        /// Reads the entry module name from the app config key "entry", defaulting to "main". It
        /// requires that module and fetches the global OnLevelWasLoaded before CallMain.
        /// </summary>
        protected override void StartMain()
        {
            string strModule = AppDataModel.AppConfig_GetString("entry", "main");

            Require(strModule);
            levelLoaded = luaState.GetFunction("OnLevelWasLoaded", true);
            CallMain();
        }

        public void Require(string modulename)
        {
            luaState.Require(modulename);
        }

        /// <summary>
        /// The ready flag is cleared first, so Update and LateUpdate stop using the state while
        /// references are destroyed. Both DOApplicationQuit and OnDestroy call this.
        /// </summary>
        public override void Destroy()
        {
            m_IsLuaStateReady = false;
            for (int i = 0; i < m_luaObjectRef.Count; ++i)
            {
                m_luaObjectRef[i].DestroyLuaReference();
            }
            GameFrame.IsLuaQuitted = true;
            base.Destroy();
        }

        /// <summary>
        /// Returns a cleared DataProp, taking it from the pool when one is there. Each returned
        /// instance is also queued on the free list, so the next Update can put it back in the pool
        /// and hand it out again. Needs Singleton to be set.
        /// </summary>
        public static DataProp GetDataProp()
        {
            Queue<DataProp> pool = Singleton.DataPropPool;
            if (pool.Count > 0)
                return AutoRelease(pool.Dequeue());

            return AutoRelease(new DataProp());
        }

        /// <summary>
        /// The instance is cleared when it is handed out, not when it comes back.
        /// </summary>
        static DataProp AutoRelease(DataProp prop)
        {
            prop.Clear();
            Singleton.DataPropFreeList.Enqueue(prop);
            return prop;
        }

        public void DOApplicationQuit()
        {
            Destroy();
        }

        protected void OnDestroy()
        {
            Destroy();
        }

        protected void OnApplicationQuit()
        {
        }

        void Update()
        {
            if (!m_IsLuaStateReady) return;

            // Anything beyond the cap is dropped. For example, 10 props handed out in one frame
            // with an empty pool leaves 8 pooled and 2 for the garbage collector.
            while (DataPropFreeList.Count > 0)
            {
                DataProp prop = DataPropFreeList.Dequeue();
                if (DataPropPool.Count < Max_DataProp_CacheSize)
                {
                    DataPropPool.Enqueue(prop);
                }
            }

            m_LuaObjectIDRemoveTimePass += Time.deltaTime;
            if (m_LuaObjectIDRemoveTimePass >= m_LuaObjectIDRemoveInterval)
            {
                m_LuaObjectIDRemoveTimePass = 0f;
                luaState.Collect();
            }

        }

        /// <summary>
        /// The Lua stack top should be 0 between frames. A leftover of 3, for example, logs "lua
        /// stack top error 3" and resets the top to 0.
        /// </summary>
        void LateUpdate()
        {
            if (!m_IsLuaStateReady)
                return;
            LuaState luaState = LuaClient.GetMainState();
            if (LuaConst.enableStepCollect)
            {
                luaState.StepCollect();
            }
            int oldTop = LuaClient.GetMainState().LuaGetTop();
            if (oldTop != 0)
            {
                Debug.LogErrorFormat("lua stack top error {0}", oldTop);
                if (dumpStack)
                {
                    stackDump();
                }
                luaState.LuaSetTop(0);
            }
        }

        /// <summary>
        /// Appends without a duplicate check, so the same reference added twice is attached and
        /// destroyed twice.
        /// </summary>
        public void AddLuaReference(ILuaReference reference)
        {
            m_luaObjectRef.Add(reference);
        }

        static void stackDump()
        {
            GetMainState().stackDump();
        }
    }
}
