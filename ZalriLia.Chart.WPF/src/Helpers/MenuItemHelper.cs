/*
 * Creates a MenuItem with an icon and a padded text header, and runs the given callback when the
 * left mouse button is pressed on it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace ZalriLia.Chart.WPF.Helpers
{
    public class MenuItemHelper
    {
        public static MenuItem CreateMenuItem(string title, BitmapImage image, EventHandler onclick)
        {
            var menuItem = new MenuItem
                {
                    Icon = new Image { Source = image },
                    Header = new TextBlock { MinWidth = 60, Padding = new Thickness(8, 4, 12, 4), Text = title },
                };
            // The preview event runs the callback on press rather than on release, and setting
            // Handled stops further routing of that press.
            menuItem.PreviewMouseLeftButtonDown += (s, e) =>
            {
                if (onclick != null)
                {
                    onclick(s, e);
                }
                e.Handled = true;
            };
            return menuItem;
        }
    }
}
