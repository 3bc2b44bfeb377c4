/*
 * Carries one symbol's day quote as a WCF data contract: last trade, open, high and low, previous
 * close and settle, running volume and turnover, and five bid and five ask levels with their
 * volumes. Only [DataMember] properties are serialized, under their property names, so renaming
 * one changes the contract that both ends share. GetLastDayQuote returns one of these and
 * GetLastDayQuotes an array.
 */
using System;
using System.Runtime.Serialization;

namespace Zalrilia.Quote
{
    /// <summary>
    /// 商品当日行情
    /// </summary>
    [DataContract]
    public class DayQuote
    {
        [DataMember] public string Symbol { get; set; }
        [DataMember] public DateTime LastTime { get; set; }
        [DataMember] public decimal PreClose { get; set; }
        [DataMember] public decimal Opened { get; set; }
        [DataMember] public decimal Highest { get; set; }
        [DataMember] public decimal Lowest { get; set; }
        [DataMember] public decimal Last { get; set; }
        [DataMember] public int LastVolume { get; set; }
        [DataMember] public decimal Settle { get; set; }
        [DataMember] public long TotalVolume { get; set; }
        [DataMember] public decimal TotalTurnover { get; set; }
        [DataMember] public long PreHoldVolume { get; set; }
        /// <summary>
        /// Bid and Bid2 to Bid5 match BidVolume and BidVolume2 to BidVolume5 by suffix; the Ask
        /// fields match AskVolume the same way.
        /// </summary>
        [DataMember] public decimal Bid { get; set; }
        [DataMember] public decimal Bid2 { get; set; }
        [DataMember] public decimal Bid3 { get; set; }
        [DataMember] public decimal Bid4 { get; set; }
        [DataMember] public decimal Bid5 { get; set; }
        [DataMember] public int BidVolume { get; set; }
        [DataMember] public int BidVolume2 { get; set; }
        [DataMember] public int BidVolume3 { get; set; }
        [DataMember] public int BidVolume4 { get; set; }
        [DataMember] public int BidVolume5 { get; set; }
        [DataMember] public decimal Ask { get; set; }
        [DataMember] public decimal Ask2 { get; set; }
        [DataMember] public decimal Ask3 { get; set; }
        [DataMember] public decimal Ask4 { get; set; }
        [DataMember] public decimal Ask5 { get; set; }
        [DataMember] public int AskVolume { get; set; }
        [DataMember] public int AskVolume2 { get; set; }
        [DataMember] public int AskVolume3 { get; set; }
        [DataMember] public int AskVolume4 { get; set; }
        [DataMember] public int AskVolume5 { get; set; }
    }
}
