using Zalrilia.ClientTerminal.Data.Enums;
using System;
using System.Collections.Generic;

namespace Zalrilia.ClientTerminal.Data
{
    /// <summary>
    /// 行情分类信息
    /// </summary>
    public class QuoteCategory
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public QuoteCategoryType Type { get; set; }

        /// <summary>
        /// 分类列表
        /// </summary>
        public List<QuoteCategoryItem> Items { get; set; }

    }

    /// <summary>
    /// One entry under a quote category, tying a display title to the menu command it runs.
    /// </summary>
    public class QuoteCategoryItem
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public MenuCommandType Type { get; set; }
    }
}
