namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    /// 会员权限记录, a plain data holder with no change notification. ContRightType uses "C" for a
    /// customer right and "M" for a module right.
    /// </summary>
    public class ContentRight
    {
        /// <summary>
        /// 会员权限代码
        /// </summary>
        public int ContRightCode { get; set; }
        /// <summary>
        /// 会员权限名称
        /// </summary>
        public string ContRightName { get; set; }
        /// <summary>
        /// 账户类型
        /// </summary>
        public int AccountType { get; set; }
        /// <summary>
        /// 权限类别C-客户权限M-模块权限
        /// </summary>
        public string ContRightType { get; set; }
        /// <summary>
        /// 产商代码
        /// </summary>
        public string MemberCode { get; set; }
        /// <summary>
        /// 产商名称
        /// </summary>
        public string MemberName { get; set; }
    }
}
