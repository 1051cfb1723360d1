/*
 * Development logging front end. Each method first checks the runtime switch m_IsEnabled, then
 * forwards to Unity's Debug log, to GameLogger toasts or to the skill-chart callbacks. Every
 * method carries Conditional("DEBUG"), so in builds without that symbol the compiler drops the
 * calls themselves, including evaluation of their arguments. In DEBUG builds, m_IsEnabled (also
 * exposed as enabled) can still silence them at run time. Chart output goes nowhere until some
 * code assigns the static callback delegates.
 */
using System.Diagnostics;
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;

namespace UnityEngine
{
	/// <summary>
	/// 开发日志工具类
    /// 把所有日志相关(包括技能图表等)日志定义在这里方便后续发布版本的时候把所有日志关掉
	/// </summary>
	public static class DevLog
	{
        //为不作区分粗暴清除所有的调试日志记录此变量
        public static readonly Dictionary<string, bool> enableLogFlag = new Dictionary<string, bool>();

        //所有debug日志的统一开关
        public static bool m_IsEnabled = true;

        /// <summary>
        /// 获取或设置是否开启调试日志
        /// </summary>
        public static bool enabled { get { return m_IsEnabled; } set { m_IsEnabled = value; } }

        /// <summary>
        /// Receiver signature for skill chart lines: LogSkillChart passes a row index, the
        /// formatted text, a fixed value of 1 and a color.
        /// </summary>
        public delegate void LogSkillChartDelegate(int index, string msg, int value, Color color);
        /// <summary>
        /// Like the chart delegate above but without a color and keyed by a string handle;
        /// LogSkillControlChart always passes 1 as the value.
        /// </summary>
        public delegate void LogSkillControlChartDelegate(string handle, string msg, int value);
        /// <summary>
        /// Builds a message string on demand and is taken by the ShowToast overloads that accept a
        /// delegate.
        /// </summary>
        public delegate string LogBuilderDelegate();

        /// <summary>
        /// Each chart has a single static slot. Assigning with = replaces any earlier subscriber,
        /// += chains them, and null makes chart logging do nothing.
        /// </summary>
        public static LogSkillChartDelegate onLogSkillChartCallback;
        public static LogSkillControlChartDelegate onLogSkillControlChartCallback;


        #region 日志工具方法(CondifionalAttribute类似undef,这些指定的方法，如果未定义的话编译器不生成内容)
        /// <summary>
        /// 开发专用日志
        /// </summary>
        [Conditional("DEBUG")]
        public static void Log(object message)
        {
            if (!m_IsEnabled)
                return;
            UnityEngine.Debug.Log(message);
        }

        /// <summary>
        /// 开发专用日志
        /// </summary>
        [Conditional("DEBUG")]
        public static void Log(object message, UnityEngine.Object context)
        {
            if (!m_IsEnabled)
                return;
            UnityEngine.Debug.Log(message, context);
        }
       
        /// <summary>
        /// 开发专用日志
        /// </summary>
        [Conditional("DEBUG")]
        public static void LogFormat(string format, params object[] args)
        {
            if (!m_IsEnabled)
                return;
            UnityEngine.Debug.LogFormat(format, args);
        }

        /// <summary>
        /// 开发专用日志
        /// </summary>
        [Conditional("DEBUG")]
        public static void LogFormat(UnityEngine.Object context,string format, params object[] args)
        {
            if (!m_IsEnabled)
                return;
            UnityEngine.Debug.LogFormat(context,format, args);
        }

        /// <summary>
        /// 开发专用日志 
        /// </summary>
        [Conditional("DEBUG")]
        public static void LogErrorFormat(UnityEngine.Object context, string format, params object[] args)
        {
            if (!m_IsEnabled)
                return;
            UnityEngine.Debug.LogErrorFormat(context, format, args);
        }

        /// <summary>
        /// 开发专用日志
        /// </summary>
        [Conditional("DEBUG")]
		public static void LogErrorFormat(string format, params object[] args)
		{
            if (!m_IsEnabled)
                return;
			UnityEngine.Debug.LogErrorFormat(format, args);
		}

        /// <summary>
        /// 开发专用日志
        /// </summary>
        [Conditional("DEBUG")]
        public static void LogWarningFormat(string format, params object[] args)
        {
            if (!m_IsEnabled)
                return;
            UnityEngine.Debug.LogWarningFormat(format, args);
        }

        /// <summary>
        /// 开发专用日志
        /// </summary>
        [Conditional("DEBUG")]
        public static void LogSkillChart(int index,Color color,string format, params object[] args)
        {
            if (!m_IsEnabled)
                return;
            // string.Format runs only after this null check passes, so with no subscriber the
            // format string is never parsed. A format whose placeholders exceed args throws
            // FormatException here.
            if (onLogSkillChartCallback != null)
                onLogSkillChartCallback.Invoke(index, string.Format(format, args), 1, color);
        }

        /// <summary>
        /// 开发专用日志
        /// </summary>
        [Conditional("DEBUG")]
        public static void LogSkillControlChart(string index, string format, params object[] args)
        {
            if (!m_IsEnabled)
                return;
            // Uses the same guarded formatting as LogSkillChart, passing the handle through
            // unchanged.
            if (onLogSkillControlChartCallback != null)
                onLogSkillControlChartCallback.Invoke(index, string.Format(format, args), 1);
        }


        /// <summary>
        /// 开发专用日志，显示toast
        /// </summary>
        [Conditional("DEBUG")]
        public static void ShowToast(string message, LogType logType = LogType.Warning, float delay = 3)
        {
            if (!m_IsEnabled)
                return;

            // Forwards the message, log type and delay to GameLogger; the defaults are
            // LogType.Warning and a delay of 3.
            GameLogger.ShowToast(message, logType, delay);
        }

        /// <summary>
        /// 开发专用日志，显示toast
        /// </summary>
        [Conditional("DEBUG")]
        public static void ShowToast(string logEnableKey ,string message, LogType logType = LogType.Warning, float delay = 3)
        {
            // A two-string call such as ShowToast("a", "b") binds to this overload, so the first
            // string is treated as an enableLogFlag key rather than as the message.
            if (!m_IsEnabled)
                return;
            bool isEnableShowLog = false;
            enableLogFlag.TryGetValue(logEnableKey, out isEnableShowLog);
        }
        
        /// <summary>
        /// 开发专用日志，显示toast
        /// </summary>
        [Conditional("DEBUG")]
        public static void ShowToast(string logEnableKey,DevLog.LogBuilderDelegate preToastAction, LogType logType = LogType.Warning, float delay = 3)
        {
            if (!m_IsEnabled)
                return;
        }

        /// <summary>
        /// 开发专用日志，显示toast
        /// </summary>
        [Conditional("DEBUG")]
        public static void ShowToast(DevLog.LogBuilderDelegate preToastAction, LogType logType = LogType.Warning, float delay = 3)
        {
            if (!m_IsEnabled)
                return;
            
            // The builder runs only when logging is enabled, so its message construction is
            // skipped otherwise.
            preToastAction();
        }


        /// <summary>
        /// 开发专用日志，显示toast
        /// </summary>
        [Conditional("DEBUG")]
        public static void ShowToastOnly(string message, float delay = 3)
        {
            if (!m_IsEnabled)
                return;
            GameLogger.ShowToastOnly(message, delay);
        }

        /// <summary>
        /// Log("a", "b") binds here rather than to Log(object, UnityEngine.Object), because a
        /// string does not convert to UnityEngine.Object.
        /// </summary>
        [Conditional("DEBUG")]
        public static void Log(string logEnableKey, string logMessage)
        {
            if (!m_IsEnabled)
                return;
            bool isEnableShowLog = false;
            enableLogFlag.TryGetValue(logEnableKey, out isEnableShowLog);
        }

        #endregion
    }  
} 
