/*
 * Comparison signs in the order GreaterThan 0, Equal 1, LessThan 2.
 */
namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 用来表示系统中警告的符号类型
    /// 目前有三种大于、小于、等于
    /// </summary>
   public  enum WarningSign
    {
        GreaterThan = 0,
        Equal,
        LessThan,
    }
}
