namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    /// 盈亏的类型：对应数据库表 V_AccountAndPL 表里面的 PLType字段
    /// </summary>
    public enum FPLType
    {
        /// <summary>
        /// None is 0, which is also the default value of an FPLType field that was never set.
        /// </summary>
        [Helper.ItemDisc("Domain_No")]
        None = 0,
        [Helper.ItemDisc("Domain_MembBid")]
        MemberBid=1, //"Domain_MembBid":"会员竞买"
        [Helper.ItemDisc("Domain_Investor")]
        Customer=2, //"Domain_Investor":"客户"
        [Helper.ItemDisc("Domain_Memb")]
        Member=3 //"Domain_Memb":"会员"
    }
}
