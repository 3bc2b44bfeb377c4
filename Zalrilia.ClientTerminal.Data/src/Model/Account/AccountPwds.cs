using System;

namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    /// 修改变更密码
    /// </summary>
    public class AccountPwds
    {
        /// <summary>
        /// 账户类型
        /// </summary>
        public Zalrilia.ClientTerminal.Data.Enums.ClientAccountType AccountType { get; set; }

        /// <summary>
        /// 登陆帐号
        /// </summary>
        public String LoginAccount { get; set; }
        /// <summary>
        /// 新通讯密码(6-32位)
        /// </summary>
        public string NewCommPassword { get; set; }
        /// <summary>
        /// 新资金密码
        /// </summary>
        public string NewFundsPsassword { get; set; }
        /// <summary>
        /// 新语音密码
        /// </summary>
        public string NewTelPassword { get; set; }
        /// <summary>
        /// 新交易密码
        /// </summary>
        public string NewTradePassword { get; set; }
        /// <summary>
        /// 旧通讯密码
        /// </summary>
        public string OldCommPassword { get; set; }
        /// <summary>
        /// 旧资金密码
        /// </summary>
        public string OldFundsPassword { get; set; }

        /// <summary>
        /// 旧语音密码
        /// </summary>
        public string OldTelPassword { get; set; }

        /// <summary>
        /// 旧交易密码
        /// </summary>
        public string OldTradePassword { get; set; }

        /// <summary>
        /// 账户编号
        /// </summary>
        public string TradeAccount { get; set; }

    }
}
