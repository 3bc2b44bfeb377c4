/*
 * Declares one report query over a date range and report type that returns the response and hands
 * back a code through out returnCode.
 */
using System;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Model.Report.AccountInfo;

namespace Zalrilia.ClientTerminal.IBLL
{
    /// <summary>
    /// 报表
    /// </summary>
    public interface IReportService
    {
        AccountInfoResponse QueryAccountInfo(DateTime startDate, DateTime endDate, string reportType, TradeAccount tradeAccount, out int returnCode);
    }
}
