/*
 * Converts a DateTime to a count since 1 January 1970 local time. It drops the last four decimal
 * digits of the ticks, which divides by 10,000 to give milliseconds.
 */
using System;

namespace TransitSmartCardApp.com.framework.util
{
    // 自定义时间转换(时间转时间戳）
    public class TimeUtil
    {
        public static long ConvertDateTimeToLong(DateTime dt)
        {
            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            TimeSpan toNow = dt.Subtract(dtStart);
            long timeStamp = toNow.Ticks;
            timeStamp = long.Parse(timeStamp.ToString().Substring(0, timeStamp.ToString().Length - 4));
            return timeStamp;
        }
    }
}
