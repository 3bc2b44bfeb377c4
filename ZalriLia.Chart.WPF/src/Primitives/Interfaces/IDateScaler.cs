/*
 * Declares what a date scaler exposes: the visible window as start and end bar indexes plus a bar
 * count, and conversions between dates, bar indexes, x positions and percents. Overloads of
 * OriginalDateFromX take an optional offset. The data-based members take a list of ILineDataPoint
 * and return a first or last visible index. No implementation is part of this declaration, so
 * callers must rely only on these signatures.
 */
using System;
using System.Collections.Generic;
using ZalriLia.Chart.Data.Interfaces;

namespace ZalriLia.Chart.WPF.Primitives.Interfaces
{
    /// <summary>
    /// Maps the chart's dates to x positions and bar indexes (see AllDateScaler).
    /// </summary>
    public interface IDateScaler
    {
        DateTime DesiredEndDate { get; set; }
        int EndDateIndex { get; set; }
        int NumBars { get; set; }
        int StartDateIndex { get; set; }

        /// <summary>
        /// The second argument is an index passed in with the date; its exact use belongs to the
        /// implementation.
        /// </summary>
        int BinaryIndexSearch(DateTime aDate, int MinIndex);
        int Count();
        bool DateContains(DateTime date);
        DateTime DateFromX(double aX);
        DateTime DateValue(int aIndex);
        bool DateVisible(DateTime aDate);
        double DistanceBetweenDates();
        int FirstVisibleIndexFromData(IList<ILineDataPoint> data);
        bool HasNonEODDates();
        int IndexFromDate(DateTime aDate);
        int LastVisibleIndexFromData(IList<ILineDataPoint> data);
        DateTime OriginalDateFromX(double aX);
        DateTime OriginalDateFromX(double aX, int offSet);
        DateTime OriginalDateValue(int aIndex);
        float PercentFromIndex(int aIndex);
        int WidthWithBarBuffer();
        float XforDate(DateTime aDate);
    }
}
