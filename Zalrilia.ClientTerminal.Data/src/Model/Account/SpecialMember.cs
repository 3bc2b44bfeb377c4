namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    ///  特殊会员
    /// </summary>
    public class SpecialMember
    {

        /// <summary>
        /// 会员名称
        /// </summary>
        public string Name { get; set; }
        
        /// <summary>
        /// 会员代码
        /// </summary>
        
        public string Code { get; set; }
        /// <summary>
        /// 交易账号
        /// </summary>
        public string TradeCode { get; set; }
    }
}
