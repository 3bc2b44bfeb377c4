using GalaSoft.MvvmLight;
using Zalrilia.ClientTerminal.DeliveryData.Enums;
using Zalrilia.ClientTerminal.Resources;
using System;
using Zalrilia.ClientTerminal.Common.Data.Helper;

namespace Zalrilia.ClientTerminal.DeliveryData.Models
{
    /// <summary>
    /// 提货定单
    /// </summary>
    public class PickingGoodsOrder : ObservableObject
    {
        /// <summary>
        /// 提货日期
        /// </summary>
        public DateTime ReserveTime { get; set; }
        /// <summary>
        /// 提货单状态
        /// </summary>
        public PickingStatus PickingStatus { get; set; }
        /// <summary>
        /// 配送方式
        /// </summary>
        public ReceiveMode ReceiveMode { get; set; }
        /// <summary>
        /// 提货方式
        /// </summary>
        public ReceiveType ReceiveType { get; set; }
        /// <summary>
        /// 唯一内部ID
        /// </summary>
        public long OrderId { get; set; }
        /// <summary>
        /// 仓储机构编码
        /// </summary>
        public string WarehouseCode { get; set; }
        /// <summary>
        /// 仓储机构名称
        /// </summary>
        public string WarehouseName { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string GoodsName { get; set; }
        /// <summary>
        /// 商品代码
        /// </summary>
        public string GoodsCode { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal DeliveryQty { get; set; }
        /// <summary>
        /// 提货人
        /// </summary>
        public string Receiver { get; set; }
        /// <summary>
        /// 详细地址
        /// </summary>
        public string DetailAddress { get; set; }
        /// <summary>
        /// 移动电话
        /// </summary>
        public string MobilePhone { get; set; }
        /// <summary>
        /// 提货人ID
        /// </summary>
        public int ReceiverId { get; set; }
        /// <summary>
        /// StrStatus
        /// </summary>
        public string StrTakeGoodsStatus
        {
            // This is display text for PickingStatus, computed on each read with no change
            // notification.
            get { return PickingStatus.Discription(); }
        }
        /// <summary>
        /// StrReceiver方式
        /// </summary>
        public string StrReceiveMode
        {
            // This is display text for ReceiveMode, computed on each read.
            get { return ReceiveMode.Discription(); }
        }
        /// <summary>
        /// StrReceiveType
        /// </summary>
        public string StrReceiveType
        {
            // This is display text for ReceiveType, computed on each read.
            get { return ReceiveType.Discription(); }
        }
        /// <summary>
        /// 商品分类
        /// </summary>
        public string GoodsClassName { get; set; }
        /// <summary>
        /// 商品大类代码
        /// </summary>
        public string GoodsClassCode { get; set; }
        /// <summary>
        /// 申请日期
        /// </summary>
        public DateTime ApplyDate { get; set; }
        /// <summary>
        /// 交易账户
        /// </summary>
        public string TradeCode { get; set; }
        /// <summary>
        /// 身份证号
        /// </summary>
        public string IDCard { get; set; }

        /// <summary>
        /// There are three independent approval stages: storage, exchange and member. Each is
        /// stored separately, and no order between them is enforced here.
        /// </summary>
        private Delivery2_AuditStatus _eStorageAuthorized;
        /// <summary>
        /// 仓储审批状态
        /// </summary>
        public Delivery2_AuditStatus eStorageAuthorized
        {
            get { return _eStorageAuthorized; }
            // Set notifies only for the enum property. The matching text property,
            // StorageAuthorized, is not notified.
            set { Set(() => eStorageAuthorized, ref _eStorageAuthorized, value); }
        }
        private Delivery2_AuditStatus _eExchAuthorizedStatus;
        /// <summary>
        /// 交易所审批状态
        /// </summary>
        public Delivery2_AuditStatus eExchAuthorizedStatus
        {
            get { return _eExchAuthorizedStatus; }
            set { Set(() => eExchAuthorizedStatus, ref _eExchAuthorizedStatus, value); }
        }
        private Delivery2_AuditStatus _eAccountAuthorizedStatus;

        /// <summary>
        /// 会员审批状态
        /// </summary>
        public Delivery2_AuditStatus eAccountAuthorizedStatus
        {
            get { return _eAccountAuthorizedStatus; }
            set { Set(() => eAccountAuthorizedStatus, ref _eAccountAuthorizedStatus, value); }
        }
       
        /// <summary>
        /// StrStatus
        /// </summary>
        public string StorageAuthorized
        {
            // This is text for the storage stage only. The exchange and member stages have their
            // own properties.
            get { return eStorageAuthorized.Discription(); }
        }
        /// <summary>
        /// 交易所审核状态
        /// </summary>
        public string ExchAuthorizedStatus
        {
            get { return eExchAuthorizedStatus.Discription(); }
        }
        /// <summary>
        /// 会员审核状态
        /// </summary>
        public string AccountAuthorizedStatus
        {
            get { return eAccountAuthorizedStatus.Discription(); }
        }

        /// <summary>
        /// 提交标识
        /// </summary>
        public int TakeDeliveryID { get; set; }
    }
}
