using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;

namespace Common
{
    /// <summary>
    /// GameLogger's file writer: Log queues a message for the full log, LogErr for the error log
    /// (errors, exceptions and asserts only); a background thread appends the queued messages to the
    /// files. WriteStringBuilder writes what is queued at once; Close writes the rest and stops the
    /// thread. A null path turns its log off. With GameLogger.onlySaveLogString the stack traces are
    /// left out.
    /// </summary>
    public class LogOutPutThread
    {
        public struct LogInfo
        {
            public string m_logContent;
            public string m_logTrack;
            public LogType m_logType;
        }

        private readonly object m_Lock = new object();
        private readonly object m_WriteLock = new object();
        private readonly AutoResetEvent m_Signal = new AutoResetEvent(false);
        private StringBuilder m_LogBuilder = new StringBuilder();
        private StringBuilder m_ErrBuilder = new StringBuilder();
        private string m_LogPath;
        private string m_ErrPath;
        private Thread m_Thread;
        private volatile bool m_Running;

        public void Init(string path, string errPath)
        {
            m_LogPath = path;
            m_ErrPath = errPath;
            m_Running = true;
            m_Thread = new Thread(Run) { IsBackground = true, Name = "LogOutPutThread" };
            m_Thread.Start();
        }

        public void Log(LogInfo info)
        {
            if (m_LogPath == null)
            {
                return;
            }
            lock (m_Lock)
            {
                Append(m_LogBuilder, info);
            }
            m_Signal.Set();
        }

        public void LogErr(LogInfo info)
        {
            if (m_ErrPath == null || (info.m_logType != LogType.Error && info.m_logType != LogType.Exception && info.m_logType != LogType.Assert))
            {
                return;
            }
            lock (m_Lock)
            {
                Append(m_ErrBuilder, info);
            }
            m_Signal.Set();
        }

        /// <summary>Writes the queued messages now, on the calling thread.</summary>
        public void WriteStringBuilder()
        {
            Flush();
        }

        public void Close()
        {
            if (!m_Running)
            {
                return;
            }
            m_Running = false;
            m_Signal.Set();
            m_Thread.Join();
            Flush();
        }

        private static void Append(StringBuilder sb, LogInfo info)
        {
            sb.Append('[').Append(DateTime.Now.ToString("HH:mm:ss.fff")).Append("][").Append(info.m_logType).Append("] ");
            sb.AppendLine(info.m_logContent);
            if (!GameLogger.onlySaveLogString && !string.IsNullOrEmpty(info.m_logTrack))
            {
                sb.AppendLine(info.m_logTrack);
            }
        }

        private void Run()
        {
            while (m_Running)
            {
                m_Signal.WaitOne();
                Flush();
            }
        }

        /// <summary>Swaps the buffers under the queue lock and appends them to the files; the write
        /// lock keeps two flushes (the thread's and WriteStringBuilder's) in order.</summary>
        private void Flush()
        {
            lock (m_WriteLock)
            {
                StringBuilder log;
                StringBuilder err;
                lock (m_Lock)
                {
                    log = m_LogBuilder;
                    err = m_ErrBuilder;
                    m_LogBuilder = new StringBuilder();
                    m_ErrBuilder = new StringBuilder();
                }
                if (log.Length > 0)
                {
                    File.AppendAllText(m_LogPath, log.ToString());
                }
                if (err.Length > 0)
                {
                    File.AppendAllText(m_ErrPath, err.ToString());
                }
            }
        }
    }
}
