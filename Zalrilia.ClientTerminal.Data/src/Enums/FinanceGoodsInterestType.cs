using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 融资商品服务收益分配方式
    /// </summary>
    public enum FinanceGoodsInterestType
    {
        /// <summary>
        ///逐日支付
        /// </summary>
        [ItemDisc("FinanceGoodsInterestTypeEveryDay")] 
        FinanceGoodsInterestTypeEveryDay = 0,
        /// <summary>
        ///到期一次性支付
        /// </summary>
        [ItemDisc("FinanceGoodsInterestTypeEndDatePay")] 
        FinanceGoodsInterestTypeEndDatePay = 1,
        /// <summary>
        ///申购一次性支付
        /// </summary>
        [ItemDisc("FinanceGoodsInterestTypeSubscribePay")] 
        FinanceGoodsInterestTypeSubscribePay = 2
    }
}
