// Stand-in for ToLua's LuaClient: the MonoBehaviour that owns the main LuaState, binds the wraps, starts the looper
// and runs the entry script's Main (LuaManager derives from it).
using System.Collections;
using LuaInterface;
using UnityEngine;

public partial class LuaClient : MonoBehaviour
{
    public static LuaClient Instance { get; protected set; }

    protected LuaState luaState = null;
    protected LuaLooper loop = null;
    protected LuaFunction levelLoaded = null;

    public static LuaState GetMainState()
    {
        return Instance == null ? null : Instance.luaState;
    }

    protected virtual LuaFileUtils InitLoader()
    {
        return LuaFileUtils.Instance ?? new LuaFileUtils();
    }

    /// <summary>The standard libraries are opened with the state; a subclass adds its own here.</summary>
    protected virtual void OpenLibs()
    {
    }

    /// <summary>cjson: encode and decode JSON between Lua tables and text.</summary>
    protected void OpenCJson()
    {
        LuaCJson.Open(luaState);
    }

    protected virtual void Bind()
    {
        IEnumerator binding = LuaBinder.Bind(luaState);
        while (binding != null && binding.MoveNext()) { }
        DelegateFactory.Init();
        LuaCoroutine.Register(luaState, this);
    }

    public virtual void Init()
    {
        InitLoader();
        luaState = new LuaState();
        UnityEngine.SceneManagement.SceneManager.sceneLoaded += OnSceneLoaded;
        OpenLibs();
        luaState.LuaSetTop(0);
        Bind();
        LoadLuaFiles();
    }

    protected void Awake()
    {
        Instance = this;
        Init();
    }

    protected virtual void LoadLuaFiles()
    {
        OnLoadFinished();
    }

    protected virtual void OnLoadFinished()
    {
        luaState.Start();
        StartLooper();
        StartMain();
    }

    protected void StartLooper()
    {
        loop = gameObject.AddComponent<LuaLooper>();
        loop.luaState = luaState;
    }

    protected virtual void StartMain()
    {
        luaState.Require("main");
        levelLoaded = luaState.GetFunction("OnLevelWasLoaded", false);
        CallMain();
    }

    /// <summary>Calls the entry script's global Main().</summary>
    protected virtual void CallMain()
    {
        LuaFunction main = luaState.GetFunction("Main");
        if (main == null) return;
        main.Call();
        main.Dispose();
    }

    public virtual void Destroy()
    {
        if (luaState == null) return;
        UnityEngine.SceneManagement.SceneManager.sceneLoaded -= OnSceneLoaded;
        if (loop != null) loop.Destroy();
        loop = null;
        if (levelLoaded != null) levelLoaded.Dispose();
        levelLoaded = null;
        LuaState state = luaState;
        luaState = null;
        state.Dispose();
        if (Instance == this) Instance = null;
    }

    protected void OnDestroy()
    {
        Destroy();
    }

    protected void OnApplicationQuit()
    {
        Destroy();
    }
}
