/*
 * A toolbar button described by an icon name, a tooltip and a menu command type, with optional
 * child buttons. None of its properties raise change notifications, so later edits are not pushed
 * to bound views.
 */
using System;
using System.Collections.Generic;
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.Data
{
    /// <summary>
    /// 工具栏按钮对象
    /// </summary>
    public class ToolbarItem
    {
        /// <summary>
        /// A new button starts hidden with the Default button type. Children stays null until it is
        /// assigned.
        /// </summary>
        public ToolbarItem(string iconName, string toolTip, MenuCommandType commandType)
        {
            IconName = iconName;
            ToolTip = toolTip;
            CommandType = commandType;
            Visible = false;
            Type = ToolbarButtonType.Default;
        }

        /// <summary>
        /// 按钮的图片名
        /// </summary>
        public string IconName { get; set; }

        /// <summary>
        /// 按钮的显示文字
        /// </summary>
        public string ToolTip { get; set; }

        /// <summary>
        /// 按钮的命令
        /// </summary>
        public MenuCommandType CommandType { get; set; }

        public List<ToolbarItem> Children { get; set; }
        public bool Visible { get; set; }

        public ToolbarButtonType Type { get; set; }
    }
}
