using System;
using GameFramework;
using GameFramework.Resource;
using GameFramework.Event;
using GameFramework.Download;
using GameFramework.Procedure;
using PathologicalGames;
using UnityEngine.Profiling;
using UnityEngine;
using LuaInterface;
using GameFramework.WebStream;
using Object = UnityEngine.Object;
using PoolSystem;
using Utility.Coroutine;
using Logger;
using Common;

namespace Common
{
    public static class WeakPtrUtils
    {
        /// <summary>
        /// True only for a non-null pointer whose target is still valid.
        /// </summary>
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
