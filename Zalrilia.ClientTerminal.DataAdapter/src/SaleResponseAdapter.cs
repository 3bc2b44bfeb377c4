/*
 * Turns server-side sale contract lists (goods on sale, subscription applications, market
 * parameter rules and strategic investors) into client-side models with display strings. The three
 * ToLocalObservableCollection overloads are chosen by input type, and only the goods overload
 * returns an ObservableCollection. Unit labels are built by two private helpers.
 * AgreeUnitTypeToString reads the shared ApplicationParameter.NewAgreeUnitString, and
 * SubTypeToString turns a sub type into text. Every public method returns an empty result for null
 * input, and each one except the parameter-rule method does the same for an empty list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Helper;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Sale;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Resources;
using Dranovan.BusinessManager.DataContract.Entity;

namespace Zalrilia.ClientTerminal.DataAdapter
{
    /// <summary>
    /// Holds no fields, so one instance can be reused. The goods mapping also reads
    /// ApplicationParameter.IsSaleDistribution, so results depend on those global settings at call
    /// time.
    /// </summary>
    public class SaleResponseAdapter
    {
        /// <summary>
        /// 转化为ObservableCollection集合
        /// </summary>
        /// <param name="saleGoods"></param>
        /// <returns></returns>
        public ObservableCollection<SaleGoods> ToLocalObservableCollection(List<AccountSaleGoods> saleGoods)
        {
            var saleGoodses = new ObservableCollection<SaleGoods>();

            // Count() on a List uses its Count property. The check only skips the loop, so an
            // empty or null list gives an empty collection.
            if (saleGoods != null && saleGoods.Count() > 0)
            {
                for (int i = 0; i < saleGoods.Count(); i++)
                {
                    var saleGood = saleGoods[i];

                    var saleGoodsInfo = new SaleGoods();
                    // OrderNumber is the 1-based position in the input, so the third item gets 3.
                    saleGoodsInfo.OrderNumber = i + 1;
                    saleGoodsInfo.GoodsId = saleGood.SaleGoodsInfo.GoodsId;
                    saleGoodsInfo.GoodsCode = saleGood.SaleGoodsInfo.GoodsCode;
                    saleGoodsInfo.GoodsName = saleGood.SaleGoodsInfo.GoodsName;
                    saleGoodsInfo.SalePrice = Convert.ToDecimal(saleGood.SaleGoodsInfo.SalePrice);
                    // In distribution mode the raw Qty is shown. Otherwise it is the sum of the
                    // two worth quantities, for example 300 + 200 = 500.
                    saleGoodsInfo.Qty = ApplicationParameter.IsSaleDistribution ? saleGood.SaleGoodsInfo.Qty : (saleGood.SaleGoodsInfo.HoldWorthPubQty + saleGood.SaleGoodsInfo.SubWorthPubQty);
                    // AgreeName must hold an integer string, since int.Parse throws on anything
                    // else. The label is the unit number with the converted type text appended.
                    saleGoodsInfo.AgreeUnitString = saleGood.SaleGoodsInfo.AgreeUnit + this.AgreeUnitTypeToString(int.Parse(saleGood.SaleGoodsInfo.AgreeName));
                    saleGoodsInfo.AgreeUnit = saleGood.SaleGoodsInfo.AgreeUnit;
                    // Only the date part is kept, so a start time of 2:30 PM on a given day shows
                    // as that day in yyyy-MM-dd form.
                    saleGoodsInfo.ApplyStartTime = Convert.ToDateTime(saleGood.SaleGoodsInfo.ApplyStartTime).ToString("yyyy-MM-dd");
                    saleGoodsInfo.ApplyEndTime = Convert.ToDateTime(saleGood.SaleGoodsInfo.ApplyEndTime).ToString("yyyy-MM-dd");
                    // Only status 11 gets the wait-for-apply text. Every other status, including
                    // unknown ones, shows the applying text.
                    saleGoodsInfo.GoodsStatus = saleGood.SaleGoodsInfo.GoodsStatus == 11 ? Zalrilia_Resource.GoodsStatus_Sale_WaitForApply : Zalrilia_Resource.GoodsStatus_Sale_Applying;
                    // Uses the same test as the line above, so IsSale is false only for status 11.
                    saleGoodsInfo.IsSale = (saleGood.SaleGoodsInfo.GoodsStatus == 11 ? 0 : 1)==1;
                    // Casting an int to an enum never fails, so a status with no named member
                    // keeps its number.
                    saleGoodsInfo.GoodsStatusType = (GoodsStatusType)saleGood.SaleGoodsInfo.GoodsStatus;
                    saleGoodsInfo.ApplyMinQty = saleGood.SaleGoodsInfo.ApplyMinQty;
                    saleGoodsInfo.SingerMaxRatio = Convert.ToDecimal(saleGood.SaleGoodsInfo.SingerMaxRatio);
                    saleGoodsInfo.ChargeType = (ChargeModeType)saleGood.SaleGoodsInfo.ChargeType;
                    saleGoodsInfo.ChargeNum = Convert.ToDecimal(saleGood.SaleGoodsInfo.ChargeNum);
                    saleGoodsInfo.SumQty = saleGood.SumQty;
                    saleGoodsInfo.MinSubQty = saleGood.SaleGoodsInfo.MinSubQty;
                    saleGoodses.Add(saleGoodsInfo);
                }
            }

            return saleGoodses;
        }

        public List<Zalrilia.ClientTerminal.Data.Model.Sale.SaleApply> ToLocalObservableCollection(List<Dranovan.BusinessManager.DataContract.Entity.SaleApply> saleApplyGoods)
        {
            var saleApplies = new List<Zalrilia.ClientTerminal.Data.Model.Sale.SaleApply>();

            if (saleApplyGoods != null && saleApplyGoods.Count() > 0)
            {
                for (int i = 0; i < saleApplyGoods.Count(); i++)
                {
                    // Records with status 27 are dropped. The result can therefore be shorter than
                    // the input, and its indexes may not match the input's.
                    if (saleApplyGoods[i].GoodsStatus != 27)
                    {
                        var saleApply = new Zalrilia.ClientTerminal.Data.Model.Sale.SaleApply();
                        saleApply.GoodsCode = saleApplyGoods[i].GoodsCode;
                        saleApply.GoodsName = saleApplyGoods[i].GoodsName;
                        saleApply.OrderId = saleApplyGoods[i].OrderId;
                        // Unlike the goods dates, the subscription time keeps hours, minutes and
                        // seconds.
                        saleApply.SubscriptDate = Convert.ToDateTime(saleApplyGoods[i].SubscriptDate).ToString("yyyy-MM-dd HH:mm:ss");
                        saleApply.Qty = saleApplyGoods[i].Qty;
                        saleApply.DistributionNums = saleApplyGoods[i].DistributionNums;
                        saleApply.DistributionsNo = saleApplyGoods[i].DistributionsNo;
                        saleApply.WinTailNo = saleApplyGoods[i].WinTailNo;
                        saleApply.WinNums = saleApplyGoods[i].WinNums;
                        saleApply.SubscriptPrice = Convert.ToDecimal(saleApplyGoods[i].SubscriptPrice);
                        saleApply.WinMoney = Convert.ToDecimal(saleApplyGoods[i].WinMoney);
                        saleApply.WinCharge = Convert.ToDecimal(saleApplyGoods[i].WinCharge);
                        saleApply.SubscriptMoney = Convert.ToDecimal(saleApplyGoods[i].SubscriptMoney);
                        saleApply.SubscriptCharge = Convert.ToDecimal(saleApplyGoods[i].SubscriptCharge);
                        saleApply.AgreeUnitString = saleApplyGoods[i].AgreeUnit + this.AgreeUnitTypeToString(int.Parse(saleApplyGoods[i].AgreeName));
                        saleApply.GoodsStatus = (GoodsStatusType)saleApplyGoods[i].GoodsStatus;
                        saleApply.SubType = this.SubTypeToString(saleApplyGoods[i].SubType);
                        saleApplies.Add(saleApply);
                    }
                }
            }
            return saleApplies;
        }

        public List<ParameterRule> ToParameterRuleList (List<SaleParameterRule> marketParameterRules )
        {
            var list = new List<ParameterRule>();
            // Returns early only for null. An empty list skips the loop and gives the same empty
            // result.
            if (marketParameterRules == null)
            {
                return list;
            }

            foreach (var rule in marketParameterRules ) 
            {
                // One rule is built per input, in input order, and no duplicate GoodsId values are
                // merged.
                var parameterRule = new ParameterRule
                {
                    MarketMargin = Convert.ToDecimal(rule.ChargeNum),
                    MarketMarginType = (ChargeModeType)rule.ChargeType,                    
                    GoodsId = rule.GoodsId
                };
                list.Add(parameterRule);
            }

            return list;
        }

        /// <summary>
        /// 战略投资人
        /// </summary>
        /// <param name="StrategicInvestor"></param>
        /// <returns></returns>
        public List<StrategicInvestor> ToLocalObservableCollection(List<StrategicInvestorInfo> StrategicInvestor)
        {
            var investors = new List<StrategicInvestor>();

            if (StrategicInvestor != null && StrategicInvestor.Count() > 0)
            {
                for (int i = 0; i < StrategicInvestor.Count(); i++)
                {
                    var investorsInfo = new StrategicInvestor();
                    investorsInfo.GoodsCode = StrategicInvestor[i].GoodsCode;
                    investorsInfo.MarketID = StrategicInvestor[i].MarketID;
                    investorsInfo.PlacingQty = StrategicInvestor[i].PlacingQty;
                    investorsInfo.SalePrice = Convert.ToDecimal(StrategicInvestor[i].SalePrice);
                    investorsInfo.LockupQty = StrategicInvestor[i].LockupQty;
                    // The lockup period is shown as a date only, dropping any time of day.
                    investorsInfo.LockupPeriod = Convert.ToDateTime(StrategicInvestor[i].LockupPeriod).ToString("yyyy-MM-dd");
                    investors.Add(investorsInfo);
                }
            }            
            return investors;
        }

        #region Private Method
        /// <summary>
        /// 处理清理单位中文转换
        /// </summary>
        /// <returns></returns>
        private string AgreeUnitTypeToString(int agreeUnitType)
        {
            // The enum's description text decides the path. If it parses as an integer, that
            // number is looked up in the override string; otherwise the description is returned as
            // is.
            var agreeType = (AgreeUnitType)agreeUnitType;
            int i = 0;
            if (int.TryParse(agreeType.Discription(), out i))
            {
                string stringValue = "";
                if (!string.IsNullOrEmpty(ApplicationParameter.NewAgreeUnitString))
                {
                    // NewAgreeUnitString is read as comma-separated "number:text" pairs. For
                    // example, with "1:A,2:B" and a description of "2", the result is "B".
                    var items = ApplicationParameter.NewAgreeUnitString.Split(',');
                    if (items != null && items.Count() > 0)
                    {
                        foreach (var item in items)
                        {
                            var values = item.Split(':');
                            var convertedValue = 0;
                            // Entries whose key is not an integer are skipped. The first matching
                            // key wins because of the break.
                            if (int.TryParse(values[0], out convertedValue) && Convert.ToInt32(values[0]) == i)
                            {
                                stringValue = values[1];
                                break;
                            }
                        }
                        // If no key matched, or the matched text is empty, the method falls back
                        // to the description, so it never returns an empty string just because the
                        // override string has no entry.
                        if (string.IsNullOrEmpty(stringValue))
                        {
                            stringValue = agreeType.Discription();
                        }
                    }
                    else
                    {
                        stringValue = agreeType.Discription();
                    }
                }
                else
                {
                    stringValue = agreeType.Discription();
                }
                return stringValue;
            }
            else
            {
                return agreeType.Discription();
            }
        }
        private string SubTypeToString(int subType)
        {
            // Enum.ToObject works like a direct cast here, so an undefined sub type number still
            // reaches Discription().
            var value=Enum.ToObject(typeof( SaleSubType), subType);
            return ((SaleSubType) value).Discription();
        }
        #endregion

    }
}
