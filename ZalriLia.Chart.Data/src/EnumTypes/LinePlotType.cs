/*
 * Plot styles for a series, with Line as the default value 0.
 */
namespace ZalriLia.Chart.Data.EnumTypes
{
    public enum LinePlotType
    {
        Line,
        HLC,
        OHLC,
        Candlestick,
        Bar,
        Dot,
        CIRCLEDOT,
        CROSSDOT,
        Area,
        FillRGN,
        HorzLine,
        DotLine,
        Combine,
    }
}
