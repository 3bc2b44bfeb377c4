/*
 * Turns a CycleType into a localized caption by looking up a fixed resource key through
 * LanguageManager. TimeSpanPicker uses it to label its buttons. The conversion is one-way: the
 * result is always a string, empty for None and for any type not listed, and ConvertBack throws
 * NotSupportedException.
 */
using System;
using System.Windows.Data;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.WPF.Helpers;

namespace ZalriLia.Chart.WPF.Converter
{
    public class QuikTimeSpanConverter : IValueConverter
    {
        /// <summary>
        /// targetType, parameter and culture are ignored; the language comes from LanguageManager
        /// instead of the culture argument.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            string result = "";
            // This is an unboxing cast: a null value throws, and a value boxed as an unrelated
            // type throws InvalidCastException.
            CycleType type = (CycleType)value;
            switch (type)
            {
                case CycleType.TimeSharing:
                    result = LanguageManager.FindResource("TimeSpanControl_TimeSharingLine");
                    break;
                // None keeps the empty label, whereas ExportHelper.GetCycleString gives None its
                // own instant-line caption.
                case CycleType.None:
                    break;
                case CycleType.Minute:
                    result = LanguageManager.FindResource("TimeSpanControl_OneMinute");
                    break;
                case CycleType.Minute3:
                    result = LanguageManager.FindResource("TimeSpanControl_ThreeMinute");
                    break;
                case CycleType.Minute5:
                    result = LanguageManager.FindResource("TimeSpanControl_FiveMinute");
                    break;
                case CycleType.Minute10:
                    result = LanguageManager.FindResource("TimeSpanControl_TenMinute");
                    break;
                case CycleType.Minute15:
                    result = LanguageManager.FindResource("TimeSpanControl_FifteenMinute");
                    break;
                case CycleType.Minute30:
                    result = LanguageManager.FindResource("TimeSpanControl_ThirtyMinute");
                    break;
                // Minute60 and Hour are separate values with separate resource keys, so they can
                // be captioned differently.
                case CycleType.Minute60:
                    result = LanguageManager.FindResource("TimeSpanControl_SixtyMinute");
                    break;
                case CycleType.Minute90:
                    result = LanguageManager.FindResource("TimeSpanControl_NinetyMinute");
                    break;
                case CycleType.Minute120:
                    result = LanguageManager.FindResource("TimeSpanControl_Minute120");
                    break;
                case CycleType.Minute180:
                    result = LanguageManager.FindResource("TimeSpanControl_Minute180");
                    break;
                case CycleType.Minute240:
                    result = LanguageManager.FindResource("TimeSpanControl_Minute240");
                    break;
                case CycleType.Hour:
                    result = LanguageManager.FindResource("TimeSpanControl_OneHour");
                    break;
                case CycleType.Day:
                    result = LanguageManager.FindResource("TimeSpanControl_OneDay");
                    break;
                case CycleType.Week:
                    result = LanguageManager.FindResource("TimeSpanControl_OneWeek");
                    break;
                case CycleType.Month:
                    result = LanguageManager.FindResource("TimeSpanControl_OneMonth");
                    break;
                case CycleType.Quarter:
                    result = LanguageManager.FindResource("TimeSpanControl_OneQuarter");
                    break;
                case CycleType.Year:
                    result = LanguageManager.FindResource("TimeSpanControl_OneYear");
                    break;
                // Any other value, for example Custom, falls through and yields the empty string.
                default:
                    break;
            }
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // A TwoWay binding that tries to write a value back through this converter throws
            // here.
            throw new NotSupportedException();
        }
    }
}
