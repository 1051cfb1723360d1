// Stand-in for ToLua's LuaState: one Lua 5.4 state (KeraLua's liblua54), the class registration the generated wraps call,
// object userdata over a handle table, references, and script loading.
// A C# function is never pushed bare: it is pushed through a managed trampoline (errors come back as a marker and a
// message, never as a long jump across .NET frames) and wrapped by the prelude's Lua function, which raises the error.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace LuaInterface
{
    public delegate void LuaTableParseCallback(LuaState luaState, int keyPos, int valuePos, object userData);

    public partial class LuaState : IDisposable
    {
        public IntPtr L;
        public readonly ObjectTranslator translator = new ObjectTranslator();

        internal static readonly IntPtr ErrorMarker = new IntPtr(0x746F6C75);
        const int UdataMagic = 0x746F6C75;
        static readonly Dictionary<IntPtr, LuaState> stateMap = new Dictionary<IntPtr, LuaState>();
        static LuaState mainState;
        static readonly LuaCSFunction gcFunction = CollectObject;
        static readonly IntPtr gcPointer = Marshal.GetFunctionPointerForDelegate(gcFunction);

        readonly List<LuaCSFunction> trampolines = new List<LuaCSFunction>();
        readonly Dictionary<Type, int> metaMap = new Dictionary<Type, int>();
        readonly Dictionary<Type, int> metaCache = new Dictionary<Type, int>();
        readonly Dictionary<long, WeakReference<LuaDelegate>> delegateMap = new Dictionary<long, WeakReference<LuaDelegate>>();
        readonly Queue<LuaBaseRef> disposeQueue = new Queue<LuaBaseRef>();
        readonly Queue<int> finalizedRefs = new Queue<int>();
        readonly List<string> searchPaths = new List<string>();
        int wrapRef, indexRef, newindexRef, staticRef, traceRef, uboxRef, objectMetaRef;
        bool started;

        public LuaState()
        {
            L = LuaDLL.luaL_newstate();
            LuaDLL.luaL_openlibs(L);
            stateMap[L] = this;
            if (mainState == null) mainState = this;
            LuaDLL.lua_createtable(L, 0, 1);
            LuaDLL.lua_pushstring(L, "__mode");
            LuaDLL.lua_pushstring(L, "v");
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushvalue(L, -1);
            LuaDLL.lua_setmetatable(L, -2);
            uboxRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
            LuaDLL.lua_getglobal(L, "debug");
            LuaDLL.lua_pushstring(L, "traceback");
            LuaDLL.lua_rawget(L, -2);
            traceRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
            LuaDLL.lua_pop(L, 1);
            LoadChunk(Encoding.UTF8.GetBytes(Prelude), "tolua");
            LuaDLL.lua_pushlightuserdata(L, ErrorMarker);
            LuaDLL.lua_pushcclosure(L, Trampoline(GetTypeByName), 0);
            LuaDLL.lua_pushcclosure(L, Trampoline(Print), 0);
            PCallTop(3, 4);
            staticRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
            newindexRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
            indexRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
            wrapRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
            objectMetaRef = NewMetatable(typeof(object));
            metaMap[typeof(object)] = objectMetaRef;
            BeginClass(typeof(EventObject), null);
            RegFunction("__add", EventObject.Add);
            RegFunction("__sub", EventObject.Sub);
            EndClass();
            BeginModule("System");
            System_ObjectWrap.Register(this);
            System_ArrayWrap.Register(this);
            BeginModule("Collections");
            BeginModule("Generic");
            System_Collections_Generic_ListWrap.Register(this);
            EndModule();
            EndModule();
            EndModule();
            BeginModule("UnityEngine");
            UnityEngine_ObjectWrap.Register(this);
            EndModule();
            InitLoader();
            LuaDLL.lua_settop(L, 0);
        }

        public static LuaState Get(IntPtr ptr)
        {
            LuaState state;
            if (mainState != null && mainState.L == ptr) return mainState;
            if (stateMap.TryGetValue(ptr, out state)) return state;
            LuaDLL.lua_rawgeti(ptr, LuaDLL.LUA_REGISTRYINDEX, LuaDLL.LUA_RIDX_MAINTHREAD);
            IntPtr main = LuaDLL.lua_tothread(ptr, -1);
            LuaDLL.lua_pop(ptr, 1);
            return stateMap.TryGetValue(main, out state) ? state : null;
        }

        public void Start()
        {
            // Only sets a flag that nothing here reads, since the prelude already ran in the
            // constructor. ToLua's Start loads its Lua-side libraries, and in the editor its
            // DoString, DoFile and Require throw until Start has run.
            started = true;
        }

        public void AddSearchPath(string fullPath)
        {
            // No check that fullPath is rooted here, unlike ToLua's AddSearchPath, which throws a
            // LuaException for a relative path.
            if (!searchPaths.Contains(fullPath)) searchPaths.Add(fullPath);
            (LuaFileUtils.Instance ?? new LuaFileUtils()).AddSearchPath(fullPath);
        }

        // ---- the trampoline: every C# function reaches Lua through here ----

        static int CollectObject(IntPtr L)
        {
            try
            {
                IntPtr p = LuaDLL.lua_touserdata(L, 1);
                if (p != IntPtr.Zero && Marshal.ReadInt32(p) == UdataMagic)
                {
                    LuaState state = Get(L);
                    if (state != null) state.translator.Remove(Marshal.ReadInt32(p, 4));
                }
            }
            catch (Exception) { }
            return 0;
        }

        /// <summary>A C function pointer for fn that never lets an error or exception cross into Lua's C code:
        /// a failure (a pending error, or a negative result over a message) returns the marker and the message,
        /// which the prelude's wrapper raises as a Lua error.</summary>
        IntPtr Trampoline(LuaCSFunction fn)
        {
            LuaCSFunction t = ptr =>
            {
                int n;
                try { n = fn(ptr); }
                catch (Exception e) { n = LuaDLL.toluaL_exception(ptr, e); }
                string error = LuaDLL.TakePendingError();
                if (error != null) LuaDLL.lua_pushstring(ptr, error);
                else if (n >= 0) return n;
                LuaDLL.lua_pushlightuserdata(ptr, ErrorMarker);
                LuaDLL.lua_insert(ptr, -2);
                return 2;
            };
            trampolines.Add(t);
            return Marshal.GetFunctionPointerForDelegate(t);
        }

        /// <summary>Pushes fn as a Lua function whose C# errors are Lua errors.</summary>
        public void PushCSFunction(LuaCSFunction fn)
        {
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, wrapRef);
            LuaDLL.lua_pushcclosure(L, Trampoline(fn), 0);
            PCallTop(1, 1);
        }

        /// <summary>Calls what is on the stack in protected mode; an error becomes a LuaException.</summary>
        void PCallTop(int nargs, int nresults)
        {
            int errIdx = LuaDLL.lua_gettop(L) - nargs;
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, traceRef);
            LuaDLL.lua_insert(L, errIdx);
            if (LuaDLL.lua_pcall(L, nargs, nresults, errIdx) != 0)
            {
                string msg = LuaDLL.lua_tostring(L, -1);
                LuaDLL.lua_settop(L, errIdx - 1);
                throw new LuaException(msg);
            }
            LuaDLL.lua_remove(L, errIdx);
        }

        static int GetTypeByName(IntPtr L)
        {
            string name = ToLua.CheckString(L, 1);
            Type t = LuaMisc.FindType(name);
            ToLua.Push(L, t);
            return 1;
        }

        static int Print(IntPtr L)
        {
            Debugger.Log(ToLua.CheckString(L, 1));
            return 0;
        }

        // ---- class registration, as the generated wraps call it ----

        int NewMetatable(Type t)
        {
            LuaDLL.lua_createtable(L, 0, 8);
            SetField("__name", t == null ? "" : LuaMisc.GetTypeName(t));
            LuaDLL.lua_pushstring(L, "__index");
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, indexRef);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "__newindex");
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, newindexRef);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "__gc");
            LuaDLL.lua_pushcclosure(L, gcPointer, 0);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "__tostring");
            PushCSFunction(ToLua.op_ToString);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, staticRef);
            LuaDLL.lua_setmetatable(L, -2);
            return LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
        }

        void SetField(string name, string value)
        {
            LuaDLL.lua_pushstring(L, name);
            LuaDLL.lua_pushstring(L, value);
            LuaDLL.lua_rawset(L, -3);
        }

        int GetOrCreateMeta(Type t)
        {
            int r;
            if (!metaMap.TryGetValue(t, out r))
            {
                r = NewMetatable(t);
                metaMap[t] = r;
                metaCache.Clear();
            }
            return r;
        }

        /// <summary>The metatable for an object of type t: its own class's (or its generic definition's, List&lt;&gt;),
        /// else the nearest registered base's.</summary>
        internal int GetMetaReference(Type t)
        {
            int r;
            if (metaCache.TryGetValue(t, out r)) return r;
            r = objectMetaRef;
            for (Type b = t; b != null; b = b.BaseType)
            {
                if (metaMap.TryGetValue(b, out r) || b.IsGenericType && metaMap.TryGetValue(b.GetGenericTypeDefinition(), out r)) break;
                r = objectMetaRef;
            }
            metaCache[t] = r;
            return r;
        }

        /// <summary>Each Begin* pushes a table; true when it also pushed the globals below it (a class outside any module).</summary>
        readonly Stack<bool> frames = new Stack<bool>();

        void BeginTable()
        {
            bool implicitGlobals = frames.Count == 0;
            if (implicitGlobals) LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, LuaDLL.LUA_RIDX_GLOBALS);
            frames.Push(implicitGlobals);
        }

        public void BeginModule(string name)
        {
            if (name == null)
            {
                LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, LuaDLL.LUA_RIDX_GLOBALS);
                frames.Push(false);
                return;
            }
            BeginTable();
            LuaDLL.lua_pushstring(L, name);
            LuaDLL.lua_rawget(L, -2);
            if (LuaDLL.lua_type(L, -1) != LuaTypes.LUA_TTABLE)
            {
                LuaDLL.lua_pop(L, 1);
                LuaDLL.lua_newtable(L);
                LuaDLL.lua_pushstring(L, name);
                LuaDLL.lua_pushvalue(L, -2);
                LuaDLL.lua_rawset(L, -4);
            }
        }

        public void EndModule()
        {
            LuaDLL.lua_pop(L, frames.Pop() ? 2 : 1);
        }

        public int BeginClass(Type t, Type baseType, string name = null)
        {
            BeginTable();
            int r = GetOrCreateMeta(t);
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, r);
            if (baseType != null)
            {
                LuaDLL.lua_pushstring(L, ".base");
                LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, GetOrCreateMeta(baseType));
                LuaDLL.lua_rawset(L, -3);
            }
            LuaDLL.lua_pushstring(L, ".type");
            ToLua.PushObject(L, t);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, name ?? LuaMisc.GetShortName(t));
            LuaDLL.lua_pushvalue(L, -2);
            LuaDLL.lua_rawset(L, -4);
            return r;
        }

        public void EndClass()
        {
            EndModule();
        }

        /// <summary>An enum's table: its values are plain numbers here, read through the wrap's getters.</summary>
        public int BeginEnum(Type t)
        {
            return BeginClass(t, null);
        }

        public void EndEnum()
        {
            EndClass();
        }

        public void BeginStaticLibs(string name)
        {
            BeginTable();
            LuaDLL.lua_createtable(L, 0, 8);
            SetField("__name", name);
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, staticRef);
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_pushstring(L, name);
            LuaDLL.lua_pushvalue(L, -2);
            LuaDLL.lua_rawset(L, -4);
        }

        public void EndStaticLibs()
        {
            EndModule();
        }

        public void RegFunction(string name, LuaCSFunction func)
        {
            LuaDLL.lua_pushstring(L, name);
            PushCSFunction(func);
            LuaDLL.lua_rawset(L, -3);
        }

        void RegAccessor(string table, string name, LuaCSFunction func)
        {
            LuaDLL.lua_pushstring(L, table);
            LuaDLL.lua_rawget(L, -2);
            if (LuaDLL.lua_type(L, -1) != LuaTypes.LUA_TTABLE)
            {
                LuaDLL.lua_pop(L, 1);
                LuaDLL.lua_newtable(L);
                LuaDLL.lua_pushstring(L, table);
                LuaDLL.lua_pushvalue(L, -2);
                LuaDLL.lua_rawset(L, -4);
            }
            LuaDLL.lua_pushstring(L, name);
            PushCSFunction(func);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pop(L, 1);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            if (get != null) RegAccessor(".get", name, get);
            if (set != null) RegAccessor(".set", name, set);
        }

        public void RegConstant(string name, double d)
        {
            LuaDLL.lua_pushstring(L, name);
            LuaDLL.lua_pushnumber(L, d);
            LuaDLL.lua_rawset(L, -3);
        }

        // ---- object userdata ----

        /// <summary>Pushes o on L, the thread the call came with (a coroutine's own stack inside a coroutine).</summary>
        internal void PushObject(IntPtr L, object o)
        {
            int h;
            if (translator.TryGetHandle(o, out h))
            {
                LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, uboxRef);
                if (LuaDLL.lua_rawgeti(L, -1, h) == (int)LuaTypes.LUA_TUSERDATA)
                {
                    LuaDLL.lua_remove(L, -2);
                    return;
                }
                LuaDLL.lua_pop(L, 2);
            }
            h = translator.Add(o);
            IntPtr p = LuaDLL.lua_newuserdatauv(L, (UIntPtr)8, 0);
            Marshal.WriteInt32(p, UdataMagic);
            Marshal.WriteInt32(p, 4, h);
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, GetMetaReference(o.GetType()));
            LuaDLL.lua_setmetatable(L, -2);
            if (!o.GetType().IsValueType)
            {
                LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, uboxRef);
                LuaDLL.lua_pushvalue(L, -2);
                LuaDLL.lua_rawseti(L, -2, h);
                LuaDLL.lua_pop(L, 1);
            }
        }

        /// <summary>The C# object of a userdata pushed by this runtime, else null (isObject false).</summary>
        internal static object ToUserdataObject(IntPtr L, int pos, out bool isObject)
        {
            isObject = false;
            if (LuaDLL.lua_type(L, pos) != LuaTypes.LUA_TUSERDATA || (int)LuaDLL.lua_rawlen(L, pos) != 8) return null;
            IntPtr p = LuaDLL.lua_touserdata(L, pos);
            if (Marshal.ReadInt32(p) != UdataMagic) return null;
            isObject = true;
            return Get(L).translator.Get(Marshal.ReadInt32(p, 4));
        }

        /// <summary>The userdata at pos, pushed by this runtime, holds o from now on (ToLua.SetBack).</summary>
        internal static void SetUserdataObject(IntPtr L, int pos, object o)
        {
            bool isObject;
            ToUserdataObject(L, pos, out isObject);
            if (isObject) Get(L).translator.SetBack(Marshal.ReadInt32(LuaDLL.lua_touserdata(L, pos), 4), o);
        }

        // ---- scripts ----

        void LoadChunk(byte[] buffer, string chunkName)
        {
            if (LuaDLL.luaL_loadbuffer(L, buffer, chunkName) != 0)
            {
                string msg = LuaDLL.lua_tostring(L, -1);
                LuaDLL.lua_pop(L, 1);
                throw new LuaException(msg);
            }
        }

        public void LoadString(string chunk, string chunkName = "LuaState.cs")
        {
            LoadChunk(Encoding.UTF8.GetBytes(chunk), chunkName);
            LuaDLL.lua_pop(L, 1);
        }

        /// <summary>Compiles chunk into a function without running it.</summary>
        public LuaFunction LoadFunction(string chunk, string chunkName)
        {
            LoadChunk(Encoding.UTF8.GetBytes(chunk), chunkName);
            LuaFunction f = ToLua.ToLuaFunction(L, -1);
            LuaDLL.lua_pop(L, 1);
            return f;
        }

        public void DoString(string chunk, string chunkName = "LuaState.cs")
        {
            int top = LuaDLL.lua_gettop(L);
            LoadChunk(Encoding.UTF8.GetBytes(chunk), chunkName);
            PCallTop(0, 0);
            LuaDLL.lua_settop(L, top);
        }

        public void Require(string fileName)
        {
            int top = LuaDLL.lua_gettop(L);
            LuaDLL.lua_getglobal(L, "require");
            LuaDLL.lua_pushstring(L, fileName);
            PCallTop(1, 1);
            LuaDLL.lua_settop(L, top);
        }

        /// <summary>The loader that `require` tries first: a module through LuaFileUtils (files or the game's bundles).</summary>
        static int LoadModule(IntPtr L)
        {
            string name = ToLua.CheckString(L, 1);
            string file = name.Replace('.', '/');
            byte[] buffer = (LuaFileUtils.Instance ?? new LuaFileUtils()).ReadFile(file);
            if (buffer == null)
            {
                LuaDLL.lua_pushstring(L, "\n\tno file '" + file + "' in LuaFileUtils");
                return 1;
            }
            if (LuaDLL.luaL_loadbuffer(L, buffer, "@" + file + LuaConst.LuaFileExtension) != 0)
            {
                return LuaDLL.LUA_ERROR_RESULT;
            }
            return 1;
        }

        /// <summary>Puts LoadModule first in package.searchers (ToLua's loader).</summary>
        public void InitLoader()
        {
            int top = LuaDLL.lua_gettop(L);
            LuaDLL.lua_getglobal(L, "table");
            LuaDLL.lua_pushstring(L, "insert");
            LuaDLL.lua_rawget(L, -2);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_pushstring(L, "searchers");
            LuaDLL.lua_rawget(L, -2);
            LuaDLL.lua_remove(L, -2);
            LuaDLL.lua_pushinteger(L, 2);
            PushCSFunction(LoadModule);
            PCallTop(3, 0);
            LuaDLL.lua_settop(L, top);
        }

        // ---- globals and references ----

        /// <summary>Pushes the value at a dotted path from the globals (raw lookups; no metamethod runs).</summary>
        bool PushPath(string fullPath)
        {
            string[] parts = fullPath.Split('.');
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, LuaDLL.LUA_RIDX_GLOBALS);
            for (int i = 0; i < parts.Length; i++)
            {
                if (LuaDLL.lua_type(L, -1) != LuaTypes.LUA_TTABLE)
                {
                    LuaDLL.lua_pop(L, 1);
                    return false;
                }
                LuaDLL.lua_pushstring(L, parts[i]);
                LuaDLL.lua_rawget(L, -2);
                LuaDLL.lua_remove(L, -2);
            }
            return true;
        }

        public LuaFunction GetFunction(string name, bool beLogMiss = true)
        {
            // Each call makes a new LuaFunction with its own registry reference, unlike ToLua,
            // which caches functions by name and hands back the live one.
            if (!PushPath(name)) return null;
            if (LuaDLL.lua_type(L, -1) == LuaTypes.LUA_TFUNCTION)
            {
                return new LuaFunction(LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX), this) { name = name };
            }
            LuaDLL.lua_pop(L, 1);
            if (beLogMiss) Debugger.Log("Lua function {0} not exists", name);
            return null;
        }

        public LuaTable GetTable(string name, bool beLogMiss = true)
        {
            if (!PushPath(name)) return null;
            if (LuaDLL.lua_type(L, -1) == LuaTypes.LUA_TTABLE)
            {
                return new LuaTable(LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX), this) { name = name };
            }
            LuaDLL.lua_pop(L, 1);
            if (beLogMiss) Debugger.Log("Lua table {0} not exists", name);
            return null;
        }

        public object this[string fullPath]
        {
            get
            {
                int top = LuaDLL.lua_gettop(L);
                object o = PushPath(fullPath) ? ToLua.ToVarObject(L, -1) : null;
                LuaDLL.lua_settop(L, top);
                return o;
            }
            set
            {
                int top = LuaDLL.lua_gettop(L);
                int dot = fullPath.LastIndexOf('.');
                bool ok = dot < 0 ? PushPath("_G") : PushPath(fullPath.Substring(0, dot));
                if (ok && LuaDLL.lua_type(L, -1) == LuaTypes.LUA_TTABLE)
                {
                    LuaDLL.lua_pushstring(L, fullPath.Substring(dot + 1));
                    ToLua.Push(L, value);
                    LuaDLL.lua_rawset(L, -3);
                }
                LuaDLL.lua_settop(L, top);
            }
        }

        internal void Unref(int reference)
        {
            if (L != IntPtr.Zero && reference > 0) LuaDLL.luaL_unref(L, LuaDLL.LUA_REGISTRYINDEX, reference);
        }

        /// <summary>Called by a reference's finalizer (another thread): unref'd at the next Collect.</summary>
        internal void EnqueueFinalized(int reference)
        {
            lock (finalizedRefs) finalizedRefs.Enqueue(reference);
        }

        public void DelayDispose(LuaBaseRef br)
        {
            if (br != null) disposeQueue.Enqueue(br);
        }

        public void Collect()
        {
            while (disposeQueue.Count > 0) disposeQueue.Dequeue().Dispose();
            lock (finalizedRefs)
            {
                while (finalizedRefs.Count > 0)
                {
                    int r = finalizedRefs.Dequeue();
                    ForgetFunctionRef(r);
                    Unref(r);
                }
            }
        }

        public void StepCollect()
        {
            LuaDLL.lua_gc(L, (int)LuaGCOptions.LUA_GCSTEP, 0);
        }

        // ---- LuaDelegate cache (DelegateFactory) ----

        static long DelegateKey(LuaFunction func, LuaTable self)
        {
            return ((long)func.GetReference() << 32) | (uint)(self == null ? 0 : self.GetReference());
        }

        public LuaDelegate GetLuaDelegate(LuaFunction func)
        {
            return GetLuaDelegate(func, null);
        }

        public LuaDelegate GetLuaDelegate(LuaFunction func, LuaTable self)
        {
            WeakReference<LuaDelegate> w;
            LuaDelegate d;
            return delegateMap.TryGetValue(DelegateKey(func, self), out w) && w.TryGetTarget(out d) ? d : null;
        }

        public void AddLuaDelegate(LuaDelegate target, LuaFunction func)
        {
            AddLuaDelegate(target, func, null);
        }

        public void AddLuaDelegate(LuaDelegate target, LuaFunction func, LuaTable self)
        {
            if (target != null) delegateMap[DelegateKey(func, self)] = new WeakReference<LuaDelegate>(target);
        }

        // ---- thin stack API (LuaState's Lua* members) ----

        public int LuaGetTop() { return LuaDLL.lua_gettop(L); }
        public void LuaSetTop(int top) { LuaDLL.lua_settop(L, top); }
        public void LuaPop(int n) { LuaDLL.lua_pop(L, n); }
        public LuaTypes LuaType(int idx) { return LuaDLL.lua_type(L, idx); }
        public void LuaPushNil() { LuaDLL.lua_pushnil(L); }
        public void LuaCreateTable(int narr = 0, int nrec = 0) { LuaDLL.lua_createtable(L, narr, nrec); }
        public void LuaRawGetI(int idx, int n) { LuaDLL.lua_rawgeti(L, idx, n); }
        public void LuaRawSetI(int idx, int n) { LuaDLL.lua_rawseti(L, idx, n); }
        public void LuaRawSet(int idx) { LuaDLL.lua_rawset(L, idx); }

        public void Push(string s) { LuaDLL.lua_pushstring(L, s); }
        public void Push(double d) { LuaDLL.lua_pushnumber(L, d); }
        public void Push(int n) { LuaDLL.lua_pushinteger(L, n); }
        public void Push(uint n) { LuaDLL.lua_pushinteger(L, n); }
        public void Push(long n) { LuaDLL.lua_pushinteger(L, n); }
        public void Push(ulong n) { LuaDLL.tolua_pushuint64(L, n); }

        /// <summary>Calls the global function funcName (if there is one) with no arguments.</summary>
        public void Call(string funcName, bool beLogMiss)
        {
            LuaFunction func = GetFunction(funcName, beLogMiss);
            if (func == null) return;
            func.Call();
            func.Dispose();
        }

        public void Call<T1>(string funcName, T1 arg1, bool beLogMiss)
        {
            LuaFunction func = GetFunction(funcName, beLogMiss);
            if (func == null) return;
            func.Call(arg1);
            func.Dispose();
        }

        public T CheckValue<T>(int stackPos) { return StackTraits<T>.Check(L, stackPos); }
        public LuaTable CheckLuaTable(int stackPos) { return ToLua.CheckLuaTable(L, stackPos); }

        public void ParseLuaTableOnStackTop(LuaTableParseCallback callback, object userData = null)
        {
            LuaStateUtils.ParseLuaTableOnStackTop(this, callback, userData);
        }

        public void stackDump()
        {
            int top = LuaDLL.lua_gettop(L);
            StringBuilder sb = new StringBuilder("lua stack:");
            for (int i = 1; i <= top; i++) sb.Append(' ').Append(LuaDLL.luaL_typename(L, i));
            Debugger.Log(sb.ToString());
        }

        public void Dispose()
        {
            if (L == IntPtr.Zero) return;
            IntPtr p = L;
            LuaDLL.lua_close(p);
            stateMap.Remove(p);
            if (mainState == this) mainState = null;
            L = IntPtr.Zero;
            trampolines.Clear();
        }
    }
}
