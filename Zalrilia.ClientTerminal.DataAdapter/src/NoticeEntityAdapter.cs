/*
 * Turns a pushed money-changed notice into a client FundsAccount for the given login code, copying
 * the margin figures and currency.
 */
using Zalrilia.ClientTerminal.Data.Model.Account;
using Dranovan.BusinessManager.DataContract.Notice;

namespace Zalrilia.ClientTerminal.DataAdapter
{
    /// <summary>
    /// 后台推送Notice实体到客户端实体
    /// </summary>
    public class NoticeEntityAdapter
    {
        /// <summary>
        /// 将后台推送的MoneyChangedNotice 实体转换成客户端使用的资金账户类
        /// </summary>
        /// <param name="loginCode"></param>
        /// <param name="response"></param>
        /// <returns></returns>
        public FundsAccount ConvertToFundsAccount(string loginCode, MoneyChangedNotice response)
        {
            // A blank login code or a missing notice gives null, so no partial account is built.
            if (string.IsNullOrWhiteSpace(loginCode) || response == null)
            {
                return null;
            }
            // The nested TradeAccount carries only the login code, and any FundsAccount member not
            // set here keeps whatever the constructor gives it.
            var local = new FundsAccount(false)
            {
                TradeAccount = new TradeAccount() { LoginCode = loginCode },
                AvailMarginLimit = response.AvailMarginLimit,
                UsedMargin = response.UsedMargin,
                MaxUsedMargin = response.MaxUsedMargin,
                FreezeMargin = response.FreezeMargin,
                Currency = response.Currency
            };
            return local;
        }
    }
}
