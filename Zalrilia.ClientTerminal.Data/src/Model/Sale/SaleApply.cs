using Zalrilia.ClientTerminal.Data.Helper;
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.Data.Model.Sale
{
    /// <summary>
    /// A subscription or lottery record. AgreeUnitString and SubType arrive as text here, while
    /// PlacingOrders builds them from ints.
    /// </summary>
    public class SaleApply
    {
        /// <summary>
        /// 商品代码
        /// </summary>
        public string GoodsCode { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>   
        public string GoodsName { get; set; }

        /// <summary>
        /// 委托编号
        /// </summary>
        public long OrderId { get; set; }

        /// <summary>
        /// 交易时间
        /// </summary>
        public string SubscriptDate { get; set; }

        /// <summary>
        /// 交易数量
        /// </summary>
        public int Qty { get; set; }

        /// <summary>
        /// 交易金额
        /// </summary>
        public decimal SubscriptMoney { get; set; }

        /// <summary>
        /// 收取手续费
        /// </summary>   
        public decimal SubscriptCharge { get; set; }

        /// <summary>
        /// 抽签号码
        /// </summary>    
        public int DistributionNums { get; set; }

        /// <summary>
        /// 会员认购号
        /// </summary> 
        public long DistributionsNo { get; set; }

        /// <summary>
        /// 中签号码
        /// </summary>  
        public string WinTailNo { get; set; }

        /// <summary>
        /// 中签数量
        /// </summary> 
        public int WinNums { get; set; }

        /// <summary>
        /// 协议单位名称
        /// </summary>
        public string AgreeUnitString { get; set; }

        /// <summary>
        /// 成交价
        /// </summary>
        public decimal SubscriptPrice { get; set; }

        /// <summary>
        /// 中签金额
        /// </summary>     
        public decimal WinMoney { get; set; }

        /// <summary>
        /// 中签手续费
        /// </summary>    
        public decimal WinCharge { get; set; }

        /// <summary>
        /// 行情状态
        /// </summary>
        public GoodsStatusType GoodsStatus { get; set; }

        /// <summary>
        /// Text, unlike the int SubType on PlacingOrders.
        /// </summary>
        public string SubType { get; set; }
    }
}
