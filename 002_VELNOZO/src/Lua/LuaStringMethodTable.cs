/*
 * Wraps a Lua table and calls its functions by name, caching each function it finds so repeated
 * calls skip the table lookup. The Call overloads resolve through GetMethodWithName, return false
 * when the table has no such function, and pass the table as the first argument so it acts as
 * self. Dispose releases the table and every cached function.
 */
using System;
using System.Collections.Generic;
using Common;

namespace Lua
{
    public class LuaStringMethodTable : IScriptStringKeyObject, IDisposable
    {
        LuaInterface.LuaTable _luaRefTable;
        /// <summary>
        /// Filled lazily by GetMethodWithName, and only with non-null functions. A name the table
        /// lacks is looked up again on every call.
        /// </summary>
        Dictionary<string, LuaInterface.LuaFunction> _luaFunctions = new Dictionary<string, LuaInterface.LuaFunction>();

        public LuaStringMethodTable(LuaInterface.LuaTable table)
        {
            _luaRefTable = table;
        }

        public LuaInterface.LuaTable GetLuaTable()
        {
            return _luaRefTable;
        }

        public void Dispose() {
			DODispose();

			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Returns early once the table is null, so a repeated Dispose does nothing.
		/// </summary>
		protected void DODispose ()
		{
            if (_luaRefTable == null)
                return;

            _luaRefTable.Dispose();
			_luaRefTable = null;

			if( _luaFunctions == null )
				return;

			// Each cached value is non-null, because only found functions are added.
			foreach (var iter in _luaFunctions)
			{
				iter.Value.Dispose();
			}
			_luaFunctions = null;
		}

        public void PushSelf()
        {
            _luaRefTable.Push();
        }

        /// <summary>
        /// Bypasses the cache: each call looks the name up in the table again, and the result is
        /// not stored here.
        /// </summary>
        public IScriptFunction GetFunction(string name)
        {
            return _luaRefTable.GetLuaFunction(name);
        }

        /// <summary>
        /// Example: the first Call("OnShow") looks the name up in the table and caches it, and the
        /// second is served from the dictionary. A missing name returns null and is not cached.
        /// </summary>
        public LuaInterface.LuaFunction GetMethodWithName(string name)
        {
            //先从缓冲中查找
            LuaInterface.LuaFunction func = null;
            if (_luaFunctions.TryGetValue(name, out func))
            {
                return func;
            }
            //如果没有就要进入脚本执行层面了
            func = _luaRefTable.GetLuaFunction(name);
            if (func == null)
                return null;
            //缓冲下来成员函数，下次就不用再进到脚本环境中执行代码了
            _luaFunctions.Add(name, func);
            return func;
        }

        /// <summary>
        /// Returns false when the table has no function by this name. Otherwise it calls the
        /// function with the table as self.
        /// </summary>
        public bool Call(string name)
        {
            LuaInterface.LuaFunction func = GetMethodWithName(name);
            if (func == null)
                return false;

            func.Call(_luaRefTable);
            return true;
        }

        /// <summary>
        /// Arguments follow the table, the same as in the other overloads.
        /// </summary>
        public bool Call<T0>(string name, T0 arg0)
        {
            LuaInterface.LuaFunction func = GetMethodWithName(name);
            if (func == null)
                return false;

            func.Call(_luaRefTable, arg0);
            return true;
        }

        public bool Call<T0, T1>(string name, T0 arg0, T1 arg1)
        {
            LuaInterface.LuaFunction func = GetMethodWithName(name);
            if (func == null)
                return false;

            func.Call(_luaRefTable, arg0, arg1);
            return true;
        }

        public bool Call<T0, T1, T2>(string name, T0 arg0, T1 arg1, T2 arg2)
        {
            LuaInterface.LuaFunction func = GetMethodWithName(name);
            if (func == null)
                return false;

            func.Call(_luaRefTable, arg0, arg1, arg2);
            return true;
        }

        public bool Call<T0, T1, T2, T3>(string name, T0 arg0, T1 arg1, T2 arg2, T3 arg3)
        {
            LuaInterface.LuaFunction func = GetMethodWithName(name);
            if (func == null)
                return false;

            func.Call(_luaRefTable, arg0, arg1, arg2, arg3);
            return true;
        }

        public bool Call<T0, T1, T2, T3, T4>(string name, T0 arg0, T1 arg1, T2 arg2, T3 arg3, T4 arg4)
        {
            LuaInterface.LuaFunction func = GetMethodWithName(name);
            if (func == null)
                return false;

            func.Call(_luaRefTable, arg0, arg1, arg2, arg3, arg4);
            return true;
        }

        public bool Call<T0, T1, T2, T3, T4, T5>(string name, T0 arg0, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5)
        {
            LuaInterface.LuaFunction func = GetMethodWithName(name);
            if (func == null)
                return false;

            func.Call(_luaRefTable, arg0, arg1, arg2, arg3, arg4, arg5);
            return true;
        }

        public bool Call<T0, T1, T2, T3, T4, T5, T6>(string name, T0 arg0, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6)
        {
            LuaInterface.LuaFunction func = GetMethodWithName(name);
            if (func == null)
                return false;

            func.Call(_luaRefTable, arg0, arg1, arg2, arg3, arg4, arg5, arg6);
            return true;
        }
    }
}
