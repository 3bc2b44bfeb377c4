using Zalrilia.ClientTerminal.Common.Data.Helper;
using Zalrilia.ClientTerminal.DeliveryData.Enums;


namespace Zalrilia.ClientTerminal.DeliveryData.Models
{
    /// <summary>
    /// A plain data holder with no change notification. Bound views do not see edits made after
    /// binding.
    /// </summary>
    public class WarehouseModel
    {
        /// <summary>
        /// 仓库名称
        /// </summary>
        public string WarehouseName { get; set; }

        /// <summary>
        /// 仓库代码
        /// </summary>
        public string WarehouseCode { get; set; }

        /// <summary>
        /// 仓库账号
        /// </summary>
        public string AccountCode { get; set; }

        /// <summary>
        /// 仓库企业名称
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// 联系人Email
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// 联系人传真
        /// </summary>
        public string Fax { get; set; }

        /// <summary>
        /// 联系人电话
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 邮政编码
        /// </summary>
        public string Postcode { get; set; }

        /// <summary>
        /// 仓库地址
        /// </summary>
        public string WarehouseAddr { get; set; }

        public WarehouseType WarehouseType { get; set; }//库房类型
    }

    /// <summary>
    /// A minimal code/name pair. Note the spelling WareHouse here versus Warehouse in
    /// WarehouseModel.
    /// </summary>
    public class DeliveryWareHouseModel
    {
        /// <summary>
        /// 仓库代码
        /// </summary>
        public string WareHouseCode { get; set; }

        /// <summary>
        /// 仓库名称
        /// </summary>
        public string WareHouseName { get; set; }
    }
}
