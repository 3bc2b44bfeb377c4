using System;
using System.Collections.Generic;
using System.Linq;
using ZalriLia.Chart.Data.Interfaces;
using System.Windows.Media;
using ZalriLia.Chart.Data.Models;
using ZalriLia.Chart.Infrastructure.Data;
using ZalriLia.Chart.Infrastructure.EventArgs;

namespace ZalriLia.Chart.WPF.Primitives
{
    /// <summary>
    /// Holds one chart series as a list of points. Only moving a date or adopting another set's
    /// points notifies listeners.
    /// </summary>
    public class ChartDataSet : ILineDataSet
    {
        #region Contructeurs

        /// <summary>
        /// Initializes a new instance of the <see cref="ChartDataSet"/> class.
        /// </summary>
        /// <param name="points">The points.</param>
        public ChartDataSet(List<ILineDataPoint> points)
        {
            // The list is kept as given, so the caller's later changes to it show here.
            DataPoints = points;
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ChartDataSet"/> class.
        /// </summary>
        internal ChartDataSet()
        {
            DataPoints = new List<ILineDataPoint>();
        }

        #endregion

        #region Implementation de IDataSet

        /// <summary>
        /// Subscribers can listen for events only (do not alter data points)
        /// </summary>
        public event LineDataSetDataChangedEventHandler DataChanged;

        public List<ILineDataPoint> DataPoints { get; set; }

        /// <summary>
        /// Adds the bar data point to the data set.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <param name="open">The open.</param>
        /// <param name="high">The high.</param>
        /// <param name="low">The low.</param>
        /// <param name="close">The close.</param>
        /// <param name="volume">The volume.</param>
        /// <param name="turnOver">The turn over.</param>
        /// <param name="holdVolume">The hold volume.</param>
        /// <param name="increase">The increase.</param>
        public void AddBarDataPoint(DateTime date, float open, float high, float low, float close, float volume, float turnOver, float holdVolume, float increase)
        {
            var barDataPoint = new BarDataPoint(date, open, high, low, close, volume, turnOver, holdVolume, increase);
            DataPoints.Add(barDataPoint);
        }

        public void InsertBarDataPoint(int index, DateTime date, float open, float high, float low, float close, float volume, float turnOver, float holdVolume, float increase)
        {
            var barDataPoint = new BarDataPoint(date, open, high, low, close, volume, turnOver, holdVolume, increase);
            // The index must be from 0 to Count, or List.Insert throws
            // ArgumentOutOfRangeException. Adding or inserting never raises DataChanged.
            DataPoints.Insert(index, barDataPoint);
        }

        /// <summary>
        /// Adds the color data point.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <param name="value">The value.</param>
        /// <param name="color">The color.</param>
        /// <param name="increase">The increase.</param>
        public void AddColorDataPoint(DateTime date, float value, Color color, float increase)
        {
            // The single value fills open, high and close, and low is 0. For example, 12.5 gives
            // 12.5, 12.5, 0, 12.5.
            var dataPoint = new ColoredDataPoint(date, value, value, 0, value, color, increase);
            DataPoints.Add(dataPoint);
        }

        /// <summary>
        /// Adds the colored bar data point.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <param name="open">The open.</param>
        /// <param name="high">The high.</param>
        /// <param name="low">The low.</param>
        /// <param name="close">The close.</param>
        /// <param name="volume">The volume.</param>
        /// <param name="color">The color.</param>
        /// <param name="turnOver">The turn over.</param>
        /// <param name="holdVolume">The hold volume.</param>
        /// <param name="increase">The increase.</param>
        public void AddColoredBarDataPoint(DateTime date, float open, float high, float low, float close, float volume, Color color, float turnOver, float holdVolume, float increase)
        {
            var dataPoint = new ColoredBarDataPoint(date, open, high, low, close, volume, color, turnOver, holdVolume, increase);
            DataPoints.Add(dataPoint);
        }

        /// <summary>
        /// Adds the colored data point.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <param name="open">The open.</param>
        /// <param name="high">The high.</param>
        /// <param name="low">The low.</param>
        /// <param name="close">The close.</param>
        /// <param name="color">The color.</param>
        /// <param name="increase">The increase.</param>
        public void AddColoredDataPoint(DateTime date, float open, float high, float low, float close, Color color, float increase)
        {
            var dataPoint = new ColoredDataPoint(date, open, high, low, close, color, increase);
            DataPoints.Add(dataPoint);
        }

        /// <summary>
        /// Adds the OHLCD data point.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <param name="value">The value.</param>
        public void AddOHLCDDataPoint(DateTime date, float value)
        {
            // Same layout as the overload below, with low and the two trailing arguments set to 0.
            var dataPoint = new OHLCDataPoint(date, value, value, 0, value, 0, 0);
            DataPoints.Add(dataPoint);
        }

        /// <summary>
        /// Adds the OHLCD data point.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <param name="open">The open.</param>
        /// <param name="high">The high.</param>
        /// <param name="low">The low.</param>
        /// <param name="close">The close.</param>
        public void AddOHLCDDataPoint(DateTime date, float open, float high, float low, float close)
        {
            var datePoint = new OHLCDataPoint(date, open, high, low, close, 0, 0);
            DataPoints.Add(datePoint);
        }

        /// <summary>
        /// Lists the of candlestick data points.
        /// </summary>
        /// <returns></returns>
        public IList<IOHLCDataPoint> BarData()
        {
            // A null or empty list gives null rather than an empty list, so callers must check for
            // null.
            if (DataPoints == null || !DataPoints.Any())
                return null;
            try
            {
                // Points that are not IOHLCDataPoint are left out. The result is a new list, so
                // adding to or removing from it leaves DataPoints unchanged.
                return DataPoints.OfType<IOHLCDataPoint>().ToList();
            }
            catch
            {
                // Any failure while filtering also gives null.
                return null;
            }
        }

        /// <summary>
        /// Determines whether [is include OHLC data point] [the specified date].
        /// </summary>
        /// <param name="arg">The arg.</param>
        /// <returns></returns>
        public bool IsIncludeOHLCDataPoint(DataChangedArgs arg)
        {
            // Only the first IOHLCDataPoint whose date equals OldDate exactly is moved to NewDate,
            // so any later point with the same date keeps it. DataChanged fires only when a point
            // was moved, and it receives this same arg.
            var item = 
                DataPoints.FirstOrDefault(z => z is IOHLCDataPoint && DateTime.Compare(z.Date, arg.OldDate) == 0);
            // Returns false with no change and no event when no point matches.
            if (item == null)
                return false;

            item.Date = arg.NewDate;
            OnDataChanged(arg);
            return true;            
        }

        /// <summary>
        /// Notifica la eliminación de este data set
        /// </summary>
        public void OnDelete()
        {
            // After this, BarData returns null.
            DataPoints = null;
        }

        #endregion

        #region Internos

        internal void OnDataSetDataChanged(ILineDataSet dataSet)
        {
            // A null set is ignored, and no event is raised.
            if (dataSet == null)
                return;

            // This takes the other set's list itself, not a copy, so later changes through either
            // set show in both.
            DataPoints = dataSet.DataPoints;
            // Listeners get null here instead of a DataChangedArgs.
            OnDataChanged(null);
        }

        /// <summary>
        /// Called when [data changed].
        /// </summary>
        /// <param name="obj">The obj.</param>
        private void OnDataChanged(object obj)
        {
            if (DataChanged != null)
                DataChanged(obj);
        }

        #endregion
    }

}
