// Stand-in for the cjson library that ToLua's LuaClient.OpenCJson opens: cjson.encode(value) and cjson.decode(text),
// on Newtonsoft.Json. Arrays are tables with keys 1..n; JSON null is cjson.null.
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace LuaInterface
{
    public static partial class LuaCJson
    {
        /// <summary>
        /// The module table holds only encode, decode and null, while lua-cjson's own module also
        /// carries functions such as new, encode_sparse_array and encode_max_depth.
        /// </summary>
        public static void Open(LuaState state)
        {
            IntPtr L = state.L;
            int top = LuaDLL.lua_gettop(L);
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "encode");
            state.PushCSFunction(Encode);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "decode");
            state.PushCSFunction(Decode);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "null");
            LuaDLL.lua_pushlightuserdata(L, IntPtr.Zero);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_getglobal(L, "package");
            LuaDLL.lua_pushstring(L, "loaded");
            LuaDLL.lua_rawget(L, -2);
            LuaDLL.lua_pushstring(L, "cjson");
            LuaDLL.lua_pushvalue(L, top + 1);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_settop(L, top);
        }

        static int Encode(IntPtr L)
        {
            LuaDLL.lua_pushstring(L, ToToken(L, 1, 0).ToString(Newtonsoft.Json.Formatting.None));
            return 1;
        }

        static JToken ToToken(IntPtr L, int pos, int depth)
        {
            if (depth > 100) throw new LuaException("Cannot serialise, excessive nesting");
            pos = LuaDLL.lua_absindex(L, pos);
            switch (LuaDLL.lua_type(L, pos))
            {
                // Every light userdata encodes as null here, whereas lua-cjson turns only the null
                // pointer, cjson.null, into null and rejects any other light userdata.
                case LuaTypes.LUA_TNIL: case LuaTypes.LUA_TLIGHTUSERDATA: return JValue.CreateNull();
                case LuaTypes.LUA_TBOOLEAN: return new JValue(LuaDLL.lua_toboolean(L, pos));
                case LuaTypes.LUA_TNUMBER: return LuaDLL.lua_isinteger(L, pos) != 0 ? new JValue(LuaDLL.lua_tointeger(L, pos)) : new JValue(LuaDLL.lua_tonumber(L, pos));
                case LuaTypes.LUA_TSTRING: return new JValue(LuaDLL.lua_tostring(L, pos));
                case LuaTypes.LUA_TTABLE: break;
                default: throw new LuaException("Cannot serialise " + LuaDLL.luaL_typename(L, pos) + ": type not supported");
            }
            int n = (int)LuaDLL.lua_rawlen(L, pos);
            var keys = new List<KeyValuePair<string, JToken>>();
            bool array = true;
            int count = 0;
            LuaDLL.lua_pushnil(L);
            while (LuaDLL.lua_next(L, pos) != 0)
            {
                count++;
                if (LuaDLL.lua_isinteger(L, -2) == 0) array = false;
                string key = LuaDLL.lua_tostring(L, -2);
                keys.Add(new KeyValuePair<string, JToken>(key, ToToken(L, -1, depth + 1)));
                LuaDLL.lua_pop(L, 1);
            }
            // A table with gaps, such as {[1]=1,[3]=3}, becomes an object with string keys here,
            // while lua-cjson encodes such a mildly sparse table as an array padded with null.
            if (array && count == n && n > 0)
            {
                JArray a = new JArray();
                for (int i = 1; i <= n; i++)
                {
                    LuaDLL.lua_rawgeti(L, pos, i);
                    a.Add(ToToken(L, -1, depth + 1));
                    LuaDLL.lua_pop(L, 1);
                }
                return a;
            }
            JObject o = new JObject();
            foreach (var kv in keys) o[kv.Key] = kv.Value;
            return o;
        }

        static int Decode(IntPtr L)
        {
            string text = ToLua.CheckString(L, 1);
            JToken token;
            try { token = JToken.Parse(text); }
            catch (Exception e) { throw new LuaException("Expected value but found invalid token: " + e.Message); }
            Push(L, token);
            return 1;
        }

        static void Push(IntPtr L, JToken t)
        {
            switch (t.Type)
            {
                case JTokenType.Object:
                    LuaDLL.lua_newtable(L);
                    foreach (JProperty p in ((JObject)t).Properties())
                    {
                        LuaDLL.lua_pushstring(L, p.Name);
                        Push(L, p.Value);
                        LuaDLL.lua_rawset(L, -3);
                    }
                    return;
                case JTokenType.Array:
                    LuaDLL.lua_newtable(L);
                    int i = 1;
                    foreach (JToken item in (JArray)t)
                    {
                        Push(L, item);
                        LuaDLL.lua_rawseti(L, -2, i++);
                    }
                    return;
                case JTokenType.Integer: LuaDLL.lua_pushinteger(L, t.Value<long>()); return;
                case JTokenType.Float: LuaDLL.lua_pushnumber(L, t.Value<double>()); return;
                case JTokenType.Boolean: LuaDLL.lua_pushboolean(L, t.Value<bool>()); return;
                case JTokenType.Null: LuaDLL.lua_pushlightuserdata(L, IntPtr.Zero); return;
                case JTokenType.String: LuaDLL.lua_pushstring(L, (string)t); return;
                default: LuaDLL.lua_pushstring(L, t.ToString()); return;
            }
        }
    }
}
