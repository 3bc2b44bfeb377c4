/*
 * Manages the user's favorite lists, which store goods ids with a display order. Each method first
 * loads every favorite through FavoriteManager.GetMyFavorites and then finds the one it needs by
 * id. Reads match the stored ids against the goods cached in CacheManager.CacheGoodsBaseInfos.
 * Changes edit a copied id list, assign it back to the favorite and save that favorite with
 * AddOrUpdateMyFavorites.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Cache;
using Zalrilia.ClientTerminal.Infrastructure.Users;

namespace Zalrilia.ClientTerminal.BLL
{
    public class FavoriteService : IFavoriteService
    {
        /// <summary>
        /// 根据id，获取我的自选集中的品种
        /// </summary>
        /// <param name="favoriteId"></param>
        /// <returns></returns>
        public ObservableCollection<QuoteGoods> GetMyFavoriteGoodses(int favoriteId)
        {
            // Returns null, not an empty collection, in four cases: the store is missing, the id
            // is unknown, the list is empty, or the goods cache is empty.
            IEnumerable<MyFavorite> favorites = FavoriteManager.GetMyFavorites();
            if (favorites == null) return null;
            MyFavorite tmpfavorite = favorites.FirstOrDefault(z => z.Id == favoriteId);
            if (tmpfavorite == null) return null;
            List<LocalGoods> goodsIdList = tmpfavorite.FavoriteGoodses;
            if (goodsIdList == null || !goodsIdList.Any()) return null;

            ObservableCollection<QuoteGoods> goodses = new ObservableCollection<QuoteGoods>();
            List<QuoteGoods> baseGoodses = CacheManager.CacheGoodsBaseInfos;
            if (baseGoodses == null || !baseGoodses.Any()) return null;
            // Goods come out in ShowIndex order. Stored ids that are not found in the cache are
            // skipped, so the result can hold fewer items than the list.
            foreach (var tmpgoodsId in goodsIdList.OrderBy(z => z.ShowIndex))
            {
                if (tmpgoodsId == null) continue;
                QuoteGoods tmpQuoteGoods = baseGoodses.FirstOrDefault(z => z.Id == tmpgoodsId.Id);
                if (tmpQuoteGoods != null)
                {
                    // Each returned goods is flagged as selected before it is added.
                    tmpQuoteGoods.IsSelected = true;
                    goodses.Add(tmpQuoteGoods);
                }
            }
            return goodses;
        }

        /// <summary>
        /// Appends the goods only when its id is absent, but the favorite is saved in both cases.
        /// An unknown favorite id does nothing.
        /// </summary>
        public void AddToMyFavorite(int favoriteId , QuoteGoods goods)
        {
            IEnumerable<MyFavorite> favorites = FavoriteManager.GetMyFavorites();
            if (favorites == null) return;
            MyFavorite tmpfavorite = favorites.FirstOrDefault(z => z.Id == favoriteId);
            if (tmpfavorite == null) return;
            // ToList makes a new list, which is edited and then assigned back.
            List<LocalGoods> goodsIdList = tmpfavorite.FavoriteGoodses == null ? new List<LocalGoods>(): tmpfavorite.FavoriteGoodses.ToList();
            LocalGoods tmpgoodsId = goodsIdList.FirstOrDefault(z => z.Id == goods.Id);
            if (tmpgoodsId == null)
            {
                // The new entry goes last: for indexes 1, 2 and 5 it gets 6, and an empty list
                // starts at 1. Gaps left by removals are kept.
                int index = goodsIdList.Count > 0 ? goodsIdList.Max(z=>z.ShowIndex) + 1 : 1;
                goodsIdList.Add(new LocalGoods()
                {
                    Id = goods.Id,
                    ShowIndex = index
                });
            }
            tmpfavorite.FavoriteGoodses = goodsIdList;
            FavoriteManager.AddOrUpdateMyFavorites(tmpfavorite);
        }

        /// <summary>
        /// Returns without saving when the favorite or the goods is not found. The remaining
        /// entries keep their ShowIndex values and are not renumbered.
        /// </summary>
        public void RemoveFromMyFavorite(int favoriteId , QuoteGoods goods)
        {
            IEnumerable<MyFavorite> favorites = FavoriteManager.GetMyFavorites();
            if (favorites == null) return;
            MyFavorite tmpfavorite = favorites.FirstOrDefault(z => z.Id == favoriteId);
            if (tmpfavorite == null) return;
            List<LocalGoods> goodsIdList = tmpfavorite.FavoriteGoodses == null ? new List<LocalGoods>(): tmpfavorite.FavoriteGoodses.ToList();
            LocalGoods tmpgoodsId = goodsIdList.FirstOrDefault(z => z.Id == goods.Id);
            if (tmpgoodsId == null) return;
            goodsIdList.Remove(tmpgoodsId);
            tmpfavorite.FavoriteGoodses = goodsIdList;
            FavoriteManager.AddOrUpdateMyFavorites(tmpfavorite);
        }

        /// <summary>
        /// Returns null when there are no favorites at all. Otherwise it returns every favorite
        /// whose list contains goods.Id, which may be an empty list.
        /// </summary>
        public List<MyFavorite> GetParentFavorites(QuoteGoods goods)
        {
            IEnumerable<MyFavorite> favorites = FavoriteManager.GetMyFavorites();
            if (favorites == null || !favorites.Any()) return null;
            List<MyFavorite> tmpMyfavorite = new List<MyFavorite>();
            foreach (var favorite in favorites)
            {
                if (favorite == null || favorite.FavoriteGoodses == null || !favorite.FavoriteGoodses.Any()) continue;
                LocalGoods tmpgoodsId = favorite.FavoriteGoodses.FirstOrDefault(z => z.Id == goods.Id);
                if (tmpgoodsId != null)
                {
                    tmpMyfavorite.Add(favorite);
                }
            }
            return tmpMyfavorite;
        }
    }
}
