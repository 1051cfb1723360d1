/*
 * Routes Unity log messages into log files and lets other code plug in on-screen toasts, notices
 * and error boxes. Init rotates or deletes the old files and keeps each path whose folder exists
 * or can be made. If either file flag is on, it then starts a LogOutPutThread and subscribes
 * HandleLog to Application.logMessageReceived. HandleLog drops messages below the set level and
 * hands the rest to the thread's writers. The Show methods call static delegates when they are
 * set. Every member is static, so one set of settings applies to every caller.
 */
using UnityEngine;
using System;
using System.Text;
using System.IO;

namespace Common
{
    public class GameLogger : Singleton<GameLogger>
    {
        /// <summary>
        /// Gates ToastLog only; ShowToast and ShowToastOnly ignore it.
        /// </summary>
        public static bool supportToastLog { get; set; }
        /// <summary>
        /// Receives the message and a duration in seconds; while null, toast requests only write to
        /// the Unity log.
        /// </summary>
        public static Action<string, float> showToastAction { get; set; }
        public static Action<string> showNotifyAction { get; set; }
        public static Action<string, string, LogType> showErrorBoxAction { get; set; }

        private const int WriteThreshold = 0;
        /// <summary>
        /// Minimum LoggerLevel value that HandleLog keeps; Init overwrites it only when at least
        /// one file log is enabled.
        /// </summary>
        public static int _printLogLevel = LoggerLevel.LOG;
        private static Application.LogCallback _mCallBack;
        /// <summary>
        /// Invoked for Error, Exception and Assert messages, and only when error file logging is
        /// on.
        /// </summary>
        private static Action _mErrCallBack;
        private static string _logFilename = null;
        private static string _logErrFilename = null;
        
        [HideInInspector]
        public static bool sLogIO = false;
        /// <summary>
        /// Init reads these flags, so they must be set before it runs; the error file log is on by
        /// default and the full log is off.
        /// </summary>
        public static bool enableFileLog = false;
        public static bool enableErrFileLog = true;
        public static bool onlySaveLogString = false;

        /// <summary>
        /// Init creates this only when a file flag is on, and it stays null otherwise. Each method
        /// that touches it first checks a flag or tests for null.
        /// </summary>
        private static LogOutPutThread m_LogFileThread = null;

        private static void RegisterLogCallBack(Application.LogCallback callBack)
        {
            Application.logMessageReceived += callBack;
        }

        /// <summary>
        /// Level filter example: with _printLogLevel at ERROR (3), a Warning maps to 2 and is
        /// dropped, while an Exception maps to 3 and passes.
        /// </summary>
        private static void HandleLog(string logString, string stackTrace, LogType type)
        {
            if (LoggerLevel.GetLoggerLevel(type) < _printLogLevel)
            {
                return;
            }

            if (enableFileLog)
            {
                m_LogFileThread.Log(new LogOutPutThread.LogInfo { m_logContent = logString, m_logTrack = stackTrace, m_logType = type });
            }
            // Every message that passes the level filter goes to the error writer, not only
            // errors; only the callback below is limited to Error, Exception and Assert.
            if (enableErrFileLog)
            {
                m_LogFileThread.LogErr(new LogOutPutThread.LogInfo { m_logContent = logString, m_logTrack = stackTrace, m_logType = type });
                if (type == LogType.Exception || type == LogType.Error || type == LogType.Assert)
                {
                    _mErrCallBack?.Invoke();
                }
            }
        }

        /// <summary>
        /// Closes the writer thread when a file flag is on and Init created one; the field is not
        /// cleared afterwards.
        /// </summary>
        public static void Fini()
        {
            if (enableFileLog || enableErrFileLog)
            {
                if(m_LogFileThread != null)
                {
                    m_LogFileThread.Close();
                }
            }
        }

        /// <summary>
        /// Forwards to the thread's WriteStringBuilder for the normal log only; does nothing when
        /// file logging is off or no thread exists.
        /// </summary>
        public static void WriteLogContentToFile()
        {
            if (enableFileLog && m_LogFileThread != null)
            {
                m_LogFileThread.WriteStringBuilder();
            }
        }

        /// <summary>
        /// Stores the callback only if error file logging is already on, replacing any earlier one;
        /// otherwise the call is ignored.
        /// </summary>
        public static void SetErrLogCallback(Action action)
        {
            if (enableErrFileLog)
                _mErrCallBack = action;
        }

        /// <summary>
        /// Appends synchronously, outside the writer thread, one block made of a dashed line, the
        /// UTC time, another dashed line and the text. Returns early until Init has stored a path.
        /// </summary>
        private static void SaveLogFile(string str, bool force = false)
        {
            if (_logFilename == null)
                return;

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("-----------------------------------------------");
            sb.AppendLine(DateTime.UtcNow.ToString());
            sb.AppendLine("-----------------------------------------------");
            sb.AppendLine(str.ToString());
            File.AppendAllText(_logFilename, sb.ToString());
        }

        private static void SaveErrLogFile(string str, bool force = false)
        {
            if (_logErrFilename == null)
                return;

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("-----------------------------------------------");
            sb.AppendLine(DateTime.UtcNow.ToString());
            sb.AppendLine("-----------------------------------------------");
            sb.AppendLine(str.ToString());
            File.AppendAllText(_logErrFilename, sb.ToString());
        }

        /// <summary>
        /// With file logging on, keeps one backup of the old log before deleting it, replacing any
        /// older backup. For game.log the backup is game_prev.log in the same folder. With file
        /// logging off, the old file is simply deleted.
        /// </summary>
        private static void DelFile(string path)
        {
            if (!File.Exists(path))
                return;
            if(enableFileLog)
            {
                FileInfo fileInfo = new FileInfo(path);
                string prevPath = Path.Combine(fileInfo.DirectoryName, fileInfo.Name.Replace(fileInfo.Extension, "") + "_prev" + fileInfo.Extension);
                if (File.Exists(prevPath))
                {
                    File.Delete(prevPath);
                }
                if (CheckFileSavePath(prevPath))
                {
                    File.Copy(path, prevPath);
                }
            }
            File.Delete(path);
        }

        /// <summary>
        /// Same rotation as DelFile, gated on the error file flag instead.
        /// </summary>
        private static void DelErrFile(string path)
        {
            if (!File.Exists(path))
                return;

            if(enableErrFileLog)
            {
                FileInfo fileInfo = new FileInfo(path);
                string prevPath = Path.Combine(fileInfo.DirectoryName, fileInfo.Name.Replace(fileInfo.Extension, "") + "_prev" + fileInfo.Extension);
                if (File.Exists(prevPath))
                {
                    File.Delete(prevPath);
                }
                if (CheckFileSavePath(prevPath))
                {
                    File.Copy(path, prevPath);
                }
            }
            File.Delete(path);
        }

        /// <summary>
        /// Copies both log files to the desktop, overwriting copies already there. Each copy's
        /// failure is caught and only logged, so one failure does not stop the other. File names
        /// come from the logFile and logErrFile AppConfig entries.
        /// </summary>
        public static void PC_CopyLogToDesktop()
        {
            string dataPath = Path.Combine(FileSystem.GamePath.logPath, AppDataModel.AppConfig_GetString("logFile",""));
            string outPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            outPath = Path.Combine(outPath, AppDataModel.AppConfig_GetString("logFile",""));
            try
            {
                File.Copy(dataPath, outPath, true);
                Debug.Log("inPath:" + dataPath + "outPath:" + outPath);
            }
            catch
            {
                Debug.Log("failinPath:" + dataPath + "outPath:" + outPath);
            }

            string dataErrPath = Path.Combine(FileSystem.GamePath.logPath, AppDataModel.AppConfig_GetString("logErrFile","logErr.txt")); 
            string outErrPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            outErrPath = Path.Combine(outErrPath, AppDataModel.AppConfig_GetString("logErrFile",""));
            try
            {
                File.Copy(dataErrPath, outErrPath, true);
                Debug.Log("inPath:" + dataErrPath + "outPath:" + outErrPath);
            }
            catch
            {
                Debug.Log("failinPath:" + dataErrPath + "outPath:" + outErrPath);
            }
        }

        /// <summary>
        /// Returns true if the folder already exists or was created; Directory.CreateDirectory
        /// throws on failures such as an invalid path or missing permission.
        /// </summary>
        private static bool CheckDirection(string path)
        {
            if(!Directory.Exists(path))
            {
                var dirInfo = Directory.CreateDirectory(path);
                if(dirInfo.Exists)
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Takes the folder part before the last '/', or before the last '\' when there is no '/',
        /// or '.' when neither occurs. For logs/app/out.txt it checks logs/app.
        /// </summary>
        private static bool CheckFileSavePath(string path)
        {
            string savePath = ".";
            int index = path.LastIndexOf("/");
            if(index >= 0)
            {
                savePath = path.Substring(0, index);
            }
            else
            {
                index = path.LastIndexOf("\\");
                if(index >= 0)
                {
                    savePath = path.Substring(0, index);
                }
            }
            return CheckDirection(savePath);
        }

        /// <summary>
        /// Old files are deleted before the paths are stored, so each run starts with fresh logs.
        /// If a folder cannot be made, the path stays null, and that null reaches both the Save
        /// method and the writer thread.
        /// </summary>
        public static void Init(string path, string errPath, int logLevel)
        {
            if (!string.IsNullOrEmpty(path))
            {
                DelFile(path);
                if (CheckFileSavePath(path))
                {
                    _logFilename = path;
                }
                // Even with the flag off, the file gets a direct notice block through SaveLogFile.
                if (!enableFileLog)
                {
                    SaveLogFile("File Log Disabled -> set AppConfig log.enableFileLog:true to enable", true);
                }
            }

            if(!string.IsNullOrEmpty(errPath))
            {
                DelErrFile(errPath);
                if(CheckFileSavePath(errPath))
                {
                    _logErrFilename = errPath;
                }
                if(!enableErrFileLog)
                {
                    SaveErrLogFile("ErrFile Log Disabled -> set AppConfig log.enableErrFileLog:true to enable", true);
                }
            }

            // With both flags off, no thread is made, HandleLog is never subscribed and the
            // logLevel argument is not applied.
            if (!enableFileLog && !enableErrFileLog)
                return;

            m_LogFileThread = new LogOutPutThread();
            m_LogFileThread.Init(_logFilename, _logErrFilename);

            _mCallBack += HandleLog;

            _printLogLevel = logLevel;

            RegisterLogCallBack(_mCallBack);
        }

        /// <summary>
        /// Joins each element's ToString with "  ,  " between them. {1, "a"} gives "1  ,  a" and an
        /// empty array gives "". A null element throws NullReferenceException.
        /// </summary>
        public static string Serialize(object[] msg)
        {
            string str = "";
            for (int i = 0; i < msg.Length; ++i)
            {
                str += msg[i].ToString();
                if (i < msg.Length - 1)
                {
                    str += "  ,  ";
                }
            }
            return str;
        }

        /// <summary>
        /// When Unity accepts Log messages, Debug.Log carries the text through logMessageReceived
        /// to HandleLog, if Init registered it. The direct write below has no stack trace and skips
        /// the level filter.
        /// </summary>
        public static void LogInfo(string msg)
        {
            if(Debug.unityLogger.IsLogTypeAllowed(LogType.Log))
            {
                Debug.Log(msg);
                return;
            }
            //如果Unity的log被屏蔽了，需要自己输出日志
            if (enableFileLog)
            {
                m_LogFileThread.Log(new LogOutPutThread.LogInfo { m_logContent = msg, m_logTrack = "", m_logType = LogType.Log });
            }
        }

        /// <summary>
        /// Exception is reported as a plain LogError, and Assert produces no output at all.
        /// </summary>
        private static void LogWithType(LogType logType, string message)
        {
            switch (logType)
            {
                case LogType.Exception:
                    {
                        Debug.LogError(message);
                        break;
                    }
                case LogType.Warning:
                    {
                        Debug.LogWarning(message);
                        break;
                    }
                case LogType.Log:
                    {
                        Debug.Log(message);
                        break;
                    }
                case LogType.Assert:
                    {
                        break;
                    }
                case LogType.Error:
                    {
                        Debug.LogError(message);
                        break;
                    }
            }
        }

        /// <summary>
        /// Unlike ShowToast, writes nothing to the Unity log when a toast handler exists.
        /// </summary>
        public static void ShowToastOnly(string message, float delay = 3f)
        {
            if (showToastAction == null)
            {
                Debug.LogFormat("ShowToast:{0}", message);
                return;
            }

            showToastAction(message, delay);
        }

        /// <summary>
        /// With a handler set, the message is logged at the given type and then shown. Without one,
        /// only the fallback line is logged, whatever the type.
        /// </summary>
        public static void ShowToast(string message, LogType logType = LogType.Warning, float delay = 3f)
        {
            if (showToastAction == null)
            {
                Debug.LogFormat("ShowToast:{0}", message);
                return;
            }

            LogWithType(logType, message);
            showToastAction(message, delay);
        }

        /// <summary>
        /// Without a notify handler, the message is dropped entirely and not even logged.
        /// </summary>
        public static void ShowNotify(string msg, LogType logType = LogType.Warning)
        {
            if (showNotifyAction == null)
                return;

            LogWithType(logType, msg);
            showNotifyAction(msg);
        }

        public static void ShowErrorBox(string condition, string stackTrace, LogType type)
        {
            if (showErrorBoxAction == null)
                return;

            showErrorBoxAction(condition, stackTrace, type);
        }

        /// <summary>
        /// Always logs as a Warning when it passes the supportToastLog gate.
        /// </summary>
        public static void ToastLog(string msg, float delay)
        {
            if (!supportToastLog)
                return;
            ShowToast(msg, LogType.Warning, delay);
        }
    }
}
