/*
 * Represents one precious-metal quote row on top of the bid/ask fields of QuoteItemBase2, adding
 * position counts, last settlement, lot size and quote unit. Its UpdateFrom follows the same chain
 * as the other rows: base classes first, then its own fields.
 */
using System.Windows;

namespace Zalrilia.ClientTerminal.Data.Model.QuoteItem
{
    /// <summary>
    ///     贵金属报价项
    /// </summary>
    public class PreciousMetalQuoteItem : QuoteItemBase2
    {
        #region Fields

        private int _dayAddPositions;

        private decimal _lastSettlement;

        private string _lotUnit;//每手份额

        private long _positions;

        private string _quoteUnit;//报价单位

        #region 显示属性

        public int DayAddPositions
        {
            get { return _dayAddPositions; }
            set { Set(() => DayAddPositions, ref _dayAddPositions, value); }
        }

        public decimal LastSettlement
        {
            get { return _lastSettlement; }
            set { Set(() => LastSettlement, ref _lastSettlement, value); }
        }

        public string LotUnit
        {
            get { return _lotUnit; }
            set { Set(() => LotUnit, ref _lotUnit, value); }
        }

        public long Positions
        {
            get { return _positions; }
            set { Set(() => Positions, ref _positions, value); }
        }

        public string QuoteUnit
        {
            get
            {
                return _quoteUnit;
            }
            set
            {
                Set(() => QuoteUnit, ref _quoteUnit, value);
            }
        }

        #endregion 显示属性

        #endregion Fields



        /// <summary>
        /// After the base chain, only DayAddPositions and Positions are copied from a
        /// PreciousMetalQuoteItem source. LastSettlement, LotUnit and QuoteUnit keep their earlier
        /// values, and a source of any other type stops after the base fields.
        /// </summary>
        public override void UpdateFrom(QuoteItemBase item)
        {
            base.UpdateFrom(item);

            var t = item as PreciousMetalQuoteItem;
            if (t == null)
            {
                return;
            }
            DayAddPositions = t.DayAddPositions;
            Positions = t.Positions;
        }
    }
}
