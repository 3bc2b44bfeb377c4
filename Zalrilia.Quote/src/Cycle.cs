namespace Zalrilia.Quote
{
    /// <summary>
    /// 行情周期. Members stand in order of their length, so callers compare them, e.g.
    /// cycle &gt; Cycle.Day for the cycles built from day bars.
    /// </summary>
    public enum Cycle
    {
        NoneCycle = 0,
        Second,
        Minute1,
        Minute5,
        Minute30,
        Minute60,
        Minute120,
        Minute240,
        Day,
        Week,
        Month,
        Quarter,
        Year,
        /// <summary>
        /// 自定义分钟周期：时间跨度另给（HistoryCycleResponseParam.tSpan）
        /// </summary>
        Min
    }
}
