// Stand-in for ToLua's LuaFileUtils, its bundle part: with LuaConst.loadFromBundle (set by the game's start from AppConfig
// data_from_bundle, as DataLoader.s_data_from_bundle), a script "a/b" is the game's "lua/a/b.lua",
// read through ConfigData.DataLoader.ReadData (the lua bundle, or an injected file). Null when it is not there.
namespace LuaInterface
{
    public partial class LuaFileUtils
    {
        partial void ReadFromBundle(string fileName, ref byte[] buffer)
        {
            if (!fileName.EndsWith(LuaConst.LuaFileExtension)) fileName += LuaConst.LuaFileExtension;
            try
            {
                buffer = ConfigData.DataLoader.ReadData("lua/" + fileName);
            }
            catch (System.Exception e)
            {
                Debugger.Log("lua file {0} not in the bundle: {1}", fileName, e.Message);
                buffer = null;
            }
        }
    }
}
