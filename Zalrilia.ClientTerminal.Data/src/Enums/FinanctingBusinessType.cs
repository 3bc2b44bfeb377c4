using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 融资商品类型
    /// </summary>
    public enum FinanctingBusinessType
    {
       /// <summary> 
        /// 全部 
        ///</summary> 
        
        [ItemDisc("All")]
        FinanceBusinessTypeAll=-1,
      
        /// <summary> 
        /// 融资品种 
        ///</summary> 
        [ItemDisc("FinanceBusinessTypeGoods")]
        FinanceBusinessTypeGoods=0,
      
        /// <summary> 
        /// 融资合同 
        ///</summary> 
        [ItemDisc("FinanceBusinessTypeContract")]
        FinanceBusinessTypeContract=1,
      
        /// <summary> 
        /// 融资转让合同 
        ///</summary> 
        [ItemDisc("FinanceBusinessTypeTransferContract")]
        FinanceBusinessTypeTransferContract=2,
    }
}
