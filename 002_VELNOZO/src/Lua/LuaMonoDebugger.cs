/*
 * Holds a reference to a Lua table on a Unity component, set through SetTable.
 */
using UnityEngine;
using LuaInterface;


namespace Lua
{
    public class LuaMonoDebugger : MonoBehaviour
    {
        LuaTable _luaRefTable = null;

        public void SetTable(LuaTable t)
        {
            _luaRefTable = t;
        }
    }
}
