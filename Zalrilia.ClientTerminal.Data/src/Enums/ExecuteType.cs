namespace Zalrilia.ClientTerminal.Data.Enums
{
    /// <summary>
    /// 出入款方式(用于出入金)
    /// </summary>
    public enum ExecuteType
    {
        /// <summary>
        /// 入金
        /// </summary>
        In = 2,

        /// <summary>
        /// 出金
        /// </summary>
        Out = 6
    }
}
