/*
 * Holding-detail row for delivery. Most values live in private fields written through
 * ObservableObject.Set, which raises PropertyChanged only on a real change, and several read-only
 * properties format those values for display. The formatted properties read the same fields but
 * raise no notification of their own, so a view showing them refreshes only when it rereads them.
 * HoldStatus, TotalLots, StoregeCharge, RelateOrderID, DeliveryGoods and GoodsCode bypass Set and
 * notify nothing when assigned.
 */
using GalaSoft.MvvmLight;
using Zalrilia.ClientTerminal.Common.Data.Enums;
using Zalrilia.ClientTerminal.DeliveryData.Enums;
using Zalrilia.ClientTerminal.Resources;
using System;
using Zalrilia.ClientTerminal.Common.Data.Helper;

namespace Zalrilia.ClientTerminal.DeliveryData.Models
{
    /// <summary>
    /// 持仓明细表实体
    /// </summary>
    public class DeliveryHoldDetials : ObservableObject
    {
        /// <summary>
        /// Selection flag for the row; it notifies through Set, so a bound checkbox follows changes
        /// made in code.
        /// </summary>
        private bool isCheckBox;
        /// <summary>
        /// 是否勾选
        /// </summary>
        public bool IsCheckBox
        {
            get { return isCheckBox; }
            set { Set(() => IsCheckBox, ref isCheckBox, value); }
        }
        private decimal _charge;
        /// <summary>
        /// 手续费
        /// </summary>
        public decimal Charge
        {
            get { return _charge; }
            set { Set(() => Charge, ref _charge, value); }
        }

        private decimal _storageCharge;
        /// <summary>
        /// 库费
        /// </summary>
        public decimal StorageCharge
        {
            get { return _storageCharge; }
            set { Set(() => StorageCharge, ref _storageCharge, value); }
        }

        private decimal _closePrice;
        /// <summary>
        /// 平仓价格
        /// </summary>
        public decimal ClosePrice
        {
            get { return _closePrice; }
            set { Set(() => ClosePrice, ref _closePrice, value); }
        }

        private decimal _contrayClosePrice;
        /// <summary>
        /// 对手方平仓价格
        /// </summary>
        public decimal ContrayClosePrice
        {
            get { return _contrayClosePrice; }
            set { Set(() => ContrayClosePrice, ref _contrayClosePrice, value); }
        }

        /// <summary>
        /// 开仓日期（显示字符串）
        /// </summary>
        public string DisplayOpenDate
        {
            // Formats _openDate with the pattern yyyy/MM/dd HH:mm:ss, a 24-hour clock with
            // zero-padded fields. In a .NET custom format the slash is replaced by the current
            // culture's date separator. Setting OpenDate does not notify this property.
            get { return _openDate.ToString("yyyy/MM/dd HH:mm:ss"); }
        }

        private decimal _usedMargin;
        /// <summary>
        /// 占用保证金数量
        /// </summary>
        public decimal UsedMargin
        {
            get { return _usedMargin; }
            set { Set(() => UsedMargin, ref _usedMargin, value); }
        }

        private decimal _holdingPrice;
        /// <summary>
        /// 结算价
        /// </summary>
        public decimal HoldingPrice
        {
            get { return _holdingPrice; }
            set { Set(() => HoldingPrice, ref _holdingPrice, value); }
        }

        private decimal _lot;
        /// <summary>
        /// 持仓数量
        /// </summary>
        public decimal Lot
        {
            get { return _lot; }
            set { Set(() => Lot, ref _lot, value); }
        }

        private DateTime _openDate;
        /// <summary>
        /// 开仓日期
        /// </summary>
        public DateTime OpenDate
        {
            get { return _openDate; }
            set { Set(() => OpenDate, ref _openDate, value); }
        }

        private Direction _direction;
        /// <summary>
        /// 开仓方向
        /// </summary>
        public Direction Direction
        {
            get
            {
                return _direction;
            }
            set { Set(() => Direction, ref _direction, value); }
        }
        /// <summary>
        /// 返回开仓方向(显示字段)
        /// </summary>
        public string StrOpenDirection
        {
            // Returns the Discription text of Direction; it changes with Direction but gets no
            // notification when Direction is set.
            get { return Direction.Discription(); }
        }

        private decimal _openPrice;
        /// <summary>
        /// 开仓价格（注：开仓均价=SUM（持仓数量*开仓价格）/持仓数量）
        /// </summary>
        public decimal OpenPrice
        {
            get { return _openPrice; }
            set { Set(() => OpenPrice, ref _openPrice, value); }
        }

        private long _entrustId;
        /// <summary>
        /// 开仓（平仓）委托id（对应委托表的Id）
        /// </summary>
        public long EntrustId
        {
            get { return _entrustId; }
            set { Set(() => EntrustId, ref _entrustId, value); }
        }

        private decimal _pLFloat;
        /// <summary>
        /// （可平盈亏）
        /// </summary>
        public decimal PLFloat
        {
            get { return _pLFloat; }
            set { Set(() => PLFloat, ref _pLFloat, value); }
        }

        private decimal _stopLoss;

        /// <summary>
        /// 止损价格
        /// </summary>
        public decimal StopLoss
        {
            get
            {
                return _stopLoss;
            }
            set { Set(() => StopLoss, ref _stopLoss, value); }
        }

        /// <summary>
        /// 止损单单号
        /// </summary>
        public long RelateOrderID { get; set; }

        private decimal _stopProfit;

        /// <summary>
        /// 止盈价格
        /// </summary>
        public decimal StopProfit
        {
            get { return _stopProfit; }
            set { Set(() => StopProfit, ref _stopProfit, value); }
        }
        /// <summary>
        /// 止盈价格(显示字符串)
        /// </summary>
        public string StopProfit_S
        {
            // Zero means no take-profit price and shows as "-". Any other value uses
            // decimal.ToString under the current culture, which keeps the stored scale, so 12.50m
            // shows "12.50".
            get { return StopProfit == 0 ? "-" : StopProfit.ToString(); }
        }
        /// <summary>
        /// 止损价格(显示字符串)
        /// </summary>
        public string StopLoss_S
        {
            // Applies the same rule as StopProfit_S to StopLoss: 0 gives "-", and any nonzero
            // value, including a negative one, prints with its sign.
            get { return StopLoss==0 ? "-" : StopLoss.ToString(); }
        }

        private decimal _frozenQty;
        /// <summary>
        /// 冻结的卯货数量
        /// </summary>
        public decimal FrozenQty
        {
            get { return _frozenQty; }
            set { Set(() => FrozenQty, ref _frozenQty, value); }
        }

        private decimal _availQty;
        /// <summary>
        /// 可用卯货数量
        /// </summary>
        public decimal AvailQty
        {
            get { return _availQty; }
            set { Set(() => AvailQty, ref _availQty, value); }
        }

        private decimal _marginAccount;
        /// <summary>
        /// 保证金账户
        /// </summary>
        public decimal MarginAccount
        {
            get { return _marginAccount; }
            set { Set(() => MarginAccount, ref _marginAccount, value); }
        }

        private decimal _entrustPrice;
        /// <summary>
        /// 委托价格
        /// </summary>
        public decimal EntrustPrice
        {
            get { return _entrustPrice; }
            set { Set(() => EntrustPrice, ref _entrustPrice, value); }
        }

        private decimal _interest;
        /// <summary>
        /// 权益
        /// </summary>
        public decimal Interest
        {
            get { return _interest; }
            set { Set(() => Interest, ref _interest, value); }
        }

        private DeliveryHoldStatus _holdStatus;

        /// <summary>
        /// 持仓状态
        /// </summary>
        public DeliveryHoldStatus HoldStatus
        {
            get
            {
                return _holdStatus;
            }
            set
            {
                // Plain assignment with no Set call, so no PropertyChanged is raised for
                // HoldStatus or HoldStatusDisplay; a view sees a new status only when it reads the
                // property again.
                _holdStatus = value;
            }
        }

        /// <summary>
        /// 持有状态（显示字符串）
        /// </summary>
        public string HoldStatusDisplay
        {
            get
            {
                // Only NODELIVERY maps to the DeliveryNull resource text; every other value,
                // including one outside the enum, shows the DeliveryFreeze text.
                switch (HoldStatus)
                {
                    case DeliveryHoldStatus.NODELIVERY:
                        return Zalrilia_Resource.DeliveryHoldDetials_Cs_DeliveryNull;
                    default:
                        return Zalrilia_Resource.DeliveryHoldDetials_Cs_DeliveryFreeze;
                }
            }
        }
        /// <summary>
        /// TotalLots and StoregeCharge are plain auto-properties, separate from Lot and from the
        /// notifying StorageCharge, and nothing here keeps them in step.
        /// </summary>
        public decimal TotalLots { get; set; }
        public decimal StoregeCharge { get; set; }


        /// <summary>
        /// 交割商品
        /// </summary>
        public DeliveryGoods DeliveryGoods { get; set; }
        /// <summary>
        /// GoodsCode is stored on its own and is not read from DeliveryGoods, so the two can
        /// differ. DeliveryGoods may also be null, since nothing here assigns it.
        /// </summary>
        public string GoodsCode { get; set; }
    }
}
