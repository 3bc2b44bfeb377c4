using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.Infrastructure.Interfaces
{
    /// <summary>
    /// Contract for windows that can be shown and identified by a WindowItem and a toolbar type.
    /// </summary>
    public interface IWindow
    {
        /// <summary>       
        /// 窗口工具条绑定的类型，用于控制握手，刷新工具条状态
        /// </summary>
        ToolbarButtonType ToolbarType { get; }

        /// <summary>
        /// 窗体的标识
        /// </summary>
        WindowItem WindowItem { get; }

        /// <summary>
        /// 显示窗口
        /// </summary>
        void ShowWindow();
    }
}
