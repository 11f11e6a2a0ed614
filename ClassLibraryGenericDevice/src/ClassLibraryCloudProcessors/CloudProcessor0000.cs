using System;

namespace ClassLibraryCloudProcessors
{
    /// <summary>
    /// Time helpers shared by the stations: record times are kept as milliseconds since
    /// UtcDateTimeZero, and instruments log in their zone's standard (or daylight-saving) time.
    /// </summary>
    public static class CloudProcessor0000
    {
        public static readonly DateTime UtcDateTimeZero = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Milliseconds from UtcDateTimeZero; 1970-01-01 00:00:01 UTC gives 1000.
        /// </summary>
        public static long UtcDateTimeToEpochMilli(DateTime UtcDateTime)
        {
            return (long)(UtcDateTime - UtcDateTimeZero).TotalMilliseconds;
        }

        /// <summary>
        /// Reads the time as the zone's standard time all year round (no daylight saving) and
        /// gives it in UTC. An empty zone id means this machine's zone.
        /// </summary>
        public static DateTime ConvertStandardTimeToUtcTime(DateTime StandardTime, string TimeZoneID)
        {
            TimeZoneInfo Zone = FindTimeZone(TimeZoneID);
            return DateTime.SpecifyKind(StandardTime - Zone.BaseUtcOffset, DateTimeKind.Utc);
        }

        private static TimeZoneInfo FindTimeZone(string TimeZoneID)
        {
            if (string.IsNullOrEmpty(TimeZoneID))
            {
                return TimeZoneInfo.Local;
            }
            return TimeZoneInfo.FindSystemTimeZoneById(TimeZoneID);
        }
    }
}
