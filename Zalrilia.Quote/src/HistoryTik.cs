/*
 * One trade: time and price from HistoryTikPrice plus volume and hold increment; GetHistoryTik
 * returns these.
 */
using System.Runtime.Serialization;

namespace Zalrilia.Quote
{
    /// <summary>
    /// 历史逐笔成交
    /// </summary>
    [DataContract]
    public class HistoryTik : HistoryTikPrice
    {
        [DataMember] public long Volume { get; set; }
        [DataMember] public int HoldIncrement { get; set; }
    }
}
