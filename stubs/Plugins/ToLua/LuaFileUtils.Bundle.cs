// Stand-in for ToLua's LuaFileUtils, its bundle part: with LuaConst.loadFromBundle (set by the game's start from AppConfig
// data_from_bundle, as DataLoader.s_data_from_bundle), a script "a/b" is read through ConfigData.DataLoader.ReadData (a
// bundle's asset "a.b", or an injected file), from the bundles that the game has loaded: "lua/a/b.lua" from binary.ab once
// the game's Lua has loaded it (ResourceHelper.ReLoadBinaryBundle), else, or when it is not there, "tolua/a/b.lua" from
// base.ab, the one bundle that the start loads (DataLoader.LoadStartupBundles) and so the one that holds the boot scripts.
// Null when it is in neither.
namespace LuaInterface
{
    public partial class LuaFileUtils
    {
        partial void ReadFromBundle(string fileName, ref byte[] buffer)
        {
            if (!fileName.EndsWith(LuaConst.LuaFileExtension)) fileName += LuaConst.LuaFileExtension;
            ConfigData.DataLoader loader = ConfigData.DataLoader.Instance;
            foreach (string prefix in new[] { "lua/", "tolua/" })
            {
                if (loader == null || (prefix == "lua/" ? loader.binaryBundle : loader.baseBundle) == null) continue;
                try
                {
                    buffer = ConfigData.DataLoader.ReadData(prefix + fileName);
                    return;
                }
                catch (System.Exception e)
                {
                    Debugger.Log("lua file {0} not in the bundle: {1}", prefix + fileName, e.Message);
                }
            }
        }
    }
}
