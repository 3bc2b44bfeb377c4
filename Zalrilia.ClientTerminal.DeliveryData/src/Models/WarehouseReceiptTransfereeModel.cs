/*
 * Holds one receipt transfer as seen from the transferee side, with the audit state that decides
 * whether it can still be revoked. Stored properties write through MvvmLight's Set and raise
 * PropertyChanged only on change. Unlike WarehouseReceiptTransferModel, the warehouse type name
 * and state name are stored strings assigned by the caller, not derived values. IsCanAuditStatus
 * and StrAuditStaus both branch on AuditStatus on every read, and neither is announced when
 * AuditStatus changes.
 */
using Zalrilia.ClientTerminal.Common.Data.Helper;
using Zalrilia.ClientTerminal.DeliveryData.Enums;
using Zalrilia.ClientTerminal.Resources;
using System;

namespace Zalrilia.ClientTerminal.DeliveryData.Models
{
    public class WarehouseReceiptTransfereeModel : GalaSoft.MvvmLight.ObservableObject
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
        /// Raw int type code, while WarehouseReceiptTransferModel uses GoodsBillType.
        /// WarehouseTypeName is set on its own and is not derived from this value.
        /// </summary>
        private int _WarehouseType;

        public int WarehouseType
        {
            get { return _WarehouseType; }
            set { Set(() => WarehouseType, ref _WarehouseType, value); }
        }
        private string _WarehouseTypeName;
        /// <summary>
        /// 货物仓单类型名称
        /// </summary>
        public string WarehouseTypeName
        {
            get { return _WarehouseTypeName; }
            set { Set(() => WarehouseTypeName, ref _WarehouseTypeName, value); }
        }
        /// <summary>
        /// Public field: code that writes _WareHouseCode directly skips Set, so no PropertyChanged
        /// fires for WareHouseCode.
        /// </summary>
        public string _WareHouseCode;

        /// <summary>
        /// 仓库代码
        /// </summary>
        public string WareHouseCode
        {
            get { return _WareHouseCode; }
            set { Set(() => WareHouseCode, ref _WareHouseCode, value); }
        }

        /// <summary>
        /// Public like _WareHouseCode; a direct write likewise raises no notification for
        /// WareHouseName.
        /// </summary>
        public string _WareHouseName;
        /// <summary>
        /// 仓库名称
        /// </summary>
        public string WareHouseName
        {
            get { return _WareHouseName; }
            set { Set(() => WareHouseName, ref _WareHouseName, value); }
        }

        /// <summary>
        /// Holds DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _TransferDate;

        /// <summary>
        /// 转让日期
        /// </summary>
        public DateTime TransferDate
        {
            get { return _TransferDate; }
            set { Set(() => TransferDate, ref _TransferDate, value); }
        }

        private string _TradersAccountTransfer;

        /// <summary>
        /// 转让会员账号
        /// </summary>
        public string TradersAccountTransfer
        {
            get { return _TradersAccountTransfer; }
            set { Set(() => TradersAccountTransfer, ref _TradersAccountTransfer, value); }
        }

        private string _TradersNameTransfer;

        /// <summary>
        /// 转让交易联系人
        /// </summary>
        public string TradersNameTransfer
        {
            get { return _TradersNameTransfer; }
            set { Set(() => TradersNameTransfer, ref _TradersNameTransfer, value); }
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

        private decimal _TransferNumber;

        /// <summary>
        /// 转让数量
        /// </summary>
        public decimal TransferNumber
        {
            get { return _TransferNumber; }
            set { Set(() => TransferNumber, ref _TransferNumber, value); }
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
        /// Stored, not computed. For example, TransferNumber 10 at TransferPrice 5 leaves
        /// TransferLoan at whatever value was last assigned.
        /// </summary>
        private decimal _TransferLoan;
        /// <summary>
        /// 转让全价款（元）
        /// </summary>
        public decimal TransferLoan
        {
            get { return _TransferLoan; }
            set { Set(() => TransferLoan, ref _TransferLoan, value); }
        }
        private long _bssid;

        /// <summary>
        /// 合约BSSID
        /// </summary>
        public long bssid
        {
            get { return _bssid; }
            set { Set(() => bssid, ref _bssid, value); }
        }
        /// <summary>
        /// 合约BSSID 字符
        /// </summary>
        public string bssidToString
        {
            // Formatted from bssid on each read, so 1234567 gives "1234567". A change to bssid
            // notifies only bssid, not this text.
            get { return bssid.ToString(); }
        }
        private string _StoreCode;
        /// <summary>
        /// 仓储费月份结算码
        /// </summary>
        public string StoreCode
        {
            get { return _StoreCode; }
            set { Set(() => StoreCode, ref _StoreCode, value); }
        }

        private string _OtherTradersAccount;

        /// <summary>
        /// 受让会员账号
        /// </summary>
        public string OtherTradersAccount
        {
            get { return _OtherTradersAccount; }
            set { Set(() => OtherTradersAccount, ref _OtherTradersAccount, value); }
        }

        private string _OtherTradersName;

        /// <summary>
        /// 受让交易联系人
        /// </summary>
        public string OtherTradersName
        {
            get { return _OtherTradersName; }
            set { Set(() => OtherTradersName, ref _OtherTradersName, value); }
        }

        private string _GoodsClassName;

        /// <summary>
        /// 货物品级
        /// </summary>
        public string GoodsClassName
        {
            get { return _GoodsClassName; }
            set { Set(() => GoodsClassName, ref _GoodsClassName, value); }
        }

        /// <summary>
        /// Text set by the caller and not derived from AuditStatus; StrAuditStaus gives a separate
        /// text for the audit state.
        /// </summary>
        private string _StateName;

        /// <summary>
        /// 状态名称
        /// </summary>
        public string StateName
        {
            get { return _StateName; }
            set { Set(() => StateName, ref _StateName, value); }
        }
        /// <summary>
        /// The audit date is kept as a string, so no date parsing or format check happens here.
        /// </summary>
        private string _AuditDate;
        /// <summary>
        /// 审核日期
        /// </summary>
        public string AuditDate
        {
            get { return _AuditDate; }
            set { Set(() => AuditDate, ref _AuditDate, value); }
        }
        /// <summary>
        /// AuditStatus has seven members, 0 to 6, but IsCanAuditStatus and StrAuditStaus name only
        /// the first four.
        /// </summary>
        private AuditStatus _auditStatus;
        /// <summary>
        /// 仓单转让审核状态
        /// </summary>
        public AuditStatus AuditStatus
        {
            get { return _auditStatus; }
            set { Set(() => AuditStatus, ref _auditStatus, value); }
        }

        /// <summary>
        /// 能否仓单撤销
        /// </summary>
        public bool IsCanAuditStatus
        {
            get
            {
                // Only NoAudit (0) yields true. OK, Reject and Finish return false, and values 4
                // to 6 fall to the default case, also false; for example, status 5 gives false.
                switch (this.AuditStatus)
                {
                    case AuditStatus.Delivery2_AuditStatus_NoAudit:
                        return true;

                    case AuditStatus.Delivery2_AuditStatus_OK:
                    case AuditStatus.Delivery2_AuditStatus_Reject:
                    case AuditStatus.Delivery2_AuditStatus_Finish:
                        return false;

                    // Reached by 仓库端未审批, 仓库端通过 and 银行端通过, and by any int cast to AuditStatus
                    // outside 0 to 3.
                    default:
                        return false;
                }
            }
        }

        public string StrAuditStaus
        {
            get
            {
                // Maps each audit state to a text from Zalrilia_Resource, looked up at read time.
                switch (AuditStatus)
                {
                    case AuditStatus.Delivery2_AuditStatus_NoAudit:
                        return Zalrilia_Resource.WarehouseReceiptTransfereeModel_Cs_Pending;
                    case AuditStatus.Delivery2_AuditStatus_OK:
                        return Zalrilia_Resource.WarehouseReceiptTransfereeModel_Cs_Pass;
                    case AuditStatus.Delivery2_AuditStatus_Reject:
                        return Zalrilia_Resource.WarehouseReceiptTransfereeModel_Cs_Refused;
                    case AuditStatus.Delivery2_AuditStatus_Finish:
                        return Zalrilia_Resource.WarehouseReceiptTransfereeModel_Cs_End;
                    // Values 4 to 6, and any undefined value, show the same pending text as
                    // NoAudit; for example, status 6 displays as pending.
                    default:
                        return Zalrilia_Resource.WarehouseReceiptTransfereeModel_Cs_Pending;

                }
            }
        }

    }
}
