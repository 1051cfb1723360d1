/*
 * A scene component that holds inspector settings for network and file logging and exposes the
 * most recently awoken instance through a static property.
 */
using UnityEngine;

namespace DebugUtils
{
    public class LogPointInternal : MonoBehaviour
    {
        /// <summary>
        /// Registers this object as the static instance and turns file logging off when no log file
        /// path is set.
        /// </summary>
        private void Awake()
        {
            s_Instance = this;
            if (string.IsNullOrEmpty(logFilePath))
                enableFileLog = false;
        }

        public int maxLogLength = 255;    //最大日志字符数
        public string logCenterServerUrl;
        public string logLocalServerUrl;
        public string postField;
        public bool sendWithGet = true;
        public bool enableNetworkLog = true;
        /// <summary>
        /// The inspector limits this to values from 1 to 4.
        /// </summary>
        [Range(1,4)]
        public int logPerFrame = 1;
        
        /// <summary>
        /// Runtime-only state that Unity does not serialize.
        /// </summary>
        [System.NonSerialized]
        public long lastResponseCode = 0;
        [System.NonSerialized]
        public string lastSendedLogMessage;

        private bool enableFileLog = true;
        public string logFilePath = "logPointInternal.txt";
        public int logFilePerHours = 6;
        public bool logAssetbundleFile = true;
        public bool logBinaryFile = true;
        public System.Collections.Generic.List<string> skipTagLogs = new System.Collections.Generic.List<string>();


        //全局计数
        [System.NonSerialized]
        public int logCount = 0;

        private static LogPointInternal s_Instance = null;
        /// <summary>
        /// Null until an instance has run Awake.
        /// </summary>
        public static LogPointInternal Instance
        {
            get
            {
                return s_Instance;
            }
        }


    }
}
