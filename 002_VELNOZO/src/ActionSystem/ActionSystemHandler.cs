/*
 * Holds global variables for action evaluation in static dictionaries keyed by an int ID, with one
 * dictionary per scalar type and one per list type. ActionEvalVariable compares an input against a
 * stored scalar and tests whether a stored list contains an input. ActionEvalInterface writes
 * those dictionaries and also forwards eval-manager registration to the ActionEvalManagerGroup
 * singleton. An ID must be set before any Compare or Contains reads it, because reads use the
 * dictionary indexer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using EntitySystem;
using Common;

namespace ActionSystem
{
    namespace ActionEvalSystem
    {
        public static class ActionEvalVariable
        {
            /// <summary>
            /// Each type has its own table, so the same ID can hold an int, a float and a list at
            /// once without clashing. The tables are static, so values last for the whole process
            /// and every caller sees the same ones.
            /// </summary>
            public static Dictionary<int, int> s_GlobalVariable_int = new Dictionary<int, int>();
            public static Dictionary<int, uint> s_GlobalVariable_uint = new Dictionary<int, uint>();
            public static Dictionary<int, long> s_GlobalVariable_long = new Dictionary<int, long>();
            public static Dictionary<int, ulong> s_GlobalVariable_ulong = new Dictionary<int, ulong>();
            public static Dictionary<int, float> s_GlobalVariable_float = new Dictionary<int, float>();
            public static Dictionary<int, string> s_GlobalVariable_string = new Dictionary<int, string>();

            public static Dictionary<int, List<int>> s_GlobalVariable_List_int = new Dictionary<int, List<int>>();
            public static Dictionary<int, List<uint>> s_GlobalVariable_List_uint = new Dictionary<int, List<uint>>();
            public static Dictionary<int, List<long>> s_GlobalVariable_List_long = new Dictionary<int, List<long>>();
            public static Dictionary<int, List<ulong>> s_GlobalVariable_List_ulong = new Dictionary<int, List<ulong>>();
            public static Dictionary<int, List<float>> s_GlobalVariable_List_float = new Dictionary<int, List<float>>();
            public static Dictionary<int, List<string>> s_GlobalVariable_List_string = new Dictionary<int, List<string>>();


            /// <summary>
            /// Returns the stored value's CompareTo against input: negative when the stored value
            /// is smaller, zero when equal, positive when larger. With stored 5 and input 7 the
            /// result is negative. An ID that was never set throws KeyNotFoundException.
            /// </summary>
            public static int Compare(int globalVarID, int input)
            {
                return s_GlobalVariable_int[globalVarID].CompareTo(input);
            }

            public static int Compare(int globalVarID, uint input)
            {
                return s_GlobalVariable_uint[globalVarID].CompareTo(input);
            }

            public static int Compare(int globalVarID, long input)
            {
                return s_GlobalVariable_long[globalVarID].CompareTo(input);
            }

            public static int Compare(int globalVarID, ulong input)
            {
                return s_GlobalVariable_ulong[globalVarID].CompareTo(input);
            }

            /// <summary>
            /// The float comparison is exact, so it returns zero only when the input is the very
            /// same float value.
            /// </summary>
            public static int Compare(int globalVarID, float input)
            {
                return s_GlobalVariable_float[globalVarID].CompareTo(input);
            }

            public static int Compare(int globalVarID, string input)
            {
                // A null input makes string.CompareTo return a positive value, while a stored null
                // string throws instead.
                return s_GlobalVariable_string[globalVarID].CompareTo(input);
            }

            /// <summary>
            /// Membership uses List.Contains with default equality, scanning the list in order. An
            /// unset ID throws KeyNotFoundException.
            /// </summary>
            public static bool Contains(int globalVarID, int input)
            {
                return s_GlobalVariable_List_int[globalVarID].Contains(input);
            }

            public static bool Contains(int globalVarID, uint input)
            {
                return s_GlobalVariable_List_uint[globalVarID].Contains(input);
            }

            public static bool Contains(int globalVarID, long input)
            {
                return s_GlobalVariable_List_long[globalVarID].Contains(input);
            }

            public static bool Contains(int globalVarID, ulong input)
            {
                return s_GlobalVariable_List_ulong[globalVarID].Contains(input);
            }

            public static bool Contains(int globalVarID, float input)
            {
                return s_GlobalVariable_List_float[globalVarID].Contains(input);
            }

            public static bool Contains(int globalVarID, string input)
            {
                return s_GlobalVariable_List_string[globalVarID].Contains(input);
            }
        }
        /// <summary>
        /// Every setter logs a warning on each call and then still writes the value, overwriting
        /// whatever the ID held.
        /// </summary>
        public static class ActionEvalInterface
        {
            public static void Set_GlobalVariable_int(int key, int value)
            {
                Debug.LogWarning("EvalFunctionGlobalVariable instead");
                // Indexer assignment adds a new ID or replaces the old value, so setting the same
                // ID twice keeps the last value.
                ActionEvalVariable.s_GlobalVariable_int[key] = value;
            }

            public static void Set_GlobalVariable_uint(int key, uint value)
            {
                Debug.LogWarning("EvalFunctionGlobalVariable instead");
                ActionEvalVariable.s_GlobalVariable_uint[key] = value;
            }

            public static void Set_GlobalVariable_long(int key, long value)
            {
                Debug.LogWarning("EvalFunctionGlobalVariable instead");
                ActionEvalVariable.s_GlobalVariable_long[key] = value;
            }

            public static void Set_GlobalVariable_float(int key, float value)
            {
                Debug.LogWarning("EvalFunctionGlobalVariable instead");
                ActionEvalVariable.s_GlobalVariable_float[key] = value;
            }

            public static void Set_GlobalVariable_string(int key, string value)
            {
                Debug.LogWarning("use EvalFunctionGlobalVariable instead");
                ActionEvalVariable.s_GlobalVariable_string[key] = value;
            }

            /// <summary>
            /// The array is copied into a new list, so later changes to the array leave the stored
            /// list unchanged. A null array throws ArgumentNullException from the List constructor.
            /// </summary>
            public static void Set_GlobalVariable_List_int(int key, int[] value)
            {
                Debug.LogWarning("use EvalFunctionGlobalVariable instead");
                ActionEvalVariable.s_GlobalVariable_List_int[key] = new List<int>(value);
            }

            public static void Set_GlobalVariable_List_uint(int key, uint[] value)
            {
                Debug.LogWarning("use EvalFunctionGlobalVariable instead");
                ActionEvalVariable.s_GlobalVariable_List_uint[key] = new List<uint>(value);
            }

            public static void Set_GlobalVariable_List_long(int key, long[] value)
            {
                Debug.LogWarning("use EvalFunctionGlobalVariable instead");
                ActionEvalVariable.s_GlobalVariable_List_long[key] = new List<long>(value);
            }

            public static void Set_GlobalVariable_List_ulong(int key, ulong[] value)
            {
                Debug.LogWarning("use EvalFunctionGlobalVariable instead");
                ActionEvalVariable.s_GlobalVariable_List_ulong[key] = new List<ulong>(value);
            }

            public static void Set_GlobalVariable_List_float(int key, float[] value)
            {
                Debug.LogWarning("use EvalFunctionGlobalVariable instead");
                ActionEvalVariable.s_GlobalVariable_List_float[key] = new List<float>(value);
            }

            public static void Set_GlobalVariable_List_string(int key, string[] value)
            {
                Debug.LogWarning("use EvalFunctionGeneric instead");
                ActionEvalVariable.s_GlobalVariable_List_string[key] = new List<string>(value);
            }

            /// <summary>
            /// Writes nothing into the variable tables; it only forwards the name and action to
            /// SetEvalManager on the shared ActionEvalManagerGroup instance.
            /// </summary>
            public static void Set_ActionEvalManager(string name, string action)
            {
                Debug.LogWarning("use EvalFunctionGeneric instead");
                Common.SharedSingletonBehaviour<ActionEvalManagerGroup>.Instance.SetEvalManager(name, action);
            }
        }
    }
}
