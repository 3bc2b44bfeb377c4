using Zalrilia.ClientTerminal.Common.Data.Enums;
namespace Zalrilia.ClientTerminal.Common.Data.Models
{
    /// <summary>
    /// Plain data holder with no change notification, unlike Address.
    /// </summary>
    public class AccountEntry
    {
        /// <summary>
        /// 账号编码
        /// </summary>
        public string AccountCode { get; set; }
        /// <summary>
        /// 账号名称
        /// </summary>
        public string AccountName { get; set; }
        /// <summary>
        /// 账号区域
        /// </summary>
        public string AreaCode { get; set; }
        /// <summary>
        /// 账号类型
        /// </summary>
        public AccountType AccountType { get; set; }
    }
}
