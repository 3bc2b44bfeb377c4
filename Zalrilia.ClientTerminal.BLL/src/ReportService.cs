/*
 * Runs report queries for a trade account against the business service proxy that LinkerHelper
 * returns for the account's login code, and maps each reply into local report models with
 * OrderResponseAdapter. Every method follows the same steps. The out returnCode starts at the
 * unknown client error code. A null account or a missing proxy returns null with that code. A null
 * reply sets the timeout code. Otherwise returnCode takes the server's code, and data is returned
 * only when that code is 0. Some results are re-sorted in descending order, and two methods share
 * one endpoint, which a report type string splits into project or contract rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Model.Report;
using Zalrilia.ClientTerminal.DataAdapter;
using Zalrilia.ClientTerminal.IBLL;
using Dranovan.BusinessManager.DataContract.Entity;
using Dranovan.BusinessManager.DataContract.Request;
using Zalrilia.ClientTerminal.Data.Model.Report.FinanctingAndInvestmentReport;
using Zalrilia.ClientTerminal.Data.Model.Report.NewAccountReport;
using Zalrilia.ClientTerminal.Data.Model.Report.AccountInfo;
using Zalrilia.ClientTerminal.BLL.Utilities;
using ReportResponse = Zalrilia.ClientTerminal.Data.Model.Report.ReportResponse;
namespace Zalrilia.ClientTerminal.BLL
{
    /// <summary>
    /// Holds no fields, and each call builds its own request and a new OrderResponseAdapter, so
    /// nothing carries over between calls on one instance.
    /// </summary>
    public class ReportService:IReportService
    {
        /// <summary>
        /// 查询投资人报表
        /// </summary>
        /// <param name="timeType">日期类型，1本日 2本周 3本月 4本季 5本年</param>
        /// <param name="startDate">查询开始日期</param>
        /// <param name="endDate">查询结束日期</param>
        /// <param name="reportType">1持仓 2招募信息 3兑付信息 4交易信息 5资金流水</param>
        /// <param name="tradeAccount">投资人交易账户</param>
        /// <param name="returnCode">服务器返回码</param>
        /// <returns></returns>
        public ReportResponse QueryInvestorRpt(ReportTimeType timeType, DateTime startDate, DateTime endDate, string reportType, TradeAccount tradeAccount, out int returnCode)
        {
            // Preset so that each early null return below reports the unknown client error unless
            // a later step overwrites the code.
            returnCode = ExceptionManager.UnknownClientErrorCode;
            if (tradeAccount == null)
            {
                return null;
            }
            // The proxy is looked up by the account's LoginCode; if none comes back the method
            // returns null and returnCode still holds the unknown client error code.
            var serviceClient = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (serviceClient == null)
            {
                return null;
            }
            // The account's TradeCode is sent both as the trade code and as the operator code of
            // the request.
            var operCode = tradeAccount.TradeCode;
            // The local timeType is cast to the service enum by its numeric value, so the two
            // enums must use the same numbers for the same periods.
            var rsp = serviceClient.QueryInvestorRpt(new InvestorRptRequest
            {
                TimeType = (Dranovan.BusinessManager.DataContract.Enum.ReportTimeType)timeType,
                StartDate = startDate,
                EndDate = endDate,
                ReportType = reportType,
                TradeCode = operCode,
                OperatorCode = operCode
            });
            // A null reply is reported as a timeout, which callers can tell apart from a
            // server-side failure code.
            if (rsp == null)
            {
                returnCode = ExceptionManager.ReqeustTimeOutError;
                return null;
            }
            // From here returnCode mirrors the server, so success leaves it 0 and any nonzero code
            // comes back with null data.
            returnCode = rsp.ReturnCode;
            if (rsp.ReturnCode != 0)
            {
                return null;
            } 
            var adapter = new OrderResponseAdapter();
            // Rsps is copied to a list before the adapter maps the rows into the local
            // ReportResponse.
            return adapter.ToLocalObservableCollection(rsp.Rsps.ToList());
        }
        /// <summary>
        /// 额度申请记录查询
        /// </summary>
        /// <param name="tradeAccount"></param>
        /// <param name="BusinessType"></param>
        /// <param name="PayDateMin"></param>
        /// <param name="PayDateMax"></param>
        /// <param name="PayDirection"></param>
        /// <param name="IsHistory"></param>
        /// <param name="returnCode"></param>
        /// <returns></returns>
        public List<FinanctingAmountLog> QueryFinancingMoneyFlowRpt(TradeAccount tradeAccount,int BusinessType,DateTime PayDateMin,DateTime PayDateMax,int PayDirection,bool IsHistory,out int returnCode)
        {
            returnCode = ExceptionManager.UnknownClientErrorCode;
            if (tradeAccount == null)
            {
                return null;
            }
            var serviceClient = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (serviceClient == null)
            {
                return null;
            }

            // The date window is sent only for history queries; when IsHistory is false both
            // bounds go as empty strings and the passed dates are ignored. ReportType is fixed at
            // 2 for this query.
            var rsp = serviceClient.QueryFinancingMoneyFlowRpt(new QueryFinancingMoneyFlowRptRequest
                {
                    TaAccountCode = tradeAccount.TradeCode,
                    BusinessType = BusinessType,
                    PayDateMin = IsHistory ? PayDateMin.ToString("yyyy-MM-dd HH:mm:ss") : String.Empty,
                    PayDateMax =IsHistory? PayDateMax.ToString("yyyy-MM-dd HH:mm:ss"):String.Empty,
                    PayDirection=PayDirection,
                    ReportType=2
                });
            if (rsp == null)
            {
                returnCode = ExceptionManager.ReqeustTimeOutError;
                return null;
            }
            returnCode = rsp.ReturnCode;
            if (rsp.ReturnCode != 0)
            {
                return null;
            }
            var adapter=new OrderResponseAdapter();
            // Sorted with the newest PayDate first; OrderByDescending is stable, so entries with
            // equal dates keep the adapter's order.
            return adapter.ToLocalObservableCollection(rsp.Rsps.ToList()).OrderByDescending(k => k.PayDate).ToList();

        }
        /// <summary>
        /// 融资项目统计
        /// </summary>
        /// <param name="tradeAccount"></param>
        /// <param name="SellStartDateMin"></param>
        /// <param name="SellStartDateMax"></param>
        /// <param name="AnnualRateMin"></param>
        /// <param name="AnnualRateMax"></param>
        /// <param name="Duration"></param>
        /// <param name="DurationMax"></param>
        /// <param name="GoodsStatus"></param>
        /// <param name="returnCode"></param>
        /// <returns></returns>
        public List<FinanctingProjectSummary> QueryFinancingProjectSummaryRpt(TradeAccount tradeAccount, string SellStartDateMin, string SellStartDateMax, double AnnualRateMin, double AnnualRateMax, int Duration, int DurationMax, FinancingProjectStatus GoodsStatus, out int returnCode)
        {
            returnCode = ExceptionManager.UnknownClientErrorCode;
            if (tradeAccount == null)
            {
                return null;
            }
            var serviceClient = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (serviceClient == null)
            {
                return null;
            }

            // Shares the QueryFinancingRpt endpoint with the contract summary, where ReportType
            // "1" selects project rows. The sell-date bounds arrive as strings and are forwarded
            // unchanged, and GoodsStatus is sent as its enum's integer value.
            var rsp = serviceClient.QueryFinancingRpt(new QueryFinancingRptRequest
            {
                AccountCode = tradeAccount.TradeCode,
                ReportType = "1",
                SellStartDateMin = SellStartDateMin,
                SellStartDateMax = SellStartDateMax,
                AnnualRateMin = AnnualRateMin,
                AnnualRateMax = AnnualRateMax,
                Duration = Duration,
                DurationMax = DurationMax,
                GoodsStatus = (int)GoodsStatus,

            });

            if (rsp == null)
            {
                returnCode = ExceptionManager.ReqeustTimeOutError;
                return null;
            }
            returnCode = rsp.ReturnCode;
            if (rsp.ReturnCode != 0)
            {
                return null;
            }
            var adapter = new OrderResponseAdapter();
            // The same "1" tells the adapter which row type to build. The cast throws
            // InvalidCastException if the returned object is not a List<FinanctingProjectSummary>.
            // Rows are then ordered by GoodsId, highest first.
            return ((List<FinanctingProjectSummary>)adapter.ToLocalObservableCollection(rsp.Rsps.ToList(), "1")).OrderByDescending(k => k.GoodsId).ToList();
        }

        /// <summary>
        /// 融资合同统计
        /// </summary>
        /// <param name="tradeAccount"></param>
        /// <param name="GoodsStatus"></param>
        /// <param name="BuyStartDateMin"></param>
        /// <param name="BuyStartDateMax"></param>
        /// <param name="returnCode"></param>
        /// <returns></returns>
        public List<FinanctingContractSummary> QueryFinancingContractSummaryRpt(TradeAccount tradeAccount,FinanctingContractStatus GoodsStatus,string BuyStartDateMin,string BuyStartDateMax, out int returnCode)
        {
            returnCode = ExceptionManager.UnknownClientErrorCode;
            if (tradeAccount == null)
            {
                return null;
            }
            var serviceClient = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (serviceClient == null)
            {
                return null;
            }

            // ReportType "2" selects contract rows from the same endpoint, and only the status and
            // the buy-date window filter this request.
            var rsp = serviceClient.QueryFinancingRpt(new QueryFinancingRptRequest
            {
                AccountCode = tradeAccount.TradeCode,
                ReportType = "2",
                GoodsStatus = (int)GoodsStatus,
                BuyStartDateMin = BuyStartDateMin,
                BuyStartDateMax = BuyStartDateMax,
            });

            if (rsp == null)
            {
                returnCode = ExceptionManager.ReqeustTimeOutError;
                return null;
            }
            returnCode = rsp.ReturnCode;
            if (rsp.ReturnCode != 0)
            {
                return null;
            }
            var adapter = new OrderResponseAdapter();
            // Cast as in the project summary but with type code "2"; rows are ordered by
            // FinancingFContractID, highest first.
            return ((List<FinanctingContractSummary>)adapter.ToLocalObservableCollection(rsp.Rsps.ToList(),"2")).OrderByDescending(k => k.FinancingFContractID).ToList();
        }
        /// <summary>
        /// 开户信息查询
        /// </summary>
        /// <param name="startDate">查询开始日期</param>
        /// <param name="endDate">查询结束日期</param>
        /// <param name="reportType">1持仓 2招募信息 3兑付信息 4交易信息 5资金流水</param>
        /// <param name="tradeAccount">账户</param>
        /// <param name="returnCode">服务器返回码</param>
        /// <returns></returns>
        public NewReportResponse QueryInvestorRptInfo(DateTime startDate, DateTime endDate, string reportType, TradeAccount tradeAccount, out int returnCode)
        {
            returnCode = ExceptionManager.UnknownClientErrorCode;
            if (tradeAccount == null)
            {
                return null;
            }
            var serviceClient = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (serviceClient == null)
            {
                return null;
            }
            var operCode = tradeAccount.TradeCode;
            // Dates are sent as text in 24-hour form, so a time of 2:05:30 PM is written as
            // 14:05:30 after the date part.
            var rsp = serviceClient.QueryInvestorRptInfo(new QueryInvestorRptInfoRequest
            {
                StartDate = startDate.ToString("yyyy-MM-dd HH:mm:ss"),
                EndDate = endDate.ToString("yyyy-MM-dd HH:mm:ss"),
                ReportType = reportType,
                AccountCode = operCode
            });
            if (rsp == null)
            {
                returnCode = ExceptionManager.ReqeustTimeOutError;
                return null;
            }
            returnCode = rsp.ReturnCode;
            if (rsp.ReturnCode != 0)
            {
                return null;
            }
            var adapter = new OrderResponseAdapter();
            return adapter.ToLocalObservableCollection(rsp.Rsps.ToList());
        }
        /// <summary>
        /// 查询预警报表
        /// </summary>
        /// <param name="startDate">查询开始日期</param>
        /// <param name="endDate">查询结束日期</param>
        /// <param name="reportType">1持仓 2招募信息 3兑付信息 4交易信息 5资金流水</param>
        /// <param name="tradeAccount">账户</param>
        /// <param name="returnCode">服务器返回码</param>
        /// <returns></returns>
        public AccountInfoResponse QueryAccountInfo(DateTime startDate, DateTime endDate, string reportType, TradeAccount tradeAccount, out int returnCode)
        {
            returnCode = ExceptionManager.UnknownClientErrorCode;
            if (tradeAccount == null)
            {
                return null;
            }
            var serviceClient = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (serviceClient == null)
            {
                return null;
            }
            var operCode = tradeAccount.TradeCode;
            // Builds the same request, sent to the same endpoint, as QueryInvestorRptInfo; only
            // the adapter step that shapes the result differs.
            var rsp = serviceClient.QueryInvestorRptInfo(new QueryInvestorRptInfoRequest
            {
                StartDate = startDate.ToString("yyyy-MM-dd HH:mm:ss"),
                EndDate = endDate.ToString("yyyy-MM-dd HH:mm:ss"),
                ReportType = reportType,
                AccountCode = operCode
            });
            if (rsp == null)
            {
                returnCode = ExceptionManager.ReqeustTimeOutError;
                return null;
            }
            returnCode = rsp.ReturnCode;
            if (rsp.ReturnCode != 0)
            {
                return null;
            }
            var adapter = new OrderResponseAdapter();
            // The plural ToLocalObservableCollections builds an AccountInfoResponse from the same
            // kind of rows that QueryInvestorRptInfo maps to a NewReportResponse.
            return adapter.ToLocalObservableCollections(rsp.Rsps.ToList());
        }
    }

  
}
