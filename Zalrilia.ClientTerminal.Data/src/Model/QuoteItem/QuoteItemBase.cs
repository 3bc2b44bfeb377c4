/*
 * Base view model for one row of a market quote list: it stores raw prices and derives
 * percentages, display strings and red or green brushes from them for data binding. Derived values
 * have no backing fields and are recomputed on every get from CurrentPrice, High, Low and
 * LastClose. The setters of those inputs raise PropertyChanged for the derived names so bound
 * cells refresh. UpdateFrom applies a newer tick and is overridden along the QuoteItemBase2 and
 * per-market chain.
 */
using System.Windows;

namespace Zalrilia.ClientTerminal.Data.Model.QuoteItem
{
    using GalaSoft.MvvmLight;
    using System.Windows.Media;

    /// <summary>
    ///     报价项基类，主要用于行情页面显示
    /// </summary>
    public class QuoteItemBase : ObservableObject
    {
        /// <summary>
        /// GetBrush returns this red brush for rising values, DecBrush (green) for falling ones and
        /// DefaultBrush (white) for no change. All three are static, so every row shares the same
        /// instances.
        /// </summary>
        protected static readonly Brush AscBrush = new SolidColorBrush(Color.FromRgb(255, 50, 50));

        protected static readonly Brush DecBrush = new SolidColorBrush(Color.FromRgb(0, 255, 0));

        protected static readonly Brush DefaultBrush = new SolidColorBrush(Colors.White);

        protected static readonly string DefaultString = "-";


        private string _date;

        private string _sort;

        private int _code;

        private decimal _currentPrice;

        private decimal _high;

        private decimal _lastClose;

        private decimal _low;

        private string _market;

        private string _name;

        private decimal _open;

        #region 显示属性

        public decimal Amplitude
        {
            get
            {
                // With a non-zero LastClose this is the day's range as a fraction of it. For
                // example, High 11, Low 9 and LastClose 10 give 0.2, which AmplitudeDisplay
                // formats as a two-decimal percent such as 20.00%. With LastClose 0 the raw High -
                // Low is returned instead, avoiding a division by zero.
                return LastClose == 0 ? High - Low : (High - Low) / LastClose;
            }
        }

        public Brush AmplitudeColor
        {
            get { return GetBrush(Amplitude, 0); }
        }

        public string AmplitudeDisplay
        {
            get
            {
                return Amplitude.ToString("P2");
            }
        }

        public string Sort
        {
            get { return _sort; }
            set { Set(() => Sort, ref _sort, value); }
        }

        public int Code
        {
            get
            {
                return _code;
            }
            set
            {
                Set(() => Code, ref _code, value);
            }
        }

        public decimal CurrentPrice
        {
            get
            {
                return _currentPrice;
            }
            set
            {
                // The derived properties read CurrentPrice, so their notices are raised after the
                // field is stored. They are raised even when Set found no change, which is why
                // UpdateFrom compares before assigning.
                Set(() => CurrentPrice, ref _currentPrice, value);
                RaisePropertyChanged(() => IncreasePercentDisplay);
                RaisePropertyChanged(() => IncreaseValue);
                RaisePropertyChanged(() => IncreasePercentColor);
                RaisePropertyChanged(() => IncreaseValueColor);
                RaisePropertyChanged(() => CurrentPriceColor);
            }
        }

        public Brush CurrentPriceColor
        {
            get
            {
                return GetBrush(_currentPrice, _lastClose);
            }
        }

        public string Date
        {
            get
            {
                return _date;
            }
            set
            {
                Set(() => Date, ref _date, value);
            }
        }

        public Brush DefaultColor
        {
            get { return DefaultBrush; }
        }

        public string Exchange { get; set; }

        public decimal High
        {
            get
            {
                return _high;
            }
            set
            {
                Set(() => High, ref _high, value);
                RaisePropertyChanged(() => HighColor);
                RaisePropertyChanged(() => AmplitudeDisplay);
                RaisePropertyChanged(() => AmplitudeColor);
            }
        }

        public Brush HighColor
        {
            get { return GetBrush(_high, _lastClose); }
        }

        /// <summary>
        ///     涨跌百分比
        /// </summary>
        public decimal IncreasePercent
        {
            get
            {
                // Uses the same zero guard as Amplitude. LastClose 10 and CurrentPrice 10.5 give
                // 0.05, shown as 5.00%. With LastClose 0 the result is CurrentPrice itself.
                return LastClose == 0 ? CurrentPrice - LastClose : (CurrentPrice - LastClose) / LastClose;
            }
        }

        public Brush IncreasePercentColor
        {
            get { return GetBrush(IncreasePercent, 0); }
        }

        public string IncreasePercentDisplay
        {
            get
            {
                return IncreasePercent.ToString("P2");
            }
        }

        /// <summary>
        ///     涨跌幅（现价-昨收）
        /// </summary>
        public decimal IncreaseValue
        {
            get
            {
                // Formatting with "#.00" and parsing back leaves two decimals; for example, 10.2 -
                // 10 becomes ".20", which parses to 0.20. Both the formatting and the parsing use
                // the current culture.
                return decimal.Parse((CurrentPrice - LastClose).ToString("#.00"));
            }
        }

        public Brush IncreaseValueColor
        {
            get { return GetBrush(IncreaseValue, 0); }
        }

        public decimal LastClose
        {
            get
            {
                return _lastClose;
            }
            set
            {
                Set(() => LastClose, ref _lastClose, value);
            }
        }

        public decimal Low
        {
            get
            {
                return _low;
            }
            set
            {
                Set(() => Low, ref _low, value);
                RaisePropertyChanged(() => LowColor);
                RaisePropertyChanged(() => AmplitudeDisplay);
                RaisePropertyChanged(() => AmplitudeColor);
            }
        }

        public Brush LowColor
        {
            get { return GetBrush(_low, _lastClose); }
        }

        public string Market
        {
            get
            {
                return _market;
            }
            set
            {
                Set(() => Market, ref _market, value);
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                Set(() => Name, ref _name, value);
            }
        }

        public Brush NameColor
        {
            // Builds a new yellow brush on each read instead of sharing a static one like the
            // other colours.
            get { return new SolidColorBrush(Colors.Yellow); }
        }

        public decimal Open
        {
            get
            {
                return _open;
            }
            set
            {
                Set(() => Open, ref _open, value);
                RaisePropertyChanged(() => OpenColor);
            }
        }

        public Brush OpenColor
        {
            get { return GetBrush(_open, _lastClose); }
        }

        #endregion 显示属性

        /// <summary>
        /// Copies only CurrentPrice, High and Low, each only when it differs, so the unconditional
        /// derived notices in those setters do not fire on unchanged ticks. item is read directly
        /// and must not be null. Overrides call this first.
        /// </summary>
        public virtual void UpdateFrom(QuoteItemBase item)
        {
            if (!CurrentPrice.Equals(item.CurrentPrice))
            {
                CurrentPrice = item.CurrentPrice;
            }
            if (!High.Equals(item.High))
            {
                High = item.High;
            }
            if (!Low.Equals(item.Low))
            {
                Low = item.Low;
            }
        }

        /// <summary>
        /// Callers pass 0 as destination for signed values such as IncreasePercent, and the
        /// previous close for price levels such as Open or High.
        /// </summary>
        protected Brush GetBrush(decimal source, decimal destination)
        {
            if (source > destination)
            {
                return AscBrush;
            }
            else if (source < destination)
            {
                return DecBrush;
            }
            else
            {
                return DefaultBrush;
            }
        }
    }
}
