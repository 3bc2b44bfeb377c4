/*
 * Tells whether a TreeViewItem is the last container among its parent's items; in a parent with
 * three items the third has index 2, equal to Count - 1, giving true. value must be a
 * TreeViewItem, or the cast throws.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows;
using System.Globalization;

namespace Zalrilia.PC.Common.Converter  
{
    public class TreeViewLineConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            TreeViewItem item = (TreeViewItem)value;
            ItemsControl ic = ItemsControl.ItemsControlFromItemContainer(item);
            return ic.ItemContainerGenerator.IndexFromContainer(item) == ic.Items.Count - 1;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
