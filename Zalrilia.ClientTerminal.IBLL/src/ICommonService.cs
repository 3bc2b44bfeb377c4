/*
 * A single generic query entry: the caller picks the row type T and passes the statement and its
 * parameters on each call.
 */
using System.Collections.Generic;
using Zalrilia.ClientTerminal.Data.Model.Account;

namespace Zalrilia.ClientTerminal.IBLL
{
    /// <summary>
    /// 通用查询：按语句名与参数查询，结果按列名填入 T 的同名属性
    /// </summary>
    public interface ICommonService
    {
        List<T> QueryCommon<T>(TradeAccount tradeAccount, string Statement, List<ParamInfo> ParamValues);
    }
}
