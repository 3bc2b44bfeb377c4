/*
 * Start time and close of one bar; HistoryCycle extends it, and GetHistoryCycleClose returns it.
 */
using System;
using System.Runtime.Serialization;

namespace Zalrilia.Quote
{
    /// <summary>
    /// 历史周期收盘价
    /// </summary>
    [DataContract]
    public class HistoryCycleClose
    {
        [DataMember] public DateTime StartTime { get; set; }
        [DataMember] public decimal Closed { get; set; }
    }
}
