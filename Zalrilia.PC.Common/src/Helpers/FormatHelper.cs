/*
 * Shared formatting constants and conversions: a case-insensitive string comparer, parsers that
 * read compact digit strings into DateTime values, rate-to-percent formatting, and conversion of
 * amounts to Chinese uppercase money text. The parsers read fixed two- or four-digit fields by
 * position and fall back to defaults for missing or unparsable parts instead of throwing on bad
 * content.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;

namespace Zalrilia.PC.Common.Helpers
{
    public static class FormatHelper
    {
        private static OrdinalIgnoreCaseStringEqualityComparer stringEqualityComparer = new OrdinalIgnoreCaseStringEqualityComparer();

        public const string DateFormat = "yyyy/MM/dd";
        public const string DateFormat2 = "yyyyMMdd";
        public const string DateFormat3 = "MM/dd";

        public const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
        public const string DateTimeFormat2 = "yyyy-MM-dd HH:mm:ss.fff";
        public const string DateTimeFormat3 = "yyyyMMddHHmmss";

        public const char Level1SplitChar = ',';
        public const char Level2SplitChar = '_';
        public const char Level3SplitChar = ':';

        public const string NumberDecimalFormat = "f{0}";
        public const string NumberFormat = "f2";
        public const string NumberFormat2 = "f0";

        public const string NumberNotationFormat = "0.000E+00";

        public const string PercentFormat = "p2";
        public const string PercentFormat2 = "#0.00";
        public const string PercentFormat3 = "p3";

        public const string TimeFormat = "HH:mm:ss";
        public const string TimeFormat2 = "HHmm";
        public const string TimeFormat3 = "HH:mm";


        public static OrdinalIgnoreCaseStringEqualityComparer StringEqualityComparer
        {
            get
            {
                return stringEqualityComparer;
            }
        }

        /// <summary>
        /// Reads positions yyyyMMddHHmmss; fields past the string's end or failing to parse keep
        /// defaults of year 1, month 1, day 1 and midnight. Eight characters set only the date, and
        /// an out-of-range field such as month 13 makes the constructor throw, yielding
        /// DateTime.MinValue. dateTime must not be null.
        /// </summary>
        public static DateTime DateTimeFromString(string dateTime)
        {
            DateTime baseline = DateTime.MinValue;
            int year = baseline.Year;
            int month = baseline.Month;
            int day = baseline.Day;
            int hour = 0;
            int minute = 0;
            int second = 0;
            if (dateTime.Length >= 4)
            {
                if (!Int32.TryParse(dateTime.Substring(0, 4), out year))
                    year = baseline.Year;
            }
            if (dateTime.Length >= 6)
            {
                if (!Int32.TryParse(dateTime.Substring(4, 2), out month))
                    month = baseline.Month;
            }
            if (dateTime.Length >= 8)
            {
                if (!Int32.TryParse(dateTime.Substring(6, 2), out day))
                    day = baseline.Day;
            }
            if (dateTime.Length >= 10)
            {
                if (!Int32.TryParse(dateTime.Substring(8, 2), out hour))
                    hour = 0;
            }
            if (dateTime.Length >= 12)
            {
                if (!Int32.TryParse(dateTime.Substring(10, 2), out minute))
                    minute = 0;
            }
            if (dateTime.Length >= 14)
            {
                if (!Int32.TryParse(dateTime.Substring(12, 2), out second))
                    second = 0;
            }
            try
            {
                baseline = new DateTime(year, month, day, hour, minute, second);
            }
            catch (Exception)
            {
                return DateTime.MinValue;
            }
            return baseline;
        }


        /// <summary>
        /// 转换为中文大写格式
        /// </summary>
        public static string ConvertToChinese(double x)
        {
            if (x.Equals(0.0d)) return "零";
            // The custom format interleaves digit placeholders with letter literals marking each
            // digit's unit position and ends with two fixed decimals, so the result holds digits,
            // letters, a point and possibly a leading minus.
            string dx0 = x.ToString("#E#D#C#H#E#D#C#G#E#D#C#F#E#D#C#.0B0A");
            // Drops any leading run with no nonzero digit and collapses zeros: a zero run with its
            // small unit letters shrinks to one 0 before a further nonzero digit, or vanishes
            // before a section letter, the point or the end, while a section letter itself is
            // kept.
            string dx1 = Regex.Replace(dx0,
                "((?<=-|^)[^1-9]*)|((?'z'0)[0A-E]*((?=[1-9])|(?'-z'(?=[F-L\\.]|$))))|((?'b'[F-L])(?'z'0)[0A-L]*((?=[1-9])|(?'-z'(?=[\\.]|$))))",
                "${b}${z}");
            // Each character indexes the table by its offset from '-': '-' gives 负, '.' gives 元,
            // '0' to '9' give 零 to 玖, and A to H give 分, 角, 拾, 佰, 仟, 万, 亿, 兆.
            return Regex.Replace(dx1, ".", new MatchEvaluator(m => "负元空零壹贰叁肆伍陆柒捌玖空空空空空空空分角拾佰仟万亿兆"[m.Value[0] - '-'].ToString()));
        }

        /// <summary>
        /// 转换为中文大写格式
        /// </summary>
        public static string ConvertToChinese(decimal x)
        {
            // Unlike the double overload, negative amounts return 零 instead of being prefixed with
            // 负.
            if (x.Equals(new decimal(0)) || x < new decimal(0)) return "零";
            string dx0 = x.ToString("#E#D#C#H#E#D#C#G#E#D#C#F#E#D#C#.0B0A");
            string dx1 = Regex.Replace(dx0,
                "((?<=-|^)[^1-9]*)|((?'z'0)[0A-E]*((?=[1-9])|(?'-z'(?=[F-L\\.]|$))))|((?'b'[F-L])(?'z'0)[0A-L]*((?=[1-9])|(?'-z'(?=[\\.]|$))))",
                "${b}${z}");
            return Regex.Replace(dx1, ".", new MatchEvaluator(m => "负元空零壹贰叁肆伍陆柒捌玖空空空空空空空分角拾佰仟万亿兆"[m.Value[0] - '-'].ToString()));
        }

        /// <summary>
        /// 从时间字符串中获取时间
        /// </summary>
        public static DateTime DateTimeFromTimeString(string time, bool useNow)
        {
            DateTime value = DateTime.MinValue;
            if (useNow) value = DateTime.Now.Date;
            return FromTimeString(value, time);
        }

        /// <summary>
        /// 从时间字符串中获取时间
        /// </summary>
        public static DateTime DateTimeFromTimeString(string time, DateTime dateTime)
        {
            DateTime value = dateTime;
            return FromTimeString(value, time);
        }


        /// <summary>
        /// percentPlus treats rate as already scaled by 100: 12.5 becomes 0.125 and p2 prints 12.50
        /// with the culture's percent sign; otherwise 12.5 prints as 12.50 with no sign.
        /// </summary>
        public static string RateToString(decimal rate, bool percentPlus)
        {
            if (percentPlus)
                return (rate /new decimal(100)) .ToString(PercentFormat, Thread.CurrentThread.CurrentCulture);
            else
                return rate.ToString(PercentFormat2, Thread.CurrentThread.CurrentCulture);
        }

        /// <summary>
        /// Reads HHmmss by position; "0930" gives 09:30:00 on value's date. An out-of-range field
        /// such as hour 25 makes the constructor throw, and value is returned unchanged.
        /// </summary>
        private static DateTime FromTimeString(DateTime value, string time)
        {
            int hour = 0;
            int minute = 0;
            int second = 0;
            if (time.Length >= 2)
            {
                if (!Int32.TryParse(time.Substring(0, 2), out hour))
                    hour = 0;
            }
            if (time.Length >= 4)
            {
                if (!Int32.TryParse(time.Substring(2, 2), out minute))
                    minute = 0;
            }
            if (time.Length >= 6)
            {
                if (!Int32.TryParse(time.Substring(4, 2), out second))
                    second = 0;
            }
            try
            {
                return new DateTime(value.Year, value.Month, value.Day, hour, minute, second);
            }
            catch
            {
                return value;
            }
        }
    }
    public class OrdinalIgnoreCaseStringEqualityComparer : IEqualityComparer<string>
    {
        #region IEqualityComparer<string> 成员

        public bool Equals(string x, string y)
        {
            return String.Equals(x, y, StringComparison.OrdinalIgnoreCase);
        }

        public int GetHashCode(string obj)
        {
            // Hashing the upper-invariant form gives case variants like "abc" and "ABC" the same
            // hash, matching Equals; obj must not be null.
            return obj.ToUpperInvariant().GetHashCode();
        }

        #endregion
    }
}
