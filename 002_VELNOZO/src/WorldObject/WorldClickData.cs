/*
 * Holds an optional Lua click callback and its argument table; IsAvailable is true only while a
 * function is set.
 */
using LuaInterface;

namespace WorldObject
{
    public class WorldClickData
    {
        public bool IsAvailable { get; protected set; }
        public LuaFunction function;
        public LuaTable param;

        public void SetClick(LuaFunction f = null, LuaTable p = null)
        {
            function = f;
            param = p;
            IsAvailable = f != null;
        }

        public void Callback()
        {
            function?.Call(param);
        }
    }
}
