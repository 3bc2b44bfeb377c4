/*
 * Bar point that adds volume, turnover and hold volume to OHLC.
 */
namespace ZalriLia.Chart.Data.Interfaces
{
    public interface IBarDataPoint : IOHLCDataPoint
    {
        float Volume { get; set; }
        float Turnover { get; set; }
        float HoldVolume { get; set; }
    }
}
