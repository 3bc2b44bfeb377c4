using GalaSoft.MvvmLight;
using Zalrilia.ClientTerminal.Common.Data.Helper;
using Zalrilia.ClientTerminal.DeliveryData.Enums;

namespace Zalrilia.ClientTerminal.DeliveryData.Models
{
    /// <summary>
    /// 客户端-查询交割配对
    /// </summary>
    public class DeliveryMatchModel : ObservableObject
    {
        /// <summary>
        /// 对于的持仓明细号(多空对应不同的持仓明细号)
        /// </summary>
        public int SerialNumber { get; set; }
        /// <summary>
        /// 商品代码
        /// </summary>
        public string GoodsCode { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string GoodsName { get; set; }
        /// <summary>
        /// 商品分类代码
        /// </summary>
        public string GoodsClassCode { get; set; }
        /// <summary>
        /// 商品分类名称
        /// </summary>
        public string GoodsClassName { get; set; }
        /// <summary>
        /// 交割仓库代码
        /// </summary>
        public string WareHouseCode { get; set; }
        /// <summary>
        /// 交割仓库名称
        /// </summary>
        public string WareHouseName { get; set; }
        /// <summary>
        /// 买方账户名称
        /// </summary>
        public string BidTradeAccountName { get; set; }
        /// <summary>
        /// 卖方账户名称
        /// </summary>
        public string AskTradeAccountName { get; set; }
        /// <summary>
        /// 配对数量
        /// </summary>
        public decimal MatchQty { get; set; }

        /// <summary>
        /// Only MarketType raises PropertyChanged. All other fields of a match record are plain
        /// auto-properties.
        /// </summary>
        private DeliveryMarketType _marketType;
        /// <summary>
        /// 市场类型
        /// </summary>
        public DeliveryMarketType MarketType
        {
            get { return _marketType; }
            set { Set(() => MarketType, ref _marketType, value); }
        }
        /// <summary>
        /// Str市场类型
        /// </summary>
        public string StrMarketType
        {
            get
            {
                // StrMarketType is derived on each read and gets no notification when MarketType
                // changes. Bindings that need to update must re-read it.
                return MarketType.Discription();
            }
        }
    }
}
