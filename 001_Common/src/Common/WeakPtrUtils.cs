/*
 * Null-safe validity check: IsValid is true only for a non-null pointer whose IsVaild reports
 * true.
 */
using System;
using GameFramework;
using UnityEngine.Profiling;
using UnityEngine;
using LuaInterface;
using Object = UnityEngine.Object;
using PoolSystem;
using Common;

namespace Common
{
    public static class WeakPtrUtils
    {
        public static bool IsValid(IWeakPtr ptr)
        {
            if (ptr != null && ptr.IsVaild)
            {
                return true;
            }

            return false;
        }
    }
}
