// Stand-in for ToLua's Debugger: its log (to the console until the engine's Debug is in the build).
using System;

namespace LuaInterface
{
    public static partial class Debugger
    {
        public static void Log(string msg, params object[] args)
        {
            Console.WriteLine(args.Length > 0 ? string.Format(msg, args) : msg);
        }

        public static void LogError(string msg, params object[] args)
        {
            Console.Error.WriteLine(args.Length > 0 ? string.Format(msg, args) : msg);
        }
    }
}
