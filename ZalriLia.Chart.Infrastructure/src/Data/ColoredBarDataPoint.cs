/*
 * Extends the colored OHLC point with volume, turnover and hold volume, so one object carries a
 * bar's prices, display color and trading amounts.
 */
using System;
using System.Windows.Media;

using ZalriLia.Chart.Data.Interfaces;
using ZalriLia.Chart.Data.Models;

using ZalriLia.Chart.Infrastructure.Data;




namespace ZalriLia.Chart.Infrastructure.Data
{
    public class ColoredBarDataPoint : ColoredDataPoint, IBarDataPoint
    {
        #region Fields

        private float _holdVolume;
        private float _turnover;
        private float _volume;

        #endregion Fields


        #region Properties

        public float HoldVolume
        {
            get { return _holdVolume; }
            set { _holdVolume = value; }
        }

        public float Turnover
        {
            get { return _turnover; }
            set { _turnover = value; }
        }

        public float Volume
        {
            get { return _volume; }
            set { _volume = value; }
        }

        #endregion Properties


        /// <summary>
        /// Prices, color and increase go to the base constructor and the three amounts are stored
        /// here; in the argument list, color comes after volume, while turnover, hold volume and
        /// increase follow it.
        /// </summary>
        public ColoredBarDataPoint(DateTime date, float open, float high, float low, float close, float volume, Color color, float turnOver, float holdVolume, float increase)
            : base(date, open, high, low, close, color, increase)
        {
            this.Volume = volume;
            this.Turnover = turnOver;
            this.HoldVolume = holdVolume;
        }
    }
}
