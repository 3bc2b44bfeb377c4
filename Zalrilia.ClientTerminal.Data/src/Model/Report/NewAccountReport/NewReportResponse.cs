using System.Collections.Generic;

namespace Zalrilia.ClientTerminal.Data.Model.Report.NewAccountReport
{
    /// <summary>
    /// The payload of the new account report. Each list can be null when the payload leaves it out,
    /// since no constructor creates them; check before iterating.
    /// </summary>
    public class NewReportResponse
    {
        /// <summary>
        /// 用户信息列表
        /// </summary>
        public List<InvestorBaseInfo> InvestorBaseInfoList { get; set; }

        /// <summary>
        /// 资金账户列表
        /// </summary>
        public List<TaAccount> TaAccountList { get; set; }

        /// <summary>
        /// 持仓明细列表
        /// </summary>
        public List<HolderDetailInfo> HolderDetailInfoList { get; set; }

        /// <summary>
        /// 平仓明细列表
        /// </summary>
        public List<CloseDetailInfo> CloseDetailInfoList { get; set; }

        /// <summary>
        /// 资金流水列表
        /// </summary>
        public List<TaAmountLogInfo> TaAmountLogList { get; set; }
    }
}
