/*
 * Local-clock helpers: formatted current date and time strings, and the Monday-to-Sunday week
 * containing a given date.
 */
using System;

namespace Fenratra.Core.Utils
{
    public static class DateTimeUtils
    {
        public static DateTime Now => DateTime.Now;
        public static string SystemDate => Now.ToString("yyyy-MM-dd");
        public static string SystemTime => Now.ToString("HH:mm:ss");
        public static string SystemDateTime => Now.ToString("yyyy-MM-dd HH:mm:ss");

        public static (DateTime fromDay, DateTime toDay) GetWeekRange(DateTime? baseDate = null)
        {
            baseDate ??= DateTime.Now;
            baseDate = baseDate.Value.Date;
            var dayNumber = (int)baseDate.Value.DayOfWeek;
            // DayOfWeek counts Sunday as 0; mapping it to 7 makes Sunday the last day, so a
            // Wednesday (3) gives Monday = base - 2 and Sunday = base + 4.
            if (dayNumber == 0)
            {
                dayNumber = 7;
            }
            var fromDay = baseDate.Value.AddDays(-dayNumber + 1);//周一
            var toDay = baseDate.Value.AddDays(7 - dayNumber);

            return (fromDay, toDay);
        }
    }
}
