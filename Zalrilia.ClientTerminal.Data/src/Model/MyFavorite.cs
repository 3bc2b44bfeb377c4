/*
 * Describes a user-defined favorites group, with an id, a name, a show index and its goods; each
 * goods entry carries its own id and its show index within the group.
 */
using System.Collections.Generic;

namespace Zalrilia.ClientTerminal.Data.Model
{
    /// <summary>
    /// 自选板块
    /// </summary>
    public class MyFavorite
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public int ShowIndex { get; set; }

        /// <summary>
        /// 板块中的商品
        /// </summary>
        public List<LocalGoods> FavoriteGoodses { get; set; }
    }

    /// <summary>
    /// 自选板块中的一个商品：商品标识与显示顺序
    /// </summary>
    public class LocalGoods
    {
        public string Id { get; set; }

        public int ShowIndex { get; set; }
    }
}
