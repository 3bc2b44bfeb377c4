/*
 * Observable goods record for delivery screens. The code, the name and the two class fields go
 * through ObservableObject.Set and notify bindings when they change, while DelveryTradeMode and
 * AgreeUnit are plain auto-properties that raise nothing when set.
 */
using GalaSoft.MvvmLight;
using Zalrilia.ClientTerminal.DeliveryData.Enums;

namespace Zalrilia.ClientTerminal.DeliveryData.Models
{
    public class DeliveryGoods : ObservableObject
    {
        private string _goodsCode;

        /// <summary>
        /// 商品代码
        /// </summary>
        public string GoodsCode
        {
            get { return _goodsCode; }
            // Set compares the old and new values and raises PropertyChanged for GoodsCode only
            // when they differ, so assigning the same code twice notifies once.
            set { Set(() => GoodsCode, ref _goodsCode, value); }
        }

        private string _goodsName;
        /// <summary>
        /// 商品名称
        /// </summary>
        public string GoodsName
        {
            get { return _goodsName; }
            set { Set(() => GoodsName, ref _goodsName, value); }
        }

        /// <summary>
        /// 交易方式
        /// </summary>
        public DelveryTradeMode DelveryTradeMode { get; set; }

        /// <summary>
        /// 约定单位
        /// </summary>
        public decimal AgreeUnit { get; set; }

        private string _GoodsClassCode;
        /// <summary>
        /// 商品分类代码
        /// </summary>
        public string GoodsClassCode
        {
            get { return _GoodsClassCode; }
            set { Set(() => GoodsClassCode, ref _GoodsClassCode, value); }
        }

        private string _GoodsClassName;
        /// <summary>
        /// 商品分类名称
        /// </summary>
        public string GoodsClassName
        {
            get { return _GoodsClassName; }
            set { Set(() => GoodsClassName, ref _GoodsClassName, value); }
        }
    }
}
