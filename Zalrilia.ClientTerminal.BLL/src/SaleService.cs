/*
 * Fetches sale holdings, subscription records, sale parameter rules and strategic investors from
 * the business service proxy for a login code, and turns the reply rows into local models with
 * SaleResponseAdapter. Each method resolves the proxy, sends one request and checks the reply in
 * the same order: missing proxy, then null reply, then nonzero return code. Two of the methods run
 * under a static lock shared by all instances, and subscription records come back sorted with the
 * newest first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Zalrilia.ClientTerminal.BLL.Utilities;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Model.Bank;
using Zalrilia.ClientTerminal.Data.Model.Sale;
using Zalrilia.ClientTerminal.DataAdapter;
using Zalrilia.ClientTerminal.IBLL;
using Dranovan.BusinessManager.DataContract;
using System.Linq;
using Dranovan.BusinessManager.DataContract.Request;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.BLL
{
    /// <summary>
    /// Sale queries for a trade account. Unlike the report service, failures other than a null
    /// account are raised as ZalriliaException carrying the service or server code.
    /// </summary>
    public  class SaleService:ISaleService
    {
        /// <summary>
        /// Static, so it is shared by every SaleService instance and held during the remote call.
        /// As a result, calls to QueryAccountSaleGoodsRpt and QueryStrategicInvestor from any
        /// thread run one at a time, while the other two methods do not take it.
        /// </summary>
        private static object _lockObject = new object();

        /// <summary>
        /// 查询账户售卖持有情况 不需要设置缓存
        /// </summary>
        /// <param name="tradeAccount"></param>
        /// <param name="goodCode"></param>
        /// <param name="MarketId"></param>
        /// <returns></returns>
        public ObservableCollection<SaleGoods> QueryAccountSaleGoodsRpt(TradeAccount tradeAccount, string goodCode, int MarketId)
        {
            lock (_lockObject)
            {
                // A null account returns null here instead of throwing, and the lock is released
                // on return.
                if (tradeAccount == null)
                {
                    return null;
                }
                var serviceClient = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
                if (serviceClient == null)
                {
                    // A missing proxy is raised with the unknown service error code, not the
                    // client code the report service uses.
                    throw new ZalriliaException(ExceptionManager.UnknownServiceErrorCode);
                }
                var rsp = serviceClient.QueryAccountSaleGoods(new QueryAccountSaleGoodsRequest { GoodsCode = goodCode, MarketId = MarketId, AccountCode = tradeAccount.TradeCode });
                if (rsp == null)
                {
                    throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
                }
                if (rsp.ReturnCode != 0)
                {
                    // The server's code and description are passed along with this type, so the
                    // exception identifies which service failed.
                    throw new ZalriliaException(rsp.ReturnCode, rsp.ReturnDesc, typeof(SaleService));
                }
                var adapter = new SaleResponseAdapter();
                var localSaleGoods = adapter.ToLocalObservableCollection(rsp.Rsps.ToList());

                return localSaleGoods;
            }
        }

        /// <summary>
        /// 获取账户的申购记录
        /// </summary>
        /// <param name="tradeAccount"></param>
        /// <param name="startDate">查询开始日期</param>
        /// <param name="endDate">查询结束日期</param>
        /// <returns></returns>
        public List<SaleApply> QuerySaleApplyRpt(TradeAccount tradeAccount, DateTime startDate, DateTime endDate)
        {
            if (tradeAccount == null)
            {
                return null;
            }
            var serviceClient = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (serviceClient == null)
            {
                throw new ZalriliaException(ExceptionManager.UnknownServiceErrorCode);
            }

            // Only page 1 is requested, with up to 1000 records per page, and no further pages are
            // fetched. The start and end flags are sent as fixed values.
            var rsp = serviceClient.QuerySaleApply(new QuerySaleApplyRequest
            {
                AccountCode = tradeAccount.TradeCode,
                StartDate = startDate.ToString("yyyy-MM-dd HH:mm:ss"),
                EndDate = endDate.ToString("yyyy-MM-dd HH:mm:ss"),
                StartDateFlag = 5,
                EndDateFlag = 7,
                PageInfo = new RequestPageInfo
                {
                    Number = 1,
                    RecordPerPage = 1000,
                }
            });
            if (rsp == null)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }
            if (rsp.ReturnCode != 0)
            {
                throw new ZalriliaException(rsp.ReturnCode, rsp.ReturnDesc, typeof(SaleService));
            }
            var adapter = new SaleResponseAdapter();

            // Sorted with the newest SubscriptDate first.
            return adapter.ToLocalObservableCollection(rsp.Rsps.ToList()).OrderByDescending(k=>k.SubscriptDate).ToList();
        }

        /// <summary>
        /// 约束规则
        /// </summary>
        /// <param name="ContRightCode"></param>
        /// <param name="goodsID"></param>
        /// <param name="loginCode"></param>
        /// <returns></returns>
        public List<ParameterRule> QueryParameterRule(int ContRightCode, int goodsID, string loginCode)
        {
            // Takes a login code directly rather than an account, so there is no account null
            // check and the proxy is looked up by this string alone.
            var serviceClient = LinkerHelper.GetBizServiceProxy(loginCode);
            if (serviceClient == null)
            {
                throw new ZalriliaException(ExceptionManager.UnknownServiceErrorCode);
            }

            // ContRightCode is sent to the service as ParameterID, alongside the goods id.
            var rsp = serviceClient.QuerySaleParameterRule(new QuerySaleParameterRuleRequest
            {
                GoodsId = goodsID,
                ParameterID = ContRightCode
            });
            if (rsp == null)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }
            if (rsp.ReturnCode != 0)
            {
                throw new ZalriliaException(rsp.ReturnCode, rsp.ReturnDesc, typeof(SaleService));
            }
            var adapter = new SaleResponseAdapter();
            // The rules are built by the adapter's ToParameterRuleList rather than the collection
            // method the other queries use.
            return adapter.ToParameterRuleList(rsp.Rsps.ToList());
        }

        public List<StrategicInvestor> QueryStrategicInvestor(TradeAccount tradeAccount)
        {
            // Uses the same static lock as QueryAccountSaleGoodsRpt, so the two queries never
            // overlap.
            lock (_lockObject)
            {
                var serviceClient = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
                if (serviceClient == null)
                {
                    throw new ZalriliaException(ExceptionManager.UnknownServiceErrorCode);
                }
                var rsp = serviceClient.QueryStrategicInvestor(new QueryStrategicInvestorInfoRequest
                {
                    AccountCode = tradeAccount.TradeCode
                });
                if (rsp == null)
                {
                    throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
                }
                if (rsp.ReturnCode != 0)
                {
                    throw new ZalriliaException(rsp.ReturnCode, rsp.ReturnDesc, typeof(SaleService));
                }
                var adapter = new SaleResponseAdapter();
                // The adapter returns the StrategicInvestor list, which is handed back without
                // sorting.
                var transferableAccounts = adapter.ToLocalObservableCollection(rsp.Rsps.ToList());
                return transferableAccounts;
            }
        }
    }
}
