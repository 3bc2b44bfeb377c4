/*
 * Plain data holder for a financing product on sale, covering identity and status, rates, prices,
 * seller, dates, fees and margins, and transfer settings. Every property is an auto-property with
 * no logic. Paired values such as AnnualRate and AnnualRatePercent, or TotalQTY, BoughtQTY and
 * AvailableQTY, only agree if whoever fills the object keeps them so. TranferContract inherits all
 * of it.
 */
using System;
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment
{
    /// <summary>
    /// 出售中的融资产品
    /// </summary>
    public class FinancingSellGoods
    {
        /// <summary>
        /// 列表中的序号
        /// </summary>
        public int Id { get; set; }
        public int GoodsID { get; set; }
        public string GoodsCode { get; set; }
        public string GoodsName { get; set; }
        public int MarketID { get; set; }
        public FinancingProjectStatus GoodsStatus { get; set; }
        public MyFinancingProjectStatus MyFinancingProjectStatus { get; set; }

        /// <summary>
        /// 年利率（小数）与百分数
        /// </summary>
        public decimal AnnualRate { get; set; }
        /// <summary>
        /// Stored separately from AnnualRate, so changing one leaves the other stale. The same
        /// holds for DayRate and DayRatePercent.
        /// </summary>
        public decimal AnnualRatePercent { get; set; }
        public double DayRate { get; set; }
        public double DayRatePercent { get; set; }

        /// <summary>
        /// 融资期限
        /// </summary>
        public int FinacingDuration { get; set; }
        public decimal FinancingTotalPrice { get; set; }
        public decimal Price { get; set; }
        public double TotalQTY { get; set; }
        public double BoughtQTY { get; set; }
        /// <summary>
        /// AvailableQTY is decimal while TotalQTY and BoughtQTY are double. Arithmetic between them
        /// needs an explicit conversion.
        /// </summary>
        public decimal AvailableQTY { get; set; }
        public double UnitTransferQTY { get; set; }

        public string SellerName { get; set; }
        public string SellerLoginAccount { get; set; }
        /// <summary>
        /// Sell dates are strings, while the interest dates below are DateTime, so only the
        /// interest dates compare and calculate directly.
        /// </summary>
        public string SellStartDate { get; set; }
        public string SellEndDate { get; set; }
        public DateTime InterestStartDate { get; set; }
        public DateTime InterestEndDate { get; set; }
        public FinanceGoodsInterestType InterestType { get; set; }

        public double SellChage { get; set; }
        /// <summary>
        /// Each charge or margin amount has a separate int type code beside it. Read them as pairs.
        /// </summary>
        public int SellChageType { get; set; }
        public double SellMargin { get; set; }
        public int SellMarginType { get; set; }
        public decimal SubscribeCharge { get; set; }
        public decimal TransferCharge { get; set; }
        public int TransferChargeType { get; set; }

        /// <summary>
        /// 转让价格浮动方式与浮动值
        /// </summary>
        public int TransferWaveType { get; set; }
        public double TransferWaveSet { get; set; }

        /// <summary>
        /// These flags are ints, unlike BuyButtonIsEnable, which is a bool.
        /// </summary>
        public int IsCanTransfer { get; set; }
        public int IsValid { get; set; }
        public int IsHide { get; set; }
        public bool BuyButtonIsEnable { get; set; }

        public string AuditDate { get; set; }
        public string AuditLoginCode { get; set; }
        public string CreateDate { get; set; }
        public string ModifyDate { get; set; }
        public string OperatorCode { get; set; }
        public string Remark { get; set; }
    }
}
