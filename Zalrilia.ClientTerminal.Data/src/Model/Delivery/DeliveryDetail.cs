using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Helper;
using GalaSoft.MvvmLight;

namespace Zalrilia.ClientTerminal.Data.Model.Delivery
{
    /// <summary>
    /// 交割明细
    /// </summary>
    public class DeliveryDetail : ObservableObject
    {

        /// <summary>
        /// 交割ID
        /// </summary>
        public long DeliveryID { get; set; }

        /// <summary>
        /// 交割品种
        /// </summary>
        public string GoodsCode { get; set; }

        /// <summary>
        /// 交割数量
        /// </summary>
        public decimal DeliveryQty { get; set; }

        /// <summary>
        /// 交割价格
        /// </summary>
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
        /// 交割时间
        /// </summary>
        public string DeliveryTime { get; set; }

        /// <summary>
        /// 交割持仓ID
        /// </summary>
        public string HoldIDs { get; set; }

        /// <summary>
        /// 交割冻结保证金 (冻结保证金清算后)
        /// </summary>
        public decimal DeliveryFreezon { get; set; }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public string BuyOrSell { get; set; }

        /// <summary>
        /// 客户申请时间
        /// </summary>
        public string ApplyTime { get; set; }

        /// <summary>
        /// 审核时间
        /// </summary>
        public string AuditTime { get; set; }

        private QY_DeliveryStatus _auditStatus;
        /// <summary>
        /// 审核状态 
        /// </summary>
        public QY_DeliveryStatus AuditStatus
        {
            get { return _auditStatus; }
            set
            {
                // Set raises the AuditStatus change only when the value actually differs.
                Set(() => AuditStatus, ref _auditStatus, value);
                // AuditStatusString is computed from AuditStatus, so its change is raised here by
                // hand, after the new status is stored. It is raised even when the status is
                // unchanged.
                RaisePropertyChanged(() => AuditStatusString);
            }
        }
        public string _auditStatusString;
        /// <summary>
        /// 审核状态 转换为可见中文字符串
        /// </summary>
        public string AuditStatusString
        {
            get {
                // Rebuilt from the current AuditStatus on every read. Assigning to the property
                // has no effect.
                string auditStatusString = string.Empty;
                auditStatusString = AuditStatus.Discription();
                return auditStatusString;
            }
            set
            {
            }
        }

        /// <summary>
        /// Kept apart from AuditStatus even though it shares the enum type. Changing it does not
        /// refresh AuditStatusString.
        /// </summary>
        private QY_DeliveryStatus _qy_deliveryStatus;
        /// <summary>
        /// 期转现状态
        /// </summary>
        public QY_DeliveryStatus Qy_AuditStatus {
            get { return _qy_deliveryStatus; }
            set { Set(() => Qy_AuditStatus, ref _qy_deliveryStatus, value); }
        }

        /// <summary>
        /// 送货日期
        /// </summary>
        public string SendDate { get; set; }

        /// <summary>
        /// 交收单号
        /// </summary>
        public string TransferID { get; set; }

        /// <summary>
        /// 收货人  
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 收货地址 
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 收件人联系方式
        /// </summary>
        public string Contact { get; set; }


    }
}
