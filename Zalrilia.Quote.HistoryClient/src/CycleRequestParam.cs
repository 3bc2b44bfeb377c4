using System;
using System.Runtime.Serialization;

namespace Zalrilia.Quote.HistoryClient
{
    /// <summary>
    /// 时间取值区间：回溯上次改变交易时间后所有历史数据
    /// 有xyz重复判定，
    /// </summary>
    [DataContract]
    public class CycleRequestParam
    {
        /// <summary>
        /// Null is stored as an empty string, and the symbol is kept upper-cased so that
        /// comparisons ignore case.
        /// </summary>
        private string _symbol;
        /// <summary>
        /// 唯一标识：交易所标签+商品终极码
        /// </summary>
        [DataMember]
        public string Symbol { get { return _symbol; } set { _symbol = (string.Empty + value).ToUpperInvariant(); } }

        /// <summary>
        /// DataMember sits above the doc comment, so the attribute still applies to the property
        /// below.
        /// </summary>
        [DataMember]
        /// <summary>
        /// 起始时段
        /// </summary>
        public Cycle cycle { get; set; }
        [DataMember]
        /// <summary>
        /// 起始时间
        /// </summary>
        public DateTime startTime { get; set; }
        [DataMember]
        /// <summary>
        /// 截至时间
        /// </summary>
        public DateTime endTime { get; set; }
        [DataMember]
        /// <summary>
        /// 返回历史数据条数
        /// </summary>
        public short topN { get; set; }

        /// <summary>
        /// 请求历史数据的时间间隔，分为周期价格的周期长短
        /// </summary>
        private TimeSpan timeSpan = new TimeSpan(0, 0, 0, 0);
        /// <summary>
        /// Defaults to zero when the sender leaves the field unset.
        /// </summary>
        [DataMember]
        /// <summary>
        /// 请求历史数据时间间隔
        /// </summary>
        public TimeSpan tSpan { get { return timeSpan; } set { timeSpan = value; } }

    }
}
