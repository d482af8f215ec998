using System;

namespace LANBENOR.Utility
{
    public static class TimestampHelper
    {
        /// <summary>
        /// Local time of a timestamp given in ticks (100 ns) since 1970-01-01 UTC.
        /// </summary>
        public static DateTime GetDateTime(long ticks)
        {
            return new DateTime(621355968000000000L + ticks, DateTimeKind.Utc).ToLocalTime();
        }
    }
}
