/*
 * Runs a one-minute countdown from a timestamp kept in user settings. saveSmsBanTime stores the
 * current time, and calcSmsBanTime later turns the time elapsed since then into seconds left.
 */
using System;
using TransitSmartCardApp.com.trans.business;

namespace TransitSmartCardApp.com.framework.util
{
    public class SMSBanTimeUtil
    {
        public static void calcSmsBanTime(out Int64 clock)
        {
            clock = 0;
            AppSettings setting = new AppSettings();
            Int64 banTime = setting.mobMsgBanTime;
            Int64 curTime = Convert.ToInt64(new TimeSpan(DateTime.Now.Ticks).TotalMilliseconds);
            Int64 calcTime = curTime - banTime;
            // Times are milliseconds from DateTime ticks. E.g. 15,000 ms elapsed gives 60 - 15 + 1
            // = 46, and a full minute or more leaves clock at 0.
            if (calcTime < 1000 * 60)
            {
                clock = 60 - calcTime / 1000 + 1;
            }
        }

        public static void saveSmsBanTime() {
            Int64 curTime = Convert.ToInt64(new TimeSpan(DateTime.Now.Ticks).TotalMilliseconds);
            AppSettings setting = new AppSettings();
            setting.mobMsgBanTime = curTime;
            setting.Save();
        }
    }
}
