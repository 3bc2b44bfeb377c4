/*
 * OHLC point that also inherits Date and Value, plus Increase and IncreaseValue floats.
 */
namespace ZalriLia.Chart.Data.Interfaces
{
    public interface IOHLCDataPoint : ILineDataPoint
    {
        float Open { get; set; }
        float High { get; set; }
        float Low { get; set; }
        float Close { get; set; }
        float Increase { get; set; }
        float IncreaseValue { get; set; }
    }
}
