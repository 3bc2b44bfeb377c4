/*
 * Describes one futures quote row, adding settlement, position, volume and delivery fields to the
 * bid/ask row of QuoteItemBase2. Every setter goes through ObservableObject.Set, so a bound view
 * is notified only when the new value differs. UpdateFrom runs a three-step chain: QuoteItemBase
 * copies current, high and low, then QuoteItemBase2 copies the order-book fields, then this class
 * copies its own live fields.
 */
using System;
using System.Windows;

namespace Zalrilia.ClientTerminal.Data.Model.QuoteItem
{
    /// <summary>
    ///     期货报价项
    /// </summary>
    public class FuturesQuoteItem : QuoteItemBase2
    {
        #region Fields

        private int _dayAddPositions;

        private DateTime _deliveryDate;

        private long _lastPositions;

        private decimal _lastSettlement;

        private long _positions;

        private string _quoteUnit;//报价单位

        private decimal _settlement;

        /// <summary>
        /// This int is separate from CurrentVolume and TotalVolume inherited from QuoteItemBase2; a
        /// futures refresh copies all three.
        /// </summary>
        private int _volume;

        #endregion Fields

        #region 显示属性

        public int DayAddPositions
        {
            get { return _dayAddPositions; }
            set { Set(() => DayAddPositions, ref _dayAddPositions, value); }
        }

        public DateTime DeliveryDate
        {
            get
            {
                return _deliveryDate;
            }
            set
            {
                Set(() => DeliveryDate, ref _deliveryDate, value);
            }
        }

        public long LastPositions
        {
            get
            {
                return _lastPositions;
            }
            set
            {
                Set(() => LastPositions, ref _lastPositions, value);
            }
        }

        public decimal LastSettlement
        {
            get { return _lastSettlement; }
            set { Set(() => LastSettlement, ref _lastSettlement, value); }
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

        public decimal Settlement
        {
            get
            {
                return _settlement;
            }
            set
            {
                Set(() => Settlement, ref _settlement, value);
            }
        }

        public int Volume
        {
            get { return _volume; }
            set { Set(() => Volume, ref _volume, value); }
        }

        #endregion 显示属性

        /// <summary>
        /// Only DayAddPositions, Positions, Settlement and Volume are refreshed here. DeliveryDate,
        /// LastPositions, LastSettlement and QuoteUnit keep their earlier values. If item is not a
        /// FuturesQuoteItem, only the fields handled by the base classes change.
        /// </summary>
        public override void UpdateFrom(QuoteItemBase item)
        {
            base.UpdateFrom(item);

            var t = item as FuturesQuoteItem;
            if (t == null)
            {
                return;
            }

            DayAddPositions = t.DayAddPositions;
            Positions = t.Positions;
            Settlement = t.Settlement;
            Volume = t.Volume;
        }
    }
}
