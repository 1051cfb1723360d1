/*
 * Maps Unity log types onto three ordered integer levels used for filtering: Log is 1, Warning is
 * 2, and Assert, Error and Exception are 3.
 */
using UnityEngine;

namespace Common
{
    public class LoggerLevel
    {
        public const int LOG = 1;
        public const int WARNNING = 2;
        public const int ERROR = 3;

        public static int GetLoggerLevel(LogType type)
        {
            if (type == LogType.Log)
            {
                return LOG;
            }
            else if (type == LogType.Warning)
            {
                return WARNNING;
            }
            else if (type == LogType.Assert || type == LogType.Error || type == LogType.Exception)
            {
                return ERROR;
            }
            // Values outside those listed fall back to LOG.
            return LOG;
        }
    }
}
