namespace Zalrilia.ClientTerminal.Common.Data.Enums
{
    /// <summary>
    /// 按钮定义
    /// </summary>
    public enum ToolBarCommand
    {
        /// <summary>
        /// 刷新
        /// </summary>
        Refresh = 0,
    }
}
