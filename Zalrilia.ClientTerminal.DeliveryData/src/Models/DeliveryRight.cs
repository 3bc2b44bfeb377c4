namespace Zalrilia.ClientTerminal.DeliveryData.Models
{
    /// <summary>
    /// 交割规则权限维护查询.
    /// </summary>
    public class DeliveryRight
    {
        /// <summary>
        /// 业务区域
        /// </summary>
        public string AreaCode { get; set; }
        /// <summary>
        /// 交割权限ID
        /// </summary>
        public int DeliveryRightId { get; set; }
        /// <summary>
        /// 交割权限名称
        /// </summary>
        public string DeliveryRightName { get; set; }
        /// <summary>
        /// 交割参数ID
        /// </summary>
        public int DeliveryParameterId { get; set; }
        /// <summary>
        /// 交割品种ID
        /// </summary>
        public int MarkId { get; set; }
        /// <summary>
        /// 交割商品代码
        /// </summary>
        public string GoodsCode { get; set; }
        /// <summary>
        /// 限制买方交割量 0-无限制
        /// </summary>
        public int DeliveryBuy { get; set; }
        /// <summary>
        /// 限制卖方交割量 0-无限制
        /// </summary>
        public int DeliverySell { get; set; }
        /// <summary>
        /// 限制买方交割按手续费系数
        /// </summary>
        public double DeliveryBuyCharge { get; set; }
        /// <summary>
        /// 限制卖方交割按手续费系数
        /// </summary>
        public double DeliverySellCharge { get; set; }
        /// <summary>
        /// 交易会员
        /// </summary>
        public string MemberCode { get; set; }
        /// <summary>
        /// 操作员编号
        /// </summary>
        public string OperatorCode { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public string UpdateTime { get; set; }
        /// <summary>
        /// 买方手续费收取方式.
        /// </summary>
        public int DeliveryBuyChargeType { get; set; }
        /// <summary>
        /// 卖方手续费收取方式.
        /// </summary>
        public int DeliverySellChargeType { get; set; }
        /// <summary>
        /// 买方手续费比例或数额	当Deliveryfeechargetype为0时,是百分比 当为1时,是数额	
        /// </summary>
        public double Buydeliverymargin { get; set; }
        /// <summary>
        /// 卖方手续费比例或数额	当Deliveryfeechargetype为0时,是百分比 当为1时,是数额	
        /// </summary>
        public double Selldeliverymargin { get; set; }
        /// <summary>
        /// 买方现货交收方式  0统一结算交货 1一次性处理	
        /// </summary>
        public int Buydeliverymarginrcvtype { get; set; }
        /// <summary>
        /// 卖方现货交收方式  0统一结算交货 1一次性处理	
        /// </summary>
        public int Selldeliverymarginrcvtype { get; set; }
        /// <summary>
        /// 在线支付比例	
        /// </summary>
        public double Onlinepayratio { get; set; }
        /// <summary>
        /// 交割申报是否需要经营所转审	
        /// </summary>
        public int Exchmgrauditflag { get; set; }
        /// <summary>
        /// 交割申报扣除冻结保证金比例	
        /// </summary>
        public double Deliveryfreezemarginratio { get; set; }
        /// <summary>
        /// 交割申报扣除银行结算保证金比例	
        /// </summary>
        public double Deliverypaymentratio { get; set; }
        /// <summary>
        /// 交割申请单类型 （0.普通交割申请单  1.汇总交割申请单	）
        /// </summary>
        public int Deliveryapplytype { get; set; }
        /// <summary>
        /// 进行交割会员交易公司类型（默认0-法人 1-自然人）		
        /// </summary>
        public int Deliverymembertype { get; set; }
        /// <summary>
        /// 交割转登记提货状态	
        /// </summary>
        public int MemberAuditDeliveryApplication { get; set; }
        /// <summary>
        /// 交割
        /// </summary>
        public int DeliveryType { get; set; }
    }
}
