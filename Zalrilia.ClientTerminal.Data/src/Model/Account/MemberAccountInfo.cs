/*
 * Holds a trader account's summary figures for display: margin, balance, risk rate, status and
 * floating profit or loss. Assigning MemberPositions is the one place that derives values. It sums
 * the positions' customer and member floating P/L into CustomTradeFloatPL and HedgeTradeFloatPL,
 * and adds those into HoldNetWorthFloatPL. The three P/L totals, HoldPosition and AccountStatus go
 * through MVVM Light's Set, which raises PropertyChanged only when the value actually changes; the
 * remaining numbers are plain auto-properties that raise nothing. The Display properties turn
 * these numbers into text on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Helper;
using GalaSoft.MvvmLight;

namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    ///  交易员账户信息
    /// </summary>
    [Serializable]
    public class MemberAccountInfo : ObservableObject
    {
        #region private fileds.

        private decimal _holdNetWorthFloatPL;
        private decimal _customTradeFloatPL;
        private decimal _hedgeTradeFloatPL;
        private decimal _holdPosition;
        private AccountStatus _accountStatus;
        /// <summary>
        /// Kept as given; the setter below reads the list once to compute the totals, so later
        /// edits inside the same list do not update them.
        /// </summary>
        private List<MemberPosition> _memberPositions;

        #endregion

        #region public properties.

        /// <summary>
        /// 持仓浮动盈亏
        /// </summary>
        public decimal HoldNetWorthFloatPL
        {
            get { return _holdNetWorthFloatPL; }
            set { Set(() => HoldNetWorthFloatPL, ref _holdNetWorthFloatPL, value); }
        }

        /// <summary>
        /// 客户交易浮动盈亏
        /// </summary>
        public decimal CustomTradeFloatPL
        {
            get { return _customTradeFloatPL; }
            set { Set(() => CustomTradeFloatPL, ref _customTradeFloatPL, value); }
        }

        /// <summary>
        /// 交易员交易浮动盈亏
        /// </summary>
        public decimal HedgeTradeFloatPL
        {
            get { return _hedgeTradeFloatPL; }
            set { Set(() => HedgeTradeFloatPL, ref _hedgeTradeFloatPL, value); }
        }

        /// <summary>
        /// The "f2" format is fixed-point with two decimals, so 1234.5 reads as 1234.50, with the
        /// decimal separator taken from the current culture.
        /// </summary>
        public string HedgeTradeFloatPLDisplay { get { return HedgeTradeFloatPL.ToString("f2"); } }
        public string HoldNetWorthFloatPLDisplay { get { return HoldNetWorthFloatPL.ToString("f2"); } }
        public string CustomTradeFloatPLDisplay { get { return CustomTradeFloatPL.ToString("f2"); } }

        /// <summary>
        /// 净 值
        /// </summary>
        public decimal NetWorth { get { return Balance; } }
        /// <summary>
        /// NetWorth is Balance itself, so this shows Balance with two decimals.
        /// </summary>
        public string NetWorthDisplay { get { return NetWorth.ToString("f2"); } }
        public string AvailMarginDisplay { get { return AvailMargin.ToString("f2"); } }
        public string UsedMarginDisplay { get { return UsedMargin.ToString("f2"); } }

        /// <summary>
        /// 持仓总量
        /// </summary>
        public decimal HoldPosition
        {
            get { return _holdPosition; }
            set { Set(() => HoldPosition, ref _holdPosition, value); }
        }
        /// <summary>
        /// 可用保证金
        /// </summary>
        public decimal AvailMargin { get; set; }
        /// <summary>
        /// 余 额
        /// </summary>
        public decimal Balance { get; set; }
        /// <summary>
        /// 浮动盈亏
        /// </summary>
        public decimal FloatPL { get; set; }
        /// <summary>
        /// 保证金率
        /// </summary>
        public decimal Rate { get; set; }
        /// <summary>
        /// 交易账户代码
        /// </summary>
        public string TradeCode { get; set; }
        /// <summary>
        /// 占用保证金
        /// </summary>
        public decimal UsedMargin { get; set; }

        /// <summary>
        /// 监控账户状态 
        /// </summary>
        public AccountStatus AccountStatus
        {
            get { return _accountStatus; }
            set { Set(() => AccountStatus, ref _accountStatus, value); }
        }

        public List<MemberPosition> MemberPositions
        {
            get { return _memberPositions; }
            set
            {
                _memberPositions = value;
                // A null list is stored but leaves the three totals at their previous values.
                if (value != null)
                {
                    // Worked example: positions with CustomerFloatPL 10 and -4 and MemberFloatPL 3
                    // and 0 give CustomTradeFloatPL 6, HedgeTradeFloatPL 3 and HoldNetWorthFloatPL
                    // 9; an empty list sets all three to 0.
                    CustomTradeFloatPL = value.Sum(positionPl => positionPl.CustomerFloatPL);
                    HedgeTradeFloatPL = value.Sum(position => position.MemberFloatPL);
                    // Must run after the two sums, since it reads the values they have just set.
                    HoldNetWorthFloatPL = CustomTradeFloatPL + HedgeTradeFloatPL;
                }
            }
        }
        #endregion

        /// <summary>
        /// The "p2" format multiplies by 100, so a Rate of 0.1234 shows as about 12.34 %, with
        /// spacing and symbol following the current culture.
        /// </summary>
        public string RateDisplay { get { return Rate.ToString("p2"); } }

        /// <summary>
        /// Text comes from EnumHelper.Discription for the current status and is rebuilt on each
        /// read.
        /// </summary>
        public string AccountStatusDisplay { get { return EnumHelper.Discription(AccountStatus); } }
    }
}
