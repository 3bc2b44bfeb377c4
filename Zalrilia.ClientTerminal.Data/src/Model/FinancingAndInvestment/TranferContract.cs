/*
 * Transfer listing that inherits every financing-product field and adds the underlying contract,
 * transfer dates, price, quantity and status.
 */
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment
{
    /// <summary>
    /// 转让中的融资合同
    /// </summary>
    public class TranferContract : FinancingSellGoods
    {
        public long TransferContractID { get; set; }
        public long ContractID { get; set; }
        public string ContractEndDate { get; set; }
        public double ContractBuyQty { get; set; }
        public string InvestorName { get; set; }
        public string TransferStartDate { get; set; }
        public string TransferEndDate { get; set; }
        public double TransferPrice { get; set; }
        public double TransferQTY { get; set; }
        public double TransferTotalAmount { get; set; }

        /// <summary>
        /// 剩余可买份数
        /// </summary>
        public double RemainQTY { get; set; }
        public TransferContractStatus TransferStatus { get; set; }
        /// <summary>
        /// Recomputed from TransferStatus on every read, so it follows status changes, but the
        /// class raises no change notification for it.
        /// </summary>
        public string TransferStatusString { get { return EnumHelper.Discription(TransferStatus); } }
    }
}
