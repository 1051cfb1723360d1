// Stand-in for ToLua's LuaConst: the script folders and switches (set by the game's start).
public static partial class LuaConst
{
    public static string luaDir = "lua";
    public static string toluaDir = "ToLua";
    public static string luaResDir = "lua";
    public static string luaDataDir = "data";
    public static string zbsDir = "";
    public static string LuaFileExtension = ".lua";
    /// <summary>Scripts follow the game's data into bundles (DataLoader.s_data_from_bundle); an editor check turns this off.</summary>
    public static bool loadFromBundle = true;
    public static bool enableLuaLooper = true;
    public static bool enableStepCollect = false;
    public static bool openLuaDebugger = false;
}
