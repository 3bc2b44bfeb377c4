/*
 * A gray Border whose thin side is set by UpdateLayout, which the toolbar calls on each separator
 * when its panel turns.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ZalriLia.Chart.WPF.Controls.Drawing.SideToolbarButtons
{
    /// <summary>
    /// A thin line between groups of toolbar buttons, across the toolbar's direction.
    /// </summary>
    public class ChartDrawingToolbarSeparator : Border
    {
        public ChartDrawingToolbarSeparator()
        {
            Background = Brushes.Gray;
            // Vertical matches the default orientation of a new StackPanel.
            UpdateLayout(Orientation.Vertical);
        }

        public void UpdateLayout(Orientation orientation)
        {
            bool vertical = orientation == Orientation.Vertical;
            // In a vertical toolbar a NaN width stretches the line across at 1 high; in a
            // horizontal one it is 1 wide and stretches down.
            Width = vertical ? double.NaN : 1;
            Height = vertical ? 1 : double.NaN;
            Margin = vertical ? new Thickness(2, 3, 2, 3) : new Thickness(3, 2, 3, 2);
        }
    }
}
