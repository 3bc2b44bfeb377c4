/*
 * Holds one pick-up application for the delivery screens. Most properties keep a backing field and
 * write through MvvmLight's Set, which assigns the value and raises PropertyChanged only when it
 * differs from the stored one. TradeCode, GoodsCode and GoodsName are plain auto-properties and
 * raise nothing. StrReceiveMode and StrReceiveType have no field of their own: on every read they
 * turn the matching enum into text through EnumHelper.Discription.
 */
using Zalrilia.ClientTerminal.Common.Data;
using Zalrilia.ClientTerminal.Common.Data.Helper;
using Zalrilia.ClientTerminal.DeliveryData.Enums;
using Zalrilia.ClientTerminal.Resources;
using System;

namespace Zalrilia.ClientTerminal.DeliveryData.Models
{
    /// <summary>
    /// 交收－提货 申请模型
    /// </summary>
    public class PickGoodsApply : GalaSoft.MvvmLight.ObservableObject
    {
        /// <summary>
        /// Backing store for ReceiveMode; it is private and is read and written only through that
        /// property.
        /// </summary>
        private ReceiveMode _receiveMode;
        /// <summary>
        /// Auto-property with no change notification, so a bound view sees a later write only when
        /// it reads the object again.
        /// </summary>
        public string TradeCode { get; set; }
        /// <summary>
        /// 品种代码
        /// </summary>
        public string GoodsCode { get; set; }
        /// <summary>
        /// 品种名称
        /// </summary>
        public string GoodsName { get; set; }
        /// <summary>
        /// 提货方式
        /// </summary>
        public ReceiveMode ReceiveMode
        {
            get { return _receiveMode; }
            set
            {
                // Set compares with the stored value and raises PropertyChanged for ReceiveMode
                // alone. StrReceiveMode, which depends on it, gets no notification of its own.
                Set(() => ReceiveMode, ref _receiveMode, value);
            }
        }
        private ReceiveType _receiveType;
        /// <summary>
        /// 提货类型
        /// </summary>
        public ReceiveType ReceiveType
        {
            get { return _receiveType; }
            set
            {
                Set(() => ReceiveType, ref _receiveType, value);
            }
        }
        private decimal _deliveryQty;
        /// <summary>
        /// 申请提货量
        /// </summary>
        public decimal DeliveryQty
        {
            get { return _deliveryQty; }
            // Set compares decimals by value, so writing 5 and then 5.0 counts as no change and
            // raises nothing.
            set { Set(() => DeliveryQty, ref _deliveryQty, value); }
        }

        private string _warehouseCode;
        /// <summary>
        /// 提货仓库代码
        /// </summary>
        public string WarehouseCode
        {
            get { return _warehouseCode; }
            set { Set(() => WarehouseCode, ref _warehouseCode, value); }
        }

        private string _warehouseName;
        /// <summary>
        /// 提货仓库名称
        /// </summary>
        public string WarehouseName
        {
            get { return _warehouseName; }
            set { Set(() => WarehouseName, ref _warehouseName, value); }
        }
        /// <summary>
        /// Holds DateTime.MinValue, the default, until a date is assigned.
        /// </summary>
        private DateTime _pickDateTime;
        /// <summary>
        /// 提货日期
        /// </summary>
        public DateTime PickDateTime
        {
            get { return _pickDateTime; }
            set
            {
                Set(() => PickDateTime, ref _pickDateTime,
                    value);
            }
        }
        private Address _traderAddress;
        /// <summary>
        /// 提货地址
        /// </summary>
        public Address TraderAddress
        {
            get { return _traderAddress; }
            set
            {
                Set(() => TraderAddress, ref _traderAddress, value);
            }
        }

        /// <summary>
        /// Stored as a string here, while WarehouseReceiptManagementModel keeps GoodsBillID as a
        /// long, so moving a value between them needs a conversion.
        /// </summary>
        private string _GoodsBillID;
        /// <summary>
        /// 货物提单 ID
        /// </summary>
        public string GoodsBillID
        {
            get { return _GoodsBillID; }
            set
            {
                Set(() => GoodsBillID, ref _GoodsBillID, value);
            }
        }
        /// <summary>
        /// 提货方式 字符串
        /// </summary>
        public string StrReceiveMode
        {
            get
            {
                // Recomputed from the current ReceiveMode on every read; nothing is cached.
                return EnumHelper.Discription(this.ReceiveMode);
            }
        }
        /// <summary>
        /// 提货类型 字符串
        /// </summary>
        public string StrReceiveType
        {
            get
            {
                // Recomputed from the current ReceiveType on every read and not announced when
                // ReceiveType changes.
                return EnumHelper.Discription(this.ReceiveType);
            }
        }
        private string _GoodsClassCode;
        /// <summary>
        /// 货物品级代码
        /// </summary>
        public string GoodsClassCode
        {
            get { return _GoodsClassCode; }
            set
            {
                Set(() => GoodsClassCode, ref _GoodsClassCode, value);
            }
        }
        private string _GoodsClassName;
        /// <summary>
        /// 货物品级名称
        /// </summary>
        public string GoodsClassName
        {
            get { return _GoodsClassName; }
            set
            {
                Set(() => GoodsClassName, ref _GoodsClassName, value);
            }
        }

    }
}
