namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    /// Default order-entry values for one goods id: hands, spread, and whether the default side is
    /// buy. A decimal or bool left unset is zero or false.
    /// </summary>
    public class TradeParamer
    {
        /// <summary>
        /// 商品Id
        /// </summary>
        public string GoodsId { get; set; }

        /// <summary>
        /// 手数
        /// </summary>
        public decimal DefaultHands { get; set; }

        /// <summary>
        /// 点差
        /// </summary>
        public decimal DefaultSpreed { get; set; }

        /// <summary>
        /// 是否为买
        /// </summary>
        public bool DefaultBuy { get; set; }
    }
}
