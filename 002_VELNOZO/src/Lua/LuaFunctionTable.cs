/*
 * Caches functions from one Lua table in a fixed array of numbered slots, so C# code can call them
 * by index without looking them up by name. SetMethod fills a slot, either by fetching a named
 * function from the held table or by storing one it is given. The Call overloads run a slot and
 * report whether it held a function. The CallIntRet overloads expect a filled slot and return the
 * function's int result. Dispose releases the table and every cached function, and any call made
 * after that throws.
 */
using System;
using LuaInterface;
using UnityEngine;

namespace Lua
{
    public class LuaFunctionTable : IDisposable
    {
        private LuaTable _luaRefTable;

        /// <summary>
        /// The slot count is fixed when the object is built, and an index outside 0 to
        /// methodcount-1 throws IndexOutOfRangeException in every accessor.
        /// </summary>
        private LuaFunction[] _luaFunctions;

        public LuaFunctionTable(LuaTable table, int methodcount)
        {
            // The table passed in is kept as given and is disposed by Dispose.
            this._luaRefTable = table;
            this._luaFunctions = new LuaFunction[methodcount];
        }

        public LuaTable GetLuaTable()
        {
            return this._luaRefTable;
        }

        public void Dispose()
        {
            this.DODispose();
            GC.SuppressFinalize(this);
        }

        protected void DODispose()
        {
            // A null table means the object was already disposed, so a second Dispose returns here
            // and does nothing.
            if (this._luaRefTable == null)
                return;
            this._luaRefTable.Dispose();
            this._luaRefTable = null;
            if (this._luaFunctions == null)
                return;
            // Empty slots are skipped, and every filled slot is disposed. This includes functions
            // stored through SetMethod(int, LuaFunction), which are released together with this
            // object.
            for (int index = 0; index < this._luaFunctions.Length; ++index)
            {
                if (this._luaFunctions[index] != null)
                    this._luaFunctions[index].Dispose();
            }
            this._luaFunctions = null;
        }

        /// <summary>
        /// Pushes the held table onto the Lua stack. This throws once the object has been disposed.
        /// </summary>
        public void PushSelf()
        {
            this._luaRefTable.Push();
        }

        public bool Call(int index)
        {
            LuaFunction luaFunction = this._luaFunctions[index];
            // An empty slot returns false instead of throwing, so a missing handler is skipped
            // without error; every Call overload below follows this pattern.
            if (luaFunction == null)
                return false;
            luaFunction.Call();
            return true;
        }

        public bool Call<T0>(int index, T0 arg0)
        {
            LuaFunction luaFunction = this._luaFunctions[index];
            if (luaFunction == null)
                return false;
            luaFunction.Call<T0>(arg0);
            return true;
        }

        public bool Call<T0, T1>(int index, T0 arg0, T1 arg1)
        {
            LuaFunction luaFunction = this._luaFunctions[index];
            if (luaFunction == null)
                return false;
            luaFunction.Call<T0, T1>(arg0, arg1);
            return true;
        }

        public bool Call<T0, T1, T2>(int index, T0 arg0, T1 arg1, T2 arg2)
        {
            LuaFunction luaFunction = this._luaFunctions[index];
            if (luaFunction == null)
                return false;
            luaFunction.Call<T0, T1, T2>(arg0, arg1, arg2);
            return true;
        }

        public bool Call<T0, T1, T2, T3>(int index, T0 arg0, T1 arg1, T2 arg2, T3 arg3)
        {
            LuaFunction luaFunction = this._luaFunctions[index];
            if (luaFunction == null)
                return false;
            luaFunction.Call<T0, T1, T2, T3>(arg0, arg1, arg2, arg3);
            return true;
        }

        public bool Call<T0, T1, T2, T3, T4>(int index, T0 arg0, T1 arg1, T2 arg2, T3 arg3, T4 arg4)
        {
            LuaFunction luaFunction = this._luaFunctions[index];
            if (luaFunction == null)
                return false;
            luaFunction.Call<T0, T1, T2, T3, T4>(arg0, arg1, arg2, arg3, arg4);
            return true;
        }

        public LuaFunction GetMethod(int index)
        {
            return this._luaFunctions[index];
        }

        public void SetMethod(int index, LuaFunction func)
        {
            // Replaces any function already in the slot without disposing it.
            this._luaFunctions[index] = func;
        }

        public void SetMethod(int index, string funcname)
        {
            // When the table has no function with that name, the slot keeps whatever it held
            // before and is not cleared.
            LuaFunction luaFunction = this._luaRefTable.GetLuaFunction(funcname);
            if (luaFunction == null)
                return;
            this._luaFunctions[index] = luaFunction;
        }

        public bool Callable(int index)
        {
            // Check this before calling CallIntRet, because CallIntRet, unlike Call, does not test
            // for an empty slot.
            return this._luaFunctions[index] != null;
        }

        public int CallIntRet(int index)
        {
            // Invoke reads one int from the Lua return value, and an empty slot throws
            // NullReferenceException here. The overloads below add arguments but work the same
            // way.
            return this._luaFunctions[index].Invoke<int>();
        }

        public int CallIntRet<T0>(int index, T0 arg0)
        {
            return this._luaFunctions[index].Invoke<T0, int>(arg0);
        }

        public int CallIntRet<T0, T1>(int index, T0 arg0, T1 arg1)
        {
            return this._luaFunctions[index].Invoke<T0, T1, int>(arg0, arg1);
        }

        public int CallIntRet<T0, T1, T2>(int index, T0 arg0, T1 arg1, T2 arg2)
        {
            return this._luaFunctions[index].Invoke<T0, T1, T2, int>(arg0, arg1, arg2);
        }

        public int CallIntRet<T0, T1, T2, T3>(int index, T0 arg0, T1 arg1, T2 arg2, T3 arg3)
        {
            return this._luaFunctions[index].Invoke<T0, T1, T2, T3, int>(arg0, arg1, arg2, arg3);
        }

        public int CallIntRet<T0, T1, T2, T3, T4>(int index, T0 arg0, T1 arg1, T2 arg2, T3 arg3, T4 arg4)
        {
            return this._luaFunctions[index].Invoke<T0, T1, T2, T3, T4, int>(arg0, arg1, arg2, arg3, arg4);
        }

        public int CallIntRet<T0, T1, T2, T3, T4, T5>(
          int index,
          T0 arg0,
          T1 arg1,
          T2 arg2,
          T3 arg3,
          T4 arg4,
          T5 arg5)
        {
            return this._luaFunctions[index].Invoke<T0, T1, T2, T3, T4, T5, int>(arg0, arg1, arg2, arg3, arg4, arg5);
        }

        public int CallIntRet<T0, T1, T2, T3, T4, T5, T6>(
          int index,
          T0 arg0,
          T1 arg1,
          T2 arg2,
          T3 arg3,
          T4 arg4,
          T5 arg5,
          T6 arg6)
        {
            return this._luaFunctions[index].Invoke<T0, T1, T2, T3, T4, T5, T6, int>(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
        }
    }
}
