/*
 * Widget base that adds two Inspector fields: the ExportChildLua flag and the ExportChildName
 * string.
 */
using UnityEngine;
using LuaInterface;
using Lua;

namespace VELNOZO
{
    public class VELNOZOChildWidgetBase : VELNOZOWidgetBase
    {
        public bool ExportChildLua = false;
        public string ExportChildName = "";
    }
}
