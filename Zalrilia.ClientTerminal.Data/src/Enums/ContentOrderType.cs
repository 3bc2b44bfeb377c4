/*
 * Order type codes for subscribing to, buying and transferring financing contracts.
 */
namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 申购，赎回 订单类型
    /// </summary>
    public enum ContentOrderType
    {
        /// <summary>
        /// 交易类型_金融-认购
        /// </summary>
        OrderTypeFinancingSubscribe = 125,


        /// <summary>
        /// Every value is explicit, and the values are not in declaration order: 124 comes before
        /// 125 numerically but is declared after it.
        /// </summary>
        FinancingTransfer = 124,

        FinancingBuy = 126,
        Financing_QueryAllTransferContracts = 136,
        OrderModul_FinancingRight_Buy = 137,
        TradePortfolio = 138
    }
}
