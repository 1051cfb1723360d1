/*
 * Singleton store of int, double, string and Int64 arrays keyed by integer id, with one dictionary
 * per element type. InitGlobalVariableCount must run first, since every dictionary is null until
 * it does. Calling it again discards all defined arrays.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Common
{
    //Global常量
    public class EvalFunctionGlobalVariable : Singleton<EvalFunctionGlobalVariable>
    {
        Dictionary<int, int[]> m_GlobalInt32Array;
        Dictionary<int, double[]> m_GlobalDoubleArray;
        Dictionary<int, string[]> m_GlobalStringArray;
        Dictionary<int, Int64[]> m_GlobalInt64Array;

        /// <summary>
        /// count is only the initial capacity of each dictionary, not a limit on how many ids can
        /// be defined.
        /// </summary>
        public void InitGlobalVariableCount(int count)
        {
            m_GlobalInt32Array = new Dictionary<int, int[]>(count);
            m_GlobalDoubleArray = new Dictionary<int, double[]>(count);
            m_GlobalStringArray = new Dictionary<int, string[]>(count);
            m_GlobalInt64Array = new Dictionary<int, Int64[]>(count);
        }

        /// <summary>
        /// Defining an id that already exists overwrites its array; the same holds for each
        /// overload.
        /// </summary>
        public void DefineGlobalVariable(int id, int[] val)
        {
            m_GlobalInt32Array[id] = val;
        }

        public void DefineGlobalVariable(int id, double[] val)
        {
            m_GlobalDoubleArray[id] = val;
        }

        public void DefineGlobalVariable(int id, string[] val)
        {
            m_GlobalStringArray[id] = val;
        }

        public void DefineGlobalVariable(int id, Int64[] val)
        {
            m_GlobalInt64Array[id] = val;
        }

        /// <summary>
        /// The getters index the dictionary directly, so an undefined id throws
        /// KeyNotFoundException rather than returning null.
        /// </summary>
        public int[] GetGlobalInt32Array(int id)
        {
            return m_GlobalInt32Array[id];
        }

        public double[] GetGlobalDoubleArray(int id)
        {
            return m_GlobalDoubleArray[id];
        }

        public string[] GetGlobalStringArray(int id)
        {
            return m_GlobalStringArray[id];
        }

        public Int64[] GetGlobalIntArray(int id)
        {
            return m_GlobalInt64Array[id];
        }

        /// <summary>
        /// Linear scan of the array stored under id, returning true on the first element whose
        /// CompareTo(val) is 0. An empty array gives false, and an unknown id throws like the
        /// getters.
        /// </summary>
        private bool IsGlobalArrayContains<T>(int id, T val,Dictionary<int, T[]> container) where T:IComparable<T>
        {
            T[] arr = container[id];
            for (var i = 0; i < arr.Length; ++i)
            {
                if (arr[i].CompareTo(val) == 0)
                {
                    return true;
                }
            }

            return false;
        }
        
        public bool IsGlobalArrayContains(int id, int val)
        {
            return IsGlobalArrayContains(id, val, m_GlobalInt32Array);
        }

        public bool IsGlobalArrayContains(int id, Int64 val)
        {
            return IsGlobalArrayContains(id, val, m_GlobalInt64Array);
        }

        public bool IsGlobalArrayContains(int id, String val)
        {
            return IsGlobalArrayContains(id, val, m_GlobalStringArray);
        }
    }
}
