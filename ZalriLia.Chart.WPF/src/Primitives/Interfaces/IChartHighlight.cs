using System.Windows;

namespace ZalriLia.Chart.WPF.Primitives.Interfaces
{
    /// <summary>
    /// A highlight painted over a scale layer, after its drawings.
    /// </summary>
    public interface IChartHighlight
    {
        FrameworkElement GetDrawing(IDateScaler dateScale, IValueScaler valueScale, Rect aRect);
    }
}
