/*
 * Holds one stock-in or stock-out declaration row for display. Each stored property writes through
 * MvvmLight's Set and raises PropertyChanged only on an actual change. CurrentState has no field:
 * it is computed from ReviewSate through EnumHelper.Discription on every read. The stock type is
 * kept twice, as the numeric InStorageType and the text InStorageTypeName, and nothing in the
 * class keeps the two in step.
 */
using Zalrilia.ClientTerminal.Common.Data.Helper;
using Zalrilia.ClientTerminal.DeliveryData.Enums;
using Zalrilia.ClientTerminal.Resources;
using System;

namespace Zalrilia.ClientTerminal.DeliveryData.Models
{
    public class StorageManagementModel : GalaSoft.MvvmLight.ObservableObject
    {
        /// <summary>
        /// Declared as an int, while ReservationNumber below is a long.
        /// </summary>
        private int _SerialNumber;

        /// <summary>
        /// 货物申报编码(出库通知单ID)
        /// </summary>
        public int SerialNumber
        {
            get { return _SerialNumber; }
            set { Set(() => SerialNumber, ref _SerialNumber, value); }
        }

        /// <summary>
        /// A long, so unlike the int SerialNumber it can hold values above int.MaxValue
        /// (2147483647).
        /// </summary>
        private long _ReservationNumber;

        //预约单号(出(入)库通知单号)
        public long ReservationNumber
        {
            get { return _ReservationNumber; }
            set { Set(() => ReservationNumber, ref _ReservationNumber, value); }
        }

        private DateTime _DeclarationTime;

        /// <summary>
        /// 申报时间
        /// </summary>
        public DateTime DeclarationTime
        {
            get { return _DeclarationTime; }
            set { Set(() => DeclarationTime, ref _DeclarationTime, value); }
        }

        /// <summary>
        /// Holds DateTime.MinValue until assigned, as does DeclarationTime.
        /// </summary>
        private DateTime _IntendedDateWarehousing;

        /// <summary>
        /// 预约入库日期
        /// </summary>
        public DateTime IntendedDateWarehousing
        {
            get { return _IntendedDateWarehousing; }
            set { Set(() => IntendedDateWarehousing, ref _IntendedDateWarehousing, value); }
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

        private string _GoodsClassName;

        /// <summary>
        /// 货物品级
        /// </summary>
        public string GoodsClassName
        {
            get { return _GoodsClassName; }
            set { Set(() => GoodsClassName, ref _GoodsClassName, value); }
        }

        private decimal _StorageNumber;

        /// <summary>
        /// 数量
        /// </summary>
        public decimal StorageNumber
        {
            get { return _StorageNumber; }
            set { Set(() => StorageNumber, ref _StorageNumber, value); }
        }

        private string _WarehouseName;

        /// <summary>
        /// 仓库名称
        /// </summary>
        public string WarehouseName
        {
            get { return _WarehouseName; }
            set { Set(() => WarehouseName, ref _WarehouseName, value); }
        }

        /// <summary>
        /// 当前状态
        /// </summary>
        public string CurrentState
        {
            get
            {
                // Reads ReviewSate at call time, so a view bound to CurrentState shows a new state
                // only when it reads the property again.
                return EnumHelper.Discription(ReviewSate);
            }
        }

        /// <summary>
        /// Raw numeric type code; InStorageTypeName is assigned separately and is not derived from
        /// it.
        /// </summary>
        private int _InStorageType;

        /// <summary>
        /// 出入库类型
        /// </summary>
        public int InStorageType
        {
            get { return _InStorageType; }
            set { Set(() => InStorageType, ref _InStorageType, value); }
        }

        private string _InStorageTypeName;

        /// <summary>
        /// 出入库类型名称
        /// </summary>
        public string InStorageTypeName
        {
            get { return _InStorageTypeName; }
            set { Set(() => InStorageTypeName, ref _InStorageTypeName, value); }
        }

        /// <summary>
        /// Auto-property: assigning it raises no PropertyChanged, either for itself or for
        /// CurrentState, which depends on it.
        /// </summary>
        public ReviewSate ReviewSate { get; set; }
    }
}
