/*
 * Describes one stock quote row, adding per-share statistics, capital figures and order-imbalance
 * values to the bid/ask fields of QuoteItemBase2. All values are stored as supplied; none is
 * computed here, and none raises notices for other properties. UpdateFrom refreshes the live
 * subset after the base chain has updated prices and order-book fields.
 */
namespace Zalrilia.ClientTerminal.Data.Model.QuoteItem
{
    /// <summary>
    /// 股票报价项
    /// </summary>
    public class StockQuoteItem : QuoteItemBase2
    {
        #region Fields

        /// <summary>
        /// Stored as supplied and not linked to CurrentPrice; no colour or derived property in the
        /// base class reads it.
        /// </summary>
        private decimal _averagePrice; //均价

        private int _inSize;

        private string _lotUnit;//每手份额

        private decimal _marketCapitalizations;

        private long _negotiableShares;

        private int _outSize;

        private decimal _priceEarningRatio;

        private decimal _quantityRelativeRatio;

        private long _totalEquity;

        private decimal _totalTurnover;

        private decimal _tradeTurnover;

        private decimal _turnoverRate;

        /// <summary>
        /// Following that formula, buy orders of 300 and sell orders of 100 give (300 - 100) / (300
        /// + 100) × 100% = 50%. This class only stores the value and does not compute it.
        /// </summary>
        private decimal _weiBi;//委比,买入委托金额−卖出委托金额｜／｜买入委托金额＋卖出委托金额）×100％

        /// <summary>
        /// With sell lots of 120 and buy lots of 80 this holds 40, where a positive value means
        /// more on the sell side. Being an int, it holds only whole lot counts.
        /// </summary>
        private int _weiCha;//委卖合计手数-委买合计手数

        #endregion Fields

        #region 显示属性

        public decimal AveragePrice
        {
            get
            {
                return _averagePrice;
            }
            set
            {
                Set(() => AveragePrice, ref _averagePrice, value);
            }
        }

        public int InSize
        {
            get
            {
                return _inSize;
            }
            set
            {
                Set(() => InSize, ref _inSize, value);
            }
        }

        public string LotUnit
        {
            get { return _lotUnit; }
            set { Set(() => LotUnit, ref _lotUnit, value); }
        }

        public decimal MarketCapitalizations
        {
            get
            {
                return _marketCapitalizations;
            }
            set
            {
                Set(() => MarketCapitalizations, ref _marketCapitalizations, value);
            }
        }

        public long NegotiableShares
        {
            get
            {
                return _negotiableShares;
            }
            set
            {
                Set(() => NegotiableShares, ref _negotiableShares, value);
            }
        }

        public int OutSize
        {
            get
            {
                return _outSize;
            }
            set
            {
                Set(() => OutSize, ref _outSize, value);
            }
        }

        public decimal PriceEarningRatio
        {
            get
            {
                return _priceEarningRatio;
            }
            set
            {
                Set(() => PriceEarningRatio, ref _priceEarningRatio, value);
            }
        }

        public decimal QuantityRelativeRatio
        {
            get { return _quantityRelativeRatio; }
            set { Set(() => QuantityRelativeRatio, ref _quantityRelativeRatio, value); }
        }

        public long TotalEquity
        {
            get
            {
                return _totalEquity;
            }
            set
            {
                Set(() => TotalEquity, ref _totalEquity, value);
            }
        }

        public decimal TotalTurnover
        {
            get
            {
                return _totalTurnover;
            }
            set
            {
                Set(() => TotalTurnover, ref _totalTurnover, value);
            }
        }

        public decimal TradeTurnover
        {
            get
            {
                return _tradeTurnover;
            }
            set
            {
                Set(() => TradeTurnover, ref _tradeTurnover, value);
            }
        }

        public decimal TurnoverRate
        {
            get { return _turnoverRate; }
            set { Set(() => TurnoverRate, ref _turnoverRate, value); }
        }

        public decimal WeiBi
        {
            get
            {
                return _weiBi;
            }
            set
            {
                Set(() => WeiBi, ref _weiBi, value);
            }
        }
        public int WeiCha
        {
            get
            {
                return _weiCha;
            }
            set
            {
                Set(() => WeiCha, ref _weiCha, value);
            }
        }

        #endregion 显示属性


        /// <summary>
        /// Runs the QuoteItemBase2 refresh first, then copies eight live fields from a
        /// StockQuoteItem source. LotUnit, MarketCapitalizations, NegotiableShares,
        /// PriceEarningRatio, TotalEquity and TradeTurnover are not copied and keep their earlier
        /// values, so changing them needs a direct assignment. A source of any other type stops
        /// after the base fields.
        /// </summary>
        public override void UpdateFrom(QuoteItemBase item)
        {
            base.UpdateFrom(item);

            var t = item as StockQuoteItem;
            if (t == null)
            {
                return;
            }
            AveragePrice = t.AveragePrice;
            InSize = t.InSize;
            OutSize = t.OutSize;
            QuantityRelativeRatio = t.QuantityRelativeRatio;
            TotalTurnover = t.TotalTurnover;
            TurnoverRate = t.TurnoverRate;
            WeiBi = t.WeiBi;
            WeiCha = t.WeiCha;
        }
    }
}
