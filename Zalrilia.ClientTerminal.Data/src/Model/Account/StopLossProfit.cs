namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    /// 止盈止损
    /// </summary>
    public class StopLossProfit
    {
        /// <summary>
        /// 允许成交差价
        /// </summary>
        public decimal AllowTradeSub { get; set; }//允许成交差价

        /// <summary>
        /// 持仓ID
        /// </summary>
        public long HoldId { get; set; }//持仓ID

        /// <summary>
        /// 止损委托价
        /// </summary>
        public decimal SlOrderPrice { get; set; }//止损委托价

        /// <summary>
        /// 止损触发价
        /// </summary>
        public decimal SlTriggerPrice { get; set; }//止损触发价

        /// <summary>
        /// 止盈委托价
        /// </summary>
        public decimal SpOrderPrice { get; set; }//止盈委托价

        /// <summary>
        /// 止盈触发价
        /// </summary>
        public decimal SpTriggerPrice { get; set; }//止盈触发价
    }
}
