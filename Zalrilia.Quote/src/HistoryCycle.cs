/*
 * One full bar: it inherits StartTime and Closed and adds open, high, low, volume, turnover and
 * hold volume; GetHistoryCycle returns arrays of it.
 */
using System.Runtime.Serialization;

namespace Zalrilia.Quote
{
    /// <summary>
    /// 历史周期行情（K线）
    /// </summary>
    [DataContract]
    public class HistoryCycle : HistoryCycleClose
    {
        [DataMember] public decimal Opened { get; set; }
        [DataMember] public decimal Highest { get; set; }
        [DataMember] public decimal Lowest { get; set; }
        [DataMember] public long TotalVolume { get; set; }
        [DataMember] public decimal TotalTurnover { get; set; }
        [DataMember] public long HoldVolume { get; set; }
    }
}
