using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 账户状态
    /// </summary>
    public enum AccountStatus
    {
        /// <summary>
        /// 非活动
        /// </summary>
         [ItemDisc("AccountStatus_InActive")]
        InActive = 0,
        
       /// <summary>
       /// 正常
       /// </summary>
        [ItemDisc("AccountStatus_Normal")]
        Normal = 1,
        /// <summary>
        /// 冻结
        /// </summary>
        [ItemDisc("AccountStatus_Freeze")]
        Freeze = 2,

        
        /// <summary>
        /// 关闭
        /// </summary>
        [ItemDisc("AccountStatus_Off")]
        Off = 3,

        /// <summary>
        /// 限制
        /// </summary>
        [ItemDisc("AccountStatus_Restricted")]
        Restricted = 4,

        /// <summary>
        /// 禁止
        /// </summary>
        [ItemDisc("Domain_Fobidden")]
        Forbidden = 5,

        /// <summary>
        /// 对冲
        /// </summary>
        [ItemDisc("Domain_Hedge")]
        Hedging = 6,

        /// <summary>
        /// 人工冻结
        /// </summary>
        [ItemDisc("Domain_ArtificalFreeze")]
        ManualFreeze = 7
    }
}
