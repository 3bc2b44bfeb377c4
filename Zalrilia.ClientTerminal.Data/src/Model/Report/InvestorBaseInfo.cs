namespace Zalrilia.ClientTerminal.Data.Model.Report
{
    /// <summary>
    /// 账户信息
    /// </summary>
    public class InvestorBaseInfo
    {
        /// <summary>
        /// 客户姓名
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// 资金账户
        /// </summary>
        public string AccountCode { get; set; }

        /// <summary>
        /// 登录账号
        /// </summary>
        public string LoginCode { get; set; }

        /// <summary>
        /// 交易会员
        /// </summary>
        public string MemberName { get; set; }

        /// <summary>
        /// 所属分中心名称
        /// </summary>
        public string AreaName { get; set; }

        /// <summary>
        /// 起始时间
        /// </summary>
        public string StartDate { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public string EndDate { get; set; }
    }
}
