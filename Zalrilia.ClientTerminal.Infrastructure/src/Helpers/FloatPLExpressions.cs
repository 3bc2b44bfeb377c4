/*
 * Holds pure calculations over order objects. One derives floating profit from prices, lot and
 * contract unit; the other two subtract fees from a profit already stored on the order.
 */
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model.Account;

namespace Zalrilia.ClientTerminal.Infrastructure.Helpers
{
    /// <summary>
    /// 盈亏计算
    /// </summary>
    public static class FloatPLExpressions
    {
        /// <summary>
        /// 持仓明细浮动盈亏：(平仓价 - 持仓均价) × 手数 × 合约单位，卖出持仓取反。
        /// 例：买入持仓均价 100，平仓价 102，2 手，合约单位 10，得 40。
        /// </summary>
        public static decimal OrderDetailFloatPL(OpenOrder openOrder)
        {
            // Needs QuoteGoods and its GoodsParameters to be set on the order.
            decimal pl = (openOrder.ClosePrice - openOrder.HoldingPrice) * openOrder.Lot * openOrder.QuoteGoods.GoodsParameters.AgreeUnit;
            // Sell example: holding price 100, close price 102, 2 lots and unit 10 give 40, which
            // is returned as -40.
            return openOrder.OpenDirection == Direction.Buy ? pl : -pl;
        }

        /// <summary>
        /// 持仓明细合计盈亏：浮动盈亏减手续费、融资费与库存费
        /// </summary>
        public static decimal CalcOrderDetailSumPL(OpenOrder openOrder)
        {
            // Reads the stored PLFloat instead of calling OrderDetailFloatPL, so PLFloat must
            // already be up to date. For example, 40 - 5 - 2 - 1 = 32.
            return openOrder.PLFloat - openOrder.Charge - openOrder.TotalInterest - openOrder.TotalWhExpense;
        }

        /// <summary>
        /// 平仓合计盈亏：平仓盈亏减手续费、融资费与库存费
        /// </summary>
        public static decimal CalcCloseOrderSumPL(CloseOrder closeOrder)
        {
            return closeOrder.ProfitLoss - closeOrder.Charge - closeOrder.TotalInterest - closeOrder.TotalWhExpense;
        }
    }
}
