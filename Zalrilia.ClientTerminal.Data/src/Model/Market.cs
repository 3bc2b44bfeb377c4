/*
 * Holds one market's identity, status, type, order right and settlement time as plain settable
 * properties. DisplayName has no storage of its own and always returns MarketName, so menu and
 * window titles follow whatever MarketName holds.
 */
using System;
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.Data.Model
{
    /// <summary>
    /// 市场
    /// </summary>
    public class Market
    {
        public string ExchangeCode { get; set; }

        public int ExchangeId { get; set; }

        public int Interest { get; set; }

        public string MarketCode { get; set; }

        public int MarketId { get; set; }

        public string MarketName { get; set; }

        public MarketStatusType MarketStatus { get; set; }

        public MarketType MarketType { get; set; }

        /// <summary>
        /// 市场的下单权限
        /// </summary>
        public string OrderRight { get; set; }

        /// <summary>
        /// 结算时间
        /// </summary>
        public DateTime ReckonTime { get; set; }

        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// 菜单与窗口上显示的市场名称
        /// </summary>
        public string DisplayName
        {
            // Read on each access and not cached, so it returns null while MarketName is unset.
            get { return MarketName; }
        }
    }
}
