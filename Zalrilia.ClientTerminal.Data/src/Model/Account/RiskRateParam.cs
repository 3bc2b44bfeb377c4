using System;
using Zalrilia.ClientTerminal.Data.Enums;
using GalaSoft.MvvmLight;

namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    /// Plain settings with no change notification, so screens bound to these values do not see
    /// edits until they rebind. When no parameters are loaded, AccountRiskRate in TradeAccount
    /// returns a fresh instance whose numbers are all zero and whose name and sequence are null.
    /// </summary>
    [Serializable()]
    public class RiskRateParam
    {
        /// <summary>
        ///  账户类型
        /// </summary>
        public int AccountType { get; set; }

        /// <summary>
        /// 增仓风控率
        /// </summary>
        public decimal AddRiskRate { get; set; }
        /// <summary>
        ///  比较品种 0-合约 1-品种
        /// </summary>
        public int CutMarginGoodsRule { get; set; }
        /// <summary>
        /// 平仓方式   .固定风险率平仓 .追加风险率平仓
        /// </summary>
        public decimal CutMarginRate { get; set; }
        /// <summary>
        /// 平仓规则 .按合约 .按市场
        /// </summary>
        public int CutMarginRule { get; set; }
        /// <summary>
        /// 平仓次序
        /// </summary>
        public string CutMarginSeq { get; set; }
        /// <summary>
        ///  不计揽货风险率
        /// </summary>
        public decimal NoteRiskRate { get; set; }
        /// <summary>
        ///  允许交易风险率
        /// </summary>
        public decimal RecoverTradeRisk { get; set; }
        /// <summary>
        /// 风险率参数ID
        /// </summary>
        public int RiskRateID { get; set; }
        /// <summary>
        ///  风险率类型
        /// </summary>
        public RiskRateType RiskRateMode { get; set; }
        /// <summary>
        /// 风险率参数名称
        /// </summary>
        public string RiskRateName { get; set; }
    }
}
