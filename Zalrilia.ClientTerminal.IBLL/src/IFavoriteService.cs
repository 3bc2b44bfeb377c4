/*
 * Adds or removes a quoted goods in the favorite list identified by favoriteId, and looks up the
 * favorite lists that hold a given goods.
 */
using System.Collections.Generic;
using Zalrilia.ClientTerminal.Data.Model;

namespace Zalrilia.ClientTerminal.IBLL
{
    /// <summary>
    /// 自选品种
    /// </summary>
    public interface IFavoriteService
    {
        void AddToMyFavorite(int favoriteId, QuoteGoods goods);

        List<MyFavorite> GetParentFavorites(QuoteGoods goods);

        void RemoveFromMyFavorite(int favoriteId, QuoteGoods goods);
    }
}
