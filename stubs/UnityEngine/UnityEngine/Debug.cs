// Stand-in for Unity's UnityEngine.Debug and Debug.unityLogger: messages go to the console (logs to
// standard output, warnings and errors to standard error) and to Application.logMessageReceived
// (and ...Threaded) with a stack trace. Assert is compiled only with UNITY_ASSERTIONS, as in Unity.
using System;
using System.Diagnostics;

namespace UnityEngine
{
    public interface ILogger
    {
        bool logEnabled { get; set; }
        bool IsLogTypeAllowed(LogType logType);
    }

    public partial class Logger : ILogger
    {
        public bool logEnabled { get; set; } = true;
        public LogType filterLogType { get; set; } = LogType.Log;

        public bool IsLogTypeAllowed(LogType logType)
        {
            if (!logEnabled)
            {
                return false;
            }
            if (logType == LogType.Exception)
            {
                return true;
            }
            if (filterLogType == LogType.Exception)
            {
                return false;
            }
            return logType <= filterLogType;
        }
    }

    public static partial class Debug
    {
        private static readonly Logger s_Logger = new Logger();

        public static ILogger unityLogger
        {
            get { return s_Logger; }
        }

        public static void Log(object message)
        {
            Write(LogType.Log, message, null);
        }

        public static void Log(object message, Object context)
        {
            // The context argument is ignored here, as in every overload that takes one. Unity
            // uses the context to link the console entry to that object.
            Write(LogType.Log, message, null);
        }

        public static void LogFormat(string format, params object[] args)
        {
            Write(LogType.Log, string.Format(format, args), null);
        }

        public static void LogFormat(Object context, string format, params object[] args)
        {
            Write(LogType.Log, string.Format(format, args), null);
        }

        public static void LogWarning(object message)
        {
            Write(LogType.Warning, message, null);
        }

        public static void LogWarningFormat(string format, params object[] args)
        {
            Write(LogType.Warning, string.Format(format, args), null);
        }

        public static void LogError(object message)
        {
            Write(LogType.Error, message, null);
        }

        public static void LogErrorFormat(string format, params object[] args)
        {
            Write(LogType.Error, string.Format(format, args), null);
        }

        public static void LogErrorFormat(Object context, string format, params object[] args)
        {
            Write(LogType.Error, string.Format(format, args), null);
        }

        public static void LogException(Exception exception)
        {
            Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.ToString());
        }

        [Conditional("UNITY_ASSERTIONS")]
        public static void Assert(bool condition)
        {
            if (!condition)
            {
                Write(LogType.Assert, "Assertion failed", null);
            }
        }

        [Conditional("UNITY_ASSERTIONS")]
        public static void Assert(bool condition, object message)
        {
            if (!condition)
            {
                Write(LogType.Assert, message, null);
            }
        }

        private static void Write(LogType type, object message, string stackTrace)
        {
            if (!s_Logger.IsLogTypeAllowed(type))
            {
                return;
            }
            string text = message == null ? "Null" : message.ToString();
            if (stackTrace == null)
            {
                // Plain logs get an empty stack trace here, while Unity by default passes a script
                // stack trace for them too. The other types get a trace that starts above this
                // method and the public Debug method that called it (the 2 skipped frames).
                stackTrace = type == LogType.Log ? "" : new StackTrace(2, true).ToString();
            }
            if (type == LogType.Log)
            {
                Console.Out.WriteLine(text);
            }
            else
            {
                Console.Error.WriteLine(type + ": " + text);
                if (type == LogType.Exception)
                {
                    Console.Error.WriteLine(stackTrace);
                }
            }
            Application.RaiseLog(text, stackTrace, type);
        }

        internal static void ResetState()
        {
            s_Logger.logEnabled = true;
            s_Logger.filterLogType = LogType.Log;
        }
    }
}
