/*
 * Builds a chart's date axis: text labels on this Canvas, plus vertical grid-line shapes that the
 * caller places over the chart area. In each redraw, BuildCanvas or BuildTimeShareCanvas must run
 * before BuildPath or BuilTimeSpandPath, because the first two fill the _dateScaleDisplayItems
 * cache that the path builders reuse, so lines land on the same dates as the labels. For normal
 * charts the label list follows the chart's CycleType; the BuildList fallback tries coarser and
 * coarser intervals, from one minute up to five years, and keeps the first set whose labels do not
 * overlap. Time-sharing charts instead take their ticks from session open and close times, with
 * solid lines at session edges and dashed lines between them. One FutureDateSplit child stays on
 * the canvas through every clean-up and is pinned to the right edge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Data.Models;
using ZalriLia.Chart.Infrastructure.Helpers;
using System.Windows.Media;
using System.Windows.Shapes;
using ZalriLia.Chart.WPF.Primitives.Interfaces;

namespace ZalriLia.Chart.WPF.Primitives
{
    /// <summary>
    /// Canvas that holds the axis; its children are the label TextBlocks plus the single
    /// FutureDateSplit added in the constructor.
    /// </summary>
    public class DateScaleDisplay : Canvas
    {
        #region Enumerations

        public enum DateScalePaintType
        {
            AutoScale, 
            LineCount, 
            Daily,
            Weekly,
            Monthly,
            Quarterly,
            Yearly,
            FiveYear
        }

        #endregion

        #region Constants

        private const int minTickWidth = 50;
        private const int minTick = 12;

        #endregion
        #region Private Variables
        
        /// <summary>
        /// Supplies the panel offset, right buffer, cycle type, dark-background flag and grid
        /// opacity; it may be null at construction, which turns grid lines off.
        /// </summary>
        private Chart _chart;

        /// <summary>
        /// Cache of the current label items. BuildCanvas clears it, BuildTimeShareCanvas fills it
        /// with session ticks, and BuildDisplayItems returns it unchanged while it is non-null,
        /// whatever width is passed.
        /// </summary>
        private List<DateScaleDisplayItem> _dateScaleDisplayItems;

        private ZalriLia.Chart.WPF.Controls.DateScaling.FutureDateSplit _futureDateSplit;

        private bool _isDark;

        /// <summary>
        /// Items at session open and close times, set only by BuildTimeShareCanvas;
        /// BuilTimeSpandPath draws these as solid lines in place of dashed ones.
        /// </summary>
        private List<DateScaleDisplayItem> _timeSpanScaleDisplayItems;

        #endregion
        /// <summary>
        /// Fixed once here, so a later change to the chart's GridOpacity does not switch grid lines
        /// on or off.
        /// </summary>
        private readonly bool _isDrawGridLines;

        #region Constructors

        public DateScaleDisplay(Chart chart)
        {
            ValuePaintMode = DateScalePaintType.AutoScale;
            TextColor = Colors.White;
            LineColor = Colors.LightGray;
            // Starts in step with the white and light-gray defaults above, so the DarkBackground
            // setter changes colors only when the flag really flips.
            _isDark = true;

            _chart = chart;

            _futureDateSplit = new ZalriLia.Chart.WPF.Controls.DateScaling.FutureDateSplit(this, _chart)
            {
                VerticalAlignment = VerticalAlignment.Stretch
            };
            Children.Add(_futureDateSplit);
            MinHeight = 24;
            // With a null chart or a GridOpacity of 0, both path builders return paths and lists
            // that contain no grid lines.
            _isDrawGridLines = _chart != null && _chart.GridOpacity > 0;
        }

        #endregion

        #region Public Properties

        public Color LineColor { get;  set; }
        public Color TextColor { get; set; }
        public DateScalePaintType ValuePaintMode { get; set; }

        #endregion

        #region Private Properties

        /// <summary>
        /// The setter reassigns TextColor and LineColor only on an actual change, so colors set
        /// through the public properties last until the dark flag next flips.
        /// </summary>
        private bool DarkBackground
        {
            get
            {
                return _isDark;
            }

            set
            {
                if (value != _isDark)
                {
                    _isDark = value;

                    if (_isDark)
                    {
                        TextColor = Colors.White;
                        LineColor = Colors.LightGray;
                    }
                    else
                    {
                        LineColor = Colors.Black;
                        TextColor = Colors.Black;
                    }
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Redraws the labels: it clears the cache and the old children, rebuilds the future-date
        /// split, recomputes items from the chart's cycle type, and adds one TextBlock per item
        /// whose text fits inside the chart width. Any scaler that is not an AllDateScaler, or one
        /// with no bars, leaves the canvas holding only the split. The left argument is not read.
        /// </summary>
        internal void BuildCanvas(IDateScaler dateScale, float left, int paneWidth, bool isForex)
        {
            if (_chart != null)
            {
                DarkBackground = _chart.IsDarkBackground;
            }

            // Forces BuildDisplayItems to recompute, so BuildPath called after this uses the new
            // items.
            _dateScaleDisplayItems = null;

            var allDateScaler = dateScale as AllDateScaler;

            if (allDateScaler == null  || allDateScaler.Count() == 0)
            {
                CleanupCanvas();
                return;
            }

            CleanupCanvas();

            BuildFutureDateSplit(allDateScaler, paneWidth, isForex);

            // _chart is used here without a null check, so a non-null chart is needed once the
            // scaler has bars.
            var items = BuildDisplayItems(allDateScaler.WidthWithBarBuffer(), allDateScaler);

            if (items != null && items.Count > 0)
            {
                // The limit allows the right buffer on both sides plus the panel offset on both
                // sides; e.g. paneWidth 800, RightBuffer 5, offset 10 gives 800 + 10 + 20 = 830.
                var barWidth = _chart.RightBuffer * 2;
                // fix NIt #99 need to add in panel offset for correct display of right scale markers
                double maxChartWidth = paneWidth + barWidth + _chart.GetChartPanelOffset() * 2;

                foreach (var item in items)
                {
                    // Bar Data Position
                    float leftPoint = (int)Math.Round(allDateScaler.XforDate(item.Date));
                    // The x is rounded to a whole pixel, moved half a pixel, then shifted by the
                    // panel offset; e.g. XforDate 123.6 becomes 124, then 124.5, then 134.5 with
                    // an offset of 10.
                    leftPoint = (float)(Math.Round(leftPoint) + 0.5) + (float)_chart.GetChartPanelOffset();

                    double top = 0;

                    // Items flagged as two-line start 11 units down, the same top used for the
                    // future-date split.
                    if (item.IsTwoLines)
                        top = 11;

                    var text = BuildTextBlock(item.Text, leftPoint, top);

                    // A label is dropped only when its right edge (left plus measured text width)
                    // reaches maxChartWidth; labels are never shifted to fit.
                    var isVisisble = (leftPoint + GetTextWidth(text.Text)) < maxChartWidth;

                    if (isVisisble)
                        Children.Add(text);
                }
            }
        }

        /// <summary>
        /// Labels a time-sharing axis. It picks a 30, 60 or 120 minute step from the total session
        /// length, builds tick times within each session, caches them as the display items along
        /// with the session edge times, and draws one label per tick in the chart's time-sharing
        /// brush. Null or empty openTimes, or a first open time of DateTime.MinValue, leave the
        /// canvas unchanged.
        /// </summary>
        internal void BuildTimeShareCanvas(IDateScaler dateScale, float left, int paneWidth, bool isForex, List<OpenCloseTime> openTimes, Chart chart)
        {
            if (openTimes == null || !openTimes.Any())
            {
                return;
            }

            //Total time span of all sessions
            var timespan = new TimeSpan();
            // Adds up close minus open for every session; e.g. 09:30–11:30 and 13:00–15:00 give 4
            // hours.
            timespan = openTimes.Aggregate(timespan, (current, openCloseTime) => current.Add(openCloseTime.CloseTime - openCloseTime.OpenTime));
            var interval = 0;
            // Counts half-hour steps: 240 minutes gives 8, which is 12 or fewer, so the step is 30
            // minutes. 390 minutes gives 13, so hours are tried next: 6 hours gives 60 minutes,
            // and 23 hours gives 120.
            int totalMinutes = ((int)timespan.TotalMinutes) / 30;
            if (totalMinutes <= 12)
            {
                interval = 30;
            }
            else if (totalMinutes > 12)
            {
                totalMinutes = ((int)timespan.TotalHours);
                if (totalMinutes <= 12)
                {
                    interval = 60;
                }
                else
                {
                    totalMinutes = ((int)timespan.TotalHours)/2;
                    interval = 120;
                }
            }

            // Session edges: the first open time followed by every close time, e.g. 09:30, 11:30,
            // 15:00 for the two sessions above.
            var timeOpenClose = new List<DateTime>();
            for (var i = 0; i < openTimes.Count; i++)
            {
                if (i == 0)
                    timeOpenClose.Add(openTimes[i].OpenTime);
                timeOpenClose.Add(openTimes[i].CloseTime);
            }
            if (openTimes.Count > 0 && openTimes[0].OpenTime != DateTime.MinValue)
            {

                var timeTicks = new List<DateTime>();
                for (var i = 0; i < openTimes.Count; i++)
                {
                    var count = 0;
                    var openTime = openTimes[i].OpenTime;
                    // A session's open time is not added when the last tick already equals the
                    // previous session's close, so a break shows one label at its close rather
                    // than two side by side.
                    if (!(timeTicks.Any() && i > 0 && timeTicks[timeTicks.Count - 1] == openTimes[i - 1].CloseTime))
                        timeTicks.Add(openTime);
                    // Stepping starts at the whole hour of the open time; e.g. open 09:30 with a
                    // 30-minute step tries 09:00, 09:30, 10:00 and so on.
                    var newTime = openTimes[i].OpenTime.Date.AddHours(openTimes[i].OpenTime.Hour).AddMinutes(interval*count);

                    while (newTime <= openTimes[i].CloseTime)
                    {
                        // Only steps strictly after the open time and up to the close are kept;
                        // for 09:30–11:30 that is 10:00 through 11:30, and for a following
                        // 13:00–15:00 session it is 13:30 through 15:00, with 13:00 dropped by the
                        // rule above.
                        if (newTime>openTime)
                            timeTicks.Add(newTime);
                        count++;
                        newTime = openTimes[i].OpenTime.Date.AddHours(openTimes[i].OpenTime.Hour).AddMinutes(interval * count);
                    }
                }

                // The future-date split is hidden on time-sharing axes; BuildFutureDateSplit makes
                // it visible again.
                _futureDateSplit.Visibility = Visibility.Collapsed;

                // These assignments replace the cache, so BuilTimeSpandPath later draws lines at
                // exactly these ticks. If there are no ticks the result is null, and
                // BuildDisplayItems falls back to the cycle-type lists.
                _dateScaleDisplayItems = BuildTimeShareList(paneWidth, dateScale, timeTicks);
                _timeSpanScaleDisplayItems = BuildTimeShareList(paneWidth, dateScale, timeOpenClose);

                CleanupCanvas();
                if (_dateScaleDisplayItems!=null && _dateScaleDisplayItems.Count >0)
                {

                    foreach (var item in _dateScaleDisplayItems)
                    {
                        // Bar Data Position

                        float leftPoint = (int)Math.Round(dateScale.XforDate(item.Date));
                        leftPoint = (float)(Math.Round(leftPoint) + 0.5) + (float)_chart.GetChartPanelOffset();

                        double top = 0;

                        if (item.IsTwoLines)
                            top = 11;

                        var text = BuildTextBlock(item.Text, leftPoint, top);
                        // Unlike BuildCanvas, these labels use the chart's time-sharing brush and
                        // are added without a right-edge width check.
                        text.Foreground = chart.TimeSharingGridBrush;
                        Children.Add(text);
                    }
                }


            }
        }

        /// <summary>
        /// Returns one dashed Line per display item, keyed by date, and then a single Path whose
        /// solid two-unit lines mark session open and close times. Any dashed line on a
        /// session-edge date is removed first, so each edge shows only the solid line. Relies on
        /// the caches left by BuildTimeShareCanvas.
        /// </summary>
        internal List<Shape> BuilTimeSpandPath(IDateScaler dateScale, Rect rect, Chart chart)
        {
            var shapes = new List<Shape>();
            var path = new Path {IsHitTestVisible = false};

            var clipRectGeometry = new RectangleGeometry { Rect = rect };
            path.Clip = clipRectGeometry;

            // With no bars the list is empty, not even holding the clipped path.
            if (dateScale.Count() == 0)
            {
                return shapes;
            }

            path.UseLayoutRounding = true;
            var geoGroup = new GeometryGroup();
            // Clone gives a modifiable copy, so setting Opacity leaves the chart's brush
            // untouched.
            path.Stroke = chart.TimeSharingGridBrush.Clone();
            path.Stroke.Opacity = chart.GridOpacity;
            path.StrokeThickness = 2;

            // Returns the cached items when present, so the lines match the labels from the last
            // canvas build.
            var items = BuildDisplayItems(dateScale.WidthWithBarBuffer(), dateScale);
            var itemsDictionary = new Dictionary<DateTime, Shape>();

            if (items != null && items.Any())
            {
                foreach (var item in items)
                {
                    float point = (int)Math.Round(dateScale.XforDate(item.Date));
                    point = (float)(Math.Round(point) + 0.5);

                    if (_isDrawGridLines)
                    {
                        var test = new Line();
                        test.Stroke = chart.TimeSharingGridBrush.Clone();
                        test.Stroke.Opacity = chart.GridOpacity;
                        test.X1 = point;
                        test.Y1 = rect.Top;
                        test.X2 = point;
                        test.Y2 = rect.Bottom;
                        test.StrokeThickness = 1;
                        test.StrokeDashArray.Add(5);
                        test.StrokeDashArray.Add(3);
                        // Item dates must be unique here, since Dictionary.Add throws on a
                        // repeated key.
                        itemsDictionary.Add(item.Date, test);
                    }
                }

                //dashed lines at session open and close times are replaced by solid ones
                if (_timeSpanScaleDisplayItems != null)
                {
                    foreach (var item in _timeSpanScaleDisplayItems)
                    {
                        float point = (int)Math.Round(dateScale.XforDate(item.Date));

                        // Removing the dashed line for a session-edge date leaves only the solid
                        // line drawn below.
                        if (itemsDictionary.ContainsKey(item.Date))
                            itemsDictionary.Remove(item.Date);

                        point = (float)(Math.Round(point) + 0.5);

                        if (_isDrawGridLines)
                        {
                            var line = new LineGeometry();
                            geoGroup.Children.Add(line);

                            line.StartPoint = new Point(point, rect.Top);
                            line.EndPoint = new Point(point, rect.Bottom);
                        }
                    }
                }
            }
            path.Data = geoGroup;
            var finalPath = path;

            // The dashed lines come first in the list and the solid-line path last.
            shapes.AddRange(itemsDictionary.Values);
            shapes.Add(finalPath);
            return shapes;
        }

        /// <summary>
        /// Builds one clipped Path holding a vertical line at each display item's x, stroked in
        /// LineColor at the chart's grid opacity. With no bars, or when grid lines are off, the
        /// path has no lines.
        /// </summary>
        internal Path BuildPath(IDateScaler dateScale, Rect rect, Chart chart)
        {
            var path = new Path {IsHitTestVisible = false};

            var clipRectGeometry = new RectangleGeometry { Rect = rect };
            path.Clip = clipRectGeometry;

            if (dateScale.Count() == 0)
            {
                return path;
            }

            path.UseLayoutRounding = true;
            var geoGroup = new GeometryGroup();
            // A new brush is made on each call, so it picks up the current LineColor set by the
            // DarkBackground setter.
            var brush = new SolidColorBrush {Color = LineColor, Opacity = chart.GridOpacity};
            path.Stroke = brush;
            path.StrokeThickness = 1;

            var items = BuildDisplayItems(dateScale.WidthWithBarBuffer(), dateScale);

            if (items != null && items.Any())
            {
                foreach (var item in items)
                {
                    float point = (int)Math.Round(dateScale.XforDate(item.Date));

                    point = (float)(Math.Round(point) + 0.5);

                    if (_isDrawGridLines)
                    {
                        var line = new LineGeometry();
                        geoGroup.Children.Add(line);

                        line.StartPoint = new Point(point, rect.Top);
                        line.EndPoint = new Point(point, rect.Bottom);
                    }
                }
            }

            path.Data = geoGroup;

            return path;
        }

        /// <summary>
        /// Turns tick times into items labelled HH:mm, with Percent set to each tick's position in
        /// the list; an empty tick list gives null. The width argument is not read.
        /// </summary>
        private List<DateScaleDisplayItem> BuildTimeShareList(float width, IDateScaler dateScale, List<DateTime> timeTicks)
        {
            var itemList = new List<DateScaleDisplayItem>();
            var startIndex = dateScale.StartDateIndex;
            dateScale.DateValue(startIndex);
            dateScale.HasNonEODDates();

            for (int i=0; i< timeTicks.Count; i++)
            {
                // Percent runs evenly from 0 to 1 by list position; e.g. 5 ticks give 0, 0.25,
                // 0.5, 0.75 and 1. With one tick, 0/0 is NaN, which the Percent setter ignores,
                // leaving 0.
                var itemGen = new DateScaleDisplayItem {Percent = (float)i / (float)(timeTicks.Count-1),Text = timeTicks[i].ToString("HH:mm") ,Date = timeTicks[i]};
                itemList.Add(itemGen);
            }
            if (itemList.Count == 0)
            {
                return null;
            }
            return itemList;
        }
        /// <summary>
        /// Walks bars at steps of interval days, starting from midnight of the first visible bar,
        /// and labels each bar it lands on with its two-digit day. With failOnCollision set, any
        /// overlap returns null so BuildList can try a wider step. The list may be empty but is
        /// never null otherwise.
        /// </summary>
        private List<DateScaleDisplayItem> BuildDailyList(float width, IDateScaler dateScale, bool failOnCollision, int interval)
        {
            var itemList = new List<DateScaleDisplayItem>();
            var startIndex = dateScale.StartDateIndex;
            var date = dateScale.DateValue(startIndex);
            var lastDateTimeRight = int.MinValue;
           
            date = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);

            // Each step searches from the previous index; a negative result or a default DateTime
            // ends the walk.
            var index = dateScale.BinaryIndexSearch(date, startIndex);
            while (index >= 0)
            {
                date = dateScale.DateValue(index);
                // Bars before StartDateIndex are stepped over without a label.
                var invisible = index < startIndex;
                if (date.Equals(new DateTime()))
                {
                    break;
                }

                if (!invisible)
                {
                    var item = new DateScaleDisplayItem {Percent = dateScale.PercentFromIndex(index), Text = date.ToString("dd"),Date = date};
                    if (failOnCollision)
                    {
                        // Overlap test: each label occupies width × Percent up to that point plus
                        // its text width. E.g. width 800 with Percents 0.10 and 0.13 gives left
                        // edges 80 and 104; a 30-wide first label ends at 110, and 104 < 110 fails
                        // the whole list.
                        var leftPoint = width*item.Percent;
                        var test = leftPoint < lastDateTimeRight;
                        if (test)
                        {
                            return null;
                        }
                        lastDateTimeRight = (int)Math.Round(GetTextWidth(item.Text) + (width*item.Percent));
                    }
                    itemList.Add(item);
                }

                // The next target is counted from midnight of the bar actually found, not from the
                // previous target, so gaps in the data do not build up drift.
                date = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
                date = date.AddDays(interval);
                index = dateScale.BinaryIndexSearch(date, index);
            }
            return itemList;
        }

        /// <summary>
        /// Returns the cache if it is set; otherwise picks a builder by the chart's CycleType and
        /// caches the result, even when that result is null.
        /// </summary>
        private List<DateScaleDisplayItem> BuildDisplayItems(float width, IDateScaler dateScale)
        {
            if (_dateScaleDisplayItems != null)
            {
                return _dateScaleDisplayItems;
            }

            var items = new List<DateScaleDisplayItem>();

            switch (_chart.CycleType)
            {
                case CycleType.Minute:
                case CycleType.Hour:
                case CycleType.Daily:                
                case CycleType.TimeSharing:
                case CycleType.Minute5:
                case CycleType.Minute15:
                case CycleType.Custom:
               
                    items = BuildList(width, dateScale);
                    break;
                case CycleType.Week:
                    // Weekly labels give up on overlap and can yield null, while the month,
                    // quarter and year cases below label every period whatever the spacing.
                    items = BuildWeeklyList(width, dateScale, true);
                    break;
                case CycleType.Month:
                    items = BuildMonthlyList(width, dateScale, false, 1);
                    break;
                case CycleType.Quarter:
                    items = BuildQuarterlyList(width, dateScale, false);
                    break;
                case CycleType.Year:
                    items = BuildYearlyList(width, dateScale, false, 1);
                    break;
                case CycleType.Percentage:
                    items = BuildList(width, dateScale);
                    break;
                default:
                    items = BuildList(width, dateScale);
                    break;
            }

            _dateScaleDisplayItems = items;

            return items;
        }

        /// <summary>
        /// Returns a new empty list without reading its arguments.
        /// </summary>
        private List<DateScaleDisplayItem> BuildEmptyList(float width, IDateScaler dateScale)
        {
            return new List<DateScaleDisplayItem>();
        }

        /// <summary>
        /// Redraws the split with the current line color and font size and pins it right-aligned at
        /// the pane edge: left = paneWidth + panel offset − its ActualWidth, top 11.
        /// </summary>
        private void BuildFutureDateSplit(AllDateScaler allDateScaler, int paneWidth, bool isForex)
        {
            _futureDateSplit.BuildFutureDateSplit(allDateScaler, LineColor, GetFontSize(),isForex);
            var panelOffset = _chart.GetChartPanelOffset();
            _futureDateSplit.SetValue(Canvas.LeftProperty, paneWidth + panelOffset - _futureDateSplit.ActualWidth);
            _futureDateSplit.SetValue(Canvas.TopProperty, 11.0);
            _futureDateSplit.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Labels bars on interval-hour boundaries with the two-digit hour, skipping bars exactly
        /// at midnight and before StartDateIndex. It returns null for data with no intraday dates,
        /// on overlap when failOnCollision is set, or when nothing is labelled. An interval of 0 is
        /// treated as 1.
        /// </summary>
        private List<DateScaleDisplayItem> BuildHourlyList(float width, IDateScaler dateScale, bool failOnCollision,
            int interval)
        {
            var itemList = new List<DateScaleDisplayItem>();
            var startIndex = dateScale.StartDateIndex;
            var date = dateScale.DateValue(startIndex);
            var lastDateTimeRight = int.MinValue;
            var span = interval == 0 ? 1 : interval;

            // Rounds down to the interval; e.g. 13:47 with interval 4 gives 4 × (13 / 4) = 12, so
            // the search starts at 12:00 and then tries 16:00.
            date = new DateTime(date.Year, date.Month, date.Day, span * (date.Hour / span), 0, 0);
            var isIntraday = dateScale.HasNonEODDates();
            // Null here lets BuildList move on to the daily lists for end-of-day data.
            if (!isIntraday) return null;

            var index = dateScale.BinaryIndexSearch(date, startIndex);
            while (index >= 0)
            {
                date = dateScale.DateValue(index);

                if (date.Equals(new DateTime()))
                {
                    break;
                }

                var day = new DateTime(date.Year, date.Month, date.Day);
                // A bar at exactly 00:00 is left unlabelled.
                var invisible = DateTime.Compare(date, day) == 0 || index < startIndex;

                if (!invisible)
                {
                    var item = new DateScaleDisplayItem {Percent = dateScale.PercentFromIndex(index),Text = date.ToString("HH")  ,Date = date};
                    if (failOnCollision)
                    {
                        var leftPoint = (width*item.Percent);
                        var test = leftPoint < lastDateTimeRight;
                        if (test)
                        {
                            return null;
                        }
                        itemList.Add(item);
                        lastDateTimeRight = (int)Math.Round(GetTextWidth(item.Text) + (width * item.Percent));
                    }
                    else
                    {
                        itemList.Add(item);
                    }
                }

                date = new DateTime(date.Year, date.Month, date.Day, span * (date.Hour / span), 0, 0);
                date = date.AddHours(span);
                index = dateScale.BinaryIndexSearch(date, index);
            }
            if (itemList.Count == 0)
            {
                return null;
            }
            return itemList;
        }

        /// <summary>
        /// Tries steps of 1, 15 and 30 minutes, then 1 and 4 hours, then 1 and 3 days, then 1 and 3
        /// months, then 1 year, and returns the first list that is not null. The minute and hour
        /// builders return null for end-of-day data; the daily and monthly ones return an empty
        /// list, not null, when nothing is found, and an empty list also ends the search.
        /// </summary>
        private List<DateScaleDisplayItem> BuildList(float width, IDateScaler dateScale)
        {
            var itemList = GetMinutelyDisplayItemsList(width, dateScale, 1);

            if (itemList != null)
            {
                return itemList;
            }

            itemList = GetMinutelyDisplayItemsList(width, dateScale, 15);

            if (itemList != null)
            {
                return itemList;
            }

            itemList = GetMinutelyDisplayItemsList(width, dateScale, 30);

            if (itemList != null)
            {
                return itemList;
            }

            itemList = GetHourlyDisplayItemsList(width, dateScale, 1);

            if (itemList != null)
            {
                return itemList;
            }

            itemList = GetHourlyDisplayItemsList(width, dateScale, 4);

            if (itemList != null)
            {
                return itemList;
            }

            itemList = GetDailyDisplayItemsList(width, dateScale, 1);

            if (itemList != null)
            {
                return itemList;
            }

            itemList = GetDailyDisplayItemsList(width, dateScale, 3);

            if (itemList != null)
            {
                return itemList;
            }

            itemList = GetMonthlyDisplayItemsList(width, dateScale, 1);

            if (itemList != null)
            {
                return itemList;
            }

            itemList = GetMonthlyDisplayItemsList(width, dateScale, 3);

            if (itemList != null)
            {
                return itemList;
            }


            itemList = BuildYearlyList(width, dateScale, true, 1);
            if (itemList != null)
            {
                return itemList;
            }
            // The five-year list is returned as is, even if it is null.
            itemList = BuildYearlyList(width, dateScale, true, 5);


            return itemList;
        }

        /// <summary>
        /// Minute version of BuildHourlyList: labels are HH:mm on interval-minute boundaries,
        /// midnight bars are skipped, and the same null results apply.
        /// </summary>
        private List<DateScaleDisplayItem> BuildMintelyList(float width, IDateScaler dateScale, bool failOnCollision,
            int interval)
        {
            var itemList = new List<DateScaleDisplayItem>();
            var startIndex = dateScale.StartDateIndex;
            var date = dateScale.DateValue(startIndex);
            var lastDateTimeRight = int.MinValue;
            var span = interval == 0 ? 1 : interval;

            // Rounds the minutes down; e.g. 10:47 with interval 15 gives 15 × (47 / 15) = 45, so
            // the search starts at 10:45 and then tries 11:00.
            date = new DateTime(date.Year, date.Month, date.Day, date.Hour, span * (date.Minute / span), 0);
            var isIntraday = dateScale.HasNonEODDates();
            if (!isIntraday) return null;

            var index = dateScale.BinaryIndexSearch(date, startIndex);
            while (index >= 0)
            {
                date = dateScale.DateValue(index);

                if (date.Equals(new DateTime()))
                {
                    break;
                }

                var day = new DateTime(date.Year, date.Month, date.Day);
                var invisible = DateTime.Compare(date, day) == 0 || index < startIndex;

                if (!invisible)
                {
                    var item = new DateScaleDisplayItem { Percent = dateScale.PercentFromIndex(index), Text = date.ToString("HH:mm"), Date = date };
                    if (failOnCollision)
                    {
                        var leftPoint = width * item.Percent;
                        var test = leftPoint < lastDateTimeRight;
                        if (test)
                        {
                            return null;
                        }
                        lastDateTimeRight = (int)Math.Round(GetTextWidth(item.Text) + (width * item.Percent));
                    }
                    itemList.Add(item);
                }

                date = new DateTime(date.Year, date.Month, date.Day, date.Hour, span * (date.Minute / span), 0);
                date = date.AddMinutes(span);
                index = dateScale.BinaryIndexSearch(date, index);
            }
            if (itemList.Count == 0)
            {
                return null;
            }
            return itemList;
        }

        /// <summary>
        /// Labels bars on the first of every interval-th month with the two-digit month number,
        /// counting month blocks from January. An interval of 0 is treated as 1, and null is
        /// returned only on overlap when failOnCollision is set.
        /// </summary>
        private List<DateScaleDisplayItem> BuildMonthlyList(float width, IDateScaler dateScale, bool failOnCollision,
            int interval)
        {
            var itemList = new List<DateScaleDisplayItem>();
            var startIndex = dateScale.StartDateIndex;
            var date = dateScale.DateValue(startIndex);
            var lastDateTimeRight = int.MinValue;
            var span = interval == 0 ? 1 : interval;

            // E.g. May with interval 3 gives 1 + 3 × (4 / 3) = 4, so the search starts at April 1
            // and then tries July 1.
            date = new DateTime(date.Year, 1 + span * ((date.Month - 1) / span), 1);

            var index = dateScale.BinaryIndexSearch(date, startIndex);
            while (index >= 0)
            {
                date = dateScale.DateValue(index);
                if (date.Equals(new DateTime()))
                {
                    break;
                }

                var invisible = index < startIndex;
                if (!invisible)
                {
                    var item = new DateScaleDisplayItem { Percent = dateScale.PercentFromIndex(index), Text = date.ToString("MM") ,  Date = date};
                    if (failOnCollision)
                    {
                        var leftPoint = width * item.Percent;
                        var test = leftPoint < lastDateTimeRight;
                        if (test)
                        {
                            return null;
                        }
                        lastDateTimeRight = (int)Math.Round(GetTextWidth(item.Text) + (width * item.Percent));
                    }
                    itemList.Add(item);
                }

                date = new DateTime(date.Year, 1 + span * ((date.Month - 1) / span), 1);
                date = date.AddMonths(span);
                index = dateScale.BinaryIndexSearch(date, index);
            }
            return itemList;
        }

        /// <summary>
        /// Same walk as BuildMonthlyList with a fixed three-month step, labelled Q1 to Q4.
        /// </summary>
        private List<DateScaleDisplayItem> BuildQuarterlyList(float width, IDateScaler dateScale, bool failOnCollision)
        {
            var itemList = new List<DateScaleDisplayItem>();
            var startIndex = dateScale.StartDateIndex;
            var date = dateScale.DateValue(startIndex);
            var lastDateTimeRight = int.MinValue;
            date = new DateTime(date.Year, 1 + 3 * ((date.Month - 1) / 3), 1);

            var index = dateScale.BinaryIndexSearch(date, startIndex);
            while (index >= 0)
            {
                date = dateScale.DateValue(index);
                if (date.Equals(new DateTime()))
                {
                    break;
                }

                var invisible = index < startIndex;
                if (!invisible)
                {
                    var item = new DateScaleDisplayItem { Percent = dateScale.PercentFromIndex(index), Text = GetQuarterString(date) , Date = date };
                    if (failOnCollision)
                    {
                        var leftPoint = width * item.Percent;
                        var test = leftPoint < lastDateTimeRight;
                        if (test)
                        {
                            return null;
                        }
                        lastDateTimeRight = (int)Math.Round(GetTextWidth(item.Text) + (width * item.Percent));
                    }
                    itemList.Add(item);
                }

                date = new DateTime(date.Year, 1 + (3 * ((date.Month - 1) / 3)), 1);
                date = date.AddMonths(3);
                index = dateScale.BinaryIndexSearch(date, index);
            }
            return itemList;
        }

        /// <summary>
        /// Makes a 12-point Verdana label in TextColor and places it through the Canvas Left and
        /// Top attached properties.
        /// </summary>
        private TextBlock BuildTextBlock(string text, double left, double top)
        {
            var textBlock = new TextBlock
            {
                Text = text,
                FontSize = GetFontSize(),
                FontFamily = new FontFamily("Verdana"),
                Foreground = new SolidColorBrush(TextColor)
            };

            textBlock.SetValue(LeftProperty, left);
            textBlock.SetValue(TopProperty, top);

            return textBlock;
        }

        /// <summary>
        /// Labels the bar at or after each Monday with its day of month, with no padding. The
        /// overlap test adds 5 units of gap after each label.
        /// </summary>
        private List<DateScaleDisplayItem> BuildWeeklyList(float width, IDateScaler DateScale, bool failOnCollision)
        {
            var itemList = new List<DateScaleDisplayItem>();
            var startIndex = DateScale.StartDateIndex;
            var date = DateScale.DateValue(startIndex);
            var lastDateTimeRight = int.MinValue;

            date = new DateTime(date.Year, date.Month, date.Day);
            // DayOfWeek counts Sunday as 0, so Wednesday goes back 2 days to Monday, while Sunday
            // moves forward 1 day to the following Monday.
            date = date.AddDays(1 - ((int)date.DayOfWeek));

            var index = DateScale.BinaryIndexSearch(date, startIndex);
            while (index >= 0)
            {
                date = DateScale.DateValue(index);
                if (date.Equals(new DateTime()))
                {
                    break;
                }

                var invisible = index < startIndex;
                if (!invisible)
                {
                    var item = new DateScaleDisplayItem { Percent = DateScale.PercentFromIndex(index), Text = date.Day.ToString("d")  ,Date = date};
                    if (failOnCollision)
                    {
                        var leftPoint = width * item.Percent;
                        var test = leftPoint < lastDateTimeRight;
                        if (test)
                        {
                            return null;
                        }
                        lastDateTimeRight = (int)Math.Round(GetTextWidth(item.Text) + 5 + (width * item.Percent));
                    }
                    itemList.Add(item);
                }

                date = new DateTime(date.Year, date.Month, date.Day);
                date = date.AddDays(1 - ((int)date.DayOfWeek));
                date = date.AddDays(7);
                index = DateScale.BinaryIndexSearch(date, index);
            }
            return itemList;
        }

        /// <summary>
        /// Labels the first bar of every interval-th year with its four-digit year. The next target
        /// is January 1 of the found bar's year plus interval; e.g. 2013 with interval 5 tries
        /// 2018.
        /// </summary>
        private List<DateScaleDisplayItem> BuildYearlyList(float width, IDateScaler dateScale, bool failOnCollision, int interval)
        {
            var itemList = new List<DateScaleDisplayItem>();
            var startIndex = dateScale.StartDateIndex;
            var date = dateScale.DateValue(startIndex);
            var lastDateTimeRight = int.MinValue;

            date = new DateTime(date.Year, 1, 1);

            var index = dateScale.BinaryIndexSearch(date, startIndex);
            while (index >= 0)
            {
                date = dateScale.DateValue(index);
                if (date.Equals(new DateTime()))
                {
                    break;
                }

                var invisible = index < startIndex;
                if (!invisible)
                {
                    var item = new DateScaleDisplayItem { Percent = dateScale.PercentFromIndex(index), Text = date.ToString("yyyy")  ,Date = date };
                    if (failOnCollision)
                    {
                        var leftPoint = width * item.Percent;
                        var test = leftPoint < lastDateTimeRight;
                        if (test)
                        {
                            return null;
                        }
                        lastDateTimeRight = (int)Math.Round(GetTextWidth(item.Text) + (width * item.Percent));
                    }
                    itemList.Add(item);
                }

                var newDate = new DateTime(date.Year + interval, 1, 1);
                index = dateScale.BinaryIndexSearch(newDate, index);
            }
            return itemList;
        }

        /// <summary>
        /// Removes every child except the FutureDateSplit, so the split is built once and then only
        /// repositioned.
        /// </summary>
        private void CleanupCanvas()
        {
            if(this.Children == null || this.Children.Count == 0) return;

                var count = this.Children.Count - 1;

                // Walking from the last index down keeps the lower indices valid while children
                // are removed.
                while(count >= 0)
                {
                    var child = this.Children[count];

                    if (child != null && !(child is ZalriLia.Chart.WPF.Controls.DateScaling.FutureDateSplit))
                    {
                            this.Children.Remove(child);
                    }

                    count--;
                }
        }

        /// <summary>
        /// Runs the daily builder with the overlap check on; the other Get…DisplayItemsList helpers
        /// below do the same for hours, minutes and months.
        /// </summary>
        private List<DateScaleDisplayItem> GetDailyDisplayItemsList(float width, IDateScaler dateScale, int interval)
        {
            var test = BuildDailyList(width, dateScale, true, interval);

            if (test == null)
            {
                return null;
            }

            return test;
        }

        /// <summary>
        /// The single font size used both for drawing labels and for measuring them in the overlap
        /// checks, so the two stay consistent.
        /// </summary>
        private double GetFontSize()
        {
            return 12;
        }

        private List<DateScaleDisplayItem> GetHourlyDisplayItemsList(float width, IDateScaler dateScale, int interval)
        {
            var test = BuildHourlyList(width, dateScale, true, interval);

            if (test == null)
            {
                return null;
            }

            return test;
        }

        private List<DateScaleDisplayItem> GetMinutelyDisplayItemsList(float width, IDateScaler dateScale, int interval)
        {
            var test = BuildMintelyList(width, dateScale, true, interval);

            if (test == null)
            {
                return null;
            }

            return test;
        }

        private List<DateScaleDisplayItem> GetMonthlyDisplayItemsList(float width, IDateScaler dateScale, int interval)
        {
            var test = BuildMonthlyList(width, dateScale, true, interval);

            if (test == null)
            {
                return null;
            }

            return test;
        }
        
        /// <summary>
        /// Months 1–3 give Q1, 4–6 give Q2, 7–9 give Q3 and 10–12 give Q4; e.g. August gives Q3.
        /// </summary>
        private string GetQuarterString(DateTime aDate)
        {
            var result = "Q1";

            if (aDate.Month >= 1 && aDate.Month <= 3)
            {
                result = "Q1";
            }
            else if (aDate.Month >= 4 && aDate.Month <= 6)
            {
                result = "Q2";
            }
            else if (aDate.Month >= 7 && aDate.Month <= 9)
            {
                result = "Q3";
            }
            else if (aDate.Month >= 10 && aDate.Month <= 12)
            {
                result = "Q4";
            }

            return result;
        }

        /// <summary>
        /// Measures text at the same font size the labels are drawn with; the builders use this for
        /// overlap and right-edge checks.
        /// </summary>
        private double GetTextWidth(string txt)
        {
            var w = TreeHelper.GetTextWidth(GetFontSize(), txt);

            return w;
        }



        #endregion

        #region Nested Classes

        /// <summary>
        /// One axis mark: the bar date, its label text and its fractional x position. The list
        /// builders use Percent only for overlap checks, while drawing uses XforDate of Date.
        /// </summary>
        private class DateScaleDisplayItem
        {
            #region Constructors

            public DateScaleDisplayItem()
            {
                IsEven = false;
                IsTwoLines = false;
            }

            #endregion

            #region Protected Variables

            protected float _precent;

            #endregion

            #region Public Properties

            public bool IsEven { get; set; }

            public bool IsTwoLines { get; set; }

            /// <summary>
            /// Values of 0 or less are ignored by the setter and read back as 0, so a new item
            /// keeps 0 until it is given a positive value.
            /// </summary>
            public float Percent
            {
                get
                {
                    var test = _precent > 0;
                    var result = test ? _precent : 0;

                    return result;
                }

                set
                {
                    var test = value > 0f;

                    if (test)
                    {
                        _precent = value;
                    }
                }
            }

            public string Text { get; set; }

            public DateTime Date { get; set; }

            #endregion
        }

        #endregion
    }
}
