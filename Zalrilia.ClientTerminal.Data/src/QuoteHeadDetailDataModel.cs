using System;

namespace Zalrilia.ClientTerminal.Data
{
    /// <summary>
    /// One column of a quote layout; Width and OrderIndex are plain integers with no range checks
    /// here.
    /// </summary>
    public class QuoteHeadDetailDataModel
    {
        /// <summary>
        /// Not documented here; used as it stands by the code that loads column details.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 字段
        /// </summary>
        public string Field { get; set; }

        /// <summary>
        /// 自动生成的记录ID（不需要维护）
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 是否默认显示列
        /// </summary>
        public bool IsDefault { get; set; }

        /// <summary>
        /// 是否有效
        /// </summary>
        public bool IsValid { get; set; }

        /// <summary>
        /// 最后更新时间
        /// </summary>
        public DateTime LastModifyTime { get; set; }

        /// <summary>
        /// 列显示名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 宽度
        /// </summary>
        public int  Width{ get; set; }
        /// <summary>
        /// 索引
        /// </summary>
        public int  OrderIndex{ get; set; }
    }
}
