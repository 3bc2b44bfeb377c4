/*
 * Adds the order-book and volume fields used by the futures, precious-metal and stock rows to
 * QuoteItemBase. Each property is a plain field behind ObservableObject.Set, so a notice goes out
 * only on an actual change. None of these fields feeds the derived price properties of the base
 * class. UpdateFrom extends the base refresh and is itself extended by the per-market subclasses.
 */
namespace Zalrilia.ClientTerminal.Data.Model.QuoteItem
{
    /// <summary>
    ///     带买卖盘报价项基类，主要用于期货、贵金属及股票的行情报价项
    /// </summary>
    public class QuoteItemBase2 : QuoteItemBase
    {
        #region Fields

        private decimal _buyPrice;

        private int _buyVolume;

        private int _currentVolume;//现量

        /// <summary>
        /// Order here is an int. ForexQuoteItem, which does not derive from this class, keeps its
        /// own Order as a string.
        /// </summary>
        private int _order;//序号

        private string _quoteCurrency;

        private decimal _sellPrice;

        private int _sellVolume;

        private int _totalVolume;//总量

        #endregion Fields


        #region 显示属性

        public decimal BuyPrice
        {
            get
            {
                return _buyPrice;
            }
            set
            {
                Set(() => BuyPrice, ref _buyPrice, value);
            }
        }

        public int BuyVolume
        {
            get
            {
                return _buyVolume;
            }
            set
            {
                Set(() => BuyVolume, ref _buyVolume, value);
            }
        }

        public int CurrentVolume
        {
            get
            {
                return _currentVolume;
            }
            set
            {
                Set(() => CurrentVolume, ref _currentVolume, value);
            }
        }

        public int Order
        {
            get
            {
                return _order;
            }
            set
            {
                Set(() => Order, ref _order, value);
            }
        }

        /// <summary>
        /// 报价币种
        /// </summary>
        public string QuoteCurrency
        {
            get
            {
                return _quoteCurrency;
            }
            set
            {
                Set(() => QuoteCurrency, ref _quoteCurrency, value);
            }
        }

        public decimal SellPrice
        {
            get
            {
                return _sellPrice;
            }
            set
            {
                Set(() => SellPrice, ref _sellPrice, value);
            }
        }

        public int SellVolume
        {
            get
            {
                return _sellVolume;
            }
            set
            {
                Set(() => SellVolume, ref _sellVolume, value);
            }
        }

        public int TotalVolume
        {
            get
            {
                return _totalVolume;
            }
            set
            {
                Set(() => TotalVolume, ref _totalVolume, value);
            }
        }

        #endregion 显示属性

        #region 方法

        /// <summary>
        /// After the base copies prices, the six bid/ask and volume fields are copied whenever item
        /// is a QuoteItemBase2; Set suppresses notices for equal values. Order and QuoteCurrency
        /// are not copied. Any subclass source, such as a StockQuoteItem, passes this cast, so this
        /// step runs for every derived row.
        /// </summary>
        public override void UpdateFrom(QuoteItemBase item)
        {
            base.UpdateFrom(item);

            var t = item as QuoteItemBase2;
            if (t == null)
            {
                return;
            }
            BuyPrice = t.BuyPrice;
            BuyVolume = t.BuyVolume;
            CurrentVolume = t.CurrentVolume;
            SellPrice = t.SellPrice;
            SellVolume = t.SellVolume;
            TotalVolume = t.TotalVolume;
        }

        #endregion 方法
    }
}
