using System;

namespace Zalrilia.ClientTerminal.Data.Model.Analysis
{
    /// <summary>
    /// 分笔数据
    /// </summary>
    public class SubPenData : IDisposable
    {
        /// <summary>
        /// 成交时间
        /// </summary>
        public string Time { get; set; }

        /// <summary>
        /// 成交价格
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// 成交量
        /// </summary>
        public long CompleteQte { get; set; }

        /// <summary>
        /// 增减仓
        /// </summary>
        public int AddStore { get; set; }

        /// <summary>
        /// 备注信息
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 释放
        /// </summary>
        public void Dispose()
        {
            // Dispose only clears the two string fields. The numeric values stay as they were, and
            // no unmanaged resource is held.
            Time = null;
            Remark = null;
        }
    }
}
