namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    /// 反向开仓
    /// </summary>
    public class ReverseOpen
    {
        /// <summary>
        /// 允许成交差价
        /// </summary>
        public decimal AllowTradeSub { get; set; }//允许成交差价

        /// <summary>
        /// 开仓价
        /// </summary>
        public decimal OpenPrice { get; set; }
    }
}
