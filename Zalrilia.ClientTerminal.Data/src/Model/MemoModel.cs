/*
 * Holds login history and password-change periods; the times stay unparsed strings, and the counts
 * and periods are ints that default to zero.
 */
namespace Zalrilia.ClientTerminal.Data.Model
{
    public class MemoModel
    {
        //上次登录时间
        public string LastLoginTime { get; set; }
        //上次修改密码时间
        public string LastPwdUpdateTime { get; set; }
        //登录次数
        public int NumLogin { get; set; }
        //交易密码修改时间间隔
        public int InvestorPwdCheckPeriod { get; set; }
        //管理密码修改时间间隔
        public int ManagerPwdCheckPeriod { get; set; }
    }
}
