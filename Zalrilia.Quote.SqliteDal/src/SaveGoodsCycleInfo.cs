/*
 * Carries the result of the bar-count query: the symbol, the earliest and latest StartTime and the
 * number of stored bars. It is marked as a data contract so each property is serialized.
 */
using System;
using System.Runtime.Serialization;

namespace Zalrilia.Quote.SqliteDal
{
        /// <summary>
        /// 历史行情接口，获取品种的历史行情，
        /// 比如按照最近某周期的某数据的记录数，类型对象为
        /// <see cref="SaveGoodsCycleInfo"/>
        /// </summary>
        [DataContract]
        public class SaveGoodsCycleInfo
        {
            string _symbol;
            /// <summary>
            /// 返回品种ID
            /// </summary>
            [DataMember]
            public string Symbol
            {
                get { return _symbol; }
                // Concatenating with an empty string turns null into "", and the value is
                // upper-cased with the invariant culture, so abc is stored as ABC.
                set { _symbol = ((string.Empty + value).ToUpperInvariant()); }
            }

            /// <summary>
            /// 返回的起始时间
            /// </summary>
            [DataMember]
            public DateTime StartTime { get; set; }

            /// <summary>
            /// 返回结束时间
            /// </summary>
            [DataMember]
            public DateTime EndTime { get; set; }

            /// <summary>
            /// 返回记录条数
            /// </summary>
            [DataMember]
            public Int64 RecordCount { get; set; }
        }

}
