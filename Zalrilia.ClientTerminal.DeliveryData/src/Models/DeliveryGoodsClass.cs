/*
 * Observable goods-class record whose four string properties each store into a private field
 * through ObservableObject.Set, which raises PropertyChanged only when the new value differs from
 * the stored one.
 */
using GalaSoft.MvvmLight;

namespace Zalrilia.ClientTerminal.DeliveryData.Models
{
    /// <summary>
    /// 交割商品分类
    /// </summary>
    public class DeliveryGoodsClass : ObservableObject
    {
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

        /// <summary>
        /// The goods code sits alongside the class code, and nothing here ties the two together or
        /// checks that they match.
        /// </summary>
        private string _GoodsCode;
        /// <summary>
        /// 商品代码
        /// </summary>
        public string GoodsCode
        {
            get { return _GoodsCode; }
            set { Set(() => GoodsCode, ref _GoodsCode, value); }
        }

        /// <summary>
        /// Kept as a plain string; nothing here loads or checks the image it names.
        /// </summary>
        private string _GoodsClassImage;
        /// <summary>
        /// 商品分类图片
        /// </summary>
        public string GoodsClassImage
        {
            get { return _GoodsClassImage; }
            set { Set(() => GoodsClassImage, ref _GoodsClassImage, value); }
        }

    }
}
