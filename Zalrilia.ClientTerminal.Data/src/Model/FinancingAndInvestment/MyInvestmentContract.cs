/*
 * Plain data holder for one investment contract the user holds. It covers contract, order and
 * product identity, contract and transfer status, parties, prices and quantities, rates and dates.
 * Nothing is computed. TransferContractStatusIsEnable and IsCanTransfer are set independently of
 * TransferContractStatusField.
 */
using System;
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment
{
    /// <summary>
    /// 我的投资合同
    /// </summary>
    public class MyInvestmentContract
    {
        public int FinancingContractId { get; set; }
        /// <summary>
        /// OrderId is long while FinancingContractId is int.
        /// </summary>
        public long OrderId { get; set; }
        public int GoodId { get; set; }
        public string FinancingGoodName { get; set; }
        public FinancingProjectStatus GoodStatus { get; set; }
        public FinanctingContractStatus ContractStatusField { get; set; }
        public TransferContractStatus TransferContractStatusField { get; set; }

        /// <summary>
        /// 是否可以申请转让
        /// </summary>
        public bool TransferContractStatusIsEnable { get; set; }
        public int IsCanTransfer { get; set; }
        public ContSourceType ContSource { get; set; }

        public string InvestorAccountCode { get; set; }
        public string InvestorName { get; set; }
        public string SellerLoginAccount { get; set; }

        public decimal BuyPrice { get; set; }
        public decimal QTY { get; set; }
        public decimal TotalPrice { get; set; }
        public decimal FinancingTotalPrice { get; set; }
        public decimal LastDayPL { get; set; }
        /// <summary>
        /// These quantities are double while QTY is decimal, so combining them needs a conversion.
        /// </summary>
        public double AbleTransferQty { get; set; }
        public double RemainHoldQty { get; set; }

        public int FinacingDuration { get; set; }
        public decimal AnnualRate { get; set; }
        public decimal AnnualRatePercent { get; set; }
        public double DayRate { get; set; }
        public double DayRatePercent { get; set; }

        /// <summary>
        /// Contract and sale dates are strings, while only the interest dates are DateTime values.
        /// </summary>
        public string StartDate { get; set; }
        public string SellStartDate { get; set; }
        public string SellEndDate { get; set; }
        public string ContEndDate { get; set; }
        public DateTime InterestStartDate { get; set; }
        public DateTime InterestEndDate { get; set; }
        public string RemarkOne { get; set; }
        public string RemarkTwo { get; set; }
    }
}
