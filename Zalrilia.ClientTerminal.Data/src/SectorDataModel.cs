using System;

namespace Zalrilia.ClientTerminal.Data
{
    /// <summary>
    /// 板块类
    /// </summary>
    public class SectorDataModel
    {
        /// <summary>
        /// 代码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 主表ID
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 是否可用
        /// </summary>
        public bool IsValid { get; set; }
        /// <summary>
        /// 最近维护时间
        /// </summary>
        public DateTime LastModifyTime { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
    }
}
