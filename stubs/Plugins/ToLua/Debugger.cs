// Stand-in for ToLua's Debugger: its log goes to the engine's Debug.
using System;

namespace LuaInterface
{
    public static partial class Debugger
    {
        public static void Log(string msg, params object[] args)
        {
            UnityEngine.Debug.Log(args.Length > 0 ? string.Format(msg, args) : msg);
        }

        public static void LogError(string msg, params object[] args)
        {
            UnityEngine.Debug.LogError(args.Length > 0 ? string.Format(msg, args) : msg);
        }
    }

}
