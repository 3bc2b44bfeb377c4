/*
 * Maps between dates, slot indices and horizontal pixel positions for a chart whose x axis gives
 * one slot to each data point. SetDates supplies the real points. The DesiredChartLength,
 * DesiredEndDate, FutureSplitPercent and NumBars setters, and SetDates, all call
 * OnScalerPropertyChanged. That method builds _fullDataPoints from the real points plus generated
 * future dates, rebuilds the date-to-index dictionary, and recomputes _endIndex and sometimes
 * _numBars. The visible window runs from StartDateIndex (EndIndex minus NumBars, floored at 0) to
 * EndIndex inclusive. The conversion methods scale positions inside that window, using the width
 * and offset that SetPlotInfo stores.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using ZalriLia.Chart.Data.Interfaces;
using ZalriLia.Chart.WPF.Primitives.Interfaces;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace ZalriLia.Chart.WPF.Primitives
{
    /// <summary>
    /// Future slots come from period-specific generators that skip Saturdays and Sundays, or only
    /// Saturdays for forex data in the daily and longer generators, so the chart can reserve space
    /// to the right of the last real point.
    /// </summary>
    public class AllDateScaler : IDateScaler
    {
        /// <summary>
        /// Read for its record-count limits: RecordCountInternal in the constructor,
        /// Min/MaxRecordCountInternal when the bar count changes.
        /// </summary>
        private Chart _chart;
        /// <summary>
        /// Real points as given to SetDates; every element is cast to IDateDataPoint wherever a
        /// date is read.
        /// </summary>
        private IList<ILineDataPoint> _dataSource;
        /// <summary>
        /// Length code such as "5Y" or "YTD" read by GetCurrentFirstDate; empty or whitespace means
        /// the bar count is not derived from a length.
        /// </summary>
        private string _desiredChartLength;
        /// <summary>
        /// Date to index in _fullDataPoints, rebuilt on every OnScalerPropertyChanged; for
        /// duplicate dates the later index wins.
        /// </summary>
        private Dictionary<DateTime, int> _dictionary;
        /// <summary>
        /// DateTime.MaxValue means the window is anchored to the last slot rather than to a chosen
        /// date.
        /// </summary>
        private DateTime _endDateTime;
        private int _endIndex;
        private IList<IDateDataPoint> _extraDataPoints;
        private IList<IDateDataPoint> _fullDataPoints;
        /// <summary>
        /// Fraction of NumBars added as generated future slots; 0 adds none.
        /// </summary>
        private float _futureSplitPercent;
        /// <summary>
        /// True when any slot's time of day is not exactly 16:00.
        /// </summary>
        private bool _hasNonEODDates;
        /// <summary>
        /// Plot width in pixels from SetPlotInfo, divided among the visible slots by
        /// DistanceBetweenDates.
        /// </summary>
        private int _length;
        private bool _isForex;
        private int _numBars;
        private double _offset;
        /// <summary>
        /// Bar period; besides stepping generated dates, its Days value selects which generator
        /// GetExtraDataPoints uses.
        /// </summary>
        private TimeSpan _timeSpan;

        public AllDateScaler(Chart chart)
        {
            _chart = chart;
            _dictionary = new Dictionary<DateTime, int>();
            _endDateTime = DateTime.MaxValue;
            _desiredChartLength = "";
            _endIndex = 0;
            // Start and end indices are both inclusive, so a chart with 100 records gets _numBars
            // 99 and shows 100 slots.
            _numBars = _chart.RecordCountInternal - 1;
            _futureSplitPercent = 0f;
            _hasNonEODDates = false;
            _isForex = false;
        }

        public string DesiredChartLength
        {
            get { return _desiredChartLength; }
            // Any assignment rebuilds, even an unchanged value; the length is applied only while
            // DesiredEndDate is DateTime.MaxValue.
            set 
            { 
                _desiredChartLength = value;
                OnScalerPropertyChanged();
            }
        }

        public DateTime DesiredEndDate
        {
            get { return _endDateTime; }
            set
            {
                // Rebuilds only when the end date actually changes.
                if (DateTime.Compare(_endDateTime, value) != 0)
                {
                    _endDateTime = value;
                    OnScalerPropertyChanged();
                }
            }
        }

        public int EndDateIndex
        {
            get { return _endIndex; }
            // Writes _endIndex without a rebuild, so the next OnScalerPropertyChanged recomputes
            // and overwrites it.
            set { _endIndex = value; }
        }
        public int EndIndex
        {
            get
            {
                return _endIndex;
            }
        }
        public float FutureSplitPercent
        {
            get
            {
                return _futureSplitPercent;
            }
            set
            {
                // Negative values are stored as 0 and every other value is stored unchanged; for
                // example 0.2 with NumBars 99 later yields round(19.8) = 20 future slots.
                if (value > 0.9)
                {
                    _futureSplitPercent = value;
                }
                else if (value < 0){
                    _futureSplitPercent = 0f;
                }
                else{
                    _futureSplitPercent = value;
                }
                OnScalerPropertyChanged();
            }
        }

        /// <summary>
        /// Index in _fullDataPoints of the last real point's date, which is -100 if that date is
        /// not in the dictionary; falls back to the last slot, then to 0.
        /// </summary>
        public int IndexOfLastDataDate
        {
            get{
                if (_dataSource != null && (_dataSource.Count > 0))
                {
                    return IndexFromDate(((IDateDataPoint)_dataSource[_dataSource.Count - 1]).Date);
                }
                if (_fullDataPoints != null)
                {
                    return _fullDataPoints.Count - 1;
                }
                return 0;
            }
        }
        public int NumBars
        {
            get { return _numBars; }
            set
            {
                // Clamps into the range from MinRecordCountInternal - 1 to MaxRecordCountInternal
                // - 1, then to at least 4; with limits 10 and 500, a value of 2 becomes 9 and 1000
                // becomes 499.
                if (_numBars != value)
                {
                    int minbars = _chart.MinRecordCountInternal - 1;
                    int maxbars = _chart.MaxRecordCountInternal - 1;
                    _numBars = value;

                    if (_numBars < minbars)
                    {
                        _numBars = minbars;
                    }

                    _numBars = (_numBars >= (minbars)) ? ((_numBars <= maxbars)
                        ? _numBars
                        : maxbars) : (minbars);

                    _numBars = Math.Max(4, _numBars);

                    // Clearing the length stops the rebuild from replacing this explicit bar count
                    // with one derived from DesiredChartLength.
                    _desiredChartLength = "";
                    
                    OnScalerPropertyChanged();
                }
            }
        }
        public int StartDateIndex
        {
            get {
                // The floor at 0 means a window near the start of the data shows fewer than
                // NumBars + 1 slots.
                return Math.Max(0, _endIndex - _numBars);
            }
            // The setter assigns _endIndex, the same field EndDateIndex sets; only the getter
            // derives the start from it.
            set { _endIndex = value; }
        }
        
        /// <summary>
        /// Finds the slot for aDate among indices from MinIndex up to the smaller of _endIndex and
        /// the last real index, reading dates through DateValue; _dataSource must already be set
        /// because its Count bounds the search.
        /// </summary>
        public int BinaryIndexSearch(DateTime aDate, int MinIndex)
        {
            int left = MinIndex;
            int right = Math.Min(_endIndex, _dataSource.Count - 1);
            bool flag = false;
            int mid = 0;

            // A date after the last searchable slot's date returns -1 at once.
            if (DateTime.Compare(aDate, DateValue(right)) > 0)
            {
                return -1;
            }

            // An exact match in the dictionary skips the search and returns the stored index.
            if (_dictionary.ContainsKey(aDate))
            {
                flag = true;
                mid = _dictionary[aDate];
            }
            else
            {
                while (left < right)
                {
                    // Over wide spans the probe lands only a twentieth of the way in from left;
                    // for left 0 and right 200 that is index 10. Narrow spans use the midpoint.
                    if ((right - left) > 60)
                    {
                        mid = (int)Math.Round(left + ((right - left) / 20.0));
                    }
                    else
                    {
                        mid = (int)Math.Round((left + right) / 2.0);
                    }

                    if (DateTime.Compare(aDate, DateValue(mid)) > 0)
                    {
                        left = mid + 1;
                        continue;
                    }
                    else if (DateTime.Compare(aDate, DateValue(mid)) == 0)
                    {
                        flag = true;
                        break;
                    }
                    right = mid - 1;
                }
            }

            if (flag)
            {
                return mid;
            }

            // With no exact hit, the slot at left decides: left when its date equals or follows
            // aDate, left + 1 when it precedes it.
            if (DateTime.Compare(DateValue(left), aDate) == 0)
            {
                return left;
            }

            if (DateTime.Compare(DateValue(left), aDate) < 0)
            {
                return left + 1;
            }

            if (DateTime.Compare(DateValue(left), aDate) > 0)
            {
                return left;
            }

            //If nothing was found
            return (mid - 1);
        }
        /// <summary>
        /// Counts every slot, including generated future and padding slots, not only real points.
        /// </summary>
        public int Count()
        {
            return ((_fullDataPoints == null) ? 0 : _fullDataPoints.Count);
        }
        public bool DateContains(DateTime date)
        {
            // Exact match only, so a date that differs by time of day is not found.
            return _dictionary.Keys.Contains(date);
        }
        /// <summary>
        /// Converts a pixel x to a slot date: the fraction (x - offset) / WidthWithBarBuffer is
        /// scaled across the window and rounded. With offset 0, width 500, window 0..100 and x 250,
        /// the fraction is 0.5 and the slot is 50.
        /// </summary>
        public DateTime DateFromX(double aX)
        {
            DateTime result = new DateTime();
            try
            {
                // No data or a zero-width window yields 1900-01-01; an index that lands outside
                // the list leaves the default DateTime.
                if ((_fullDataPoints == null) || (_fullDataPoints.Count == 0) || (_endIndex == StartDateIndex))
                {
                    var time = new DateTime(1900, 1, 1);
                    result = time;
                }
                else
                {
                    double num = (aX - _offset) / ((double)WidthWithBarBuffer());
                    int num2 = (int)Math.Round((float)(StartDateIndex + ((_endIndex - StartDateIndex) * num)));
                    if ((num2 >= 0) && (num2 < _fullDataPoints.Count))
                    {
                        result = _fullDataPoints[num2].Date;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Returns the default DateTime for empty data or an out-of-range index; BinaryIndexSearch
        /// compares against these values at the bounds.
        /// </summary>
        public DateTime DateValue(int aIndex)
        {
            if ((_fullDataPoints == null) || !_fullDataPoints.Any())
            {
                return new DateTime();
            }
            if ((aIndex < 0) || (aIndex >= _fullDataPoints.Count))
            {
                return new DateTime();
            }

            return _fullDataPoints[aIndex].Date;
        }
        public bool DateVisible(DateTime aDate)
        {
            var data = _fullDataPoints;

            // If there is no data available return true.
            if (data == null)
                return true;

            // If there is only one data point always return true
            if (data.Count == 1)
                return true;

            // If there is no data return false else get the first index.
            bool zeroData = true;
            // Past this point at least two slots exist, so an empty list or a start equal to the
            // end means nothing is visible.
            if (data.Count != 0 && _endIndex != StartDateIndex)
                zeroData = false;

            if (zeroData)
                return false;

            // If the visible indices are outside the data return false.
            if (StartDateIndex < 0 || EndIndex < 0 || StartDateIndex >= data.Count || EndIndex >= data.Count)
                return false;

            // The indices of the date range.
            var indexof0 = data[StartDateIndex].Date;
            // The end is clamped to the last real point, so dates that exist only in future slots
            // are reported as not visible. For example, with end 120 and 100 real points, index 99
            // is used.
            int endDateInd = _dataSource.Count - 1;
            var dateAtMaxIndex = data[(_endIndex <= endDateInd) ? _endIndex : endDateInd].Date;
            
            // Both bounds are inclusive.
            return aDate >= indexof0 && aDate <= dateAtMaxIndex;
        }
        /// <summary>
        /// Pixels per visible slot, spread over the inclusive window of end - start + 1 slots;
        /// width 600 with window 0..99 gives 6.
        /// </summary>
        public double DistanceBetweenDates()
        {
            if (_fullDataPoints == null)
            {
                return 0;
            }
            else if (_fullDataPoints.Count > 0 && _endIndex != StartDateIndex)
            {
                return (_length * (1.0 / (_endIndex - StartDateIndex + 1)));
            }
            else
                return 0;
        }
        /// <summary>
        /// Index in a caller's list of the first point dated on or after the window's start date,
        /// or 0 if there is none.
        /// </summary>
        public int FirstVisibleIndexFromData(IList<ILineDataPoint> data)
        {
            if (_fullDataPoints == null || !_fullDataPoints.Any())
                return 0;

            var startTime = _fullDataPoints[StartDateIndex].Date;

            // Each item must implement IDateDataPoint, or the cast throws.
            var firstVisibleDate = data.FirstOrDefault(z => ((IDateDataPoint)z).Date >= startTime);

            if (firstVisibleDate == null)
                return 0;

            var firstVisibleIndex = data.IndexOf(firstVisibleDate);

            return firstVisibleIndex != -1 ? firstVisibleIndex : 0;
        }
        public bool HasNonEODDates()
        {
            return _hasNonEODDates;
        }
        public int IndexFromDate(DateTime aDate)
        {
            if (_dictionary.ContainsKey(aDate))
            {
                return _dictionary[aDate];
            }
            return -100;
        }
        /// <summary>
        /// Index in a caller's list of the first point dated on or after the window's end date. It
        /// is the next later point when no date matches exactly, and the last index when the end
        /// lies beyond every point, for example in future slots.
        /// </summary>
        public int LastVisibleIndexFromData(IList<ILineDataPoint> data)
        {
            if (_fullDataPoints == null || !_fullDataPoints.Any())
                return 0;

            var endTime = _fullDataPoints[EndDateIndex].Date;

            var lastVisibleDate = data.FirstOrDefault(z => ((IDateDataPoint)z).Date >= endTime);

            if (lastVisibleDate == null)
                return data.Count - 1;

            var lastVisibleIndex = data.IndexOf(lastVisibleDate);

            return lastVisibleIndex != -1 ? lastVisibleIndex : 0;
        }
        /// <summary>
        /// Like DateFromX but indexes the real points, so positions over future slots map to the
        /// latest real date.
        /// </summary>
        public DateTime OriginalDateFromX(double aX)
        {
            if (_dataSource == null || !_dataSource.Any())
                return new DateTime();

            int count = _dataSource.Count;
            if (((_dataSource != null) && (count != 0)) && ((_endIndex != StartDateIndex) && (WidthWithBarBuffer() != 0)))
            {
                double num = (aX - _offset) / ((double)WidthWithBarBuffer());
                int index = (int)Math.Round((double)(StartDateIndex + ((_endIndex - StartDateIndex) * num)));
                // Results before the first point clamp to the earliest date; results at or past
                // the last index use the latest date through Max.
                if (index < 0)
                {
                    return _dataSource.Min(z => ((IDateDataPoint)z).Date);
                }
                if (index >= (count - 1))
                {
                   return _dataSource.Max(z => ((IDateDataPoint)z).Date);
                }
                return ((IDateDataPoint)_dataSource[index]).Date;
            }
            // A zero-width window or zero plot width yields 1900-01-01, whereas no data yields the
            // default DateTime.
            return new DateTime(1900, 1, 1);
        }
        /// <summary>
        /// Same mapping shifted by offSet slots before rounding: a raw 49.6 with offSet 1 rounds
        /// 50.6 to 51.
        /// </summary>
        public DateTime OriginalDateFromX(double aX, int offSet)
        {
            if (_dataSource == null || !_dataSource.Any())
                return new DateTime();

            int count = _dataSource.Count;
            if (((_dataSource != null) && (count != 0)) && ((_endIndex != StartDateIndex) && (WidthWithBarBuffer() != 0)))
            {
                double num = (aX - _offset) / ((double)WidthWithBarBuffer());
                int index = (int)Math.Round((double)((StartDateIndex + ((_endIndex - StartDateIndex) * num)) + offSet));
                if (index < 0)
                {
                    var date = _dataSource.Min(z => ((IDateDataPoint)z).Date);
                    return date;
                }
                if (index >= (count - 1))
                {
                    var date = _dataSource.Max(z => ((IDateDataPoint)z).Date);
                    return date;
                }
                return ((IDateDataPoint)_dataSource[index]).Date;
            }
            return new DateTime(1900, 1, 1);
        }
        /// <summary>
        /// Real-point date by index; an out-of-range index returns the latest real date instead of
        /// a default.
        /// </summary>
        public DateTime OriginalDateValue(int aIndex)
        {
            if (_dataSource == null || !_dataSource.Any())
                return new DateTime();

            if ((aIndex >= 0) && (aIndex < _dataSource.Count))
            {
                return ((IDateDataPoint)_dataSource[aIndex]).Date;
            }
            else
            {
                return _dataSource.Max(z => ((IDateDataPoint)z).Date);
            }
        }
        /// <summary>
        /// Position of a known date within the window as a fraction, 0 at the start and 1 at the
        /// end; index 75 in window 50..100 gives 0.5. Unknown dates give 0.
        /// </summary>
        public float PercentFromDate(DateTime aDate)
        {
            float result = 0f;
            if (_dictionary.ContainsKey(aDate))
            {
                int index = _dictionary[aDate];
                result = (float)(((double)(index - StartDateIndex)) / ((double)(_endIndex - StartDateIndex)));
            }
            return result;
        }
        public float PercentFromIndex(int aIndex)
        {
            float result = 0f;
            // Guards the zero-width window and returns 0; indices outside the window give values
            // below 0 or above 1.
            if (_endIndex != StartDateIndex)
            {
                result = (float)(((double)(aIndex - StartDateIndex)) / ((double)(_endIndex - StartDateIndex)));
            }
            return result;
        }
        /// <summary>
        /// The forex flag and timeframe are stored before the rebuild because the future-date
        /// generators read both.
        /// </summary>
        public void SetDates(IList<ILineDataPoint> data, TimeSpan aTimeFrame, bool isForex)
        {
            _isForex = isForex;
            _timeSpan = aTimeFrame;
            _dataSource = data;
            OnScalerPropertyChanged();
        }
        /// <summary>
        /// Does not rebuild; the new width and offset take effect in later pixel conversions.
        /// </summary>
        public void SetPlotInfo(int width, float offset)
        {
            _length = width;
            _offset = offset;
        }
        public int WidthWithBarBuffer()
        {
            // Reserves 1.3 slot widths and one pixel at the right edge. Width 600 with 6 pixels
            // per slot gives round(592.2) = 592, then 591; negative results become 0.
            int result = (int)Math.Round(_length - (DistanceBetweenDates() * 1.3));
            result--;
            if (result < 0)
                result = 0;
            
            return result;
        }
        public float XforDate(DateTime aDate)
        {
            if ((_fullDataPoints == null) || (_fullDataPoints.Count == 0) || (_endIndex == StartDateIndex))
            {
                // Returns -1000 when there is no window, placing the point well to the left of the
                // plot.
                return -1000f;
            }
            if (_dictionary.ContainsKey(aDate))
            {
                // Index + 1 finds the slot's right edge, and half a slot is then subtracted to
                // reach its centre. Index 49 in window 0..99 with width 591 gives 591 * 50 / 99 ≈
                // 298.5, minus 3 = 295.5.
                int num = _dictionary[aDate] + 1;
                double num2 = WidthWithBarBuffer() * (((double)(num - StartDateIndex)) / ((double)(_endIndex - StartDateIndex)));
                return (float)(num2 - (DistanceBetweenDates() / 2.0));
            }
            // A date not in the dictionary maps to 0.
            return 0f;
        }
        
        //private methods

        private DateTime GetCurrentFirstDate(DateTime endDate)
        {
            // Gives the first date for the DesiredChartLength code, counted back from endDate. A
            // default endDate passes through, and an unknown code returns the default DateTime, so
            // the caller's count-back then reaches index 0. Codes are compared case-sensitively.
            if (endDate == new DateTime())
            {
                return endDate;
            }
            string str = _desiredChartLength;
            if (str.Equals("5Y"))
            {
                return endDate.AddYears(-5);
            }
            if (Operators.CompareString(str, "1Y", false) == 0)
            {
                return endDate.AddYears(-1);
            }
            if (Operators.CompareString(str, "YTD", false) == 0)
            {
                // YTD starts at midnight on January 1 of endDate's year; the other codes keep
                // endDate's time of day.
                var dateAttime = new DateTime(endDate.Year, 1, 1);
                return dateAttime;
            }
            if (Operators.CompareString(str, "6M", false) == 0)
            {
                return endDate.AddMonths(-6);
            }
            if (Operators.CompareString(str, "3M", false) == 0)
            {
                return endDate.AddMonths(-3);
            }
            if (Operators.CompareString(str, "1M", false) == 0)
            {
                return endDate.AddMonths(-1);
            }
            if (Operators.CompareString(str, "1W", false) == 0)
            {
                return endDate.AddDays(-7.0);
            }
            // One day back, then up to two more days back over weekend days. A Monday endDate
            // without forex steps through Sunday and Saturday to Friday; with forex only a
            // Saturday is skipped.
            if (Operators.CompareString(str, "1D", false) == 0)
            {
                int num = 1;
                DateTime time;
                if (_isForex)
                {
                    for (time = endDate.AddDays(-1.0); time.DayOfWeek == DayOfWeek.Saturday && num < 3; time = time.AddDays(-1.0))
                    {
                        num++;
                    }
                }
                else
                {
                    for (time = endDate.AddDays(-1.0); Conversions.ToBoolean(num < 3) && (time.DayOfWeek == DayOfWeek.Saturday || time.DayOfWeek == DayOfWeek.Sunday); num++)
                    {
                        time = time.AddDays(-1.0);
                    }
                }
                return time;
            }
            if (Operators.CompareString(str, "Today", false) == 0)
            {
                // Midnight of endDate's own day.
                var now = new DateTime(endDate.Year, endDate.Month, endDate.Day);
                return now;
            }
            return new DateTime();
        }
        
        /// <summary>
        /// Steps from the start's midnight by _timeSpan, skipping weekend days, or only Saturdays
        /// for forex. Candidates not later than the last real point are dropped without counting
        /// toward numToAdd.
        /// </summary>
        private List<IDateDataPoint> GetDayExtrDataPoints(DateTime aStartDate, int numToAdd)
        {
            var list = new List<IDateDataPoint>();
            
            var lastDate = aStartDate.Date;
            if (_isForex)
            {
                while (list.Count < numToAdd)
                {
                    do
                    {
                        lastDate = lastDate.Add(_timeSpan);
                    } 
                    while (lastDate.DayOfWeek == DayOfWeek.Saturday);

                    var nextItem = new DateDataPoint(lastDate);

                    if (_dataSource == null || _dataSource.Count == 0 || DateTime.Compare(((IDateDataPoint)_dataSource[_dataSource.Count - 1]).Date, lastDate) < 0)
                    {
                        list.Add(nextItem);
                    }
                }
            }
            else
            {
                while (list.Count < numToAdd)
                {
                    do
                    {
                        lastDate = lastDate.Add(_timeSpan);
                    } 
                    while (lastDate.DayOfWeek == DayOfWeek.Saturday || lastDate.DayOfWeek == DayOfWeek.Sunday);

                    var nextItem = new DateDataPoint(lastDate);
                    if ((_dataSource == null) || (_dataSource.Count == 0) || 
                        (DateTime.Compare(((IDateDataPoint)_dataSource[_dataSource.Count - 1]).Date, lastDate) < 0))
                    {
                        list.Add(nextItem);
                    }
                }
            }
            return list;
        }
        private List<IDateDataPoint> GetExtraDataPoints()
        {
            // Returns null when no split is set or when fewer than two real points exist.
            if ((_futureSplitPercent > 0f) && (_dataSource != null) && (_dataSource.Count > 1))
            {
                // Stepping begins one period after the second-to-last real point; the calendar
                // generators instead restart from the last real point.
                DateTime nextDataPointDate = ((IDateDataPoint)_dataSource[_dataSource.Count - 2]).Date;
                nextDataPointDate = nextDataPointDate.Add(_timeSpan);
                // For example, NumBars 99 and a split of 0.25 give round(24.75) = 25 future slots.
                int numToAdd = (int)Math.Round((double)(NumBars * _futureSplitPercent));
                // Periods under a day use the intraday generator; Days values of 255, 120, 30 and
                // 5 select the year, quarter, month and week generators, and anything else uses
                // the daily one.
                if (_timeSpan.Days < 1)
                {
                    return GetlessThenDayExtraDataPoints(nextDataPointDate, numToAdd);
                }
                if (_timeSpan.Days == 255)
                {
                    nextDataPointDate = ((IDateDataPoint)_dataSource[_dataSource.Count - 1]).Date;
                    return GetYearExtraDataPoints(nextDataPointDate, numToAdd);
                }
                if (_timeSpan.Days == 120)
                {
                    nextDataPointDate = ((IDateDataPoint)_dataSource[_dataSource.Count - 1]).Date;
                    return GetQuarterDataExtraPoints(nextDataPointDate, numToAdd);
                }
                if (_timeSpan.Days == 30)
                {
                    nextDataPointDate = ((IDateDataPoint)_dataSource[_dataSource.Count - 1]).Date;
                    return GetMonthExtraDataPoints(nextDataPointDate, numToAdd);
                }
                if (_timeSpan.Days == 5)
                {
                    nextDataPointDate = ((IDateDataPoint)_dataSource[_dataSource.Count - 1]).Date;
                    return GetWeekExtraDataPoints(nextDataPointDate, numToAdd);
                }
                return GetDayExtrDataPoints(nextDataPointDate, numToAdd);
            }
            return null;
        }
        /// <summary>
        /// Value of the first dictionary entry, in enumeration order, whose date is on or after the
        /// given date; 0 when there is none.
        /// </summary>
        private int GetLastContainsValue(DateTime date)
        {
            if (_dictionary == null || !_dictionary.Any())
                return 0;

            foreach (var key in _dictionary)
            {
                if (key.Key >= date)
                    return key.Value;
            }

            return 0;
        }
        /// <summary>
        /// Intraday future times, starting from aStartDate with its seconds cleared.
        /// </summary>
        private List<IDateDataPoint> GetlessThenDayExtraDataPoints(DateTime aStartDate, int numToAdd)
        {
            var list = new List<IDateDataPoint>();
            if (_isForex)
            {
                var nextDataPointDate = aStartDate.AddSeconds((double)(-1 * aStartDate.Second));
                while (list.Count < numToAdd)
                {
                    nextDataPointDate = nextDataPointDate.Add(_timeSpan);
                    // Forex: a step onto Saturday, onto Friday after 17:00, or onto Sunday before
                    // 17:00 is moved to Sunday 17:00. Every resulting step is added.
                    if (nextDataPointDate.DayOfWeek == DayOfWeek.Saturday)
                    {
                        nextDataPointDate = nextDataPointDate.Date.AddDays(1.0).AddHours(17.0);
                    }
                    else if (nextDataPointDate.DayOfWeek == DayOfWeek.Friday && nextDataPointDate.TimeOfDay > new TimeSpan(17, 0, 0))
                    {
                        nextDataPointDate = nextDataPointDate.Date.AddDays(2.0).AddHours(17.0);
                    }
                    else if (nextDataPointDate.DayOfWeek == DayOfWeek.Sunday && nextDataPointDate.TimeOfDay < new TimeSpan(17, 0, 0))
                    {
                        nextDataPointDate = nextDataPointDate.Date.AddHours(17.0);
                    }
                    var item = new DateDataPoint(nextDataPointDate);
                    list.Add(item);
                }
            }
            else
            {
                TimeSpan sundayHours = new TimeSpan(16, 0, 0);
                TimeSpan weekDayClose = new TimeSpan(9, 30, 0);
                var nextDataPointDate = aStartDate.AddSeconds((double)(-1 * aStartDate.Second));
                TimeSpan closeTime = new TimeSpan(16, 0, 0);
                TimeSpan openTime = new TimeSpan(9, 30, 0);
                while (list.Count < numToAdd)
                {
                    nextDataPointDate = nextDataPointDate.Add(_timeSpan);
                    closeTime = sundayHours;
                    openTime = weekDayClose;
                    // Otherwise a step past 16:00 or onto a weekend restarts the next day at 9:30
                    // plus one step, repeating until it reaches a weekday. With 30-minute bars,
                    // 15:45 steps to 16:15 and then to 10:00 the next day; from a Friday it
                    // carries on to Monday 10:00.
                    while (nextDataPointDate.TimeOfDay > closeTime || nextDataPointDate.DayOfWeek == DayOfWeek.Saturday || nextDataPointDate.DayOfWeek == DayOfWeek.Sunday)
                    {
                        nextDataPointDate = nextDataPointDate.Date.AddDays(1.0).Add(weekDayClose).Add(_timeSpan);
                        closeTime = sundayHours;
                        openTime = weekDayClose;
                    }
                    // Times before 9:30 are dropped and do not count toward numToAdd.
                    if (nextDataPointDate.TimeOfDay >= openTime)
                    {
                        var item = new DateDataPoint(nextDataPointDate);
                        list.Add(item);
                    }
                }
            }
            return list;
        }
        private List<IDateDataPoint> GetMonthExtraDataPoints(DateTime aStartDate, int NumToAdd)
        {
            var list = new List<IDateDataPoint>();
            var nextItemDate = aStartDate.Date;
            if (_isForex)
            {
                while (list.Count < NumToAdd)
                {
                    // Jumps to the last day of the next month: first day of the month, plus one
                    // month, plus that month's day count minus one.
                    nextItemDate = new DateTime(nextItemDate.Year, nextItemDate.Month, 1);
                    nextItemDate = nextItemDate.AddMonths(1);
                    nextItemDate = nextItemDate.AddDays((double)(DateTime.DaysInMonth(nextItemDate.Year, nextItemDate.Month) - 1));
                    // Backing off a weekend stays inside the month, so the next loop still
                    // advances to the following month.
                    while (nextItemDate.DayOfWeek == DayOfWeek.Saturday)
                    {
                        nextItemDate = nextItemDate.AddDays(-1.0);
                    }
                    var nextItem = new DateDataPoint(nextItemDate);
                    list.Add(nextItem);
                }
            }
            else
            {
                while (list.Count < NumToAdd)
                {
                    nextItemDate = new DateTime(nextItemDate.Year, nextItemDate.Month, 1);
                    nextItemDate = nextItemDate.AddMonths(1);
                    nextItemDate = nextItemDate.AddDays((double)(DateTime.DaysInMonth(nextItemDate.Year, nextItemDate.Month) - 1));
                    while (nextItemDate.DayOfWeek == DayOfWeek.Saturday || nextItemDate.DayOfWeek == DayOfWeek.Sunday)
                    {
                        nextItemDate = nextItemDate.AddDays(-1.0);
                    }
                    var nextItem = new DateDataPoint(nextItemDate);
                    list.Add(nextItem);
                }
            }
            return list;
        }
        private List<IDateDataPoint> GetQuarterDataExtraPoints(DateTime aStartDate, int NumToAdd)
        {
            var list = new List<IDateDataPoint>();
            var nextItemDate = aStartDate.Date;
            // Moves forward to a month divisible by 3, so the first item is the quarter-end after
            // that one; a start in month 5 gives month 9 first.
            while (nextItemDate.Month % 3 != 0)
            {
                nextItemDate = nextItemDate.AddMonths(1);
            }
            if (_isForex)
            {
                while (list.Count < NumToAdd)
                {
                    nextItemDate = nextItemDate.AddMonths(3);
                    // Last day of the reached month, then backed off weekend days as with months.
                    nextItemDate = new DateTime(nextItemDate.Year, nextItemDate.Month, DateTime.DaysInMonth(nextItemDate.Year, nextItemDate.Month));
                    while (nextItemDate.DayOfWeek == DayOfWeek.Saturday)
                    {
                        nextItemDate = nextItemDate.AddDays(-1.0);
                    }
                    var nextItem = new DateDataPoint(nextItemDate);
                    list.Add(nextItem);
                }
            }
            else
            {
                while (list.Count < NumToAdd)
                {
                    nextItemDate = nextItemDate.AddMonths(3);
                    nextItemDate = new DateTime(nextItemDate.Year, nextItemDate.Month, DateTime.DaysInMonth(nextItemDate.Year, nextItemDate.Month));
                    while (nextItemDate.DayOfWeek == DayOfWeek.Saturday || nextItemDate.DayOfWeek == DayOfWeek.Sunday)
                    {
                        nextItemDate = nextItemDate.AddDays(-1.0);
                    }
                    var nextItem = new DateDataPoint(nextItemDate);
                    list.Add(nextItem);
                }
            }
            return list;
        }
        private List<IDateDataPoint> GetWeekExtraDataPoints(DateTime aStartDate, int numToAdd)
        {
            var list = new List<IDateDataPoint>();
            var nextItemDate = aStartDate.Date;
            // Advances to the first Friday on or after the start, then emits every following
            // Friday, seven days apart.
            while (nextItemDate.DayOfWeek != DayOfWeek.Friday)
            {
                nextItemDate = nextItemDate.AddDays(1.0);
            }
            if (_isForex)
            {
                while (list.Count < numToAdd)
                {
                    nextItemDate = nextItemDate.AddDays(7.0);
                    var nextItem = new DateDataPoint(nextItemDate);
                    list.Add(nextItem);
                    while (nextItemDate.DayOfWeek != DayOfWeek.Friday)
                    {
                        nextItemDate = nextItemDate.AddDays(1.0);
                    }
                }
            }
            else
            {
                while (list.Count < numToAdd)
                {
                    nextItemDate = nextItemDate.AddDays(7.0);
                    var nextItem = new DateDataPoint(nextItemDate);
                    list.Add(nextItem);
                    while (nextItemDate.DayOfWeek != DayOfWeek.Friday)
                    {
                        nextItemDate = nextItemDate.AddDays(1.0);
                    }
                }
            }
            return list;
        }
        private List<IDateDataPoint> GetYearExtraDataPoints(DateTime aStartDate, int numToAdd)
        {
            var list = new List<IDateDataPoint>();
            var nextItemDate = aStartDate.Date;
            if (_isForex)
            {
                while (list.Count < numToAdd)
                {
                    // December 31 of each following year, backed off Saturday, or off Saturday and
                    // Sunday when not forex.
                    nextItemDate = new DateTime(nextItemDate.Year + 1, 12, DateTime.DaysInMonth(nextItemDate.Year + 1, 12));
                    while (nextItemDate.DayOfWeek == DayOfWeek.Saturday)
                    {
                        nextItemDate = nextItemDate.AddDays(-1.0);
                    }
                    var nextItem = new DateDataPoint(nextItemDate);
                    list.Add(nextItem);
                }
            }
            else
            {
                while (list.Count < numToAdd)
                {
                    nextItemDate = new DateTime(nextItemDate.Year + 1, 12, DateTime.DaysInMonth(nextItemDate.Year + 1, 12));
                    while (nextItemDate.DayOfWeek == DayOfWeek.Saturday || nextItemDate.DayOfWeek == DayOfWeek.Sunday)
                    {
                        nextItemDate = nextItemDate.AddDays(-1.0);
                    }
                    var nextItem = new DateDataPoint(nextItemDate);
                    list.Add(nextItem);
                }
            }
            return list;
        }
        /// <summary>
        /// Rebuilds all derived state: the slot list, the date index map, the non-16:00 flag,
        /// _endIndex and, for length-driven views, _numBars.
        /// </summary>
        private void OnScalerPropertyChanged()
        {
            var list = new List<IDateDataPoint>();

            if (_dataSource != null && _dataSource.Any())
                list.AddRange(_dataSource.Cast<IDateDataPoint>());
            _extraDataPoints = GetExtraDataPoints();
            if (_extraDataPoints != null)
            {
                list.AddRange(_extraDataPoints);
            }
            // One or two slots are padded to three by stepping _timeSpan from the first slot's
            // date; a single point gains slots one and two periods later.
            if (list.Count > 0 && (list.Count < 3))
            {
                DateTime endDate = list[0].Date;
                for (int i = 3 - list.Count; i > 0; i--)
                {
                    endDate = endDate.Add(_timeSpan);
                    list.Add(new DateDataPoint(endDate));
                }
            }
            _fullDataPoints = list;
            var dictionary = new Dictionary<DateTime, int>();
            _hasNonEODDates = false;
            if (_fullDataPoints != null)
            {
                TimeSpan ts_16_00 = new TimeSpan(16, 0, 0);


                int num = _fullDataPoints.Count - 1;
                for (int i = 0; i <= num; i++)
                {
                    DateTime d = _fullDataPoints[i].Date;
                    if (!_hasNonEODDates && (d.TimeOfDay != ts_16_00))
                    {
                        _hasNonEODDates = true;
                    }
                    // Repeated dates overwrite, so the map keeps the last index for each date.
                    dictionary[d] = i;
                }

                // An unanchored view ends on the very last slot, which includes any future slots.
                if (DateTime.Compare(_endDateTime, DateTime.MaxValue) == 0)
                {
                    _endIndex = _fullDataPoints.Count - 1;
                }
                else
                {
                    // The end is the last slot dated on or before the chosen date; if none is,
                    // _endIndex keeps its previous value before the clamps below.
                    for (int j = _fullDataPoints.Count - 1; j >= 0; j--)
                    {
                        if (DateTime.Compare(_fullDataPoints[j].Date, _endDateTime) <= 0)
                        {
                            _endIndex = j;
                            break;
                        }
                    }
                    // Raising the end to at least _numBars keeps the start at or above 0, so a
                    // full NumBars window still fits.
                    if (_endIndex < _numBars)
                    {
                        _endIndex = _numBars;
                    }
                    if (_endIndex > (_fullDataPoints.Count - 1))
                    {
                        _endIndex = _fullDataPoints.Count - 1;
                    }
                }

                // The bar count follows the length only when the view is unanchored and a length
                // code is set.
                if ((_dataSource != null) && (_dataSource.Count > 0 && !string.IsNullOrWhiteSpace(DesiredChartLength)) && DateTime.Compare(_endDateTime, DateTime.MaxValue) == 0)
                {

                    DateTime dt = GetCurrentFirstDate(((IDateDataPoint)_dataSource[_dataSource.Count - 1]).Date);
                    int numBars = 0;
                    // Counts back from EndIndex through the first slot dated before the start
                    // date, including it; if slots 80..120 are on or after that date, the count is
                    // 42 and the window starts at 78. Unlike the NumBars setter, only the
                    // MinRecordCountInternal floor applies.
                    for (int i = EndIndex; i >= 0; i--)
                    {
                        numBars++;
                        if (DateTime.Compare(_fullDataPoints[i].Date, dt) < 0)
                        {
                            break;
                        }
                    }
                    if (numBars < _chart.MinRecordCountInternal)
                    {
                        numBars = _chart.MinRecordCountInternal;
                    }
                    _numBars = numBars;
                }
            }
            else
            {
                // With no slots the window collapses to index 0.
                _endIndex = 0;
            }

            // The new map replaces the old one only after it is complete.
            _dictionary = dictionary;
        }

        /// <summary>
        /// Minimal point carrying only a date, used for generated future and padding slots.
        /// </summary>
        class DateDataPoint : IDateDataPoint
        {
            public DateDataPoint(DateTime aDate)
            {
                Date = aDate;
            }
            public DateTime Date{ get; set; }
        }
    }
}
