/*
 * Holds one receipt transfer record for display. Stored properties write through MvvmLight's Set
 * and raise PropertyChanged only on change. The enums TransferDirection, WarehouseType,
 * Delivery2_Remark and State each have a read-only name property that EnumHelper.Discription
 * computes on every read. These name properties are not announced when their source enum changes.
 * TransferPrice, TransferLoan and Number are stored separately, and nothing here computes one from
 * the others.
 */
using Zalrilia.ClientTerminal.Common.Data.Helper;
using Zalrilia.ClientTerminal.DeliveryData.Enums;
using Zalrilia.ClientTerminal.Resources;
using System;

namespace Zalrilia.ClientTerminal.DeliveryData.Models
{
    public class WarehouseReceiptTransferModel : GalaSoft.MvvmLight.ObservableObject
    {
        private int _SerialNumber;

        /// <summary>
        /// 序号
        /// </summary>
        public int SerialNumber
        {
            get { return _SerialNumber; }
            set { Set(() => SerialNumber, ref _SerialNumber, value); }
        }

        /// <summary>
        /// Holds DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _Time;

        /// <summary>
        /// 交易时间
        /// </summary>
        public DateTime Time
        {
            get { return _Time; }
            set { Set(() => Time, ref _Time, value); }
        }

        /// <summary>
        /// Typed as TradeDirection, not DeclareDirection. Its text comes from
        /// TransferDirectionName.
        /// </summary>
        private TradeDirection _TransferDirection;

        /// <summary>
        /// 转让方向
        /// </summary>
        public TradeDirection TransferDirection
        {
            get { return _TransferDirection; }
            set
            {
                Set(() => TransferDirection, ref _TransferDirection,
                    value);
            }
        }
        /// <summary>
        /// 转让方向名称
        /// </summary>
        public string TransferDirectionName
        {
            get
            {
                return EnumHelper.Discription(this.TransferDirection);
            }
        }

        private string _GoodsName;

        /// <summary>
        /// 货物品种
        /// </summary>
        public string GoodsName
        {
            get { return _GoodsName; }
            set { Set(() => GoodsName, ref _GoodsName, value); }
        }

        private string _GoodsCode;

        /// <summary>
        /// 货物品种代码
        /// </summary>
        public string GoodsCode
        {
            get { return _GoodsCode; }
            set { Set(() => GoodsCode, ref _GoodsCode, value); }
        }

        private decimal _Number;

        /// <summary>
        /// 转让数量
        /// </summary>
        public decimal Number
        {
            get { return _Number; }
            set { Set(() => Number, ref _Number, value); }
        }

        private string _OtherTradersAccount;

        /// <summary>
        /// 对方会员账号
        /// </summary>
        public string OtherTradersAccount
        {
            get { return _OtherTradersAccount; }
            set { Set(() => OtherTradersAccount, ref _OtherTradersAccount, value); }
        }

        private string _OtherTradersName;

        /// <summary>
        /// 对方交易联系人
        /// </summary>
        public string OtherTradersName
        {
            get { return _OtherTradersName; }
            set { Set(() => OtherTradersName, ref _OtherTradersName, value); }
        }

        private TradeSate _State;

        /// <summary>
        /// 转让状态
        /// </summary>
        public TradeSate State
        {
            get { return _State; }
            set { Set(() => State, ref _State, value); }
        }
        private Delivery2_Remark_TD _Delivery2_Remark;

        /// <summary>
        /// 仓单转让 备注
        /// </summary>
        public Delivery2_Remark_TD Delivery2_Remark
        {
            get { return _Delivery2_Remark; }
            set { Set(() => Delivery2_Remark, ref _Delivery2_Remark, value); }
        }

        /// <summary>
        /// Uses the same GoodsBillType enum as StorageType in WarehouseReceiptManagementModel;
        /// WarehouseReceiptTransfereeModel holds an int here instead.
        /// </summary>
        private GoodsBillType _WarehouseType;

        public GoodsBillType WarehouseType
        {
            get { return _WarehouseType; }
            set { Set(() => WarehouseType, ref _WarehouseType, value); }
        }

        public string WarehouseTypeName
        {
            get
            {
                // Recomputed from WarehouseType on each read, so a view must read it again after
                // WarehouseType changes.
                return EnumHelper.Discription(this.WarehouseType);
            }
        }
        public string Delivery2_RemarkName
        {
            get
            {
                return EnumHelper.Discription(this.Delivery2_Remark);
            }
        }
        public string StateName
        {
            get
            {
                // Recomputed from State on each read, unlike WarehouseReceiptTransfereeModel,
                // where StateName is a stored string.
                return EnumHelper.Discription(this.State);
            }
        }
        /// <summary>
        /// Has no summary, but like the other stored properties it writes through Set.
        /// </summary>
        private string _WarehouseName;
        public string WarehouseName
        {
            get { return _WarehouseName; }
            set { Set(() => WarehouseName, ref _WarehouseName, value); }
        }
        private decimal _TransferPrice;
        /// <summary>
        /// 转让单价
        /// </summary>
        public decimal TransferPrice
        {
            get { return _TransferPrice; }
            set { Set(() => TransferPrice, ref _TransferPrice, value); }
        }
        /// <summary>
        /// Stored, not computed. For example, Number 10 and TransferPrice 5 do not set TransferLoan
        /// to 50 here; whoever fills the record assigns it.
        /// </summary>
        private decimal _TransferLoan;
        /// <summary>
        /// 转让价款
        /// </summary>
        public decimal TransferLoan
        {
            get { return _TransferLoan; }
            set { Set(() => TransferLoan, ref _TransferLoan, value); }
        }

    }
}
