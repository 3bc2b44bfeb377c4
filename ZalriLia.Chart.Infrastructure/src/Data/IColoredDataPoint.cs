using System.Windows.Media;

namespace ZalriLia.Chart.Infrastructure.Data
{
    /// <summary>
    /// Represents a point that has a color associated with it - useful for LineGrid
    /// </summary>
    public interface IColoredDataPoint
    {
        /// <summary>
        /// Colour drawn for this single point.
        /// </summary>
        Color Color { get; set; }
    }
}
