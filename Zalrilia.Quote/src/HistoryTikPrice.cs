/*
 * Time and price of one trade; GetHistoryTikPrice returns these, and HistoryTik extends it.
 */
using System;
using System.Runtime.Serialization;

namespace Zalrilia.Quote
{
    /// <summary>
    /// 历史成交价
    /// </summary>
    [DataContract]
    public class HistoryTikPrice
    {
        [DataMember] public DateTime AtTime { get; set; }
        [DataMember] public decimal Price { get; set; }
    }
}
