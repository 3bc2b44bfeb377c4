/*
 * Describes one tradable contract (exchange, code, type, previous close, trading sessions, minimum
 * price step) and formats it into two symbol strings, one fixed-width and one for display.
 */
using System;
using System.Collections.Generic;
using ZalriLia.Chart.Data.EnumTypes;
using Newtonsoft.Json;

namespace ZalriLia.Chart.Data.Models
{
    public class GoodsInfo
    {
        public GoodsInfo(int exchangeCode, string goodsCode, GoodsType goodsType, float preClose,List<OpenCloseTime> openCloseTimes, int minUnit)
        {
            this.ExchangeCode = exchangeCode;
            this.GoodsCode = goodsCode;
            this.GoodsType = goodsType;
            this.PreClose = preClose;
            // A null session list is replaced by a single session covering the current local day
            // from 00:00:00 to 23:59:59. That day is fixed when the object is built and does not
            // roll over afterwards.
            this.OpenCloseTimes = openCloseTimes != null ? openCloseTimes : new List<OpenCloseTime>() {
                new OpenCloseTime()
                 { 
                    OpenTime =  DateTime.Now.Date, 
                    CloseTime = DateTime.Now.Date.AddHours(24).AddSeconds(-1)
                }  
            };

            this.MinUnit = minUnit;
        }

        /// <summary>
        /// 界面上显示的名称
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// 交易所代码
        /// </summary>
        public int ExchangeCode { get; set; }

        /// <summary>
        /// 合约代码
        /// </summary>
        public string GoodsCode { get; set; }

        /// <summary>
        /// 种类
        /// </summary>
        public GoodsType GoodsType { get; set; }

        /// <summary>
        /// 开闭市
        /// </summary>
        public List<OpenCloseTime> OpenCloseTimes { get; set; }

        public float PreClose { get; set; }

        /// <summary>
        /// 最小变动价位
        /// </summary>
        public int MinUnit { get; set; }

        public string Symbol
        {
            get
            {
                // Builds a fixed-width key: the exchange code is left-padded with spaces to 3
                // characters and the goods code to 6, e.g. 5 and "AU" give "  5    AU". PadLeft
                // never truncates, so longer codes make the key longer, and a null GoodsCode
                // throws.
                return this.ExchangeCode.ToString().PadLeft(3, ' ') +
                       this.GoodsCode.PadLeft(6, ' ');
            }
        }

        /// <summary>
        /// 拼接前台streamBar显示的symbol
        /// </summary>
        public string DisplaySymbol
        {
            get
            {
                // Unlike Symbol, no padding is used and the goods code is trimmed, e.g.
                // DisplayName "Gold", exchange 5 and code " AU" give "(Gold-5AU)"; without a
                // DisplayName the result is "(5AU)".
                string symbol = ExchangeCode + GoodsCode.Trim();

                return !string.IsNullOrEmpty(DisplayName)
                    ? "(" + DisplayName + "-" + symbol + ")"
                    : "(" + symbol + ")";
            }
        }

    }
}
