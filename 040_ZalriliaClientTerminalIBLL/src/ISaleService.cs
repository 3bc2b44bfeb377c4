using System;
using System.Collections.Generic;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Model.Sale;

namespace Zalrilia.ClientTerminal.IBLL
{
    /// <summary>
    /// 认购与挂牌
    /// </summary>
    public interface ISaleService
    {
        List<SaleApply> QuerySaleApplyRpt(TradeAccount tradeAccount, DateTime startDate, DateTime endDate);
    }
}
