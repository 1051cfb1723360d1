// Stand-in for ToLua's LuaConst: the script folders and switches (set by the game's start).
public static partial class LuaConst
{
    public static string luaDir = "lua";
    public static string toluaDir = "ToLua";
    public static string luaResDir = "lua";
    public static string luaDataDir = "data";
    public static string zbsDir = "";
    public static string LuaFileExtension = ".lua";
    public static bool loadFromBundle = false;
    public static bool enableLuaLooper = true;
    public static bool enableStepCollect = false;
    public static bool openLuaDebugger = false;
}
