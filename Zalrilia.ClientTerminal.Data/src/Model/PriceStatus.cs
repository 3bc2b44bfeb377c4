/*
 * Price direction codes, each set explicitly: up 0, equal 1, down 2.
 */
namespace Zalrilia.ClientTerminal.Data.Model {
    /// <summary>
    /// 价格状态
    /// </summary>
    public enum PriceStatus {
        up=0,
        equal=1,
        down =2
    }
}
