namespace Zalrilia.ClientTerminal.Data.Model
{
    /// <summary>
    /// 商品点差
    /// </summary>
    public class GoodsPips
    {
        public string GoodsCode { get; set; }

        /// <summary>
        /// 卖点差
        /// </summary>
        public decimal AskPips { get; set; }

        /// <summary>
        /// 买点差
        /// </summary>
        public decimal BidPips { get; set; }
    }
}
