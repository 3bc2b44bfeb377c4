/*
 * Holds one instrument's live quote for a WPF quote screen: raw prices and volumes, a five-level
 * bid and ask book, and derived ratios, formatted strings and brushes. New data arrives in one of
 * two ways. UpdateFrom merges another QuoteGoods snapshot, rounding prices to the instrument's
 * figures and skipping zero fields. UpdateFromDayQuote copies a DayQuote as given. ClearQuote
 * carries the current price into the previous close and settlement before zeroing the session.
 * Each raw setter raises change notifications for the display and color properties built from its
 * field, and colors compare values with LastSettlement or zero using brushes looked up in
 * application resources on every read.
 */
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Resources;
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Zalrilia.ClientTerminal.Data.Model
{
    /// <summary>
    /// Extends Goods with quote state; Clone is the ICloneable member and rebuilds the order book
    /// so the copy does not share it with the source.
    /// </summary>
    public class QuoteGoods : Goods, ICloneable
    {
        /// <summary>
        /// The category decides GetDefaultFormat: Forex gets four decimals and every other category
        /// two, for values formatted through GetAbbreviated without an explicit format.
        /// </summary>
        public QuoteGoods(string exchangeCode, string goodsCode, QuoteCategoryType category) : base(exchangeCode, goodsCode)
        {
            Category = category;
        }

        /// <summary>
        /// Backing fields read directly by the derived ratio, color and display properties further
        /// down; writing one of them without going through its property setter sends no change
        /// notification, so bound displays keep the old text.
        /// </summary>
        private decimal _askPrice;
        private long _askVolume;
        private decimal _averagePrice;
        private decimal _bidPrice;
        private long _bidVolume;
        private decimal _currentPrice;
        private int _currentVolume;
        private DateTime _date;
        private int _dayAddPositions;
        private DateTime _deliveryDate;
        private string _exchangeName;
        private decimal _high;
        private int _inSize;
        private decimal _lastClose;
        private long _lastPositions;
        private decimal _lastSettlement;
        private decimal _low;
        private decimal _marketCapitalizations;
        private long _negotiableShares;
        private decimal _open;
        private int _outSize;
        private long _positions;
        private decimal _priceEarningRatio;
        private decimal _quantityRelativeRatio;
        private decimal _settlement;
        private string _sortName;
        private long _totalEquity;
        private decimal _totalTurnover;
        private long _totalVolume;
        private decimal _tradeTurnover;
        private decimal _turnoverRate;
        private long _volume;
        /// <summary>
        /// Not an input but the last ratio computed by the WeiBi getter; WeiBiColor reads this
        /// cached value.
        /// </summary>
        private decimal _weiBi;
        private bool _isSelected;
        private decimal _deliveryPrice;
        private Brush _nameColor;

        /// <summary>Gets the amplitude.</summary>
        public decimal Amplitude
        {
            // Day range relative to the previous settlement: High 105, Low 95 and LastSettlement
            // 100 give 0.1, shown by AmplitudeDisplay as 10.00%. With LastSettlement zero the
            // plain range is returned instead, so a range of 10 would be shown as 1,000.00%.
            get
            {
                if (_lastSettlement != 0)
                {
                    return (_high - _low) / _lastSettlement;
                }
                else
                {
                    return _high - _low;
                }
            }
        }

        /// <summary>Gets or sets the acquire price of the ask.</summary>
        public decimal AskPrice
        {
            get
            {
                return _askPrice;
            }

            set
            {
                // AskPriceDisplay and AskPriceColor are computed from _askPrice, so they are
                // notified after Set has stored the new value.
                Set(() => AskPrice, ref _askPrice, value);
                RaisePropertyChanged(() => AskPriceDisplay);
                RaisePropertyChanged(() => AskPriceColor);

                // Flipping the flag makes it change on every assignment, even when the price
                // itself is the same, so anything bound to IsAskPriceBorder reacts to each update
                // and not only to the first.
                IsAskPriceBorder = !IsAskPriceBorder;
            }
        }

        /// <summary>
        /// When null, FormatPrice falls back to F0, UpdateFrom rounds prices to whole numbers and
        /// IsShowQuote is false.
        /// </summary>
        public GoodsParameters GoodsParameters { get; set; }

        /// <summary>下盘式标识：
        /// 0=开空;
        /// 1=平多;
        /// 2=开多;
        /// 3=平空
        /// </summary>
        public int BidPattern { get; set; }

        /// <summary>Gets or sets the volume of the ask.</summary>
        public long AskVolume
        {
            get
            {
                return _askVolume;
            }

            set
            {
                Set(() => AskVolume, ref _askVolume, value);
                RaisePropertyChanged(() => AskVolumeDisplay);
            }
        }

        /// <summary>Gets or sets the averagePrice.</summary>
        public decimal AveragePrice
        {
            get
            {
                return _averagePrice;
            }

            set
            {
                // AveragePriceDisplay goes through GetAbbreviated, so it follows the category's
                // default format rather than FormatPrice.
                Set(() => AveragePrice, ref _averagePrice, value);
                RaisePropertyChanged(() => AveragePriceDisplay);
                RaisePropertyChanged(() => AveragePriceColor);
            }
        }

        /// <summary>Gets or sets the acquire price of the bid.</summary>
        public decimal BidPrice
        {
            get
            {
                return _bidPrice;
            }

            set
            {
                Set(() => BidPrice, ref _bidPrice, value);
                RaisePropertyChanged(() => BidPriceDisplay);
                RaisePropertyChanged(() => BidPriceColor);

                // Same toggle as AskPrice: each assignment flips IsBidPriceBorder whether or not
                // the price changed.
                IsBidPriceBorder = !IsBidPriceBorder;
            }
        }

        /// <summary>Gets or sets the volume of the bid.</summary>
        public long BidVolume
        {
            get
            {
                return _bidVolume;
            }

            set
            {
                Set(() => BidVolume, ref _bidVolume, value);
                RaisePropertyChanged(() => BidVolumeDisplay);
            }
        }

        /// <summary>Gets or sets the category.</summary>
        public QuoteCategoryType Category { get; set; }

        /// <summary>Gets or sets the current price.</summary>
        public decimal CurrentPrice
        {
            get
            {
                return _currentPrice;
            }

            set
            {
                // The current price feeds IncreasePercent, IncreaseValue and CurrentPriceColor, so
                // their display and color properties are notified here.
                Set(() => CurrentPrice, ref _currentPrice, value);
                RaisePropertyChanged(() => CurrentPriceDisplay);
                RaisePropertyChanged(() => IncreasePercentDisplay);
                RaisePropertyChanged(() => IncreaseValueDisplay);
                RaisePropertyChanged(() => IncreasePercentColor);
                RaisePropertyChanged(() => IncreaseValueColor);
                RaisePropertyChanged(() => CurrentPriceColor);
                RaisePropertyChanged(() => LastCloseDisplay);
                RaisePropertyChanged(() => AmplitudeDisplay);
                // As with bid and ask, the border flag flips on every assignment of the current
                // price.
                IsCurrentPriceBorder = !IsCurrentPriceBorder;
            }
        }

        /// <summary>Gets or sets the current volume.</summary>
        public int CurrentVolume
        {
            get
            {
                return _currentVolume;
            }

            set
            {
                Set(() => CurrentVolume, ref _currentVolume, value);
                RaisePropertyChanged(() => CurrentVolumeDisplay);
            }
        }

        /// <summary>Gets or sets the date.</summary>
        public DateTime Date
        {
            get
            {
                return _date;
            }

            set
            {
                // Date also serves as the freshness mark: UpdateFrom and UpdateFromDayQuote
                // compare incoming times with it before touching bid, ask, current price and the
                // book.
                Set(() => Date, ref _date, value);
                RaisePropertyChanged(() => DateDisplay);
            }
        }

        /// <summary>Gets or sets the day add positions.</summary>
        public int DayAddPositions
        {
            get
            {
                return _dayAddPositions;
            }

            set
            {
                Set(() => DayAddPositions, ref _dayAddPositions, value);
                RaisePropertyChanged(() => DayAddPositionsDisplay);
            }
        }

        /// <summary>Gets or sets the delivery date.</summary>
        public DateTime DeliveryDate
        {
            get
            {
                return _deliveryDate;
            }

            set
            {
                Set(() => DeliveryDate, ref _deliveryDate, value);
                RaisePropertyChanged(() => DeliveryDateDisplay);
            }
        }

        /// <summary>Gets the exchange.</summary>
        public string ExchangeName
        {
            get
            {
                // The stored name is passed through the base StringDisplay on each read rather
                // than returned as assigned.
                return StringDisplay(_exchangeName);
            }

            set
            {
                Set(() => ExchangeName, ref _exchangeName, value);
            }
        }

        /// <summary>Gets or sets the high.</summary>
        public decimal High
        {
            get
            {
                return _high;
            }

            set
            {
                // High changes AmplitudeDisplay as well as its own text and color; UpdateFrom and
                // UpdateWithoutCurPrice also raise High when CurrentPrice goes above it.
                Set(() => High, ref _high, value);
                RaisePropertyChanged(() => AmplitudeDisplay);
                RaisePropertyChanged(() => HighDisplay);
                RaisePropertyChanged(() => HighColor);
            }
        }

        /// <summary>Gets the increase percent.</summary>
        public decimal IncreasePercent
        {
            get
            {
                // Change as a fraction of LastSettlement: CurrentPrice 103 and LastSettlement 100
                // give 0.03, shown as 3.00%. With LastSettlement zero the plain difference is
                // returned; IncreasePercentDisplay prints a dash in that case, but
                // IncreasePercentColor still uses the value.
                if (_lastSettlement != 0)
                {
                    return (_currentPrice - _lastSettlement) / _lastSettlement;
                }
                else
                {
                    return _currentPrice - _lastSettlement;
                }
            }
        }

        /// <summary>Gets the increase value.</summary>
        public decimal IncreaseValue
        {
            get
            {
                // Absolute change against LastSettlement, not LastClose: 103 against 100 gives 3,
                // and the result is negative when the price is below the settlement.
                var result = _currentPrice - _lastSettlement;
                return result;
            }
        }

        /// <summary>Gets or sets the inventory of external market makers.</summary>
        public int InSize
        {
            get
            {
                return _inSize;
            }

            set
            {
                Set(() => InSize, ref _inSize, value);
                RaisePropertyChanged(() => InSizeDisplay);
            }
        }

        /// <summary>
        /// Plain field with no change notification; NameColor reads it, and UpdateNameColor is the
        /// method here that sets it.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; }
        }

        /// <summary>Gets or sets the last close.</summary>
        public decimal LastClose
        {
            get
            {
                return _lastClose;
            }

            set
            {
                // Besides its own text, LastClose notifies the amplitude and increase properties;
                // those compute from _lastSettlement, so this notification only makes bindings
                // re-read them.
                Set(() => LastClose, ref _lastClose, value);
                RaisePropertyChanged(() => LastCloseDisplay);
                RaisePropertyChanged(() => AmplitudeDisplay);
                RaisePropertyChanged(() => IncreasePercentDisplay);
                RaisePropertyChanged(() => IncreasePercentColor);
                RaisePropertyChanged(() => IncreaseValueDisplay);
                RaisePropertyChanged(() => IncreaseValueColor);
            }
        }

        /// <summary>Gets or sets the last positions.</summary>
        public long LastPositions
        {
            get
            {
                return _lastPositions;
            }

            set
            {
                Set(() => LastPositions, ref _lastPositions, value);
                RaisePropertyChanged(() => LastPositionsDisplay);
            }
        }

        /// <summary>Gets or sets the last settlement.</summary>
        public decimal LastSettlement
        {
            get
            {
                return _lastSettlement;
            }

            set
            {
                // LastSettlement is the reference for Amplitude, IncreasePercent, IncreaseValue
                // and the price colors; ClearQuote sets it from CurrentPrice when a session is
                // cleared.
                Set(() => LastSettlement, ref _lastSettlement, value);
                RaisePropertyChanged(() => LastSettlementDisplay);
                RaisePropertyChanged(() => LastCloseDisplay);
                RaisePropertyChanged(() => AmplitudeDisplay);
                RaisePropertyChanged(() => IncreasePercentDisplay);
                RaisePropertyChanged(() => IncreasePercentColor);
                RaisePropertyChanged(() => IncreaseValueDisplay);
                RaisePropertyChanged(() => IncreaseValueColor);
            }
        }

        /// <summary>Gets or sets the deliveryPrice.</summary>
        public decimal DeliveryPrice
        {
            get
            {
                return _deliveryPrice;
            }

            set
            {
                Set(() => DeliveryPrice, ref _deliveryPrice, value);
                RaisePropertyChanged(() => DeliveryPriceDisplay);
            }
        }

        /// <summary>Gets or sets the low.</summary>
        public decimal Low
        {
            get
            {
                return _low;
            }

            set
            {
                // UpdateFrom and UpdateWithoutCurPrice treat a Low of zero or below as unset and
                // replace it with the first non-negative current price.
                Set(() => Low, ref _low, value);
                RaisePropertyChanged(() => AmplitudeDisplay);
                RaisePropertyChanged(() => LowDisplay);
                RaisePropertyChanged(() => LowColor);
            }
        }

        /// <summary>Gets or sets the marketCapitalizations.</summary>
        public decimal MarketCapitalizations
        {
            get
            {
                return _marketCapitalizations;
            }

            set
            {
                Set(() => MarketCapitalizations, ref _marketCapitalizations, value);
                RaisePropertyChanged(() => MarketCapitalizationsDisplay);
            }
        }

        /// <summary>Gets or sets the negotiableShares.</summary>
        public long NegotiableShares
        {
            get
            {
                return _negotiableShares;
            }

            set
            {
                Set(() => NegotiableShares, ref _negotiableShares, value);
                RaisePropertyChanged(() => NegotiableSharesDisplay);
            }
        }

        /// <summary>Gets or sets the open.</summary>
        public decimal Open
        {
            get
            {
                return _open;
            }

            set
            {
                // UpdateWithoutCurPrice also fills Open from CurrentPrice when neither this quote
                // nor the incoming one has an opening price above zero.
                Set(() => Open, ref _open, value);
                RaisePropertyChanged(() => OpenDisplay);
                RaisePropertyChanged(() => OpenColor);
            }
        }

        /// <summary>Gets or sets the outSize.</summary>
        public int OutSize
        {
            get
            {
                return _outSize;
            }

            set
            {
                Set(() => OutSize, ref _outSize, value);
                RaisePropertyChanged(() => OutSizeDisplay);
            }
        }

        /// <summary>Gets or sets the volume of positions.</summary>
        public long Positions
        {
            get
            {
                return _positions;
            }

            set
            {
                // ClearQuote copies Positions into LastPositions before zeroing it.
                Set(() => Positions, ref _positions, value);
                RaisePropertyChanged(() => PositionsDisplay);
            }
        }

        /// <summary>Gets or sets the priceEarningRatio.</summary>
        public decimal PriceEarningRatio
        {
            get
            {
                return _priceEarningRatio;
            }

            set
            {
                Set(() => PriceEarningRatio, ref _priceEarningRatio, value);
                RaisePropertyChanged(() => PriceEarningRatioDisplay);
            }
        }

        /// <summary>Gets or sets the quantityRelativeRatio.</summary>
        public decimal QuantityRelativeRatio
        {
            get
            {
                return _quantityRelativeRatio;
            }

            set
            {
                Set(() => QuantityRelativeRatio, ref _quantityRelativeRatio, value);
                RaisePropertyChanged(() => QuantityRelativeRatioColor);
            }
        }

        /// <summary>Gets or sets the settlement.</summary>
        public decimal Settlement
        {
            get
            {
                return _settlement;
            }

            set
            {
                // Settlement is the current session's value, separate from LastSettlement used for
                // colors and increases, and it is shown through GetAbbreviated rather than
                // FormatPrice.
                Set(() => Settlement, ref _settlement, value);
                RaisePropertyChanged(() => SettlementDisplay);
            }
        }

        /// <summary>Gets the sortName.</summary>
        public string SortName
        {
            get
            {
                // Passed through StringDisplay on read, like ExchangeName.
                return StringDisplay(_sortName);
            }

            set
            {
                Set(() => SortName, ref _sortName, value);
            }
        }

        /// <summary>Gets or sets the totalEquity.</summary>
        public long TotalEquity
        {
            get
            {
                return _totalEquity;
            }

            set
            {
                Set(() => TotalEquity, ref _totalEquity, value);
                RaisePropertyChanged(() => TotalEquityDisplay);
            }
        }

        /// <summary>Gets or sets the totalTurnover.</summary>
        public decimal TotalTurnover
        {
            get
            {
                return _totalTurnover;
            }

            set
            {
                Set(() => TotalTurnover, ref _totalTurnover, value);
                RaisePropertyChanged(() => TotalTurnoverDisplay);
            }
        }

        /// <summary>Gets or sets the total volume.</summary>
        public long TotalVolume
        {
            get
            {
                return _totalVolume;
            }

            set
            {
                Set(() => TotalVolume, ref _totalVolume, value);
                RaisePropertyChanged(() => TotalVolumeDisplay);
            }
        }

        /// <summary>Gets or sets the tradeTurnover.</summary>
        public decimal TradeTurnover
        {
            get
            {
                return _tradeTurnover;
            }

            set
            {
                Set(() => TradeTurnover, ref _tradeTurnover, value);
                RaisePropertyChanged(() => TradeTurnoverDisplay);
            }
        }

        /// <summary>Gets or sets the turnoverRate.</summary>
        public decimal TurnoverRate
        {
            get
            {
                return _turnoverRate;
            }

            set
            {
                Set(() => TurnoverRate, ref _turnoverRate, value);
                RaisePropertyChanged(() => TurnoverRateDisplay);
            }
        }

        /// <summary>Gets or sets the volume.</summary>
        public long Volume
        {
            get
            {
                return _volume;
            }

            set
            {
                Set(() => Volume, ref _volume, value);
                RaisePropertyChanged(() => VolumeDisplay);
            }
        }

        /// <summary>Gets the weiBi.</summary>
        public decimal WeiBi
        {
            get
            {
                // Sums bid and ask volumes over the levels both books have, five each unless the
                // arrays were replaced. Example: bid volumes 30 and 20 and an ask volume of 10,
                // other levels zero, give a total of 60 and a WeiCha of 40, so WeiBi is 40 / 60 *
                // 100, about 66.67.
                decimal result = 0;
                for (int i = 0; i < BidList.Length && i < AskList.Length; i++)
                {
                    result += BidList[i].Volume + AskList[i].Volume;
                }
                // An empty book returns 100 without touching _weiBi, so WeiBiColor keeps the color
                // of the last ratio computed from a non-empty book.
                if (result == 0)
                {
                    return 100M;
                }
                // The result is cached in _weiBi for WeiBiColor. WeiBi or WeiBiDisplay therefore
                // has to be read before WeiBiColor reflects the current book.
                _weiBi = WeiCha / result * 100M;
                return _weiBi;
            }
        }

        /// <summary>Gets the weiCha.</summary>
        public decimal WeiCha
        {
            get
            {
                // Bid volume minus ask volume summed over the common levels: bids of 30 and 20
                // against an ask of 10 give 40. A heavier ask side gives a negative result, which
                // WeiChaColor paints with DecBrush.
                decimal result = 0;
                for (int i = 0; i < BidList.Length && i < AskList.Length; i++)
                {
                    result += BidList[i].Volume - AskList[i].Volume;
                }
                return result;
            }
        }
        /// <summary>
        /// Each instance starts with five empty Commission levels per side. UpdateFrom,
        /// UpdateFromDayQuote and ClearQuote index levels 0 to 4 directly, so an array assigned
        /// through BidList or AskList needs at least five entries.
        /// </summary>
        private Commission[] _bidList = new Commission[]{new Commission(),
                                                        new Commission(),
                                                        new Commission(),
                                                        new Commission(),
                                                        new Commission()};
        private Commission[] _askList = new Commission[]{new Commission(),
                                                        new Commission(),
                                                        new Commission(),
                                                        new Commission(),
                                                        new Commission()};
        /// <summary>
        /// 委买
        /// </summary>
        public Commission[] BidList
        {
            get
            {
                return _bidList;
            }

            set
            {
                // Replaces the array reference without copying or notifying; the new array stays
                // shared with whoever supplied it.
                this._bidList = value;
            }
        }
        /// <summary>
        /// 委卖
        /// </summary>
        public Commission[] AskList
        {
            get
            {
                return _askList;
            }

            set
            {
                // Same as BidList: the supplied array is kept by reference, with no length check.
                this._askList = value;
            }
        }

        public Commission GetBidOrAsk(bool isAsk, int level)
        {
            // Levels are one-based: level 1 maps to index 0. Level 0 or a negative level gives
            // null, and level 6 on a five-entry book also gives null.
            level--;
            if (level < 0)
            {
                return null;
            }
            // isAsk picks the side, and the bounds check uses that side's own length, since the
            // two arrays can differ after one is replaced.
            if (isAsk)
            {
                if (level >= AskList.Length)
                {
                    return null;
                }
                return AskList[level];
            }
            else
            {
                if (level >= BidList.Length)
                {
                    return null;
                }
                return BidList[level];
            }
        }

        /// <summary>Gets the abbreviated.</summary>
        /// <param name="aVal">The a value.</param>
        /// <param name="formatString">The format string.</param>
        /// <returns></returns>
        public string GetAbbreviated(double aVal, string formatString = "")
        {
            // 应用缩写
            if (aVal.Equals(0))
            {
                // Zero yields DefaultString rather than a formatted 0, so volumes, turnovers and
                // ratios with no data all show that same placeholder.
                return DefaultString;
            }

            // The magnitude decides the unit while aVal keeps its sign in the output, so
            // -250,000,000 is abbreviated like 250,000,000 but printed negative.
            var val = Math.Abs(aVal);
            // An empty or blank formatString falls back to GetDefaultFormat, two decimals or four
            // for Forex; callers pass N0 to get whole numbers with group separators.
            string valFormat = GetDefaultFormat();
            if (!string.IsNullOrWhiteSpace(formatString))
            {
                valFormat = formatString;
            }
            string outVal = aVal.ToString(valFormat);
            // Above 99,999,999 the value is divided by 100,000,000 and given the
            // Domain_OneHundredmillion suffix: 123,456,789 becomes 1.23 followed by that suffix.
            // The requested format is ignored in this branch.
            if (val > 99999999)
            {
                var n = aVal / 100000000;
                outVal = n.ToString("#0.00") + Zalrilia_Resource.Domain_OneHundredmillion;
            }
            else if (val > 9999999)
            {
                // From 10,000,000 to 99,999,999 the divisor is 10,000,000, with the
                // Models_TenMillion suffix: 25,000,000 becomes 2.50 followed by it. Smaller
                // magnitudes keep the plain formatted text from above.
                outVal = (aVal / 10000000).ToString("#0.00") + Zalrilia_Resource.Models_TenMillion;
            }
            return outVal;
        }

        /// <summary>Updates from.</summary>
        /// <param name="item">The item.</param>
        public void UpdateFrom(QuoteGoods item)
        {
            // HqExchFigures is the number of decimals prices are rounded to; without
            // GoodsParameters it is 0 and every rounded price becomes a whole number. With 2, a
            // price of 3.145 rounds away from zero to 3.15.
            int exchFigures = GoodsParameters != null ? GoodsParameters.HqExchFigures : 0;
            // A zero LastClose in the incoming snapshot counts as absent, so the stored close
            // survives partial updates.
            if (item.LastClose != 0)
            {
                // The comparison uses the unrounded incoming value. When it has more decimals than
                // exchFigures it never equals the stored rounded price, so the setter runs again
                // on every call.
                if (!LastClose.Equals(item.LastClose))
                {
                    LastClose = Math.Round(item.LastClose, exchFigures, MidpointRounding.AwayFromZero);
                }
            }
            // Bid, ask, current price and the book are taken only from a snapshot whose Date is
            // not older than the stored one, so an older tick arriving late cannot overwrite newer
            // prices.
            if (item.Date >= this.Date)
            {
                // Bid and ask are copied even when zero, unlike CurrentPrice and the later fields,
                // so an emptied side of the market does replace the stored price.
                if (!BidPrice.Equals(item.BidPrice))
                {
                    BidPrice = Math.Round(item.BidPrice, exchFigures, MidpointRounding.AwayFromZero);
                }
                if (!AskPrice.Equals(item.AskPrice))
                {
                    AskPrice = Math.Round(item.AskPrice, exchFigures, MidpointRounding.AwayFromZero);
                }
                if (item.CurrentPrice != 0)
                {
                    if (!CurrentPrice.Equals(item.CurrentPrice))
                    {
                        CurrentPrice = Math.Round(item.CurrentPrice, exchFigures, MidpointRounding.AwayFromZero);
                    }
                }

                // Each level is compared with Commission.Equals. When it differs, the incoming
                // object itself is stored, so this quote and item then share that Commission, and
                // setting LastSettlement on it also changes the object item holds. The incoming
                // arrays need at least five entries.
                if (!item.BidList[0].Equals(BidList[0]))
                {
                    BidList[0] = item.BidList[0];
                    BidList[0].LastSettlement = this.LastSettlement;
                }
                if (!item.BidList[1].Equals(BidList[1]))
                {
                    BidList[1] = item.BidList[1];
                    BidList[1].LastSettlement = this.LastSettlement;
                }
                if (!item.BidList[2].Equals(BidList[2]))
                {
                    BidList[2] = item.BidList[2];
                    BidList[2].LastSettlement = this.LastSettlement;
                }
                if (!item.BidList[3].Equals(BidList[3]))
                {
                    BidList[3] = item.BidList[3];
                    BidList[3].LastSettlement = this.LastSettlement;
                }
                if (!item.BidList[4].Equals(BidList[4]))
                {
                    BidList[4] = item.BidList[4];
                    BidList[4].LastSettlement = this.LastSettlement;
                }

                // The ask levels are handled exactly like the bid levels, each replaced level
                // receiving this quote's LastSettlement.
                if (!item.AskList[0].Equals(AskList[0]))
                {
                    AskList[0] = item.AskList[0];
                    AskList[0].LastSettlement = this.LastSettlement;
                }
                if (!item.AskList[1].Equals(AskList[1]))
                {
                    AskList[1] = item.AskList[1];
                    AskList[1].LastSettlement = this.LastSettlement;
                }
                if (!item.AskList[2].Equals(AskList[2]))
                {
                    AskList[2] = item.AskList[2];
                    AskList[2].LastSettlement = this.LastSettlement;
                }
                if (!item.AskList[3].Equals(AskList[3]))
                {
                    AskList[3] = item.AskList[3];
                    AskList[3].LastSettlement = this.LastSettlement;
                }
                if (!item.AskList[4].Equals(AskList[4]))
                {
                    AskList[4] = item.AskList[4];
                    AskList[4].LastSettlement = this.LastSettlement;
                }
            }
            // Date is taken from item even when the guard above rejected the item as older, so
            // after such a call the stored Date moves back to the older time.
            Date = item.Date;
            // From here on a zero in the incoming snapshot means no data and leaves the stored
            // value alone, so a real zero cannot be applied through this method; ClearQuote is the
            // reset path.
            if (item.Open != 0)
            {
                if (!Open.Equals(item.Open))
                {
                    Open = Math.Round(item.Open, exchFigures, MidpointRounding.AwayFromZero);
                }
            }
            if (item.High != 0)
            {
                if (!High.Equals(item.High))
                {
                    High = Math.Round(item.High, exchFigures, MidpointRounding.AwayFromZero);
                }
            }
            if (item.Low != 0)
            {
                if (!Low.Equals(item.Low))
                {
                    Low = Math.Round(item.Low, exchFigures, MidpointRounding.AwayFromZero);
                }
            }
            //持仓和持仓增量
            if (item.Positions != 0)
            {
                // Positions, the volumes and the stock fields below are copied without rounding,
                // and so is AveragePrice.
                if (!this.Positions.Equals(item.Positions))
                {
                    Positions = item.Positions;
                }
            }
            if (item.CurrentVolume != 0)
            {
                if (!CurrentVolume.Equals(item.CurrentVolume))
                {
                    CurrentVolume = item.CurrentVolume;
                }
            }
            if (item.TotalVolume != 0)
            {
                if (!TotalVolume.Equals(item.TotalVolume))
                {
                    TotalVolume = item.TotalVolume;
                }
            }
            if (item.BidVolume != 0)
            {
                if (!BidVolume.Equals(item.BidVolume))
                {
                    BidVolume = item.BidVolume;
                }
            }
            if (item.AskVolume != 0)
            {
                if (!AskVolume.Equals(item.AskVolume))
                {
                    AskVolume = item.AskVolume;
                }
            }
            if (item.DayAddPositions != 0)
            {
                if (!DayAddPositions.Equals(item.DayAddPositions))
                {
                    DayAddPositions = item.DayAddPositions;
                }
            }

            #region "股票相关"

            // The stock fields follow the same rule: a value is copied only when it is non-zero
            // and differs from the stored one.
            if (item.TradeTurnover != 0)
            {
                if (!TradeTurnover.Equals(item.TradeTurnover))
                {
                    TradeTurnover = item.TradeTurnover;
                }
            }
            if (item.AveragePrice != 0)
            {
                if (!AveragePrice.Equals(item.AveragePrice))
                {
                    AveragePrice = item.AveragePrice;
                }
            }
            if (item.QuantityRelativeRatio != 0)
            {
                if (!QuantityRelativeRatio.Equals(item.QuantityRelativeRatio))
                {
                    QuantityRelativeRatio = item.QuantityRelativeRatio;
                }
            }
            if (item.TurnoverRate != 0)
            {
                if (!TurnoverRate.Equals(item.TurnoverRate))
                {
                    TurnoverRate = item.TurnoverRate;
                }
            }
            if (item.PriceEarningRatio != 0)
            {
                if (!PriceEarningRatio.Equals(item.PriceEarningRatio))
                {
                    PriceEarningRatio = item.PriceEarningRatio;
                }
            }
            if (item.NegotiableShares != 0)
            {
                if (!NegotiableShares.Equals(item.NegotiableShares))
                {
                    NegotiableShares = item.NegotiableShares;
                }
            }
            if (item.MarketCapitalizations != 0)
            {
                if (!MarketCapitalizations.Equals(item.MarketCapitalizations))
                {
                    MarketCapitalizations = item.MarketCapitalizations;
                }
            }
            if (item.TotalEquity != 0)
            {
                if (!TotalEquity.Equals(item.TotalEquity))
                {
                    TotalEquity = item.TotalEquity;
                }
            }

            if (item.InSize != 0)
            {
                if (!InSize.Equals(item.InSize))
                {
                    InSize = item.InSize;
                }
            }
            if (item.OutSize != 0)
            {
                if (!OutSize.Equals(item.OutSize))
                {
                    OutSize = item.OutSize;
                }
            } //外盘

            if (item.NegotiableShares != 0)
            {
                if (!NegotiableShares.Equals(item.NegotiableShares))
                {
                    NegotiableShares = item.NegotiableShares;
                }
            } //流通股本
            if (item.MarketCapitalizations != 0)
            {
                if (!MarketCapitalizations.Equals(item.MarketCapitalizations))
                {
                    MarketCapitalizations = item.MarketCapitalizations;
                }
            } //流通市值
            if (item.TotalEquity != 0)
            {
                if (!TotalEquity.Equals(item.TotalEquity))
                {
                    TotalEquity = item.TotalEquity;
                }
            } //总股本
            #endregion 股票相关

            // After the merge, High and Low are widened to include CurrentPrice even if the
            // snapshot's own High and Low lag behind it: High 10, Low 8 and CurrentPrice 10.5
            // raise High to 10.5.
            if ((CurrentPrice >= 0) && (CurrentPrice > High))
            {
                High = CurrentPrice;
            }

            // A Low of zero or below is treated as unset and replaced by the current price, so the
            // first price of a session becomes the low; with CurrentPrice also zero, Low stays
            // zero.
            if (CurrentPrice >= 0)
            {
                if ((CurrentPrice < Low) || (Low <= 0))
                {
                    Low = CurrentPrice;
                }
            }
        }

        /// <summary>
        /// Keeps the range and open consistent with the price already stored; of item it reads only
        /// Open.
        /// </summary>
        public void UpdateWithoutCurPrice(QuoteGoods item)
        {
            if ((CurrentPrice >= 0) && (CurrentPrice > High))
            {
                High = CurrentPrice;
            }

            if (CurrentPrice >= 0)
            {
                if ((CurrentPrice < Low) || (Low <= 0))
                {
                    Low = CurrentPrice;
                }
            }

            // Open is filled from CurrentPrice only when both this quote and item lack a positive
            // opening price. If item has one, Open stays as it is, because item.Open itself is not
            // copied.
            if (Open <= 0 && item.Open <= 0)
            {
                Open = CurrentPrice;
            }
        }

        /// <summary>Updates the name color.</summary>
        /// <param name="isSelected">If true, is selected.</param>
        public void UpdateNameColor(bool isSelected)
        {
            // Only the flag changes, and IsSelected raises no notification, so a bound NameColor
            // is re-read only when something else triggers it.
            IsSelected = isSelected;
        }

        /// <summary>
        /// Looks a resource up by key at call time, with no caching, so every brush property below
        /// repeats the lookup on each read.
        /// </summary>
        internal T GetFromeResource<T>(string resourceName) where T : class
        {
            try
            {
                // TryFindResource returns null for a missing key. A resource of another type makes
                // the cast throw, and so does a null Application.Current; both end in the catch,
                // so callers get null for any failure.
                var findResult = (T)Application.Current.TryFindResource(resourceName);
                return findResult == null ? (T)default(T) : findResult;
            }
            catch
            {
                return (T)default(T);
            }
        }

        /// <summary>
        /// Loads a DayQuote wholesale: unlike UpdateFrom, values are assigned without rounding and
        /// without skipping zeros, and the book's existing Commission objects are updated in place
        /// rather than replaced.
        /// </summary>
        public void UpdateFromDayQuote(Zalrilia.Quote.DayQuote dayQuote)
        {
            // A null quote leaves everything unchanged.
            if (dayQuote == null)
            {
                return;
            }
            // LastClose is set before the freshness check, so even an older DayQuote updates it.
            this.LastClose = dayQuote.PreClose;

            // Prices and book are applied only when LastTime is not older than the stored Date;
            // the fields after this block are assigned in either case.
            if (dayQuote.LastTime >= Date)
            {
                AskPrice = dayQuote.Ask;
                AskVolume = dayQuote.AskVolume;
                BidPrice = dayQuote.Bid;
                BidVolume = dayQuote.BidVolume;
                CurrentPrice = dayQuote.Last;
                // Level 0 of each side repeats the top bid and ask also stored in BidPrice and
                // AskPrice; levels 1 to 4 come from the numbered fields.
                BidList[0].Price = dayQuote.Bid;
                BidList[1].Price = dayQuote.Bid2;
                BidList[2].Price = dayQuote.Bid3;
                BidList[3].Price = dayQuote.Bid4;
                BidList[4].Price = dayQuote.Bid5;
                AskList[0].Price = dayQuote.Ask;
                AskList[1].Price = dayQuote.Ask2;
                AskList[2].Price = dayQuote.Ask3;
                AskList[3].Price = dayQuote.Ask4;
                AskList[4].Price = dayQuote.Ask5;
                //买卖盘委托量
                BidList[0].Volume = dayQuote.BidVolume;
                BidList[1].Volume = dayQuote.BidVolume2;
                BidList[2].Volume = dayQuote.BidVolume3;
                BidList[3].Volume = dayQuote.BidVolume4;
                BidList[4].Volume = dayQuote.BidVolume5;
                AskList[0].Volume = dayQuote.AskVolume;
                AskList[1].Volume = dayQuote.AskVolume2;
                AskList[2].Volume = dayQuote.AskVolume3;
                AskList[3].Volume = dayQuote.AskVolume4;
                AskList[4].Volume = dayQuote.AskVolume5;
            }

            CurrentVolume = dayQuote.LastVolume;
            // Date is overwritten with LastTime after the check, so the next call compares against
            // this quote's time.
            Date = dayQuote.LastTime;
            High = dayQuote.Highest;
            Low = dayQuote.Lowest;
            Open = dayQuote.Opened;
            // Positions comes from PreHoldVolume, and LastSettlement is not touched here, so
            // colors keep comparing against whatever settlement was set before.
            Positions = dayQuote.PreHoldVolume;
            Settlement = dayQuote.Settle;

            TotalTurnover = dayQuote.TotalTurnover;
            TotalVolume = dayQuote.TotalVolume;
        }

        /// <summary>
        /// 将报价清理干净
        /// </summary>
        public void ClearQuote()
        {
            // The order matters: LastClose and LastSettlement take CurrentPrice before it is
            // zeroed, so the next session is compared against the last traded price. Moving
            // CurrentPrice = 0 above these lines would set both to zero.
            LastClose = CurrentPrice;
            LastSettlement = CurrentPrice;
            // Fields not reset here, such as Date, DayAddPositions, AveragePrice, InSize, OutSize
            // and the stock ratios, keep their values.
            AskPrice = 0;
            AskVolume = 0;
            BidPrice = 0;
            BidVolume = 0;
            CurrentPrice = 0;
            CurrentVolume = 0;
            High = 0;
            Low = 0;
            Open = 0;
            Settlement = 0;
            TotalTurnover = 0;
            TotalVolume = 0;

            // LastPositions must likewise be read from Positions before Positions is reset.
            LastPositions = Positions;
            Positions = 0;
            // Book levels are zeroed in place. A Commission that UpdateFrom took over from another
            // quote is shared, so that other quote's level is cleared too.
            BidList[0].Price = 0;
            BidList[1].Price = 0;
            BidList[2].Price = 0;
            BidList[3].Price = 0;
            BidList[4].Price = 0;
            AskList[0].Price = 0;
            AskList[1].Price = 0;
            AskList[2].Price = 0;
            AskList[3].Price = 0;
            AskList[4].Price = 0;
            //买卖盘委托量
            BidList[0].Volume = 0;
            BidList[1].Volume = 0;
            BidList[2].Volume = 0;
            BidList[3].Volume = 0;
            BidList[4].Volume = 0;
            AskList[0].Volume = 0;
            AskList[1].Volume = 0;
            AskList[2].Volume = 0;
            AskList[3].Volume = 0;
            AskList[4].Volume = 0;
        }

        /// <summary>Gets the brush.</summary>
        /// <param name="source">The source.</param>
        /// <param name="destination">The destination.</param>
        /// <returns></returns>
        private Brush GetBrush(decimal source, decimal destination)
        {
            // A zero source counts as no data and gets DefaultBrush, so a missing price is not
            // painted as a drop.
            if (source == 0)
            {
                return DefaultBrush;
            }
            else if (source > destination)
            {
                // An ask of 101 against a LastSettlement of 100 gets AscBrush, 99 gets DecBrush
                // and exactly 100 gets DefaultBrush. With a reference of zero, any positive value
                // counts as above.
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

        /// <summary>Gets the default format.</summary>
        /// <returns></returns>
        public string GetDefaultFormat()
        {
            // Only Forex gets four decimals; every other category uses two.
            if (Category == QuoteCategoryType.Forex)
            {
                return "#0.0000";
            }
            return "#0.00";
        }

        /// <summary>
        /// The clone gets its own BidList and AskList arrays holding copies of the Commission
        /// objects, so updating or clearing either quote leaves the other's book as it was.
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone copies every field, references included, so GoodsParameters and the
            // other reference-typed members stay shared between the clone and this quote; only the
            // two book arrays are rebuilt below.
            QuoteGoods goods = base.MemberwiseClone() as QuoteGoods;
            if (goods == null)
            {
                return null;
            }
            goods.BidList = Array.ConvertAll(this.BidList, c => c.Clone());
            goods.AskList = Array.ConvertAll(this.AskList, c => c.Clone());

            return goods;
        }
        #region Brushes

        /// <summary>Gets the color of the ask price.</summary>
        public Brush AskPriceColor
        {
            get
            {
                // Price colors compare against LastSettlement, not LastClose.
                return GetBrush(_askPrice, _lastSettlement);
            }
        }

        /// <summary>Gets the display ask volume.</summary>
        public string AskVolumeDisplay
        {
            get
            {
                // N0 gives whole numbers with the current culture's group separator below ten
                // million, such as 12,345, and the abbreviated form above that.
                return GetAbbreviated(_askVolume, "N0");
            }
        }

        /// <summary>Gets the color of the average price.</summary>
        public Brush AveragePriceColor
        {
            get
            {
                return GetBrush(_averagePrice, _lastSettlement);
            }
        }

        /// <summary>Gets the color of the bid price.</summary>
        public Brush BidPriceColor
        {
            get
            {
                return GetBrush(_bidPrice, _lastSettlement);
            }
        }

        /// <summary>Gets the color of the current price.</summary>
        public Brush CurrentPriceColor
        {
            get
            {
                return GetBrush(_currentPrice, _lastSettlement);
            }
        }

        /// <summary>Gets the default color.</summary>
        public Brush DefaultColor
        {
            get
            {
                return DefaultBrush;
            }
        }
        public bool IsShowQuote
        {
            get
            {
                // True exactly when GoodsParameters has been assigned.
                if (this.GoodsParameters == null)
                {
                    return false;
                }
                return true;
            }
        }
        private Brush AscBrush
        {
            get
            {
                // Looked up on every read; if the key is missing from the application resources,
                // this returns null.
                return GetFromeResource<Brush>("ZalriliaBrush103");
            }
        }

        private Brush DecBrush
        {
            get
            {
                return GetFromeResource<Brush>("ZalriliaBrush104");
            }
        }

        private Brush DefaultBrush
        {
            get
            {
                return GetFromeResource<Brush>("ZalriliaBrush10");
            }
        }

        /// <summary>Gets the color of the high.</summary>
        public Brush HighColor
        {
            get
            {
                return GetBrush(_high, _lastSettlement);
            }
        }

        /// <summary>
        /// Gets the increase percent color.
        /// </summary>
        public Brush IncreasePercentColor
        {
            get
            {
                // Compares with zero because IncreasePercent is already a change; with
                // LastSettlement zero it is colored by the raw difference.
                return GetBrush(IncreasePercent, 0);
            }
        }

        /// <summary>
        /// Gets the increase value color.
        /// </summary>
        public Brush IncreaseValueColor
        {
            get
            {
                return GetBrush(IncreaseValue, 0);
            }
        }

        /// <summary>Gets the in size color.</summary>
        public Brush InSizeColor
        {
            get
            {
                // Any non-zero InSize, whatever its sign, is painted with DecBrush; OutSizeColor
                // mirrors this with AscBrush.
                if (_inSize == 0)
                {
                    return DefaultBrush;
                }
                else
                {
                    return DecBrush;
                }
            }
        }

        /// <summary>Gets the color of the low.</summary>
        public Brush LowColor
        {
            get
            {
                return GetBrush(_low, _lastSettlement);
            }
        }

        public Brush NameColor
        {
            get
            {
                // The brush is chosen from IsSelected on each read, by resource key.
                if (IsSelected)
                {
                    return GetFromeResource<SolidColorBrush>("NameSelectedBrush");
                }
                else
                {
                    return GetFromeResource<SolidColorBrush>("NameDefaultBrush");
                }
            }
            set
            {
                Set(() => NameColor, ref _nameColor, value);

            }
        }
        /// <summary>Gets the color of the open.</summary>
        public Brush OpenColor
        {
            get
            {
                return GetBrush(_open, _lastSettlement);
            }
        }

        /// <summary>Gets the color of the outSize.</summary>
        public Brush OutSizeColor
        {
            get
            {
                if (_outSize == 0)
                {
                    return DefaultBrush;
                }
                else
                {
                    return AscBrush;
                }
            }
        }

        /// <summary>Gets the color of the quantity relative ratio.</summary>
        public Brush QuantityRelativeRatioColor
        {
            get
            {
                return GetBrush(_quantityRelativeRatio, 0);
            }
        }

        /// <summary>Gets the color of the wei bi.</summary>
        public Brush WeiBiColor
        {
            get
            {
                // Reads the _weiBi cache, not WeiBi, so it shows the color of the last ratio WeiBi
                // computed.
                return GetBrush(_weiBi, 0);
            }
        }

        /// <summary>Gets the wei cha color.</summary>
        public Brush WeiChaColor
        {
            get
            {
                // Computed from the book on each read, so unlike WeiBiColor it needs no earlier
                // call.
                return GetBrush(WeiCha, 0);
            }
        }

        /// <summary>
        /// The price setters toggle these flags instead of setting them, so their value alternates
        /// with each price assignment.
        /// </summary>
        private bool _isAskPriceBorder;
        /// <summary>卖价Border变化状态</summary>
        public bool IsAskPriceBorder
        {
            get { return _isAskPriceBorder; }
            set
            {
                Set(() => IsAskPriceBorder, ref _isAskPriceBorder, value);
            }
        }
        private bool _isCurrentPriceBorder;
        /// <summary>最新价Border变化状态</summary>
        public bool IsCurrentPriceBorder
        {
            get { return _isCurrentPriceBorder; }
            set
            {

                Set(() => IsCurrentPriceBorder, ref _isCurrentPriceBorder, value);
            }
        }

        private bool _isBidPriceBorder;
        /// <summary>买价Border变化状态</summary>
        public bool IsBidPriceBorder
        {
            get { return _isBidPriceBorder; }
            set
            {
                Set(() => IsBidPriceBorder, ref _isBidPriceBorder, value);
            }
        }
        #endregion Brushes

        #region Displayer

        /// <summary>Gets the amplitude display.</summary>
        public string AmplitudeDisplay
        {
            get
            {
                // P2 multiplies by 100 and adds the percent sign: 0.1 becomes 10.00%, with spacing
                // and separators following the current culture.
                return Amplitude.ToString("P2");
            }
        }

        /// <summary>Gets the display ask price.</summary>
        public string AskPriceDisplay
        {
            get
            {
                // A zero or negative ask shows a dash; CurrentPriceDisplay has no such check and
                // prints zero.
                if (_askPrice <= 0)
                {
                    return "-";
                }
                return _askPrice.ToString(FormatPrice);
            }
        }

        /// <summary>Gets the display average price.</summary>
        public string AveragePriceDisplay
        {
            get
            {
                // Goes through GetAbbreviated, so zero shows DefaultString, and other values use
                // GetDefaultFormat rather than FormatPrice.
                return GetAbbreviated((double)_averagePrice);
            }
        }

        /// <summary>Gets the display bi price.</summary>
        public string BidPriceDisplay
        {
            get
            {
                if (_bidPrice <= 0)
                {
                    return "-";
                }
                return _bidPrice.ToString(FormatPrice);
            }
        }

        /// <summary>Gets the display bid volume.</summary>
        public string BidVolumeDisplay
        {
            get
            {
                return GetAbbreviated(_bidVolume, "N0");
            }
        }

        /// <summary>Gets the display current price.</summary>
        public string CurrentPriceDisplay
        {
            get
            {
                return _currentPrice.ToString(FormatPrice);
            }
        }

        /// <summary>Gets the display current volume.</summary>
        public string CurrentVolumeDisplay
        {
            get
            {
                return GetAbbreviated(_currentVolume, "N0");
            }
        }

        /// <summary>Gets the date display.</summary>
        public string DateDisplay
        {
            get
            {
                // DateTime.MinValue is the field's default before any update and shows
                // DefaultString; otherwise only the time of day is shown.
                if (_date == DateTime.MinValue)
                {
                    return DefaultString;
                }
                return _date.ToString("HH:mm:ss");
            }
        }

        /// <summary>Gets the display day add positions.</summary>
        public string DayAddPositionsDisplay
        {
            get
            {
                return GetAbbreviated(_dayAddPositions, "N0");
            }
        }

        /// <summary>Gets the delivery date display.</summary>
        public string DeliveryDateDisplay
        {
            get
            {
                // Always formatted, so an unset delivery date prints as 00010101.
                return _deliveryDate.ToString("yyyyMMdd");
            }
        }

        /// <summary>Gets the high display.</summary>
        public string HighDisplay
        {
            get
            {
                return _high.ToString(FormatPrice);
            }
        }

        /// <summary>Gets the increase percent display.</summary>
        public string IncreasePercentDisplay
        {
            get
            {
                // A dash whenever either price is zero or negative, which also keeps the non-ratio
                // fallback of IncreasePercent off the screen.
                if (_currentPrice <= 0 || this.LastSettlement <= 0)
                {
                    return "-";
                }
                return IncreasePercent.ToString("P2");
            }
        }

        /// <summary>Gets the display in size.</summary>
        public string InSizeDisplay
        {
            get
            {
                // An empty format means GetDefaultFormat, so a count of 1500 shows as 1500.00, or
                // 1500.0000 for Forex.
                return GetAbbreviated(_inSize, "");
            }
        }

        /// <summary>Gets the last close display.</summary>
        public string LastCloseDisplay
        {
            get
            {
                return _lastClose.ToString(FormatPrice);
            }
        }

        /// <summary>
        /// Gets the increase value display.
        /// </summary>
        public string IncreaseValueDisplay
        {
            get
            {
                if (_currentPrice <= 0 || this.LastSettlement <= 0)
                {
                    return "-";
                }
                // Same dash rule as IncreasePercentDisplay; the value uses FormatPrice, so 3 with
                // two figures shows as 3.00.
                return IncreaseValue.ToString(FormatPrice);
            }
        }

        /// <summary>Gets the last positions display.</summary>
        public string LastPositionsDisplay
        {
            get
            {
                return GetAbbreviated(_lastPositions, "");
            }
        }

        /// <summary>Gets the last settlement display.</summary>
        public string LastSettlementDisplay
        {
            get
            {
                return _lastSettlement.ToString(FormatPrice);
            }
        }

        /// <summary>Gets the low display.</summary>
        public string LowDisplay
        {
            get
            {
                return _low.ToString(FormatPrice);
            }
        }

        /// <summary>Gets the display market capitalizations.</summary>
        public string MarketCapitalizationsDisplay
        {
            get
            {
                // The decimal is cast to double for GetAbbreviated; above the thresholds only two
                // decimals of the scaled value are shown.
                return GetAbbreviated((double)_marketCapitalizations);
            }
        }

        /// <summary>Gets the display negotiable shares.</summary>
        public string NegotiableSharesDisplay
        {
            get
            {
                return GetAbbreviated(_negotiableShares, "");
            }
        }

        /// <summary>Gets the open display.</summary>
        public string OpenDisplay
        {
            get
            {
                return _open.ToString(FormatPrice);
            }
        }

        /// <summary>Gets the deliveryPrice display.</summary>
        public string DeliveryPriceDisplay
        {
            get
            {
                return _deliveryPrice.ToString(FormatPrice);
            }
        }

        /// <summary>Gets the display out size.</summary>
        public string OutSizeDisplay
        {
            get
            {
                return GetAbbreviated(_outSize, "");
            }
        }

        /// <summary>Gets the position's display string.</summary>
        public string PositionsDisplay
        {
            get
            {
                return GetAbbreviated(_positions, "N0");
            }
        }

        /// <summary>Gets the display price earning ratio.</summary>
        public string PriceEarningRatioDisplay
        {
            get
            {
                return GetAbbreviated((double)_priceEarningRatio);
            }
        }

        /// <summary>Gets the display settlement.</summary>
        public string SettlementDisplay
        {
            get
            {
                return GetAbbreviated((double)_settlement);
            }
        }

        /// <summary>Gets the display total equity.</summary>
        public string TotalEquityDisplay
        {
            get
            {
                // The long converts to double, and without a format string small values get the
                // category's decimal places.
                return GetAbbreviated(_totalEquity);
            }
        }

        /// <summary>Gets the display total turnover.</summary>
        public string TotalTurnoverDisplay
        {
            get
            {
                return GetAbbreviated((double)_totalTurnover);
            }
        }

        /// <summary>Gets the display total volume.</summary>
        public string TotalVolumeDisplay
        {
            get
            {
                return GetAbbreviated(_totalVolume, "N0");
            }
        }

        /// <summary>Gets the display trade turnover.</summary>
        public string TradeTurnoverDisplay
        {
            get
            {
                return GetAbbreviated((double)_tradeTurnover);
            }
        }

        /// <summary>Gets the display turnover rate.</summary>
        public string TurnoverRateDisplay
        {
            get
            {
                return GetAbbreviated((double)_turnoverRate);
            }
        }

        /// <summary>Gets the display volume.</summary>
        public string VolumeDisplay
        {
            get
            {
                return GetAbbreviated(_volume, "N0");
            }
        }

        /// <summary>Get the display quantity relative ratio.</summary>
        public string QuantityRelativeRatioDisplay
        {
            get
            {
                return GetAbbreviated((double)_quantityRelativeRatio);
            }
        }

        /// <summary>Gets the display wei bi.</summary>
        public string WeiBiDisplay
        {
            get
            {
                // Reading WeiBi here also refreshes the _weiBi cache used by WeiBiColor, and an
                // empty book shows 100.00.
                return GetAbbreviated((double)WeiBi);
            }
        }

        /// <summary>Gets the display wei cha.</summary>
        public string WeiChaDisplay
        {
            get
            {
                return GetAbbreviated((double)WeiCha);
            }
        }

        /// <summary>Gets the format price.</summary>
        public string FormatPrice
        {
            get
            {
                // Without GoodsParameters, prices are shown as whole numbers.
                if (GoodsParameters == null)
                {
                    return "F0";
                }
                // Figures from 1 to 19 become a fixed-point format such as F2, so 3.1 prints as
                // 3.10; zero, negative values, or 20 and more fall back to F0.
                if (GoodsParameters.HqExchFigures > 0 && GoodsParameters.HqExchFigures < 20)
                {
                    return "F" + GoodsParameters.HqExchFigures;
                }
                return "F0";
            }
        }

        #endregion Displayer
    }
}
