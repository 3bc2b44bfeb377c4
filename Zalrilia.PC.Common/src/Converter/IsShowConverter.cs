/*
 * Maps a bound value to visibility one way: only a boxed true gives Visible; false, other types
 * and strings such as "True" give Collapsed, and a null value throws in Equals.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Globalization;

namespace Zalrilia.PC.Common.Converter
{
    public class IsShowConverter : System.Windows.Data.IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value.Equals(true))
                return Visibility.Visible;
            else
                return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
