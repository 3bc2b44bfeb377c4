using System;

namespace Zalrilia.ClientTerminal.Data.Model.Delivery
{
    /// <summary>
    /// One position in EntrustDeliveryDetail.HoldDetail. The quantity, prices and margin refer to
    /// the position named by HolderID.
    /// </summary>
    public class EntrustDeliveryHoldDetail
    {
        /// <summary>
        ///  持仓ID
        /// </summary>
        public Int64 HolderID { get; set; }

        /// <summary>
        ///  交割持仓量
        /// </summary>
        public decimal HoldQty { get; set; }

        /// <summary>
        ///  开仓价格
        /// </summary>
        public decimal OpenPrice { get; set; }

        /// <summary>
        ///  交割价格
        /// </summary>
        public decimal HoldPrice { get; set; }

        /// <summary>
        ///  保证金
        /// </summary>
        public decimal UsedMargain { get; set; }

        /// <summary>
        ///  专用账户
        /// </summary>
        public string SpecMenAccount { get; set; }

    }
}
