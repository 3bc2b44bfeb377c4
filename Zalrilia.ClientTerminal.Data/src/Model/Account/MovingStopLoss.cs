namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    /// 移动止损
    /// </summary>
    public class MovingStopLoss
    {
        /// <summary>
        /// 止损委托价
        /// </summary>
        public decimal SlOrderPrice { get; set; }

        /// <summary>
        /// 止损触发价
        /// </summary>
        public decimal SlTriggerPrice { get; set; }

        /// <summary>
        /// 最小变动单位
        /// </summary>
        public decimal Tick { get; set; }
    }
}
