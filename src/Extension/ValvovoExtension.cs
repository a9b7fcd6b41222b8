/*
 * Helpers that format values as SQL literal text, pack times and dates into integers and back, and
 * give a null-tolerant ToString. TimeToInteger pairs with IntegerToTime, and DateToInteger pairs
 * with IntegerToDate.
 */
using System;
using System.Globalization;
using System.Net.Sockets;
using System.Runtime.CompilerServices;

namespace Valvovo.ReplicationCore.Extension
{
    public static class ValvovoExtension
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToSqlStr(this Guid value)
        {
            return "'" + value.ToString() + "'";
        }
        /// <summary>
        /// Embedded single quotes are doubled before the value is wrapped in quotes. A null string
        /// concatenates as empty, so the result is ''.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToSqlStr(this string value)
        {
            return "'" + value?.Replace("'", "''") + "'";
        }
        /// <summary>
        /// The time 09:05:03 formats as "090503" and parses to 90503, which drops the leading zero
        /// that IntegerToTime restores.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int TimeToInteger(this DateTime value)
        {
            return int.Parse(value.ToString("HHmmss"));
        }
        /// <summary>
        /// Padding turns 90503 back into "090503", which parses as 09:05:03. The date part is
        /// today's date because the format has none, and out-of-range digits throw FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime IntegerToTime(this int value)
        {
            return DateTime.ParseExact(value.ToString().PadLeft(6, '0'), "HHmmss", CultureInfo.InvariantCulture);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DateToInteger(this DateTime value)
        {
            return int.Parse(value.ToString("yyyyMMdd"));
        }
        /// <summary>
        /// Input that does not parse as yyyyMMdd, such as 0, yields default(DateTime) instead of an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime IntegerToDate(this int value)
        {
            DateTime result;

            if (DateTime.TryParseExact(value.ToString(), "yyyyMMdd", CultureInfo.CurrentCulture, DateTimeStyles.AssumeLocal, out result))
                return result;

            return new DateTime();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ObjectToString(this object value)
        {
            if (value == null)
                return String.Empty;

            return value.ToString();
        }
    }
}
