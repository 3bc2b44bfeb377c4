using GalaSoft.MvvmLight;

namespace Zalrilia.ClientTerminal.Data.Model
{
    /// <summary>
    /// 商品标识：交易所代码与商品代码
    /// </summary>
    public class GoodsBase : ObservableObject
    {
        public GoodsBase(string exchangeCode, string goodsCode)
        {
            ExchangeCode = exchangeCode;
            GoodsCode = goodsCode;
        }

        /// <summary>
        /// 交易所代码
        /// </summary>
        public string ExchangeCode { get; private set; }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string GoodsCode { get; private set; }

        /// <summary>
        /// 行情代码：交易所代码左补空格到3位，商品代码左补空格到6位，例如 "  1AG0001"
        /// </summary>
        public string Symbol
        {
            get { return ExchangeCode.PadLeft(3, ' ') + GoodsCode.PadLeft(6, ' '); }
        }

        /// <summary>
        /// 商品唯一标识，同一交易所同一商品代码的商品相同
        /// </summary>
        public string Id
        {
            get { return Symbol; }
        }
    }

    /// <summary>
    /// 商品
    /// </summary>
    public class Goods : GoodsBase
    {
        /// <summary>
        /// 无值时显示的文本
        /// </summary>
        protected static readonly string DefaultString = "-";

        public Goods(string exchangeCode, string goodsCode) : base(exchangeCode, goodsCode)
        {
        }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 商品分类
        /// </summary>
        public string Sort { get; set; }

        /// <summary>
        /// 上市状态
        /// </summary>
        public string ListingStatus { get; set; }

        /// <summary>
        /// 报价货币
        /// </summary>
        public string QuoteCurrency { get; set; }

        /// <summary>
        /// 报价单位
        /// </summary>
        public string QuoteUnit { get; set; }

        /// <summary>
        /// 每手单位
        /// </summary>
        public string LotUnit { get; set; }

        /// <summary>
        /// 交收品种代码与名称
        /// </summary>
        public string GoodsClassCode { get; set; }
        public string GoodsClassName { get; set; }

        /// <summary>
        /// 商品列表中的显示顺序
        /// </summary>
        public int ShowIndex { get; set; }

        /// <summary>
        /// 空文本显示为 DefaultString
        /// </summary>
        protected string StringDisplay(string value)
        {
            return string.IsNullOrEmpty(value) ? DefaultString : value;
        }
    }
}
