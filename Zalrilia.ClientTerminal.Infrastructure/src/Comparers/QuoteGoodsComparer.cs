/*
 * Lets hash-based operations such as Distinct, HashSet or Dictionary treat QuoteGoods with equal
 * Id as one item.
 */
namespace Zalrilia.ClientTerminal.Infrastructure.Comparers
{
    using System.Collections.Generic;
    using Zalrilia.ClientTerminal.Data.Model;

    /// <summary>
    /// 行情商品比较：同一交易所同一商品代码（Id）的商品视为同一商品
    /// </summary>
    public class QuoteGoodsComparer : IEqualityComparer<QuoteGoods>
    {
        #region IEqualityComparer<QuoteGoods> Members

        public bool Equals(QuoteGoods x, QuoteGoods y)
        {
            // Two nulls are equal; a null and a non-null are not.
            if (x == null || y == null)
            {
                return x == y;
            }
            return x.Id == y.Id;
        }

        public int GetHashCode(QuoteGoods obj)
        {
            // Null hashes to 0 to stay consistent with Equals.
            return obj == null ? 0 : obj.Id.GetHashCode();
        }

        #endregion
    }
}
