/*
 * Dated point that adds one float Value to IDateDataPoint.
 */
namespace ZalriLia.Chart.Data.Interfaces
{
    public interface ILineDataPoint : IDateDataPoint
    {
        float Value { get; set; }
    }
}
