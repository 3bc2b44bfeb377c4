using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Zalrilia.WPF.Controls.Extensions
{
    /// <summary>
    /// DataGrid 滚动：reads a grid's own scroll bar (so an outer bar can mirror it) and scrolls the
    /// grid to an offset taken from that outer bar.
    /// </summary>
    public static class DataGridScrollExtensions
    {
        public enum ScrollMode
        {
            Vertical,
            Horizontal
        }

        /// <summary>
        /// The scroll bar of that direction in the grid's ScrollViewer, or null before the grid's
        /// template is applied.
        /// </summary>
        public static ScrollBar GetScrollbar(this System.Windows.Controls.DataGrid dataGrid, ScrollMode mode)
        {
            var scrollViewer = GetScrollViewer(dataGrid);
            if (scrollViewer == null || scrollViewer.Template == null)
                return null;

            var partName = mode == ScrollMode.Vertical ? "PART_VerticalScrollBar" : "PART_HorizontalScrollBar";
            return scrollViewer.Template.FindName(partName, scrollViewer) as ScrollBar;
        }

        /// <summary>
        /// Scrolls the grid to the offset (in the units of its scroll bar's Value).
        /// </summary>
        public static void Scroll(this System.Windows.Controls.DataGrid dataGrid, ScrollMode mode, double value)
        {
            var scrollViewer = GetScrollViewer(dataGrid);
            if (scrollViewer == null)
                return;

            if (mode == ScrollMode.Vertical)
                scrollViewer.ScrollToVerticalOffset(value);
            else
                scrollViewer.ScrollToHorizontalOffset(value);
        }

        /// <summary>
        /// The grid's own ScrollViewer: the first one met going down its visual tree.
        /// </summary>
        private static ScrollViewer GetScrollViewer(DependencyObject parent)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                var scrollViewer = child as ScrollViewer ?? GetScrollViewer(child);
                if (scrollViewer != null)
                    return scrollViewer;
            }
            return null;
        }
    }
}
