/*
 * An ordered group of toolbar buttons. Order ranks the group and Items holds its buttons.
 */
using System.Collections.Generic;

namespace Zalrilia.ClientTerminal.Data
{
    public class ToolbarGroup
    {
        /// <summary>
        /// 按钮组的顺序
        /// </summary>
        public int Order { get; set; }
        /// <summary>
        /// 一组按钮
        /// </summary>
        public List<ToolbarItem> Items { get; set; }
    }
}
