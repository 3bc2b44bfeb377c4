/*
 * Holds one trading session's opening and closing moment; GoodsInfo keeps a list of them for each
 * contract.
 */
using System;
using Newtonsoft.Json;

namespace ZalriLia.Chart.Data.Models
{
    public class OpenCloseTime
    {
        /// <summary>
        /// 闭市时间
        /// </summary>
        public DateTime CloseTime { get; set; }

        /// <summary>
        /// 开市时间
        /// </summary>
        public DateTime OpenTime { get; set; }
    }
}
