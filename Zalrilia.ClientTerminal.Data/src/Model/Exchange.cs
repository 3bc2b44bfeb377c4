using System;
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.Data.Model
{
    /// <summary>
    /// The session settings of one exchange: open, close and settlement modes and times, the
    /// trading dates and the flags for fund movement.
    /// </summary>
    public class Exchange
    {
        /// <summary>
        /// 交易所闭市类型
        /// </summary>
        public ExchangeModeType CloseMode { get; set; }

        /// <summary>
        /// 交易所闭市时间
        /// </summary>
        public DateTime CloseTime { get; set; }

        /// <summary>
        /// 交易所代码
        /// </summary>
        public string ExchangeCode { get; set; }

        /// <summary>
        /// 交易所标识
        /// </summary>
        public int ExchangeId { get; set; }

        /// <summary>
        /// 交易所名称
        /// </summary>
        public string ExchangeName { get; set; } 

        /// <summary>
        /// 交易所其他代码
        /// </summary>
        public string ExchangeOtherCode { get; set; }

         /// <summary>
        /// 下一交易日期
        /// </summary>
        public DateTime NextDate { get; set; }
         /// <summary>
        /// 交易所开市类型
        /// </summary>
        public ExchangeModeType OpenMode { get; set; }

        /// <summary>
        /// 交易所开市时间
        /// </summary>
        public DateTime OpenTime { get; set; }

        /// <summary>
        /// 交易所清算类型
        /// </summary>
        public ReckonModeType ReckonMode { get; set; }
        
        /// <summary>
        /// 交易所清算时间 
        /// </summary>
        public DateTime ReckonTime { get; set; }

        /// <summary>
        /// 交易所系统模式
        /// </summary>
        public ExchangeModeType SysReckonMode { get; set; }

        /// <summary>
        /// 交易所最后交易日期
        /// </summary>
        public DateTime TradeDate { get; set; }


        /// <summary>
        /// 交易所中间参考时点结算方式
        /// </summary>
        public ReckonMode BidReckonType { get; set; }

        /// <summary>
        /// 交易所中间参考时点
        /// </summary>
        public int BidReferenceTime { get; set; }

        /// <summary>
        /// 是否允许平仓冻结
        /// </summary>
        public bool IsAllowClosePL { get; set; }

        /// <summary>
        /// 是否允许浮动冻结
        /// </summary>
        public bool IsAllowFloatPL { get; set; }

        /// <summary>
        /// 是否允许入金
        /// </summary>
        public bool IsAllowInMoney { get; set; }

        /// <summary>
        /// 是否允许不可出金
        /// </summary>
        public bool IsAllowNoSignOutMoney { get; set; }

        /// <summary>
        /// 交易所市场结算方式
        /// </summary>
        public ReckonMode MarketReckonType { get; set; }

        /// <summary>
        /// 交易所市场结算时间
        /// </summary>
        public int MarketReferenceTime { get; set; }
    
    
    }
}
