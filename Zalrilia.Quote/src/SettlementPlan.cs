/*
 * Data contract for one exchange code and sort on one ExchangeDate: entry and settlement times
 * plus three open-close pairs. GetLastSettlementPlans, GetSettlementPlans and
 * GetAllSettlementPlans return arrays of it.
 */
using System;
using System.Runtime.Serialization;

namespace Zalrilia.Quote
{
    /// <summary>
    /// 结算计划：一个交易所品种一个交易日的开收市时段（最多三段，未用的为 DateTime.MinValue）
    /// </summary>
    [DataContract]
    public class SettlementPlan
    {
        [DataMember] public string ExchangeCode { get; set; }
        [DataMember] public int Sort { get; set; }
        [DataMember] public DateTime ExchangeDate { get; set; }
        [DataMember] public DateTime EntryTime { get; set; }
        [DataMember] public DateTime SettlementTime { get; set; }
        /// <summary>
        /// OpenTime pairs with CloseTime, OpenTime2 with CloseTime2, and OpenTime3 with CloseTime3.
        /// </summary>
        [DataMember] public DateTime OpenTime { get; set; }
        [DataMember] public DateTime CloseTime { get; set; }
        [DataMember] public DateTime OpenTime2 { get; set; }
        [DataMember] public DateTime CloseTime2 { get; set; }
        [DataMember] public DateTime OpenTime3 { get; set; }
        [DataMember] public DateTime CloseTime3 { get; set; }
    }
}
