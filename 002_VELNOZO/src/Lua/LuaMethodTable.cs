/*
 * Wraps a Lua table together with a fixed-size array of its functions, so C# can call table
 * methods by slot number. SetMethod fills the slots, either with a function or by looking up a
 * name in the table. Each call passes the table as the first argument, so it acts as Lua self. The
 * Call overloads return false for an empty slot, while CallIntRet expects the slot to be filled
 * and returns the function's int result. Dispose releases the table and every filled slot.
 */
using System;
using Common;

namespace Lua
{
    public class LuaMethodTable : IScriptIntKeyObject, IDisposable
    {
        /// <summary>
        /// Released by DODispose together with the function slots.
        /// </summary>
        LuaInterface.LuaTable _luaRefTable;
        LuaInterface.LuaFunction[] _luaFunctions;

        /// <summary>
        /// methodcount fixes the slot count for the object's lifetime. With 3, the valid indexes
        /// are 0, 1 and 2, and any other index throws IndexOutOfRangeException.
        /// </summary>
        public LuaMethodTable(LuaInterface.LuaTable table, int methodcount)
        {
            _luaRefTable = table;
            _luaFunctions = new LuaInterface.LuaFunction[methodcount];
        }

        public LuaInterface.LuaTable GetLuaTable()
        {
            return _luaRefTable;
        }

        /// <summary>
        /// A second Dispose is harmless, because DODispose returns once the table is null.
        /// </summary>
        public void Dispose() {
			DODispose();

			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The null table check makes repeated calls no-ops. The table is released before the
		/// function slots.
		/// </summary>
		protected void DODispose ()
		{
            if (_luaRefTable == null)
            {
                return;
            }
			_luaRefTable.Dispose();
			_luaRefTable = null;

			if (_luaFunctions == null)
				return;

			for (int i = 0; i < _luaFunctions.Length; ++i) 
			{
				if( _luaFunctions[i] != null )
					_luaFunctions[i].Dispose();
			}

			_luaFunctions = null;

		}

        /// <summary>
        /// Pushes the wrapped table onto the Lua stack.
        /// </summary>
        public void PushSelf()
        {
            _luaRefTable.Push();            
        }

        /// <summary>
        /// An empty slot returns false without calling anything. An index outside the array still
        /// throws. The table goes first, so a function defined as T:Name() receives it as self.
        /// </summary>
        public bool Call(int index) {
			LuaInterface.LuaFunction func = _luaFunctions [index];
			if (func == null)
				return false;

			func.Call (_luaRefTable);
			return true;
		}

		/// <summary>
		/// Arguments follow the table. For example, Call(2, 5) runs slot 2 as f(table, 5).
		/// </summary>
		public bool Call<T0>(int index,T0 arg0) {
			LuaInterface.LuaFunction func = _luaFunctions [index];
			if (func == null)
				return false;
			
			func.Call (_luaRefTable,arg0);
			return true;
		}

		public bool Call<T0, T1>(int index, T0 arg0, T1 arg1) {
			LuaInterface.LuaFunction func = _luaFunctions [index];
			if (func == null)
				return false;

			func.Call (_luaRefTable,arg0,arg1);
			return true;
		}

		public bool Call<T0, T1, T2>(int index, T0 arg0, T1 arg1, T2 arg2) {
			LuaInterface.LuaFunction func = _luaFunctions [index];
			if( func == null)
				return false;

			func.Call (_luaRefTable,arg0,arg1,arg2);
			return true;
		}
			
		public bool Call<T0, T1, T2, T3>(int index, T0 arg0, T1 arg1, T2 arg2, T3 arg3) {
			LuaInterface.LuaFunction func = _luaFunctions [index];
			if (func == null)
				return false;

			func.Call (_luaRefTable,arg0,arg1,arg2,arg3);
			return true;
		}

		public bool Call<T0, T1, T2, T3, T4>(int index, T0 arg0, T1 arg1, T2 arg2, T3 arg3, T4 arg4) {
			LuaInterface.LuaFunction func = _luaFunctions [index];
			if( func == null)
				return false;

			func.Call (_luaRefTable,arg0,arg1,arg2,arg3,arg4);
			return true;
		}

		public bool Call<T0, T1, T2, T3, T4, T5>(int index, T0 arg0, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5) {
			LuaInterface.LuaFunction func = _luaFunctions [index];
			if (func == null)
				return false;

			func.Call (_luaRefTable,arg0,arg1,arg2,arg3,arg4,arg5);
			return true;
		}

		public bool Call<T0, T1, T2, T3, T4, T5, T6>(int index, T0 arg0, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6) {
			LuaInterface.LuaFunction func = _luaFunctions [index];
			if (func == null)
				return false;

			func.Call (_luaRefTable,arg0,arg1,arg2,arg3,arg4,arg5, arg6);
			return true;
		}

		public bool Call<T0, T1, T2, T3, T4, T5, T6, T7>(int index, T0 arg0, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7) {
			LuaInterface.LuaFunction func = _luaFunctions [index];
			if (func == null)
				return false;

			func.Call (_luaRefTable,arg0,arg1,arg2,arg3,arg4,arg5,arg6,arg7);
			return true;
		}

        /// <summary>
        /// Returns null for a slot that was never filled.
        /// </summary>
        public LuaInterface.LuaFunction GetMethod(int index)
        {
            return _luaFunctions[index];
        }

        /// <summary>
        /// Stores func as given. Passing null empties the slot, so Call then returns false.
        /// </summary>
        public void SetMethod(int index, LuaInterface.LuaFunction func)
        {
            _luaFunctions[index] = func;
        }

        /// <summary>
        /// When the table has no function by that name, the slot is left as it was, so an earlier
        /// assignment stays.
        /// </summary>
        public void SetMethod(int index, string funcname)
        {
            LuaInterface.LuaFunction func = _luaRefTable.GetLuaFunction(funcname);
            if (func != null)
            {
                _luaFunctions[index] = func;
            }
        }

        /// <summary>
        /// Lets callers check a slot before CallIntRet, which does no null check.
        /// </summary>
        public bool Callable(int index)
        {
            return _luaFunctions[index] != null;
        }

        /// <summary>
        /// Unlike Call, an empty slot throws NullReferenceException here. Invoke returns the Lua
        /// result converted to int.
        /// </summary>
        public int CallIntRet(int index)
        {
            return _luaFunctions[index].Invoke<LuaInterface.LuaTable, int>(_luaRefTable);
        }

        /// <summary>
        /// Same as above, with arg0 passed after the table.
        /// </summary>
        public int CallIntRet<T0>(int index, T0 arg0)
        {
            return _luaFunctions[index].Invoke<LuaInterface.LuaTable, T0, int>(_luaRefTable, arg0);
        }

        public int CallIntRet<T0, T1>(int index, T0 arg0, T1 arg1)
        {
            return _luaFunctions[index].Invoke<LuaInterface.LuaTable, T0, T1, int>(_luaRefTable, arg0, arg1);
        }

        public int CallIntRet<T0, T1, T2>(int index, T0 arg0, T1 arg1, T2 arg2)
        {
            return _luaFunctions[index].Invoke<LuaInterface.LuaTable, T0, T1, T2, int>(_luaRefTable, arg0, arg1, arg2);
        }

        public int CallIntRet<T0, T1, T2, T3>(int index, T0 arg0, T1 arg1, T2 arg2, T3 arg3)
        {
            return _luaFunctions[index].Invoke<LuaInterface.LuaTable, T0, T1, T2, T3, int>(_luaRefTable, arg0, arg1, arg2, arg3);
        }

        public int CallIntRet<T0, T1, T2, T3, T4>(int index, T0 arg0, T1 arg1, T2 arg2, T3 arg3, T4 arg4)
        {
            return _luaFunctions[index].Invoke<LuaInterface.LuaTable, T0, T1, T2, T3, T4, int>(_luaRefTable, arg0, arg1, arg2, arg3, arg4);
        }

        public int CallIntRet<T0, T1, T2, T3, T4, T5>(int index, T0 arg0, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5)
        {
            return _luaFunctions[index].Invoke<LuaInterface.LuaTable, T0, T1, T2, T3, T4, T5, int>(_luaRefTable, arg0, arg1, arg2, arg3, arg4, arg5);
        }

        public int CallIntRet<T0, T1, T2, T3, T4, T5, T6>(int index, T0 arg0, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6)
        {
            return _luaFunctions[index].Invoke<LuaInterface.LuaTable, T0, T1, T2, T3, T4, T5, T6, int>(_luaRefTable, arg0, arg1, arg2, arg3, arg4, arg5, arg6);
        }

        public int CallIntRet<T0, T1, T2, T3, T4, T5, T6, T7>(int index, T0 arg0, T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7)
        {
            return _luaFunctions[index].Invoke<LuaInterface.LuaTable, T0, T1, T2, T3, T4, T5, T6, T7, int>(_luaRefTable, arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
        }
    }
}
