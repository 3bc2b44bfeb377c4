using System;
using GalaSoft.MvvmLight;

namespace Zalrilia.ClientTerminal.Common.Data
{
    /// <summary>
    /// 我的仓单-仓单
    /// </summary>
    public class Storage : ObservableObject
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        public int GoodsId { get; set; }
        /// <summary>
        /// 商品代码
        /// </summary>
        public string GoodsCode { get; set; }
        /// <summary>
        /// 仓库代码
        /// </summary>
        public string WarehouseCode { get; set; }
        /// <summary>
        /// 仓库名称
        /// </summary>
        public string WarehouseName { get; set; }
        /// <summary>
        /// 入库日期
        /// </summary>
        public DateTime StorageDate { get; set; }
        /// <summary>
        /// 库存量
        /// </summary>
        public decimal StorageVolume { get; set; }     
        /// <summary>
        /// 是否集中入库（1：是 2：不是）
        /// </summary>
        public int InStorageTypeM { get; set; }
    }
}
