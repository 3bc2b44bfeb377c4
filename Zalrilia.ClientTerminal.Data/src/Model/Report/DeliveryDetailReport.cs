namespace Zalrilia.ClientTerminal.Data.Model.Report
{
    /// <summary>
    /// One row of the delivery report. Unlike the other reports here, amounts and quantities are
    /// decimals while the direction and time stay as display strings.
    /// </summary>
    public class DeliveryDetailReport
    {
        /// <summary>
        /// 买卖
        /// </summary>
        public string BuyOrSell
        {
            get;
            set;
        }

        /// <summary>

        /// 交割货款
        /// </summary>
        public decimal DeliveryAmount
        {
            get;
            set;
        }

        /// <summary>

        /// 交割手续费
        /// </summary>
        public decimal DeliveryCharge
        {
            get;
            set;
        }

        /// <summary>

        /// 交割单号
        /// </summary>
        public string DeliveryID
        {
            get;
            set;
        }

        /// <summary>

        /// 成交价格
        /// </summary>
        public decimal DeliveryPrice
        {
            get;
            set;
        }

        /// <summary>

        /// 交割数量
        /// </summary>
        public decimal DeliveryQty
        {
            get;
            set;
        }

        /// <summary>

        /// 成交时间
        /// </summary>
        public string DeliveryTime
        {
            get;
            set;
        }

        /// <summary>

        /// 商品名称
        /// </summary>
        public string GoodsName
        {
            get;
            set;
        }

        /// <summary>

        /// 关联单号
        /// </summary>
        public string RelatedIDs
        {
            // Holds the related order numbers as a single string, so a row can refer to more than
            // one order without a list.
            get;
            set;
        }
    }
}
