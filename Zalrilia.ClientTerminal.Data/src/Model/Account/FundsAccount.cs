/*
 * Holds one trading account's cash figures for data binding and derives net worth, available cash
 * and risk ratio from them on every read. Most amount properties have two sources: when
 * AmountQueryFlag is set, the getter looks the amount up by TaAttachOpType in the MoneyDetailses
 * list through GetAmount; otherwise it returns the backing field written by the setter. The
 * derived properties have no setters, so the setters of their inputs raise PropertyChanged for
 * them to refresh bound views. RiskRatioDisplay and AccountStatusDisplay also read the linked
 * TradeAccount, and FloatPL calls back into it on each assignment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Helper;
using Zalrilia.ClientTerminal.Resources;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using GalaSoft.MvvmLight;

namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    /// 现金账户
    /// </summary>
    public class FundsAccount : ObservableObject
    {
        /// <summary>
        /// 保留小数位数
        /// </summary>
        private const int c_figures = 2;

        /// <summary>
        /// 当前净值
        /// </summary>
        private decimal _currentNetWorth;

        /// <summary>
        /// Fixes the amount source at construction. True makes the flag-checking getters read
        /// MoneyDetailses through GetAmount, and false makes them return their backing fields. The
        /// flag stays publicly settable afterwards, so the source can be switched later.
        /// </summary>
        public FundsAccount(bool amountQueryFlag)
        {
            AmountQueryFlag = amountQueryFlag;
        }

        /// <summary>
        /// 可用现金 = 当前净值 - 持仓保证金 - 冻结保证金
        /// </summary>
        public decimal AvailMargin
        {
            get
            {
                // Builds on CurrentNetWorthNew, which is already rounded, so the result is rounded
                // twice to two places with halves going away from zero. Example: CurrentBalance
                // 10000, FloatPL 250.555 and no freezes give CurrentNetWorthNew 10250.56; with
                // UsedMargin 3000 and FreezeMargin 500 this returns 6750.56. A negative result is
                // returned as it is.
                return Math.Round(this.CurrentNetWorthNew - this.UsedMargin - this.FreezeMargin,
                    c_figures, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// 资金余额
        /// </summary>
        private decimal _balance;
        /// <summary>
        /// 资金余额
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_Balance")]
        public decimal Balance
        {
            get
            {
                // Most amount getters below repeat this pattern. With AmountQueryFlag set, the
                // value is the BALANCE entry in MoneyDetailses, or 0 when the list or that entry
                // is absent, and whatever the setter stored in _balance is ignored.
                if (AmountQueryFlag)
                {
                    return GetAmount(TaAttachOpType.BALANCE);
                }
                return _balance;
            }
            set
            {
                // Set raises PropertyChanged for Balance only when the value actually changes, but
                // the three raises after it run on every assignment, changed or not.
                Set(() => this.Balance, ref _balance, value);
                RaisePropertyChanged(() => this.CurrentNetWorth);
                RaisePropertyChanged(() => this.CurrentNetWorthNew);
                RaisePropertyChanged(() => this.AvailMargin);
            }
        }

        /// <summary>
        /// 平仓盈亏
        /// </summary>
        private decimal _closePL;
        /// <summary>
        /// 平仓盈亏
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_ClosePL")]
        public decimal ClosePL
        {
            get
            {
                if (AmountQueryFlag)
                {
                    return GetAmount(TaAttachOpType.CLOSEPL);
                }
                return _closePL;
            }
            set
            {
                Set(() => this.ClosePL, ref _closePL, value);
            }
        }

        /// <summary>
        /// 币种
        /// </summary>
        private string _currency;
        /// <summary>
        /// 币种
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_Curreny")]
        public string Currency
        {
            get
            {
                // Null and empty both fall back to "RMB", so this getter never returns null or
                // empty even when the field holds either.
                if (string.IsNullOrEmpty(_currency))
                {
                    return "RMB";
                }
                return _currency;
            }
            set
            {
                Set(() => this.Currency, ref _currency, value);
            }
        }

        /// <summary>
        /// 当前资金余额
        /// </summary>
        private decimal _currentBalance;
        /// <summary>
        /// 当前资金余额
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_CurrentBalance")]
        public decimal CurrentBalance
        {
            get
            {
                if (AmountQueryFlag)
                {
                    return GetAmount(TaAttachOpType.CURRENTBALANCE);
                }
                return _currentBalance;
            }
            set
            {
                // CurrentNetWorth, CurrentNetWorthNew and AvailMargin all read CurrentBalance on
                // each call and have no setter of their own, so this setter must announce them.
                Set(() => this.CurrentBalance, ref _currentBalance, value);
                RaisePropertyChanged(() => this.CurrentNetWorth);
                RaisePropertyChanged(() => this.CurrentNetWorthNew);
                RaisePropertyChanged(() => this.AvailMargin);
            }
        }

        /// <summary>
        /// 当前净值 = 资金余额 + 浮动盈亏 + 持有金额
        /// </summary>
        public decimal CurrentNetWorth
        {
            get
            {
                // Adds HolderAmount and subtracts no freezes, unlike CurrentNetWorthNew. Example:
                // CurrentBalance 5000, FloatPL -120.005 and HolderAmount 800 sum to 5679.995,
                // which rounds away from zero to 5680.00.
                return Math.Round(this.CurrentBalance + this.FloatPL + this.HolderAmount, c_figures, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// 当前账户净值
        /// </summary>
        public decimal CurrentNetWorthNew
        {
            get
            {
                // Subtracts OutAmountFreeze, DeliveryFreeze, ExFreezeAmount and
                // SystemModuleFreezeMoney from balance plus floating profit, and leaves
                // HolderAmount out. AvailMargin and RiskRatioDisplay use this figure, not
                // CurrentNetWorth. Example: 10000 + 200 - 300 - 0 - 50 - 0 = 9850.00.
                return Math.Round(this.CurrentBalance + this.FloatPL
                    - this.OutAmountFreeze - this.DeliveryFreeze - this.ExFreezeAmount - this.SystemModuleFreezeMoney, c_figures, MidpointRounding.AwayFromZero);
            }
        }


        /// <summary>
        /// 交割手续费
        /// </summary>
        private decimal _deleteiveryCharge;
        /// <summary>
        /// 交割手续费
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_DeleteiveryCharge")]
        public decimal DeleteiveryCharge
        {
            get
            {
                if (AmountQueryFlag)
                {
                    return GetAmount(TaAttachOpType.DELIVERYCHARGE);
                }
                return _deleteiveryCharge;
            }
            set
            {
                // No property in this class reads DeleteiveryCharge, so Set's own notification is
                // the only one needed here.
                Set(() => this.DeleteiveryCharge, ref _deleteiveryCharge, value);
            }
        }

        /// <summary>
        /// 交收保证金
        /// </summary>
        private decimal _deleteiveryMargin;
        /// <summary>
        /// 交收保证金
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_DeleteiveryMargin")]
        public decimal DeleteiveryMargin
        {
            get
            {
                if (AmountQueryFlag)
                {
                    return GetAmount(TaAttachOpType.DELIVERYMARGIN);
                }
                return _deleteiveryMargin;
            }
            set
            {
                Set(() => this.DeleteiveryMargin, ref _deleteiveryMargin, value);
            }
        }

        /// <summary>
        /// 冻结保证金
        /// </summary>
        private decimal _freezeMargin;
        /// <summary>
        /// 冻结保证金
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_FreezeMargin")]
        public decimal FreezeMargin
        {
            get
            {
                if (AmountQueryFlag)
                {
                    // FreezeMargin is subtracted directly in AvailMargin, on top of the four
                    // freezes already taken out in CurrentNetWorthNew.
                    return GetAmount(TaAttachOpType.FREEZEMARGIN);
                }
                return _freezeMargin;
            }
            set { Set(() => FreezeMargin, ref _freezeMargin, value); }
        }

        /// <summary>
        /// 冻结交收保证金
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_FreezeMargin")]
        private decimal _deliveryFreeze;
        /// <summary>
        /// 冻结交收保证金
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_FreezeMargin")]
        public decimal DeliveryFreeze
        {
            get
            {
                if (AmountQueryFlag)
                {
                    // DeliveryFreeze is one of the four freezes subtracted in CurrentNetWorthNew.
                    // In query mode, the DELIVERYFREEZE entry therefore lowers both net worth and
                    // available cash.
                    return GetAmount(TaAttachOpType.DELIVERYFREEZE);
                }
                return _deliveryFreeze;
            }
            set
            {
                // Plain assignment: no PropertyChanged is raised, either for this property or for
                // CurrentNetWorthNew and AvailMargin, which subtract it.
                _deliveryFreeze = value;
            }
        }

        /// <summary>
        /// 出金可操作金额(出金上线)
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_OutMoneyThreshold")]
        private decimal _outMouneyThreshold;
        /// <summary>
        /// 出金上线
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_OutMoneyThreshold")]
        public decimal OutMoneyThreshold
        {
            get
            {
                if (AmountQueryFlag)
                {
                    return GetAmount(TaAttachOpType.OUTMONEYTHRESHOLD);
                }
                return _outMouneyThreshold;
            }
            set
            {
                // Plain assignment without change notification, unlike the Set-based setters; no
                // derived property in this class reads it.
                _outMouneyThreshold = value;
            }
        }

        /// <summary>
        /// 入金金额
        /// </summary>
        private decimal _inAmount;
        /// <summary>
        /// 入金金额
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_InAmount")]
        public decimal InAmount
        {
            get
            {
                if (AmountQueryFlag)
                {
                    return GetAmount(TaAttachOpType.INAMOUNT);
                }
                return _inAmount;
            }
            set { Set(() => InAmount, ref _inAmount, value); }
        }

        /// <summary>
        /// 利息
        /// </summary>
        private decimal _interest;
        /// <summary>
        /// 利息
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_Interest")]
        public decimal Interest
        {
            get
            {
                if (AmountQueryFlag)
                {
                    return GetAmount(TaAttachOpType.INTEREST);
                }
                return _interest;
            }
            set { Set(() => this.Interest, ref _interest, value); }
        }

        /// <summary>
        /// 最大占用保证金
        /// </summary>
        private decimal _maxUsedMargin;
        /// <summary>
        /// 最大占用保证金
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_MaxUsedMargin")]
        public decimal MaxUsedMargin
        {
            get
            {
                // Ignores AmountQueryFlag. MaxUsedMargin is never looked up in MoneyDetailses and
                // always returns the stored field.
                return _maxUsedMargin;
            }
            set { Set(() => MaxUsedMargin, ref _maxUsedMargin, value); }
        }

        /// <summary>
        /// 净值
        /// </summary>
        private decimal _netWorth;
        /// <summary>
        /// 净值
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_NetWorth")]
        public decimal NetWorth
        {
            // Stored as given and independent of the computed CurrentNetWorth and
            // CurrentNetWorthNew. It also ignores AmountQueryFlag.
            get { return _netWorth; }
            set { Set(() => this.NetWorth, ref _netWorth, value); }
        }

        /// <summary>
        /// 出金金额
        /// </summary>
        private decimal _outAmount;
        /// <summary>
        /// 出金金额
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_OutAmount")]
        public decimal OutAmount
        {
            get
            {
                if (AmountQueryFlag)
                {
                    return GetAmount(TaAttachOpType.OUTAMOUNT);
                }
                return _outAmount;
            }
            set { Set(() => OutAmount, ref _outAmount, value); }
        }

        /// <summary>
        /// 验算盈亏
        /// </summary>
        private decimal _reckonPL;
        /// <summary>
        /// 验算盈亏
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_ReckonPL")]
        public decimal ReckonPL
        {
            get
            {
                if (AmountQueryFlag)
                {
                    return GetAmount(TaAttachOpType.RECKONPL);
                }
                return _reckonPL;
            }
            set { Set(() => ReckonPL, ref _reckonPL, value); }
        }

        /// <summary>
        /// 银行利率
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_BankRate")]
        public decimal BankRate { get; set; }

        /// <summary>
        /// 浮动盈亏
        /// </summary>
        private decimal _floatPL;
        /// <summary>
        /// 浮动盈亏
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_FloatPL")]
        public decimal FloatPL
        {
            get
            {
                // FloatPL always comes from the field, even in query mode. The floating part of
                // both net-worth figures is therefore whatever callers last assigned, never a
                // MoneyDetailses entry.
                return _floatPL;
            }
            set
            {
                Set(() => FloatPL, ref _floatPL, value);
                // Floating profit feeds CurrentNetWorth, CurrentNetWorthNew, AvailMargin and the
                // risk ratio, so each of these computed values is re-raised here.
                RaisePropertyChanged(() => this.CurrentNetWorth);
                RaisePropertyChanged(() => this.CurrentNetWorthNew);
                RaisePropertyChanged(() => this.AvailMargin);
                RaisePropertyChanged(() => this.RiskRatioDisplay);
                // Skipped when no TradeAccount is linked. Otherwise the account's
                // UpdataFundsUsageRate runs after every assignment, including one that does not
                // change the value.
                if (this.TradeAccount != null)
                {
                    this.TradeAccount.UpdataFundsUsageRate();
                }
            }
        }

        /// <summary>
        /// 隔夜浮动盈亏
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_FloatPLAll")]
        public decimal FloatPLAll { get; set; }

        /// <summary>
        /// 持有金额
        /// </summary>
        private decimal _holderAmount;
        /// <summary>
        /// 持有金额
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_HolderAmount")]
        public decimal HolderAmount
        {
            get
            {
                return _holderAmount;
            }
            set
            {
                Set(() => this.HolderAmount, ref _holderAmount, value);
                // Only CurrentNetWorth reads HolderAmount, so it is the only derived property
                // re-raised here.
                RaisePropertyChanged(() => this.CurrentNetWorth);
            }
        }

        /// <summary>
        /// 交易商账户
        /// </summary>
        private string _taTradeCode;
        /// <summary>
        /// 交易商账户
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_TATradeCode")]
        public string TaTradeCode
        {
            get { return _taTradeCode; }
            set { Set(() => TaTradeCode, ref _taTradeCode, value); }
        }

        /// <summary>
        /// 手续费
        /// </summary>
        private decimal _tradeCharge;
        /// <summary>
        /// 手续费
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_TradeCharge")]
        public decimal TradeCharge
        {
            get
            {
                if (AmountQueryFlag)
                {
                    return GetAmount(TaAttachOpType.TRADECHARGE);
                }
                return _tradeCharge;
            }
            set { Set(() => TradeCharge, ref _tradeCharge, value); }
        }

        /// <summary>
        /// 交易账户编码
        /// </summary>
        private string _tradeCode;
        /// <summary>
        /// 交易账户编码
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_TradeCode")]
        public string TradeCode
        {
            get { return _tradeCode; }
            set { Set(() => TradeCode, ref _tradeCode, value); }
        }

        /// <summary>
        /// 已用保证金
        /// </summary>
        private decimal _usedMargin;

        /// <summary>
        /// 已用保证金
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_UsedMargin")]
        public decimal UsedMargin
        {
            get
            {
                if (AmountQueryFlag)
                {
                    // In query mode the USEDMARGIN entry drives AvailMargin, RiskRatioDisplay and
                    // UsedMarginDisplay, and the notifications in the setter below fire only when
                    // the setter is called.
                    return GetAmount(TaAttachOpType.USEDMARGIN);
                }
                return _usedMargin;
            }
            set
            {
                Set(() => UsedMargin, ref _usedMargin, value);
                // AvailMargin subtracts UsedMargin, RiskRatioDisplay divides by it or into it, and
                // UsedMarginDisplay formats it, so all three must be re-raised.
                RaisePropertyChanged(() => this.AvailMargin);
                RaisePropertyChanged(() => this.RiskRatioDisplay);
                RaisePropertyChanged(() => this.UsedMarginDisplay);
            }
        }

        /// <summary>
        /// 金融卖手续费
        /// </summary>
        private decimal _financeSellChargeFree;

        /// <summary>
        /// 金融买手续费
        /// </summary>
        private decimal _financeBuyChargeFree;

        /// <summary>
        /// 金融买金额
        /// </summary>
        private decimal _financeBuyAmount_Free;

        /// <summary>
        /// 金融持仓保证金
        /// </summary>
        private decimal _financeMargin_Free;

        /// <summary>
        /// 金融利息
        /// </summary>
        private decimal _financeInterest_Free;

        /// <summary>
        /// 金融本金
        /// </summary>
        private decimal _financePrincipal_Free;

        /// <summary>
        /// 金融转让手续费
        /// </summary>
        private decimal _financeTransferCharge_Free;

        /// <summary>
        /// 金融变更手续费
        /// </summary>
        private decimal _financeExchangeCharge_Free;

        /// <summary>
        /// 转让买金额
        /// </summary>
        private decimal _financeTransferBuyAmount_Free;

        /// <summary>
        /// 转让买卖手续费
        /// </summary>
        private decimal _financeTransferBuyCharge_Free;

        /// <summary>
        /// 金融冻结资金
        /// </summary>
        private decimal _finacingFree;
        /// <summary>
        /// 金融卖手续费
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_FinanceSellChargeFree")]
        public decimal FinanceSellChargeFree
        {
            get
            {
                if (AmountQueryFlag)
                {
                    // Each of the ten finance amounts from here through
                    // FinanceTransferBuyCharge_Free uses the same flag-dependent lookup and is one
                    // term of the FinacingFree sum.
                    return GetAmount(TaAttachOpType.FinanceSellCharge_Free);
                }
                return _financeSellChargeFree;
            }
            set { Set(() => FinanceSellChargeFree, ref _financeSellChargeFree, value); }
        }

        /// <summary>
        /// 金融买手续费
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_FinanceBuyChargeFree")]
        public decimal FinanceBuyChargeFree
        {
            get
            {
                if (AmountQueryFlag)
                {
                    return GetAmount(TaAttachOpType.FinanceBuyCharge_Free);
                }
                return _financeBuyChargeFree;
            }
            set { Set(() => FinanceBuyChargeFree, ref _financeBuyChargeFree, value); }
        }

        /// <summary>
        /// 金融买金额
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_FinanceBuyAmount_Free")]
        public decimal FinanceBuyAmount_Free
        {
            get
            {
                if (AmountQueryFlag)
                {
                    return GetAmount(TaAttachOpType.FinanceBuyAmount_Free);
                }
                return _financeBuyAmount_Free;
            }
            set { Set(() => FinanceBuyAmount_Free, ref _financeBuyAmount_Free, value); }
        }

        /// <summary>
        /// 金融持仓保证金
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_FinanceMargin_Free")]
        public decimal FinanceMargin_Free
        {
            get
            {
                if (AmountQueryFlag)
                {
                    return GetAmount(TaAttachOpType.FinanceMargin_Free);
                }
                return _financeMargin_Free;
            }
            set { Set(() => FinanceMargin_Free, ref _financeMargin_Free, value); }
        }

        /// <summary>
        /// 金融利息
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_FinanceInterest_Free")]
        public decimal FinanceInterest_Free
        {
            get
            {
                if (AmountQueryFlag)
                {
                    return GetAmount(TaAttachOpType.FinanceInterest_Free);
                }
                return _financeInterest_Free;
            }
            set { Set(() => FinanceInterest_Free, ref _financeInterest_Free, value); }
        }

        /// <summary>
        /// 金融本金
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_FinancePrincipal_Free")]
        public decimal FinancePrincipal_Free
        {
            get
            {
                if (AmountQueryFlag)
                {
                    return GetAmount(TaAttachOpType.FinancePrincipal_Free);
                }
                return _financePrincipal_Free;
            }
            set { Set(() => FinancePrincipal_Free, ref _financePrincipal_Free, value); }
        }

        /// <summary>
        /// 金融转让手续费
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_FinanceTransferCharge_Free")]
        public decimal FinanceTransferCharge_Free
        {
            get
            {
                if (AmountQueryFlag)
                {
                    return GetAmount(TaAttachOpType.FinanceTransferCharge_Free);
                }
                return _financeTransferCharge_Free;
            }
            set { Set(() => FinanceTransferCharge_Free, ref _financeTransferCharge_Free, value); }
        }

        /// <summary>
        /// 金融变更手续费
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_FinanceExchangeCharge_Free")]
        public decimal FinanceExchangeCharge_Free
        {
            get
            {
                if (AmountQueryFlag)
                {
                    return GetAmount(TaAttachOpType.FinanceExchangeCharge_Free);
                }
                return _financeExchangeCharge_Free;
            }
            set { Set(() => FinanceExchangeCharge_Free, ref _financeExchangeCharge_Free, value); }
        }

        /// <summary>
        /// 转让买金额
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_FinanceTransferBuyAmount_Free")]
        public decimal FinanceTransferBuyAmount_Free
        {
            get
            {
                if (AmountQueryFlag)
                {
                    return GetAmount(TaAttachOpType.FinanceTransferBuyAmount_Free);
                }
                return _financeTransferBuyAmount_Free;
            }
            set { Set(() => FinanceTransferBuyAmount_Free, ref _financeTransferBuyAmount_Free, value); }
        }

        /// <summary>
        /// 转让买卖手续费
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_FinanceTransferBuyCharge_Free")]
        public decimal FinanceTransferBuyCharge_Free
        {
            get
            {
                if (AmountQueryFlag)
                {
                    return GetAmount(TaAttachOpType.FinanceTransferBuyCharge_Free);
                }

                return _financeTransferBuyCharge_Free;
            }
            set { Set(() => FinanceTransferBuyCharge_Free, ref _financeTransferBuyCharge_Free, value); }
        }

        /// <summary>
        /// 金融冻结资金
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_FinacingFree")]
        public decimal FinacingFree
        {
            get
            {
                // Recomputed on every read as the sum of the ten finance amounts and written into
                // _finacingFree, so a value assigned through the setter lasts only until the next
                // read. In query mode each term comes from its own MoneyDetailses entry, and
                // missing entries count as 0.
                _finacingFree = FinanceSellChargeFree + FinanceBuyChargeFree
                    + FinanceBuyAmount_Free + FinanceMargin_Free + FinanceInterest_Free + FinancePrincipal_Free
                    + FinanceTransferCharge_Free + FinanceExchangeCharge_Free + FinanceTransferBuyAmount_Free + FinanceTransferBuyCharge_Free
                    ;

                return _finacingFree;
            }

            // Set compares against the last computed sum, so PropertyChanged fires when the
            // assigned value differs from it, but the next get replaces the value again.
            set { Set(() => FinacingFree, ref _finacingFree, value); }
        }

        /// <summary>
        /// 系统带出手续费
        /// </summary>
        private decimal _systemModuleCharge;

        /// <summary>
        /// 系统带出金额
        /// </summary>
        private decimal _systemModuleMoney;
        /// <summary>
        /// 冻结系统带出金额
        /// </summary>
        private decimal _systemModuleFreezeMoney;


        /// <summary>
        /// 申购金额手续费
        /// </summary>
        private decimal _saleFreezeMoney;


        /// <summary>
        /// 动态持有金额收益
        /// </summary>
        private decimal _dynamicHoldIncome_Free;

        /// <summary>
        /// 申购费手续费
        /// </summary>
        private decimal _saleFreezeCharge;

        /// <summary>
        /// 候配资金
        /// </summary>
        private decimal _biddingFullAmount;

        /// <summary>
        /// 系统带出手续费
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_SystemModuleCharge")]
        public decimal SystemModuleCharge
        {
            get
            {
                if (AmountQueryFlag)
                {
                    return GetAmount(TaAttachOpType.SYSTEMMODULECHARGE);
                }
                return _systemModuleCharge;
            }
            set { Set(() => SystemModuleCharge, ref _systemModuleCharge, value); }
        }

        /// <summary>
        /// 系统带出金额
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_SystemModuleMoney")]
        public decimal SystemModuleMoney
        {
            get
            {
                if (AmountQueryFlag)
                {
                    return GetAmount(TaAttachOpType.SYSTEMMODULEMONEY);
                }
                return _systemModuleMoney;
            }
            set { Set(() => SystemModuleMoney, ref _systemModuleMoney, value); }
        }
        /// <summary>
        /// 冻结系统带出金额
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_SystemModuleFreezeMoney")]
        public decimal SystemModuleFreezeMoney
        {
            get
            {
                if (AmountQueryFlag)
                {
                    // SystemModuleFreezeMoney is the fourth freeze subtracted in
                    // CurrentNetWorthNew, so this entry also lowers AvailMargin.
                    return GetAmount(TaAttachOpType.SYSTEMMODULEFREEZEMONEY);
                }
                return _systemModuleFreezeMoney;
            }
            set { Set(() => SystemModuleFreezeMoney, ref _systemModuleFreezeMoney, value); }
        }


        /// <summary>
        /// 申购金额手续费
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_SaleFreezeMoney")]
        public decimal SaleFreezeMoney
        {
            get
            {
                if (AmountQueryFlag)
                {
                    // Reads the SaleSubscriptMargin_Free entry; the property name and the detail
                    // type differ, so when changing this, follow the mapping rather than the name.
                    return GetAmount(TaAttachOpType.SaleSubscriptMargin_Free);
                }
                return _saleFreezeMoney;
            }
            set { Set(() => SaleFreezeMoney, ref _saleFreezeMoney, value); }
        }

        /// <summary>
        /// 动态持有金额收益
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_DynamicHoldIncome_Free")]
        public decimal DynamicHoldIncome_Free
        {
            get
            {
                if (AmountQueryFlag)
                {
                    return GetAmount(TaAttachOpType.DynamicHoldIncome_Free);
                }
                return _dynamicHoldIncome_Free;
            }
            set { Set(() => DynamicHoldIncome_Free, ref _dynamicHoldIncome_Free, value); }
        }
        /// <summary>
        /// 申购费手续费
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_SaleFreezeCharge")]
        public decimal SaleFreezeCharge
        {
            get
            {
                if (AmountQueryFlag)
                {
                    // Reads the SaleSubscriptCharge_Free entry, another case where the detail type
                    // is named differently from the property.
                    return GetAmount(TaAttachOpType.SaleSubscriptCharge_Free);
                }
                return _saleFreezeCharge;
            }
            set { Set(() => SaleFreezeCharge, ref _saleFreezeCharge, value); }
        }

        /// <summary>
        /// 候配资金
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_BiddingFullAmount")]
        public decimal BiddingFullAmount
        {
            get
            {
                if (AmountQueryFlag)
                {
                    return GetAmount(TaAttachOpType.BiddingFullAmount);
                }
                return _biddingFullAmount;
            }
            set { Set(() => BiddingFullAmount, ref _biddingFullAmount, value); }
        }

        /// <summary>
        /// 系统带出利息
        /// </summary>
        private decimal _systemModuleInterest;


        /// <summary>
        /// 系统带出利息
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_SystemModuleInterest")]
        public decimal SystemModuleInterest
        {
            get
            {
                if (AmountQueryFlag)
                {
                    return GetAmount(TaAttachOpType.SYSTEMMODULEINTEREST);
                }
                return _systemModuleInterest;
            }
            set { Set(() => SystemModuleInterest, ref _systemModuleInterest, value); }
        }

        /// <summary>
        /// 风险度显示
        /// </summary>
        public string RiskRatioDisplay
        {
            get
            {
                // Without a linked TradeAccount the risk mode cannot be read, so the "--"
                // placeholder is shown.
                if (this.TradeAccount == null)
                {
                    return "--";
                }

                // The account's AccountRiskRate.RiskRateMode chooses the direction of the ratio:
                // net worth over used margin for WorthOccupy, and used margin over net worth for
                // any other mode.
                RiskRateType rateMode = this.TradeAccount.AccountRiskRate.RiskRateMode;
                if (rateMode == RiskRateType.WorthOccupy)
                {
                    // Guards the division, since dividing a decimal by zero throws
                    // DivideByZeroException; the placeholder is shown instead.
                    if (this.UsedMargin == 0)
                    {
                        return "--";
                    }
                    // Example: CurrentNetWorthNew 12000 and UsedMargin 8000 give 1.5, which "P2"
                    // renders as 150.00 with the current culture's percent sign.
                    decimal worthOccupyRate = this.CurrentNetWorthNew / this.UsedMargin;
                    return worthOccupyRate.ToString("P2");
                }

                // The other modes divide by net worth, so here net worth must be nonzero.
                if (this.CurrentNetWorthNew == 0)
                {
                    return "--";
                }

                // Example: UsedMargin 8000 over CurrentNetWorthNew 12000 is 0.6667, shown as 66.67
                // per cent. A negative net worth gives a negative percentage.
                return (this.UsedMargin / this.CurrentNetWorthNew).ToString("P2");
            }
        }

        /// <summary>
        /// 已用保证金显示
        /// </summary>
        public string UsedMarginDisplay
        {
            get
            {
                // Builds the format string "F2" from c_figures, so 1234.5 shows as 1234.50.
                // Changing c_figures changes both this display and the rounding of the derived
                // amounts.
                return this.UsedMargin.ToString("F" + c_figures);
            }
        }

        /// <summary>
        /// 调整额
        /// </summary>
        public decimal Adjust { get; set; }

        /// <summary>
        /// 可用现金及可用额度(余额)
        /// </summary>
        public decimal AvailMargins { get; set; }

        /// <summary>
        /// 可用现金限额
        /// </summary>
        private decimal _availMarginLimit;

        /// <summary>
        /// 可用现金限额
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_AvailMarginLimit")]
        public decimal AvailMarginLimit
        {
            // Field-only: not looked up in MoneyDetailses and not used by any computed property
            // here.
            get { return _availMarginLimit; }
            set { Set(() => AvailMarginLimit, ref _availMarginLimit, value); }
        }

        /// <summary>
        /// 库存费
        /// </summary>
        [DisaplyName("", "Domain_StorageCharge")]
        private decimal _storageCharge;
        /// <summary>
        /// 库存费
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_StorageCharge")]
        public decimal StorageCharge
        {
            get
            {
                if (AmountQueryFlag)
                {
                    // Reads the STORAGECHARGE entry in query mode; the setter below is a plain
                    // assignment and raises no change.
                    return GetAmount(TaAttachOpType.STORAGECHARGE);
                }
                return _storageCharge;
            }
            set { _storageCharge = value; }
        }

        /// <summary>
        /// 出金冻结
        /// </summary>
        [DisaplyName("", "Domain_OutAmountFreeze")]
        private decimal _outAmountFreeze;
        /// <summary>
        /// 出金冻结
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_OutAmountFreeze")]
        public decimal OutAmountFreeze
        {
            get
            {
                if (AmountQueryFlag)
                {
                    // In query mode this OUTAMOUNTFREEZE entry is one of the freezes subtracted in
                    // CurrentNetWorthNew and hence in AvailMargin.
                    return GetAmount(TaAttachOpType.OUTAMOUNTFREEZE);
                }
                return _outAmountFreeze;
            }
            set
            {
                // Plain assignment: no PropertyChanged is raised, either for OutAmountFreeze or
                // for the figures that subtract it.
                _outAmountFreeze = value;
            }
        }

        /// <summary>
        /// 最大可用额度金额
        /// </summary>
        public decimal MaxAgreeAmount { get; set; }

        /// <summary>
        /// 本次计算利息准备金额
        /// </summary>
        public decimal BalanceInterest { get; set; }

        /// <summary>
        /// 上次计算利息准备金额
        /// </summary>
        public decimal PrevBalanceInterest { get; set; }

        /// <summary>
        /// 行权费
        /// </summary>
        private decimal _exPayAmount;

        /// <summary>
        /// 行权费
        /// </summary>
        [DisaplyName("", "Domain_ExPayAmount")]
        public decimal ExPayAmount
        {
            get
            {
                if (AmountQueryFlag)
                {
                    // Reads the ExAmount entry; the property name differs from the detail type.
                    return GetAmount(TaAttachOpType.ExAmount);
                }
                return _exPayAmount;
            }
            set
            {
                _exPayAmount = value;
            }
        }

        /// <summary>
        /// 行权冻结
        /// </summary>
        private decimal _exFreezeAmount;

        /// <summary>
        /// 行权冻结
        /// </summary>
        [DisaplyName("", "Domain_ExFreezeAmount")]
        public decimal ExFreezeAmount
        {
            get
            {
                if (AmountQueryFlag)
                {
                    // Reads the ExFree entry, and this value is subtracted in CurrentNetWorthNew.
                    return GetAmount(TaAttachOpType.ExFree);
                }
                return _exFreezeAmount;
            }
            set
            {
                // Plain assignment without notification, even though CurrentNetWorthNew and
                // AvailMargin depend on this value.
                _exFreezeAmount = value;
            }
        }

        /// <summary>
        /// 是否查询账户资金项
        /// </summary>
        public bool AmountQueryFlag { get; set; }

        /// <summary>
        /// 交易账户信息
        /// </summary>
        public TradeAccount TradeAccount { get; set; }

        /// <summary>
        /// 账户状态显示
        /// </summary>
        public string AccountStatusDisplay
        {
            get
            {
                if (this.TradeAccount != null)
                {
                    // EnumHelper.Discription turns the account's AccountStatus into display text.
                    // With no linked account the getter returns null, so a binding shows nothing.
                    return EnumHelper.Discription(this.TradeAccount.AccountStatus);
                }
                return null;
            }
        }

        /// <summary>
        /// Source list for GetAmount in query mode. Replacing it or changing its items raises no
        /// notification, so bound amounts refresh only when some other PropertyChanged reaches the
        /// view.
        /// </summary>
        public List<MoneyDetails> MoneyDetailses { get; set; }

        /// <summary>
        /// 账户基本信息
        /// 账号+可用现金+风险度
        /// </summary>
        public override string ToString()
        {
            //账户 AvailMargin  RiskRatio
            string str = Zalrilia_Resource.Domain_Account + this.TradeCode +
                Zalrilia_Resource.Domain_AvailableFunds + this.AvailMargin +
                Zalrilia_Resource.Domain_RiskRatio + this.RiskRatioDisplay;

            // Concatenates the localised resource labels with TradeCode, AvailMargin in default
            // decimal formatting, and RiskRatioDisplay, with no separator beyond what the resource
            // strings contain.
            return str;
        }

        /// <summary>
        /// 获取相关项
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private decimal GetAmount(TaAttachOpType type)
        {
            // Null and empty lists both yield 0, so in query mode every looked-up amount reads as
            // zero until MoneyDetailses is filled.
            if (this.MoneyDetailses == null || !this.MoneyDetailses.Any())
            {
                return 0;
            }

            // Only the first entry of the requested type counts; later duplicates are ignored, not
            // summed. Example: two BALANCE entries of 100 and 50 return 100.
            MoneyDetails moneyDetails = this.MoneyDetailses.FirstOrDefault(item => item.TaAttachOpType == type);
            if (moneyDetails == null)
            {
                // A missing type also yields 0, which cannot be told apart from a real zero
                // amount.
                return 0;
            }

            return moneyDetails.Amount;
        }
    }
}
