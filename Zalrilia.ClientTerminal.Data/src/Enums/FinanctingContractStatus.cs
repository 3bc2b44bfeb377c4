using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 融资合同的交易状态
    /// </summary>
    public enum FinanctingContractStatus
    {
       /// <summary> 
        /// 全部  
        ///</summary> 
        [ItemDisc("FinanceContractAll")]
        FinanceContractAll=-1,
      
        /// <summary> 
        /// 正常  
        ///</summary> 
        [ItemDisc("FinanceContractStatusNormal")]
        FinanceContractStatusNormal=0,
      
        /// <summary> 
        /// 违约  
        ///</summary> 
        [ItemDisc("FinanceContractStatusBroken")]
        FinanceContractStatusBroken=1,
        
        /// <summary> 
        /// 收回 
        ///</summary> 
        [ItemDisc("FinanceContractStatusGetBack")]
        FinanceContractStatusGetBack=2,
      
        /// <summary> 公司内部暂停合同服务
        ///</summary> 
        [ItemDisc("FinanceContractStatusPause")]
        FinanceContractStatusPause=3,
      
        /// <summary> 
        /// 到期结算 
        ///</summary> 
        [ItemDisc("FinanceContractStatusEnd")]
        FinanceContractStatusEnd=4,
     
        /// <summary> 
        /// 已转让 
        ///</summary> 
        [ItemDisc("FinanceContractStatusTransfered")]
        FinanceContractStatusTransfered=5,
     
        /// <summary> 
        /// 交易中的正常合同  
        ///</summary> 
        [ItemDisc("FinanceContractStatusNormalExch")]
        FinanceContractStatusNormalExch=6,
    }
}
