/*
 * Lists the declared receipt transfer directions. Each member carries an ItemDisc attribute with a
 * text key and a second string argument.
 */
using Zalrilia.ClientTerminal.Common.Data.Helper;

namespace Zalrilia.ClientTerminal.DeliveryData.Enums
{
    /// <summary>
    /// 申报 仓单转让方向
    /// </summary>
    public enum DeclareDirection
    {
       [ItemDisc("All","1")]
       All = -2147483648,
       [ItemDisc("Content_Purchase", "1,2")]
       Purchase = 0,
       [ItemDisc("Content_SellOut", "1,2")]
       Sell = 1
    }
}
