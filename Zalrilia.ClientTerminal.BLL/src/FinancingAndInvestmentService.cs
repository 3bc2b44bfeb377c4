/*
 * Queries the financing and investment back end and maps its answers into observable models for
 * the client terminal. Each of the four public queries takes the caller's trade account, gets a
 * business service proxy keyed by its login code, fills one request by a fixed precedence of
 * filter parameters, calls the server, and converts each returned entity into a UI model. All four
 * return null when the account or proxy is missing and throw ZalriliaException on a non-zero
 * return code. They also read the static UserManager.CurrentTradeAccount beside the passed
 * account, so it must be set before they run.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Communication;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.BLL.Utilities;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment;
using Zalrilia.PC.Common.Extensions;
using Dranovan.BusinessManager.DataContract;
using Dranovan.BusinessManager.DataContract.Request;
using Dranovan.BusinessManager.DataContract.Response;
using Dranovan.BusinessManager.DataContract.Entity;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;

namespace Zalrilia.ClientTerminal.BLL
{
    /// <summary>
    /// Stateless service: it holds no fields, and every call builds its own request and result
    /// collection, so the only state shared between calls is the static
    /// UserManager.CurrentTradeAccount and whatever LinkerHelper keeps per login code.
    /// </summary>
    public class FinancingAndInvestmentService : IFinancingAndInvestmentService
    {
        /// <summary>
        /// Returns the listed financing products, visible rows only, numbered from 1 in descending
        /// GoodsID order, with BuyButtonIsEnable worked out per row. The filter used is chosen by
        /// precedence: a non-empty accountCode wins, then a non-negative goodId, and only then the
        /// name, status, duration, rate, date and market filters.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<FinancingSellGoods> QueryFinancingGoods(TradeAccount tradeAccount,
                                                                                                            string accountCode,
                                                                                                            string InvestmentProductName,
                                                                                                            FinancingProjectStatus CurrentInvestmentProductStatus,
                                                                                                            int FinancingTimeLimit, 
                                                                                                            int FinancingTimeLimitMax, 
                                                                                                            decimal RateStart, 
                                                                                                            decimal RateEnd,
                                                                                                            string StartDateTime,
                                                                                                            string EndDateTime,
                                                                                                            string InterestStartDateTime,
                                                                                                            string InterestEndDateTime, int goodId, int marketId,bool isHaveAccountOrderType)
        {
            // A missing account yields null rather than an exception, so callers must handle both
            // a null result and a thrown ZalriliaException.
            if (tradeAccount == null)
            {
                return null;
            }

            // The proxy is looked up by login code on every call; if none exists for that login,
            // the method returns null without contacting the server.
            var serviceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (serviceProxy == null)
            {
                return null;
            }

            QueryFinancingGoodsRequest request = new QueryFinancingGoodsRequest();
            //我打算卖出的投资产品
            if (!string.IsNullOrEmpty(accountCode))
            { 
                // Only the emptiness of accountCode matters here: its value is never sent, and the
                // seller filter is the login code of the passed trade account.
                request.SellerLoginAccount =tradeAccount.LoginCode;
                // The seller query sends the fixed status value -2 and no other filters, so name,
                // rate, date and market arguments are ignored in this branch.
                request.GoodsStatus = -2;
            }
            else if (goodId >= 0)
            {
                // Because the test is goodId >= 0, a goodId of zero also takes this branch;
                // callers wanting the filtered search must pass a negative goodId.
                request.GoodsID = goodId;
                request.GoodsStatus = -1;
            }
            else
            {
                // Filtered search branch: every filter field is sent as given, including null or
                // empty strings and zero durations, and the server decides how to treat them.
                request.GoodsName = InvestmentProductName;
                request.GoodsStatus = (int)CurrentInvestmentProductStatus;
                request.Duration = FinancingTimeLimit;
                request.DurationMax = FinancingTimeLimitMax;
                // The caller's rates are percentages and the server expects fractions, so each is
                // scaled by 0.01; for example RateStart 5 and RateEnd 12 become 0.05 and 0.12.
                request.AnnualRateMin = Convert.ToDouble(RateStart) * 0.01;
                request.AnnualRateMax = Convert.ToDouble(RateEnd) * 0.01;
                request.SellStartDate = StartDateTime;
                request.SellEndDate = EndDateTime;
                request.InterestStartDate = InterestStartDateTime;
                request.InterestEndDate = InterestEndDateTime;
                request.MarketID = marketId;
            }

            // Synchronous server call; the thread waits for the reply.
            var response = serviceProxy.QueryFinancingGoods(request);

            // A null response is taken as a failed connection and raised as the request timeout
            // error.
            if (response == null)
            {
                //服务器连接失败
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }
            // Any non-zero ReturnCode is treated as a failure and surfaced with the server's own
            // code and description.
            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc);
            }

            List<FinancingSellGoods> goods = new List<FinancingSellGoods>();
            // Running display number, counted only for rows that are kept, so visible rows are
            // numbered 1, 2, 3 with no gaps left by hidden ones.
            int ID = 0;
            if (response.Rsps != null && response.Rsps.Count() > 0)
            {
                // Rows are sorted newest first by GoodsID before numbering. For example, IDs 7, 5
                // and 3 with 5 hidden give 7 Id 1 and 3 Id 2.
                var rets = response.Rsps.OrderByDescending(k => k.GoodsID).ToArray();
                for (int i = 0; i < rets.Count(); i++)
                {
                    var goodsFinancing = rets[i];
                    FinancingSellGoods fsg = new FinancingSellGoods();
                    fsg.GoodsID = goodsFinancing.GoodsID;

                    fsg.AnnualRate = Convert.ToDecimal(goodsFinancing.AnnualRate);
                    fsg.AuditDate = goodsFinancing.AuditDate;
                    fsg.AuditLoginCode = goodsFinancing.AuditLoginCode;
                    fsg.BoughtQTY = goodsFinancing.BoughtQTY;
                    fsg.AvailableQTY = Convert.ToDecimal(goodsFinancing.AvailableQTY);
                    fsg.SellerName = goodsFinancing.SellerName;
                    fsg.CreateDate = goodsFinancing.CreateDate;
                    fsg.DayRate = goodsFinancing.DayRate;
                    fsg.FinacingDuration = goodsFinancing.Duration;
                    fsg.SellerLoginAccount = goodsFinancing.SellerLoginAccount;
                    fsg.GoodsCode = goodsFinancing.GoodsCode;
                    fsg.FinancingTotalPrice = Convert.ToDecimal( goodsFinancing.FinancingTotalPrice);
                    // The same raw status integer is cast into two different enums, one for the
                    // market view and one for the personal view, so their numeric values must stay
                    // aligned with the server's codes.
                    fsg.GoodsStatus = (FinancingProjectStatus)goodsFinancing.GoodsStatus;
                    fsg.MyFinancingProjectStatus = (MyFinancingProjectStatus)goodsFinancing.GoodsStatus;

                    // Buying is allowed only when the caller's flag is set, the product is in the
                    // subscribing status and the seller is not the current account, so a user
                    // cannot buy their own product. Every other combination sets false.
                    if (isHaveAccountOrderType)
                    {
                        if (fsg.GoodsStatus == FinancingProjectStatus.FinanceGoodsSellStatusSubscribing)
                        {
                            if(fsg.SellerLoginAccount != UserManager.CurrentTradeAccount.LoginCode)
                            {
                                fsg.BuyButtonIsEnable = true;
                            }
                            else
                            {
                                fsg.BuyButtonIsEnable = false;
                            }
                        }
                        else
                        {
                            fsg.BuyButtonIsEnable = false;
                        }
                    }
                    else
                    {
                        fsg.BuyButtonIsEnable = false;
                    }
                    fsg.GoodsCode = goodsFinancing.GoodsCode;
                    fsg.GoodsID = goodsFinancing.GoodsID;
                    fsg.GoodsName = goodsFinancing.GoodsName;
                    if (!string.IsNullOrEmpty(goodsFinancing.InterestEndDate))
                    {
                        // Empty or null dates leave the model's default; a non-empty string that
                        // Convert.ToDateTime cannot parse throws FormatException and aborts the
                        // whole query.
                        fsg.InterestEndDate = Convert.ToDateTime(goodsFinancing.InterestEndDate);
                    }
                    if (!string.IsNullOrEmpty(goodsFinancing.InterestStartDate))
                    {
                        fsg.InterestStartDate = Convert.ToDateTime(goodsFinancing.InterestStartDate);
                    }
                    fsg.InterestType = (FinanceGoodsInterestType)goodsFinancing.InterestType;
                    fsg.IsCanTransfer = goodsFinancing.IsCanTransfer;
                    fsg.IsValid = goodsFinancing.IsValid;
                    fsg.MarketID = goodsFinancing.MarketID;
                    fsg.ModifyDate = goodsFinancing.ModifyDate;
                    fsg.OperatorCode = goodsFinancing.OperatorCode;
                    fsg.Price = Convert.ToDecimal(goodsFinancing.Price);
                    fsg.Remark = goodsFinancing.Remark;
                    fsg.SellChage = goodsFinancing.SellCharge;
                    fsg.SellChageType = goodsFinancing.SellChargeType;
                    fsg.SellEndDate = goodsFinancing.SellEndDate;
                    fsg.SellMargin = goodsFinancing.SellMargin;
                    fsg.SellMarginType = goodsFinancing.SellMarginType;
                    fsg.SellStartDate = goodsFinancing.SellStartDate;
                    fsg.SubscribeCharge = Convert.ToDecimal(goodsFinancing.SubscribeChargeSet);
                    fsg.TotalQTY = goodsFinancing.TotalQTY;
                    // Server rates are fractions and the percent fields are for display: an
                    // AnnualRate of 0.05 becomes 5, and DayRate is scaled the same way.
                    fsg.AnnualRatePercent = Convert.ToDecimal(fsg.AnnualRate * 100);
                    fsg.DayRatePercent = Convert.ToDouble( fsg.DayRate * 100);
                    fsg.TransferCharge = Convert.ToDecimal(goodsFinancing.TransferChargeSet);
                    fsg.TransferChargeType = goodsFinancing.TransferChargeType;
                    fsg.UnitTransferQTY = goodsFinancing.UnitTransferQTY;
                    fsg.TransferWaveType = goodsFinancing.TransferWaveType;
                    fsg.TransferWaveSet = goodsFinancing.TransferWaveSet;
                    fsg.IsHide = goodsFinancing.IsHide;
                    // Only rows with IsHide equal to 0 are numbered and returned; any other value
                    // drops the row completely.
                    if (fsg.IsHide == 0)
                    {
                        ID = ID + 1;
                        fsg.Id = ID;
                        goods.Add(fsg);
                    }
                }
            }
            // An empty or null Rsps gives an empty collection, not null, so null here only means a
            // missing account or proxy.
            return goods.ToObservableCollection();
        }

        /// <summary>
        /// Returns the investment contracts that match one selector, chosen by precedence: a
        /// positive GoodsId (seller holdings), then a positive FinancingContractId, then a positive
        /// transferContractId, else everything for the current account in a market. Each row gets a
        /// transfer-enable flag, and the result is ordered by StartDate, newest first.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<MyInvestmentContract> QueryFinancingContract(TradeAccount tradeAccount,
                                                                                                                 int GoodsId, int FinancingContractId,int transferContractId, int marketId,bool isHave)
        {
            if (tradeAccount == null)
            {
                return null;
            }

            var serviceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (serviceProxy == null)
            {
                return null;
            }

            QueryFinancingContractRequest request = new QueryFinancingContractRequest();

            //卖方查询持仓数据带上商品Id
            if (GoodsId > 0)
            {
                // In the seller branch the account filter is the current account's TradeCode, not
                // anything from the passed tradeAccount, which is used only to find the proxy.
                request.GOODSID = GoodsId;
                request.SELLERTAACCOUNTCODE = UserManager.CurrentTradeAccount.TradeCode;
            }
            else if (FinancingContractId > 0)
            {
                // Zero or negative IDs do not count as set, so passing all three IDs as 0 falls
                // through to the per-account market query.
                request.FinancingContractID = FinancingContractId;
            }
            else if (transferContractId > 0)
            {
                request.RelationTransferContractID = transferContractId;
            }
            else
            {
                // The fallback query filters by the current account's TradeCode and the given
                // market only.
                request.AccountCode = UserManager.CurrentTradeAccount.TradeCode;
                request.MarketID = marketId;
            }
          

            var response = serviceProxy.QueryFinancingContract(request);

            if (response == null)
            {
                // Same failure handling as the goods query: a null response is a timeout, and a
                // non-zero code is a server error.
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }

            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc);
            }

            ObservableCollection<MyInvestmentContract> myInvestmentContract = new ObservableCollection<MyInvestmentContract>();

            if (response.Rsps != null && response.Rsps.Count() > 0)
            {
                // Rows are mapped in server order, and the final sort is applied only after all
                // rows are built.
                for (int i = 0; i < response.Rsps.Count(); i++)
                {
                    var myFinacing = response.Rsps[i];
                    MyInvestmentContract fcl = new MyInvestmentContract();


                    fcl.BuyPrice = Convert.ToDecimal(myFinacing.BUYPRICE);
                    fcl.FinancingContractId = myFinacing.FINANCINGFCONTRACTID;
                    fcl.InvestorAccountCode = myFinacing.INVESTORACCOUNTCODE;
                    fcl.OrderId = myFinacing.ORDERID;
                    fcl.InvestorName = myFinacing.InvestorName;
                    fcl.IsCanTransfer = myFinacing.IsCanTransfer;
                    fcl.LastDayPL =Convert.ToDecimal(myFinacing.LASTDAYPL);
                    fcl.ContSource = (ContSourceType)myFinacing.CONTSOURCE;
                    fcl.GoodId = myFinacing.GOODSID;
                    fcl.QTY = Convert.ToDecimal(myFinacing.QTY);
                    fcl.SellerLoginAccount = myFinacing.SellerTAAccountCode;
                    fcl.FinacingDuration = myFinacing.Duration;
                    fcl.AnnualRate = Convert.ToDecimal(myFinacing.AnnualRate);
                    // AnnualRate stays a fraction and AnnualRatePercent multiplies it by 100, so
                    // 0.045 shows as 4.5.
                    fcl.AnnualRatePercent = fcl.AnnualRate * 100;
                    fcl.FinancingTotalPrice = Convert.ToDecimal(myFinacing.FinancingTotalPrice);
                    fcl.StartDate = myFinacing.STARTDATE;
                    fcl.TotalPrice = Convert.ToDecimal(myFinacing.TotalPrice);
                   
                    fcl.SellStartDate = myFinacing.SellStartDate;
                    // The server returns the sell end date in RemarkOne and the interest end date
                    // in RemarkTwo. Both remarks are also copied raw further down, so changing one
                    // mapping does not change the other.
                    fcl.SellEndDate = myFinacing.RemarkOne;
                    fcl.GoodStatus = (FinancingProjectStatus)myFinacing.GoodsStatus;
                    if (!string.IsNullOrEmpty(myFinacing.InterestStartDate))
                    {
                        fcl.InterestStartDate = Convert.ToDateTime(myFinacing.InterestStartDate);
                    }
                    fcl.FinancingGoodName = myFinacing.GoodsName;
                    if (!string.IsNullOrEmpty(myFinacing.RemarkTwo))
                    {
                        fcl.InterestEndDate = Convert.ToDateTime(myFinacing.RemarkTwo);
                    }
                    fcl.ContractStatusField = (FinanctingContractStatus)myFinacing.CONTSTATUS;
                    fcl.TransferContractStatusField = (TransferContractStatus)myFinacing.ContractTransferStatus;

                    // Transfer is enabled only when every one of these holds: the caller's flag is
                    // set, IsCanTransfer is 1, the product is in 产品存续期 or sell-ended status, the
                    // contract status is normal, and AbleTransferQty is above zero. Any failed
                    // test sets false.
                    if (isHave)
                    {
                        if (fcl.IsCanTransfer == 1)
                        {
                            if (fcl.GoodStatus == FinancingProjectStatus.产品存续期 || fcl.GoodStatus == FinancingProjectStatus.FinanceGoodsSellStatusEnd)
                            {
                                if (fcl.ContractStatusField == FinanctingContractStatus.FinanceContractStatusNormal && myFinacing.AbleTransferQty > 0)
                                {
                                    fcl.TransferContractStatusIsEnable = true;
                                }
                                else
                                {
                                    fcl.TransferContractStatusIsEnable = false;
                                }
                            }
                            else
                            {
                                fcl.TransferContractStatusIsEnable = false;
                            }
                        }
                        else
                        {
                            fcl.TransferContractStatusIsEnable = false;
                        }
                    }
                    else
                    {
                        fcl.TransferContractStatusIsEnable = false;
                    }

                    fcl.RemarkOne = myFinacing.RemarkOne;
                    fcl.RemarkTwo = myFinacing.RemarkTwo;
                    fcl.DayRate = myFinacing.DayRate;
                    // Unlike the goods query, DayRatePercent here is computed from the server's
                    // DayRate directly, with no conversion.
                    fcl.DayRatePercent = myFinacing.DayRate * 100;
                    fcl.AbleTransferQty =myFinacing.AbleTransferQty;
                    DateTime d;
                    // A parseable end date is cut to date only in yyyy-MM-dd form, dropping any
                    // time part. An unparseable or empty value is kept as the raw string, so this
                    // field never throws.
                    if(DateTime.TryParse(myFinacing.ContEndDate,out d))
                    {
                        fcl.ContEndDate = d.ToString("yyyy-MM-dd");
                    }
                    else
                    {
                        fcl.ContEndDate = myFinacing.ContEndDate;
                    }
                    fcl.RemainHoldQty = myFinacing.RemainHoldQty;
                    myInvestmentContract.Add(fcl);
                }
            }

            // Ordering uses the StartDate value as mapped, so it follows whatever comparison that
            // field's type defines.
            return myInvestmentContract.OrderByDescending(z => z.StartDate).ToObservableCollection();
        }

        /// <summary>
        /// Returns the current account's financing role records, each with its per-market parameter
        /// rules, ordered by CreateDate newest first.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<FinancingAccountModuleInfo> QueryAccountModuleInfo(TradeAccount tradeAccount)
        {
            if (tradeAccount == null)
            {
                return null;
            }

            var serviceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (serviceProxy == null)
            {
                return null;
            }

            QueryAccountModuleInfoRequest request = new QueryAccountModuleInfoRequest();
            // The request uses the current account's TradeCode; the passed tradeAccount only
            // selects the proxy.
            request.AccountCode = UserManager.CurrentTradeAccount.TradeCode;

            var response = serviceProxy.QueryAccountModuleInfo(request);

            // Unlike the other queries, a null response returns null here instead of raising the
            // timeout error.
            if (response == null)
            {
                return null;
            }
            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc);
            }

            ObservableCollection<FinancingAccountModuleInfo> financeAccountModuleInfo = new ObservableCollection<FinancingAccountModuleInfo>();
            if (response.Rsps != null && response.Rsps.Count() > 0)
            {
                for (int i = 0; i < response.Rsps.Count(); i++)
                {
                    var myFinacing = response.Rsps[i];
                    FinancingAccountModuleInfo fcl = new FinancingAccountModuleInfo();
                    fcl.AccountCode = myFinacing.AccountCode;
                    fcl.LoginCode = myFinacing.LoginCode;
                    fcl.FinancingRoleStatus = (FinancingRoleStatus)myFinacing.FinancingRoleStatus;
                    fcl.FinancingRoleID = (FinancingRole)myFinacing.FinancingRoleID;
                    // CreateDate is copied only when non-empty, so empty values leave the model
                    // default, and that default then takes part in the final ordering.
                    if (!string.IsNullOrEmpty(myFinacing.CreateDate))
                    {
                        fcl.CreateDate = myFinacing.CreateDate;
                    }
                    fcl.LastProfits = myFinacing.LastProfits;
                    fcl.TotalProfits = myFinacing.TotalProfits;
                    // Each record's rule array is converted into client models by
                    // CovertArrayFinancingParameterRule.
                    fcl.FinancingParameterRule = CovertArrayFinancingParameterRule(myFinacing.FinancingParameterRule);
                    financeAccountModuleInfo.Add(fcl);
                }
            }

            return financeAccountModuleInfo.OrderByDescending(z => z.CreateDate).ToObservableCollection();
        }

        /// <summary>
        /// Copies the market id, visibility flag, order type right and market name of each server
        /// rule into a new client model. The input order is kept, one output entry per input entry,
        /// and an empty array gives an empty list.
        /// </summary>
        private List<Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment.ArrayFinancingParameterRule> CovertArrayFinancingParameterRule(Dranovan.BusinessManager.DataContract.Entity.ArrayFinancingParameterRule[] arrayFinancingParameterRules)
        {
            var ProjectPrincipalBalanceLimit = new List<Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment.ArrayFinancingParameterRule>();
            foreach (var p in arrayFinancingParameterRules)
            {
                Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment.ArrayFinancingParameterRule parameterRule = new Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment.ArrayFinancingParameterRule();
                parameterRule.MarketId = p.MARKETID;
                parameterRule.IsShow = p.IsShow;
                parameterRule.OrderTypeRight = p.OrderTypeRight;
                parameterRule.MarketName = p.MarketName;
                ProjectPrincipalBalanceLimit.Add(parameterRule);
            }
            return ProjectPrincipalBalanceLimit;
        }

        /// <summary>
        /// Returns transfer listings in one of three modes: a non-empty accountCode gives the
        /// caller's own outgoing transfers, then a positive TransferContractId gives that single
        /// contract, else the market browse with filters. Rows sold by the current account are
        /// dropped, and the rest are numbered from 1 in descending TransferContractID order.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<TranferContract> QueryFinancingTransferShowingContracts(TradeAccount tradeAccount, string accountCode, string InvestmentProductName, FinancingProjectStatus CurrentInvestmentProductStatus, int FinancingTimeLimit,
                                                                                                                        int FinancingTimeLimitMax, decimal RateStart, decimal RateEnd,
                                                                                                                        string StartDateTime, string EndDateTime, string InterestStartDateTime,
                                                                                                                        string InterestEndDateTime, int goodId, int marketId, TransferContractStatus currenTransferContractStatus, long TransferContractId,bool isHave)
        {
            if (tradeAccount == null)
            {
                return null;
            }

            var serviceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (serviceProxy == null)
            {
                return null;
            }

            QueryFinancingTransferShowingContractRequest request = new QueryFinancingTransferShowingContractRequest();
            if (!string.IsNullOrEmpty(accountCode))
            {
                // As in the goods query, only the emptiness of accountCode matters; the investor
                // filter is the passed account's login code, and IsQueryTransferOut 1 asks for
                // this investor's outgoing transfers.
                request.InvestorLoginAccount = tradeAccount.LoginCode;
                request.IsQueryTransferOut = 1;
                request.GoodsName =InvestmentProductName;
                // In this branch the TransferContractId is sent even when it is zero or negative,
                // together with name and market, and the server decides how a non-positive ID
                // filters.
                request.TransferContractID = TransferContractId;
                request.MarketID = marketId;
            }
            else if (TransferContractId > 0)
            {
                request.TransferContractID = TransferContractId;
            }
            else
            {
                // The browse branch uses the current account's login code, not the passed
                // account's, and limits results to contracts in the transferring status.
                request.InvestorLoginAccount = UserManager.CurrentTradeAccount.LoginCode;
                request.GoodsName = InvestmentProductName;
                request.GoodsStatus = (int)CurrentInvestmentProductStatus;
                request.DurationMin = FinancingTimeLimit;
                request.DurationMax = FinancingTimeLimitMax;
                // The percent-to-fraction conversion matches QueryFinancingGoods: 8 becomes 0.08.
                // The date filters here bound the transfer start and interest start dates.
                request.AnnualRateMin = Convert.ToDouble(RateStart) * 0.01;
                request.AnnualRateMax = Convert.ToDouble(RateEnd) * 0.01;
                request.TransferStartDateMin = StartDateTime;
                request.TransferStartDateMax = EndDateTime;
                request.GoodsInterestStartDateMin = InterestStartDateTime;
                request.GoodsInterestStartDateMax = InterestEndDateTime;
                request.IsQueryTransferOut = 0;
                request.TransferStatus = (int)TransferContractStatus.FinanceContract_TransferStatus_Transfering;
                request.MarketID = marketId;
            }

            var response =  serviceProxy.QueryFinancingTransferShowingContract(request);

            if (response == null)
            {
                //服务器连接失败
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }
            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc);
            }
         
            ObservableCollection<TranferContract> goods = new ObservableCollection<TranferContract>();
            int ID = 0;
            if (response.Rsps != null && response.Rsps.Count() > 0)
            {
                // Sorting by TransferContractID descending puts the newest transfers first before
                // numbering.
                var rets = response.Rsps.OrderByDescending(k => k.TransferContractID).ToArray();
                for (int i = 0; i < rets.Count(); i++)
                {
                    var goodsFinancing = rets[i];
                    TranferContract fsg = new TranferContract();
                    fsg.GoodsID = goodsFinancing.GoodsID;
                    fsg.TransferContractID = goodsFinancing.TransferContractID;
                    fsg.AnnualRate = Convert.ToDecimal(goodsFinancing.AnnualRate);
                    fsg.BoughtQTY = goodsFinancing.BoughtQTY;
                    fsg.AvailableQTY = Convert.ToDecimal(goodsFinancing.AvailableQTY);
                    fsg.SellerName = goodsFinancing.SellerName;
                    fsg.IsCanTransfer = goodsFinancing.IsCanTransfer;
                    fsg.DayRate = goodsFinancing.DayRate;
                    fsg.FinacingDuration = goodsFinancing.Duration;
                    fsg.GoodsCode = goodsFinancing.GoodsCode;
                    fsg.FinancingTotalPrice = Convert.ToDecimal(goodsFinancing.FinancingTotalPrice);
                    fsg.GoodsStatus = (FinancingProjectStatus)goodsFinancing.GoodsStatus;
                    fsg.MyFinancingProjectStatus = (MyFinancingProjectStatus)goodsFinancing.GoodsStatus;
                    fsg.TransferStatus = (TransferContractStatus)goodsFinancing.TransferStatus;
                    fsg.ContractID = goodsFinancing.ContractID;
                    // Buying a transfer is enabled only when the caller's flag is set and the row
                    // is still in the transferring status. The seller check happens below, when
                    // the row is filtered out.
                    if (isHave)
                    {
                        if (fsg.TransferStatus == TransferContractStatus.FinanceContract_TransferStatus_Transfering)
                        {
                            fsg.BuyButtonIsEnable = true;
                        }
                        else
                        {
                            fsg.BuyButtonIsEnable = false;
                        }
                    }
                    else
                    {
                        fsg.BuyButtonIsEnable = false;
                    }
                    fsg.ContractBuyQty = goodsFinancing.ContractBuyQTY;
                    fsg.GoodsCode = goodsFinancing.GoodsCode;
                    fsg.GoodsID = goodsFinancing.GoodsID;
                    fsg.GoodsName = goodsFinancing.GoodsName;
                    fsg.InvestorName = goodsFinancing.InvestorName;
                    if (!string.IsNullOrEmpty(goodsFinancing.InterestEndDate))
                    {
                        fsg.InterestEndDate = Convert.ToDateTime(goodsFinancing.InterestEndDate);
                    }
                    if (!string.IsNullOrEmpty(goodsFinancing.InterestStartDate))
                    {
                        fsg.InterestStartDate = Convert.ToDateTime(goodsFinancing.InterestStartDate);
                    }
                    fsg.IsCanTransfer = goodsFinancing.IsCanTransfer;
                    fsg.MarketID = goodsFinancing.MarketID;
                    fsg.Price = Convert.ToDecimal(goodsFinancing.Price);
                    fsg.SellEndDate = goodsFinancing.SellEndDate;
                    fsg.SellStartDate = goodsFinancing.SellStartDate;
                    fsg.SellerLoginAccount = goodsFinancing.SellerLoginAccount;
                    fsg.TotalQTY = goodsFinancing.TotalQTY;
                    fsg.AnnualRatePercent = Convert.ToDecimal(fsg.AnnualRate * 100);
                    fsg.DayRatePercent = Convert.ToDouble(fsg.DayRate * 100);
                    fsg.TransferContractID = goodsFinancing.TransferContractID;
                    fsg.TransferStartDate = goodsFinancing.TransferStartDate;
                    fsg.TransferEndDate = goodsFinancing.TransferEndDate;
                    fsg.TransferPrice = goodsFinancing.TransferPrice;
                    fsg.TransferQTY = goodsFinancing.TransferQTY;
                    fsg.TransferTotalAmount = goodsFinancing.TransferTotalAmount;
                    fsg.RemainQTY = goodsFinancing.RemainQTY;
                    DateTime d;
                    // Same normalisation as ContEndDate in QueryFinancingContract: a parseable
                    // value becomes yyyy-MM-dd, and anything else is kept as given.
                    if (DateTime.TryParse(goodsFinancing.ContractEndDate, out d))
                    {
                        fsg.ContractEndDate = d.ToString("yyyy-MM-dd");
                    }
                    else
                    {
                        fsg.ContractEndDate = goodsFinancing.ContractEndDate;
                    }
                    // Rows whose seller is the current account are skipped before numbering, so a
                    // user never sees their own transfers in this list, even in the accountCode
                    // branch. Ids count only the rows kept.
                    if(fsg.SellerLoginAccount !=UserManager.CurrentTradeAccount.LoginCode)
                    {
                        ID = ID + 1;
                        fsg.Id = ID;
                        goods.Add(fsg);
                    }
                }
            }
            // Empty or null Rsps gives an empty collection, and null is returned only for a
            // missing account or proxy.
            return goods.ToObservableCollection();
        }


    }
}
