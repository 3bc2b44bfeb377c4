/*
 * Data contract carrying one pushed batch of history cycle bars, together with the symbol, cycle
 * kind and interval they belong to.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Zalrilia.Quote.HistoryClient
{
    [DataContract]
    public class HistoryCycleResponseParam
    {
        /// <summary>
        /// The setter stores the value upper-cased; null becomes an empty string because
        /// string.Empty concatenated with null gives "".
        /// </summary>
        private string _symbol;
        /// <summary>
        /// 唯一标识：交易所标签+商品终极码
        /// </summary>
        [DataMember]
        public string Symbol { get { return _symbol; } set { _symbol = (string.Empty + value).ToUpperInvariant(); } }

        [DataMember]
        /// <summary>
        /// 起始时段
        /// </summary>
        public Cycle cycle { get; set; }
        [DataMember]
        public System.Collections.Generic.IList<HistoryCycle> hisList { get; set; }
        /// <summary>
        /// 请求历史数据的时间间隔，分为周期价格的周期长短
        /// </summary>
        private TimeSpan timeSpan = new TimeSpan(0, 0, 0, 0);
        /// <summary>
        /// Defaults to a zero TimeSpan through the backing field when not set.
        /// </summary>
        [DataMember]
        /// <summary>
        /// 请求历史数据时间间隔
        /// </summary>
        public TimeSpan tSpan { get { return timeSpan; } set { timeSpan = value; } }

    }
}
