namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    /// 策略
    /// </summary>
    public class Strategy
    {
        /// <summary>
        /// 移动止损
        /// </summary>
        public MovingStopLoss Mso { get; set; }

        /// <summary>
        /// 反向开仓
        /// </summary>
        public ReverseOpen Ro { get; set; }

        /// <summary>
        /// 止损止盈
        /// </summary>
        public StopLossProfit So { get; set; }

        /// <summary>
        /// 交易策略
        /// 1-移动止损
        /// 2-反向开仓
        /// 3-触价止盈止损
        /// 4-持仓单止盈止损
        /// 5-修改持仓单止盈止损
        /// </summary>
        public int StrategyID { get; set; }
    }
}
