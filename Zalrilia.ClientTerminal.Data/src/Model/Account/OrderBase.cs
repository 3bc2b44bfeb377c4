/*
 * Abstract observable base for order rows: goods code, quote code and goods name raise
 * PropertyChanged when they change, while the other properties are plain values. PriceFormat and
 * PriceExpFormat compute format strings for prices, the latter from the attached QuoteGoods and
 * its parameters.
 */
using GalaSoft.MvvmLight;
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    /// 订单基类
    /// </summary>
    public abstract class OrderBase : ObservableObject
    {
        private string _goodsCode;

        /// <summary>
        /// 商品编码（转换后的）
        /// </summary>
        public string GoodsCode
        {
            get { return _goodsCode; }
            set
            {
                // != on strings compares ordinally, so setting the same text again raises no
                // notification.
                if (_goodsCode != value)
                {
                    _goodsCode = value;
                    RaisePropertyChanged(() => GoodsCode);
                }
            }
        }

        private string _hqCode;

        public string HqCode
        {
            get { return _hqCode; }
            set
            {
                if (_hqCode != value)
                {
                    _hqCode = value;
                    RaisePropertyChanged(() => HqCode);
                }
            }
        }

        private string _goodsName;

        /// <summary>
        /// 商品名称
        /// </summary>
        public string GoodsName
        {
            get { return _goodsName; }
            set
            {
                if (_goodsName != value)
                {
                    _goodsName = value;
                    RaisePropertyChanged(() => GoodsName);
                }

            }
        }

        /// <summary>
        /// 账户交易编码
        /// </summary>
        public string TradeCode
        {
            // Auto-property with no change notification, unlike the three properties above.
            get;
            set;
        }

        /// <summary>
        /// 对应品种行情
        /// </summary>
        public QuoteGoods QuoteGoods { get; set; }

        /// <summary>
        /// 买价方式（1:按买价 2:按卖价）
        /// </summary>
        public int BidPattern { get; set; }

        /// <summary>
        /// 下单类型
        /// </summary>
        public EntrustOrderType OrderType { get; set; }

        /// <summary>
        /// 品种交易方式
        /// </summary>
        private TradeModeType _goodsTradeMode = TradeModeType.MarketGoods;
        /// <summary>
        /// Starts as MarketGoods until assigned; PriceExpFormat reads
        /// QuoteGoods.GoodsParameters.TradeMode instead of this value.
        /// </summary>
        public TradeModeType GoodsTradeMode
        {
            get { return _goodsTradeMode; }
            set { _goodsTradeMode = value; }
        }

        /// <summary>
        /// 价格显示格式
        /// </summary>
        public string PriceFormat
        {
            get
            {
                // Fixed at two decimals for every goods item, e.g. 3.14159 shows as 3.14.
                return "F2";
            }
        }

        public string PriceExpFormat
        {
            get
            {
                // With no quote or no parameters the format is F0, so 12.6 shows as 13.
                if (QuoteGoods == null || QuoteGoods.GoodsParameters == null)
                    return "F0";
                else
                {
                    if (QuoteGoods.GoodsParameters.TradeMode == TradeModeType.OTC)
                        return "F2";
                    else
                    {
                        // OTC goods, or goods whose HqExchFigures is below 3, get F2; otherwise
                        // the quote's own FormatPrice string is used as returned.
                        if (QuoteGoods.GoodsParameters.HqExchFigures < 3)
                            return "F2";

                        return QuoteGoods.FormatPrice;
                    }
                }
            }
        }
    }
}
