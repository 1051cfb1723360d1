// Stand-in for the project's change to ToLua's LuaFunction: it is the game's Common.IScriptFunction (the script function
// that the Common library and the Lua UI classes call), so a script table of the game can be pushed as an argument.
namespace LuaInterface
{
    public partial class LuaFunction : Common.IScriptFunction
    {
        public void Push(UnityEngine.Object o) { ToLua.Push(L, o); ++argCount; }
        public void Push(Common.IScriptIntKeyObject table) { table.PushSelf(); ++argCount; }
        public void Push(Common.IScriptStringKeyObject table) { table.PushSelf(); ++argCount; }
    }
}
