/*
 * Maps a list of financing products from the business service into the client's FinancingSellGoods
 * model, building one new object per input item and gathering them into an ObservableCollection
 * that a UI can bind to. Most fields are copied as they are. A few money values are converted to
 * decimal, and two numeric codes are cast to client enums.
 */
using Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

namespace Zalrilia.ClientTerminal.DataAdapter
{
    /// <summary>
    /// 理财产品类实体转换成本地的实体类
    /// </summary>
    public class FinancingAndInvestmentResponseAdapter
    {
        /// <summary>
        /// 转换成 FinancingSellGoods
        /// </summary>
        /// <param name="financingGoodses"></param>
        /// <returns></returns>
        public ObservableCollection<FinancingSellGoods> ToLocalObservableCollection(List<Dranovan.BusinessManager.DataContract.Entity.FinancingGoods> financingGoodses)
        {
            var local = new ObservableCollection<FinancingSellGoods>();
            // A null list throws from Count(), and an empty list gives an empty collection, never
            // null.
            for (int i = 0; i < financingGoodses.Count(); i++)
            {
                var remote = financingGoodses[i];
                // Several target names differ from their source (Duration, SellCharge,
                // SubscribeChargeSet, TransferChargeSet), so a new field must be mapped on both
                // sides by hand. The enum casts do not check that the value is defined, so an
                // unknown status or interest code passes through as an unnamed enum value.
                var one = new FinancingSellGoods
                    {

                        AnnualRate = Convert.ToDecimal(remote.AnnualRate),
                        AuditDate = remote.AuditDate,
                        AuditLoginCode = remote.AuditLoginCode,
                        BoughtQTY = remote.BoughtQTY,
                        CreateDate = remote.CreateDate,
                        DayRate = remote.DayRate,
                        FinacingDuration = remote.Duration,
                        GoodsStatus = (Data.Enums.FinancingProjectStatus)remote.GoodsStatus,
                        GoodsCode = remote.GoodsCode,
                        GoodsID = remote.GoodsID,
                        GoodsName = remote.GoodsName,
                        InterestType = (Data.Enums.FinanceGoodsInterestType)remote.InterestType,
                        IsCanTransfer = remote.IsCanTransfer,
                        IsValid = remote.IsValid,
                        MarketID = remote.MarketID,
                        ModifyDate = remote.ModifyDate,
                        OperatorCode = remote.OperatorCode,
                        Price = Convert.ToDecimal(remote.Price),
                        Remark = remote.Remark,
                        SellChage = remote.SellCharge,
                        SellChageType = remote.SellChargeType,
                        SellMargin = remote.SellMargin,
                        SellMarginType = remote.SellMarginType,
                        SellerLoginAccount = remote.SellerLoginAccount,
                        SubscribeCharge = Convert.ToDecimal(remote.SubscribeChargeSet),
                        TotalQTY = remote.TotalQTY,
                        TransferCharge = Convert.ToDecimal(remote.TransferChargeSet),
                        TransferChargeType = remote.TransferChargeType,
                        UnitTransferQTY = remote.UnitTransferQTY

                    };
                // Adding in index order keeps the output in the same order as the input list.
                local.Add(one);
            }
            return local;
        }


    }
}
