namespace Zalrilia.ClientTerminal.Data.Model.Report.NewAccountReport
{
    /// <summary>
    /// The funds summary of the new account report. This class does not derive CurrentNetWorth from
    /// NetWorth, the cash flows, the P/L and the charges; all are carried as received.
    /// </summary>
    public class TaAccount
    {
        /// <summary>
        /// 期初权益
        /// </summary>
        public decimal NetWorth { get; set; }

        /// <summary>
        /// 入金
        /// </summary>
        public decimal InAmount { get; set; }

        /// <summary>
        /// 出金
        /// </summary>
        public decimal OutAmount { get; set; }

        /// <summary>
        /// 平仓盈亏
        /// </summary>
        public decimal ClosePL { get; set; }

        /// <summary>
        /// 盯市盈亏
        /// </summary>
        public decimal ReckonPL { get; set; }

        /// <summary>
        /// 开仓手续费
        /// </summary>
        public decimal OpenCharge { get; set; }

        /// <summary>
        /// 平仓手续费
        /// </summary>
        public decimal CloseCharge { get; set; }

        /// <summary>
        /// 利息合计
        /// </summary>
        public decimal Interest { get; set; }

        /// <summary>
        /// 提货手续费
        /// </summary>
        public decimal DeliveryCharge { get; set; }

        /// <summary>
        /// 期末权益
        /// </summary>
        public decimal CurrentNetWorth { get; set; }

        /// <summary>
        /// 冻结保证金
        /// </summary>
        public decimal FreezeMargin { get; set; }

        /// <summary>
        /// 已用保证金
        /// </summary>
        public decimal UsedMargin { get; set; }

        /// <summary>
        /// 可用保证金
        /// </summary>
        public decimal AvailMargin { get; set; }

        /// <summary>
        /// 风险度
        /// </summary>
        public string RiskRate { get; set; }
    }
}
