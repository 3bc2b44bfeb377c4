/*
 * Observable model of one account's risk state for data binding. Most setters go through
 * MvvmLight's Set, which stores the new value and raises PropertyChanged only when it differs from
 * the old one. RiskLevelString turns the numeric RiskLevel into localized resource text each time
 * it is read.
 */
using Zalrilia.ClientTerminal.Data.Enums;
using GalaSoft.MvvmLight;
using Zalrilia.ClientTerminal.Resources;

namespace Zalrilia.ClientTerminal.Data.Model
{
    public class RiskControl : ObservableObject
    {
        /// <summary>
        /// The notifying setters compare against these backing fields. Assigning a field directly
        /// skips PropertyChanged.
        /// </summary>
        private string _date;
        private string loginCode;
        private string memberCode;
        private string memberName;
        private string msgRate;
        private string realRate;
        private int riskLevel;
        private string tradeCode;

        /// <summary>
        /// Plain auto-property: changing it raises no PropertyChanged, unlike the other settable
        /// members.
        /// </summary>
        public AccountStatus AccountStatus { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        public string Date
        {
            get { return _date; }
            set
            {
                Set(() => Date, ref _date, value);
            }
        }

        /// <summary>
        /// 市场账户名
        /// </summary>
        public string LoginCode
        {
            get { return loginCode; }
            set { Set(() => LoginCode, ref loginCode, value); }
        }

        /// <summary>
        /// 会员号s
        /// </summary>
        public string MemberCode
        {
            get { return memberCode; }
            set { Set(() => MemberCode, ref memberCode, value); }
        }

        /// <summary>
        /// 市场主体
        /// </summary>
        public string MemberName
        {
            get { return memberName; }
            set { Set(() => MemberName, ref memberName, value); }
        }

        /// <summary>
        /// 预警比例
        /// </summary>
        public string MsgRate
        {
            // MsgRate and RealRate are kept as strings, so no numeric comparison or formatting
            // happens in this class.
            get { return msgRate; }
            set { Set(() => MsgRate, ref msgRate, value); }
        }

        /// <summary>
        /// 实时比例
        /// </summary>
        public string RealRate
        {
            get { return realRate; }
            set { Set(() => RealRate, ref realRate, value); }
        }

        /// <summary>
        /// 风险等级
        /// 1为警示线
        /// 2为追加保证金
        /// 3为强制平仓标准状态、
        /// 4为正常标准
        /// </summary>
        public int RiskLevel
        {
            get { return riskLevel; }
            // Setting RiskLevel raises PropertyChanged for RiskLevel only. RiskLevelString is
            // computed on read and has no notification of its own.
            set { Set(() => RiskLevel, ref riskLevel, value); }
        }

         /// <summary>
        /// 风险等级文本
        /// 1为警示线
        /// 2为追加保证金
        /// 3为强制平仓标准状态、
        /// 4为正常标准
        /// </summary>
        public string RiskLevelString
        {
            get
            {
                // Handles 0 as well as 1 to 4. For example, RiskLevel 2 returns the AppendBail
                // resource text, while 5 or -1 falls through to "--".
                switch (RiskLevel)
                {
                    case 0:
                        return Zalrilia_Resource.MemberTradeServiceCallbackNoRisk;
                    case 1:
                        return Zalrilia_Resource.MemberTradeServiceCallbackWarningLevel;
                    case 2:
                        return Zalrilia_Resource.MemberTradeServiceCallbackAppendBail;
                    case 3:
                        return Zalrilia_Resource.MemberTradeServiceCallbackLiquidationLevel;
                    case 4:
                        return Zalrilia_Resource.MemberTradeServiceCallbackRecoverNormal;
                    default:
                        return "--";
                }
            }
        }

        /// <summary>
        /// 资金账户名
        /// </summary>
        public string TradeCode
        {
            get { return tradeCode; }
            set { Set(() => TradeCode, ref tradeCode, value); }
        }
    }
}
