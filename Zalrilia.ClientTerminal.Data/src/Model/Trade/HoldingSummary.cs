/*
 * Holds one open position's values for display: goods, direction, quantities, prices, profit and
 * charge. Values are stored through the base class's Set so that changes raise PropertyChanged.
 * The string properties format the numeric ones on every read using PriceFormat or PriceExpFormat
 * from the base class. Only ClosePrice and PLFloat re-raise their formatted counterparts when they
 * are set.
 */
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Helper;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.ClientTerminal.Data.Model.Account;

namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    /// 单笔未平仓
    /// </summary>
    public class HoldingSummary:OrderBase
    {

        /// <summary>
        /// Parameterless, so the object is built empty and filled through setters. Nothing is
        /// initialised here, so decimals start at 0, strings at null, and OpenDirection at its enum
        /// default.
        /// </summary>
        public HoldingSummary() { }

        /// <summary>
        /// 商品
        /// </summary>
        private string _goods;
        /// <summary>
        /// 商品
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_Goods")]
        public string Goods
        {
            get { return _goods; }
            set { Set(() => this.Goods, ref _goods, value); }
        }

        /// <summary>
        /// 买卖
        /// </summary>
        private string _buyOrSell;
        /// <summary>
        /// 买卖
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_BuyOrSell")]
        public string BuyOrSell
        {
            get { return _buyOrSell; }
            set { Set(() => BuyOrSell, ref _buyOrSell, value); }
        }

        /// <summary>
        /// 冻结量
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_FreezeQuantity")]
        public decimal FreezeQuantity { get; set; }

        /// <summary>
        /// 手数
        /// </summary>
        private decimal _lot;
        /// <summary>
        /// 手数
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_Lot")]
        public decimal Lot
        {
            get { return _lot; }
            set { Set(() => Lot, ref _lot, value); }
        }

        /// <summary>
        /// 委托价
        /// </summary>
        private decimal _entrustPrice;
        /// <summary>
        /// 委托价
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_EntrustPrice")]
        public decimal EntrustPrice
        {
            get { return _entrustPrice; }
            set { Set(() => EntrustPrice, ref _entrustPrice, value); }
        }

        /// <summary>
        /// Reuses the same DisaplyName arguments as EntrustPrice, so the raw and formatted
        /// properties carry the same label.
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_EntrustPrice")]
        public string DisplayEntrustPrice
        {
            // Formatted with PriceFormat on every read. The EntrustPrice setter does not raise a
            // change for this string, so a bound view picks up a new price only when it reads the
            // property again.
            get { return EntrustPrice.ToString(this.PriceFormat); }
        }

        /// <summary>
        /// 成交均价
        /// </summary>
        private decimal _aVGPrice;
        /// <summary>
        /// 成交均价
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_AVGPrice")]
        public decimal AVGPrice
        {
            get { return _aVGPrice; }
            set { Set(() => AVGPrice, ref _aVGPrice, value); }
        }

        /// <summary>
        /// 开仓成交金额
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_OpenAmount")]
        public decimal OpenAmount { get; set; }

        /// <summary>
        /// 持有金额
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_HoldAmount")]
        public decimal HoldAmount { get; set; }

        /// <summary>
        /// 显示的成交均价
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_DisplayAVGPrice")]
        public string DisplayAVGPrice
        {
            // Formatted with PriceExpFormat, the same format used for the holding price and
            // floating profit, while entrust and close prices use PriceFormat.
            get { return AVGPrice.ToString(this.PriceExpFormat); }
        }

        /// <summary>
        /// 持仓均价
        /// </summary>
        private decimal _holdingAVGPrice;
        
        /// <summary>
        /// 持仓均价
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_HoldingAVGPrice")]
        public decimal HoldingAVGPrice
        {
            get { return _holdingAVGPrice; }
            set { Set(() => HoldingAVGPrice, ref _holdingAVGPrice, value); }
        }

        /// <summary>
        /// 显示的持仓均价
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_DisplayHoldingAVGPrice")]
        public string DisplayHoldingAVGPrice
        {
            // Same format as DisplayAVGPrice. Setting HoldingAVGPrice raises no change for this
            // string.
            get { return HoldingAVGPrice.ToString(this.PriceExpFormat); }
        }

        /// <summary>
        /// 平盘价
        /// </summary>
        private decimal _closePrice;
        /// <summary>
        /// 平盘价
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_ClosePrice")]
        public decimal ClosePrice
        {
            get { return _closePrice; }
            set
            {
                // Set notifies ClosePrice only when the value changes, but DisplayClosePrice is
                // raised on every assignment so the formatted column stays current.
                Set(() => ClosePrice, ref _closePrice, value);
                RaisePropertyChanged(() => DisplayClosePrice);
            }
        }

        /// <summary>
        /// 显示的平盘价
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_DisplayClosePrice")]
        public string DisplayClosePrice
        {
            get { return ClosePrice.ToString(this.PriceFormat); }
        }

        /// <summary>
        /// 浮动盈亏
        /// </summary>
        private decimal _pLFloat;
        /// <summary>
        /// 浮动盈亏
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_PLFloat")]
        public decimal PLFloat
        {
            get { return _pLFloat; }
            set
            {
                // Same pairing as ClosePrice: the raw value is notified only on change, and
                // DisplayPLFloat is raised on every assignment.
                Set(() => PLFloat, ref _pLFloat, value);
                RaisePropertyChanged(() => DisplayPLFloat);
            }
        }

        /// <summary>
        /// 显示的浮动盈亏
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_DisplayPLFloat")]
        public string DisplayPLFloat
        {
            // Profit uses the price format PriceExpFormat, so its decimal places follow that
            // format rather than a fixed two.
            get { return PLFloat.ToString(this.PriceExpFormat); }
        }

        /// <summary>
        /// 总盈亏
        /// </summary>
        private decimal _totalProfit;
        /// <summary>
        /// 总盈亏
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_TotalProfit")]
        public decimal TotalProfit
        {
            get { return _totalProfit; }
            set { Set(() => TotalProfit, ref _totalProfit, value); }
        }

        /// <summary>
        /// 手续费
        /// </summary>
        private decimal _charge;
        /// <summary>
        /// 手续费
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_Charge")]
        public decimal Charge
        {
            get { return _charge; }
            set { Set(() => Charge, ref _charge, value); }
        }

        /// <summary>
        /// 开仓方向
        /// </summary>
        private Direction _openDirection;
        /// <summary>
        /// 开仓方向
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_OpenDirection")]
        public Direction OpenDirection
        {
            get { return _openDirection; }
            set { Set(() => OpenDirection, ref _openDirection, value); }
        }

        /// <summary>
        /// 持有仓位
        /// </summary>
        private decimal _marginAccount;
        /// <summary>
        /// 持有仓位
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_MarginAccount")]
        public decimal MarginAccount
        {
            get { return _marginAccount; }
            set { Set(() => MarginAccount, ref _marginAccount, value); }
        }

        /// <summary>
        /// 结算盈亏
        /// </summary>
        private decimal _settlePl;
        /// <summary>
        /// 结算盈亏
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_SettlePL")]
        public decimal SettlePL
        {
            get { return _settlePl; }
            set { Set(() => SettlePL, ref _settlePl, value); }
        }

        /// <summary>
        /// 可平量
        /// </summary>
        private decimal _availQty;
        /// <summary>
        /// 可平量
        /// </summary>
        [DisaplyName("Zalrilia_Resource", "Domain_AvailQty")]
        public decimal AvailQty
        {
            get { return _availQty; }
            set { Set(() => AvailQty, ref _availQty, value); }
        }

        [DisaplyName("Zalrilia_Resource", "Domain_StrOpenDirection")]
        public string StrOpenDirection
        {
            // Translated through EnumHelper.Discription on every read. The OpenDirection setter
            // raises no change for this string, so a bound view refreshes it only when it reads
            // the property again.
            get { return EnumHelper.Discription(this.OpenDirection); }
        }
    }
}
