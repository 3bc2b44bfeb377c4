namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 品种类型，与商品的 BidPattern 比较
    /// </summary>
    public enum BreedInType
    {
        /// <summary>
        /// 现货（摘牌）
        /// </summary>
        Spot = 1
    }
}
