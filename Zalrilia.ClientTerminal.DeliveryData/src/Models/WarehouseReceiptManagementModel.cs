/*
 * Holds one warehouse receipt row with its quantities, fee, type and warehouse identity. Most
 * properties write through MvvmLight's Set and raise PropertyChanged only on change. Two values
 * are derived on read: QuanfullbidtakeNumber subtracts fullbidtakefreeze from FreezingNumber, and
 * StorageTypeName turns StorageType into text through EnumHelper.Discription. fullbidtakefreeze
 * and LoginCode assign their fields directly and raise no notification. Neither derived value is
 * announced when its source changes.
 */
using Zalrilia.ClientTerminal.Common.Data.Helper;
using Zalrilia.ClientTerminal.DeliveryData.Enums;
using Zalrilia.ClientTerminal.Resources;

namespace Zalrilia.ClientTerminal.DeliveryData.Models
{
    /// <summary>
    /// 仓单管理 模型
    /// </summary>
    public class WarehouseReceiptManagementModel : GalaSoft.MvvmLight.ObservableObject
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

        private string _Goods;

        /// <summary>
        /// 货物品种
        /// </summary>
        public string Goods
        {
            get { return _Goods; }
            set { Set(() => Goods, ref _Goods, value); }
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
        /// Set on its own. The class does not relate it to Quantifiable or FreezingNumber.
        /// </summary>
        private decimal _Total;

        /// <summary>
        /// 仓单数量
        /// </summary>
        public decimal Total
        {
            get { return _Total; }
            set { Set(() => Total, ref _Total, value); }
        }

        private decimal _FreezingNumber;

        /// <summary>
        /// 冻结数量
        /// </summary>
        public decimal FreezingNumber
        {
            get { return _FreezingNumber; }
            set
            {
                // Notifies only FreezingNumber; QuanfullbidtakeNumber, which is computed from it,
                // is not announced.
                Set(() => FreezingNumber, ref _FreezingNumber, value);
            }
        }
        private decimal _fullbidtakefreeze;
        /// <summary>
        /// 已全价提取冻结数量
        /// </summary>

        public decimal fullbidtakefreeze
        {
            get { return _fullbidtakefreeze; }
            // Plain assignment with no PropertyChanged, so views bound to this value or to
            // QuanfullbidtakeNumber are not told of the change.
            set { _fullbidtakefreeze = value; }
        }
        /// <summary>
        /// 全价提取冻结数量
        /// </summary>
        public decimal QuanfullbidtakeNumber
        {
            // Computed on each read. For example, FreezingNumber 100 and fullbidtakefreeze 30 give
            // 70. Nothing clamps the result, so 30 and 100 give -70.
            get { return this.FreezingNumber - fullbidtakefreeze; }
        }

        private string _LoginCode;
        /// <summary>
        /// 客户号登陆号
        /// </summary>
        public string LoginCode
        {
            get { return _LoginCode; }
            // Plain field assignment with no notification, unlike most setters in this class.
            set { _LoginCode = value; }
        }
        /// <summary>
        /// Receipt ID held as a long; PickGoodsApply holds its GoodsBillID as a string.
        /// </summary>
        private long _GoodsBillID;

        /// <summary>
        /// 仓单ID
        /// </summary>
        public long GoodsBillID
        {
            get { return _GoodsBillID; }
            set { Set(() => GoodsBillID, ref _GoodsBillID, value); }
        }

        /// <summary>
        /// Assigned independently. The class neither derives it from Total and FreezingNumber nor
        /// checks that it stays within them.
        /// </summary>
        private decimal _Quantifiable;

        /// <summary>
        /// 可用数量(仓单可用)
        /// </summary>
        public decimal Quantifiable
        {
            get { return _Quantifiable; }
            set { Set(() => Quantifiable, ref _Quantifiable, value); }
        }

        private decimal _WarehousingFee;

        /// <summary>
        /// 入库费(未分摊部分)
        /// </summary>
        public decimal WarehousingFee
        {
            get { return _WarehousingFee; }
            set { Set(() => WarehousingFee, ref _WarehousingFee, value); }
        }

        /// <summary>
        /// Typed as GoodsBillType, and StorageTypeName is derived from it. StorageCode is a
        /// separate string not tied to this value.
        /// </summary>
        private GoodsBillType _StorageType;

        /// <summary>
        /// 类型 仓单类型
        /// </summary>
        public GoodsBillType StorageType
        {
            get { return _StorageType; }
            set { Set(() => StorageType, ref _StorageType, value); }
        }

        //仓单类别
        private string _StorageCode;

        /// <summary>
        /// 仓单类别（未知含义）
        /// </summary>
        public string StorageCode
        {
            get { return _StorageCode; }
            set { Set(() => StorageCode, ref _StorageCode, value); }
        }

        //仓单类型
        public string StorageTypeName
        {
            get
            {
                // Recomputed from StorageType on each read and not announced when StorageType
                // changes.
                return EnumHelper.Discription(this.StorageType);
            }
        }

        private string _GoodsClassCode;

        /// <summary>
        /// 品级代码
        /// </summary>
        public string GoodsClassCode
        {
            get { return _GoodsClassCode; }
            set { Set(() => GoodsClassCode, ref _GoodsClassCode, value); }
        }

        private string _WareHouseCode;

        /// <summary>
        /// 仓库代码
        /// </summary>
        public string WareHouseCode
        {
            get { return _WareHouseCode; }
            set { Set(() => WareHouseCode, ref _WareHouseCode, value); }
        }

        private string _WareHouseName;

        /// <summary>
        /// 仓库名称
        /// </summary>
        public string WareHouseName
        {
            get { return _WareHouseName; }
            set { Set(() => WareHouseName, ref _WareHouseName, value); }
        }
    }
}
