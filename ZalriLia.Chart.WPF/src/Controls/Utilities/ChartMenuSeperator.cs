using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ZalriLia.Chart.WPF.Controls.Utilities
{
    /// <summary>
    /// A thin horizontal line between groups of items in a PopupMenu.
    /// </summary>
    public class ChartMenuSeperator : Border
    {
        public ChartMenuSeperator()
        {
            Height = 1;
            Margin = new Thickness(2, 3, 2, 3);
            Background = Brushes.Gray;
        }
    }
}
