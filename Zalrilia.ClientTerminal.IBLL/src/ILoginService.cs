/*
 * Declares the trade account session calls: login, logout, the setup run after login, and
 * refreshes of amounts, account data and risk rate.
 */
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;

namespace Zalrilia.ClientTerminal.IBLL
{
    /// <summary>
    /// 交易账户登录、登出与账户资金刷新
    /// </summary>
    public interface ILoginService
    {
        /// <summary>
        /// 登录交易账户，成功返回 true
        /// </summary>
        bool TradeAccountLogin(LoginType loginType, string tradeAccount, string phoneAccount, string password);

        /// <summary>
        /// Logout takes the TradeAccount object, while login takes plain strings.
        /// </summary>
        void TradeAccountLogout(TradeAccount tradeAccount);

        /// <summary>
        /// 登录后、应用服务器参数之后的初始化
        /// </summary>
        void Initialize();

        void SetServerTimeOut(string loginCode);

        void UpdateAccountAmount(TradeAccount tradeAccount);

        void UpdateTaAccount(TradeAccount tradeAccount);

        /// <summary>
        /// Records a server management log entry for the account and returns an int result.
        /// </summary>
        int AddServerManageLog(ServerManageLog serverManageLog, TradeAccount tradeAccount);

        /// <summary>
        /// 风险率变更后重新查询账户风险率
        /// </summary>
        void AccountRiskRate(TradeAccount tradeAccount);
    }
}
