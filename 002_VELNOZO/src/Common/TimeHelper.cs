/*
 * Provides static time formatting: a zero-padded clock string, a localized duration, and a date
 * from epoch seconds. The lazily created Instance is separate from these static methods, which
 * keep no state.
 */
using System;
using System.Text;

namespace Common {
    public class TimeHelper {
        private static TimeHelper _instance;

        public static TimeHelper Instance {
            get {
                if (_instance == null) {
                    _instance = new TimeHelper();
                }

                return _instance;
            }
        }

        public static string GetHMS(int t)
        {
            string str = "";
            double d = (double)(t);

            double hour = 0;
            double min = 0;
            double sec = 0;
            if(d >= 3600)
            {
                hour = Math.Floor(d / 3600);
                d = d % 3600;
            }

            if(d >= 60)
            {
                min = Math.Floor(d / 60);
                d = d % 60;
            }

            if(d > 0)
            {
                sec = d;
            }

            // Hours are not wrapped at 24, and {0:00} only pads, so 3725 gives 01:02:05 and 360000
            // gives 100:00:00. Negative input gives 00:00:00 because no branch fires.
            str = string.Format("{0:00}:{1:00}:{2:00}",hour,min,sec);
            
            if (string.IsNullOrEmpty(str))
            {
                str = CSTRING.GET_CN(22);
            }
            return str;
        }

        /// <summary>
        /// Uses the same unit breakdown as TimeFormatTool.GetStyle1, with labels from Language.Get
        /// keys, and returns "wu" for zero or negative input.
        /// </summary>
        public static string GetStyle1(int t) {
            StringBuilder sb = new StringBuilder();
            double d = t;

            if (d >= 604800) {
                double week = Math.Floor(d / 604800);
                d = d % 604800;
                // A whole-valued double is appended with no decimals, so 2 weeks appends "2" and
                // then the week label.
                sb.Append(week);
                sb.Append(Language.Get("time_week"));
            }

            if (d >= 86400) {
                double day = Math.Floor(d / 86400);
                d = d % 86400;
                sb.Append(day);
                sb.Append(Language.Get("time_day"));
            }

            if (d >= 3600) {
                double hour = Math.Floor(d / 3600);
                d = d % 3600;
                sb.Append(hour);
                sb.Append(Language.Get("time_hour"));
            }

            if (d >= 60) {
                double minute = Math.Floor(d / 60);
                d = d % 60;
                sb.Append(minute);
                sb.Append(Language.Get("time_minute"));
            }

            if (d > 0) {
                sb.Append(d);
                sb.Append(Language.Get("time_second"));
            }

            if (sb.Length==0) {
                sb.Append("wu");
            }

            return sb.ToString();
        }

        /// <summary>
        /// The DateTime has no time zone, so the seconds map straight to the date, as in
        /// TimeFormatTool.GetYTD.
        /// </summary>
        public static string GetYTD(int t) {
            long lTime = t;
            return string.Format("{0:yyyy-MM-dd}", new DateTime(1970, 1, 1).AddSeconds(lTime));
        }
    }
}
