using System;

namespace Com.Evletro.Common.Extensions
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Whole seconds since 1970-01-01 00:00, whatever the date's Kind.
        /// </summary>
        public static long GetUnixTimeStamp(this DateTime dateTime)
        {
            return (dateTime.Ticks - new DateTime(1970, 1, 1).Ticks) / TimeSpan.TicksPerSecond;
        }
    }
}
