using System;

namespace Zalrilia.ClientTerminal.Data
{
    /// <summary>
    /// Plain data record for one quote column layout style; it carries no change notification, so a
    /// bound view won't see later edits to its properties.
    /// </summary>
    public class QuoteHeadStyleDataModel
    {
        /// <summary>
        /// Not documented here; used as it stands by the code that loads styles.
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// Id
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 是否有效
        /// </summary>
        public bool IsValid { get; set; }
        /// <summary>
        /// 最后更新时间
        /// </summary>
        public DateTime LastModifyTime { get; set; }
        /// <summary>
        /// 样式名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 排序
        /// </summary>
        public string Sorts { get; set; }

    }
}
