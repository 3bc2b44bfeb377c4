/*
 * Holds one delivery-application row for display. Plain auto-properties carry the values set by
 * whoever fills the record, and read-only string properties turn its enum fields into text, either
 * through resource strings or through the Discription extension. Only eDelivery2_Result goes
 * through ObservableObject.Set and raises change notification. Every other property, including the
 * derived strings, raises nothing and shows a new value only when a view reads it again.
 */
using GalaSoft.MvvmLight;
using Zalrilia.ClientTerminal.Common.Data.Enums;
using Zalrilia.ClientTerminal.Common.Data.Helper;
using Zalrilia.ClientTerminal.DeliveryData.Enums;
using Zalrilia.ClientTerminal.Resources;
using System;

namespace Zalrilia.ClientTerminal.DeliveryData.Models
{
    /// <summary>
    /// 客户端交割业务申请查询的单条记录
    /// </summary>
    public class DeliveryApplyDetail:ObservableObject
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int SerialNumber { get; set; }
        /// <summary>
        /// 业务内部编号
        /// </summary>
        public long DeliveryID { get; set; }
        /// <summary>
        /// 商品代码
        /// </summary>
        public string GoodsCode { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string GoodsName { get; set; }
        /// <summary>
        /// 申报数量
        /// </summary>
        public decimal DeliveryQty { get; set; }
        /// <summary>
        /// 交割数量
        /// </summary>
        public decimal TradeQty { get; set; }
        public decimal DeliveryPrice { get; set; }
        /// <summary>
        /// 交割金额
        /// </summary>
        public decimal DeliveryAmount { get; set; }
        /// <summary>
        /// 交割手续费
        /// </summary>
        public decimal DeliveryCharge { get; set; }
        /// <summary>
        /// 申请日期时间
        /// </summary>
        public DateTime ApplyTime { get; set; }
        /// <summary>
        /// 持仓明细内部编号
        /// </summary>
        public long HoldIDs { get; set; }
        /// <summary>
        /// 交割品种分类业务编码.
        /// </summary>
        public long BussesID { get; set; }
        /// <summary>
        /// 冻结金额
        /// </summary>
        public decimal DeliveryFreezon { get; set; }
        /// <summary>
        /// 商品分类名称
        /// </summary>
        public string GoodsClassName { get; set; }
        /// <summary>
        /// 多空方向
        /// </summary>
        public Direction Direction { get; set; }

        /// <summary>
        /// 多空方向显示字符串
        /// </summary>
        public string StringDirection
        {
            get
            {
                // Bid maps to the buy-in resource text, and any other Direction value, including
                // one outside the enum, falls to the sell-out text.
                return Direction == Direction.Bid
                    ? Zalrilia_Resource.Models_Buyin
                    : Zalrilia_Resource.Models_Sellout;
            }
        }
        /// <summary>
        /// 审批状态
        /// </summary>
        public DeliveryCheckStatu DeliveryStatus2 { get; set; }

        /// <summary>
        /// Returns the Discription text of DeliveryStatus2, the approval status; it has no setter
        /// and follows DeliveryStatus2 on every read.
        /// </summary>
        public string StrStatus2
        {
            get
            {
                return DeliveryStatus2.Discription();
            }
        }

        /// <summary>
        /// This property is separate from DeliveryOrderStatus below, although both use the same
        /// enum type; CanCancel and StrStatus read this one, not DeliveryOrderStatus.
        /// </summary>
        public DeliveryOrderStatus DeliveryStatus { get; set; }

        /// <summary>
        /// 交割通知状态
        /// </summary>
        public DeliveryOrderStatus DeliveryOrderStatus { get; set; }

        //交割通知状态名称
        public string DeliveryOrderStatusName
        {
            // Derived from DeliveryOrderStatus, so it can differ from StrStatus when the two
            // status properties hold different values.
            get { return DeliveryOrderStatus.Discription(); }
        }

        /// <summary>
        /// 交割市场
        /// </summary>
        public DeliveryMarketType DeliveryMarketType { get; set; }

        public string StrDeliveryMarket
        {
            get
            {
                return DeliveryMarketType.Discription();
            }
        }
        /// <summary>
        /// 申请业务类型
        /// </summary>
        public DeliveryModeType DeliveryModeType { get; set; }

        public string StrStatus
        {
            get
            {
                // Reads DeliveryStatus, the same property that CanCancel checks.
                return DeliveryStatus.Discription();
            }
        }
        /// <summary>
        /// 车船号或受灸人
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 送灸点
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string Contact { get; set; }

        /// <summary>
        /// 当前单据是否可以撤单
        /// </summary>
        public bool CanCancel
        {
            get
            {
                // True only while DeliveryStatus equals WaitForCheck; changing DeliveryOrderStatus
                // alone never changes the result.
                return DeliveryStatus == DeliveryOrderStatus.WaitForCheck;
            }
        }

        /// <summary>
        /// Backing field for eDelivery2_Result, passed by reference so that Set can compare and
        /// assign it.
        /// </summary>
        private Delivery2_Result2 _eDelivery2_Result;

        /// <summary>
        /// 处理结果类型
        /// </summary>
        public Delivery2_Result2 eDelivery2_Result
        {
            get { return _eDelivery2_Result; }
            // Set assigns the value and raises PropertyChanged for eDelivery2_Result only when it
            // differs; the derived Delivery2_Result text gets no notification of its own.
            set { Set(() => eDelivery2_Result, ref _eDelivery2_Result, value); }
        }

        /// <summary>
        /// 处理结果 
        /// </summary>
        public string Delivery2_Result
        {
            get
            {
                return eDelivery2_Result.Discription();
            }
        }

        /// <summary>
        /// 交割方式
        /// </summary>
        public DeliveryMode DeliveryMode { get; set; }

        /// <summary>
        /// DeliveryModeString and DeliveryMethodString follow the same pattern: each returns the
        /// Discription text of its enum on every read and has no backing field.
        /// </summary>
        public string DeliveryModeString
        {
            get
            {
                return DeliveryMode.Discription();
            }
        }
        /// <summary>
        /// 提货方式
        /// </summary>
        public DeliveryMethod DeliveryMethod { get; set; }
        public string DeliveryMethodString
        {
            get
            {
                return DeliveryMethod.Discription();
            }
        }
    }
}
