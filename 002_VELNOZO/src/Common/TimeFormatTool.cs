/*
 * Formats counts of seconds for display: GetStyle1 produces a compact duration, and GetYTD
 * produces a calendar date.
 */
using System;

namespace Common
{
    public static class TimeFormatTool
    {
        public static string GetStyle1(int t)
        {
            string str = "";
            double d = (double)(t);

            // Weeks, days, hours and minutes are taken off in turn, each followed by its
            // CSTRING.GET_CN text, and units of zero are skipped; 90061 gives 1 day, 1 hour, 1
            // minute and 1 second, with no week part.
            if(d >= 604800)
            {
                double week = Math.Floor(d/ 604800);
                d = d % 604800;
                str = str+week.ToString();
                str =str + CSTRING.GET_CN(17);
            }

            if(d >= 86400)
            {
                double day = Math.Floor(d / 86400);
                d = d % 86400;
                str = str+day.ToString();
                str =str + CSTRING.GET_CN(18);
            }

            if(d >= 3600)
            {
                double hour = Math.Floor(d / 3600);
                d = d % 3600;
                str = str + hour.ToString();
                str =str + CSTRING.GET_CN(19);
            }

            if(d >= 60)
            {
                double minute = Math.Floor(d / 60);
                d = d % 60;
                str = str + minute.ToString();
                str =str + CSTRING.GET_CN(20);
            }

            if(d > 0)
            {
                str = str + d.ToString();
                str =str + CSTRING.GET_CN(21);
            }

            // Zero or negative input produces no parts, so the result falls back to the text for
            // index 22.
            if (string.IsNullOrEmpty(str))
            {
                str = CSTRING.GET_CN(22);
            }
            return str;
        }

        public static string GetYTD(int t)
        {
            long lTime = t;
            // t is read as seconds after the epoch start given here, with no time-zone conversion.
            DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            DateTime dt = startTime.AddSeconds(lTime);
            return string.Format("{0:yyyy-MM-dd}",dt);
        }
    }
}
