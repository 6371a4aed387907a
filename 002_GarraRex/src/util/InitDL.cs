/*
 * Turns DateTime values into a count of seconds from the start of 2010, and gets day and second
 * spans from the difference of two such counts. Leap years are taken to be exactly the years
 * divisible by 4.
 */
using GarraRex.util.Structs;
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using GarraRex.web;

namespace GarraRex.util
{
    public class InitDL
    {
        /// <summary>
        /// Non-leap month lengths; February's extra day is added in getSecondsFrom2010.
        /// </summary>
        private static int[] monthdays = { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31};
        // 获得从2010年1月1日0点0秒到指定时间的秒数
        public static int getSecondsFrom2010(DateTime dt)
        {
            int i;
            int heng = 365;
            int jS = 0;
            // Whole years before dt.Year: for a date in 2013 this adds 365 for each of 2010, 2011
            // and 2012, plus one for 2012, giving 1096 days.
            for (i = 2010; i < dt.Year; i++)
            {
                jS += heng;
                if (((i) % 4) == 0)
                {
                    jS++;
                }
            }
            for (i = 1; i < dt.Month; i++)
            {
                jS += monthdays[i - 1];
                if ((2 == i) && ((dt.Year % 4) == 0))
                {
                    jS++;
                }
            }
            jS += dt.Day - 1;
            // The result is an int of seconds, which covers about 68 years from 2010.
            return jS * 24 * 3600 + dt.Hour * 3600 + dt.Minute * 60 + dt.Second;
        }

        // 获取两个时间的天数
        public static int getDaysBetweenTwoDate(DateTime startdt, DateTime stopdt)
        {
            int s = getSecondsFrom2010(stopdt) - getSecondsFrom2010(startdt);
            // Integer division drops partial days, then one is added. From day 1 at 10:00 to day 3
            // at 09:00 is 47 hours, giving 1 + 1 = 2; at 10:00 it is 48 hours, giving 3.
            int days = s / 86400;
            return days + 1;		// 计算房费时，算1天
        }

        // 获取两个时间的秒数
        public static int getSecondsBetweenTwoDate(DateTime startdt, DateTime stopdt)
        {
            // Negative when stopdt is earlier than startdt.
            int s = getSecondsFrom2010(stopdt) - getSecondsFrom2010(startdt);
            return s;
        }

    }
}
