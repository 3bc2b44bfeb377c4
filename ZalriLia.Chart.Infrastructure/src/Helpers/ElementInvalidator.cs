using System.Windows;

namespace ZalriLia.Chart.Infrastructure.Helpers
{
    /// <summary>
    /// Property-changed callbacks that make an element lay itself out again.
    /// </summary>
    public static class ElementInvalidator
    {
        public static void PropertyChanged_InvalidateMeasureArrange(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = d as UIElement;
            if (element != null)
            {
                element.InvalidateMeasure();
                element.InvalidateArrange();
            }
        }
    }
}
