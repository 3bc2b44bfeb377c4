/*
 * Turns an indicator's calculated data points into WPF drawing elements for one chart pane, and
 * builds the label and value rows shown for a date under the pointer. BuildPlot picks a builder
 * from the indicator's LinePlotType. Most builders start at the date scaler's first visible index,
 * skip points whose date is not visible, and map each date to an X and each value to a Y inside
 * the pane rectangle. They hand the resulting geometries to one shared PlotPainter, whose elements
 * are collected at the end; the FillRGN builder returns its own clipped Path instead. Colors come
 * from the IndicatorModel brushes, from per-point colors, or from the dark/light defaults held in
 * fields. GetControlPairs produces open/high/low/close quote rows for the main formula and a
 * single name/value row for other line indicators.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using ZalriLia.Chart.Data;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Data.Interfaces;
using ZalriLia.Chart.Data.Models;
using ZalriLia.Chart.Infrastructure.Data;
using ZalriLia.Chart.Infrastructure.Helpers;
using ZalriLia.Chart.Infrastructure.Utilities;
using ZalriLia.Chart.Utilities.Enums;
using ZalriLia.Chart.WPF.Helpers;
using ZalriLia.Chart.WPF.Primitives.Interfaces;

namespace ZalriLia.Chart.WPF.Primitives
{
    /// <summary>
    /// LinePlot
    /// </summary>
    public class LinePlot : PlotBase
    {
        private static Random _random = new Random(18000);
        /// <summary>
        /// Color of the horizontal line drawn by BuildYesterdaysCloseLine at the previous day's
        /// last value.
        /// </summary>
        private readonly Color c_YestodayColor = Colors.Gold;

        // default color
        private readonly Color c_TodayOpenColor = Colors.Chocolate;

        protected Color mAreaFillColorDarkBG = Colors.Gray;
        protected Color mAreaFillColorLightBG = ColorHelper.Gray;
        /// <summary>
        /// BuildAreaPolyLine turns this fraction into an alpha byte: 0.5 * 255 = 127.5, which
        /// Math.Round's default to-even rounding makes 128.
        /// </summary>
        protected double mAreaFillOpacity = 0.5; // 0..1
        /// <summary>
        /// CurrentPlotColor picks this or the light-background variant by _isDark, and
        /// GetPointColor falls back to that choice for points that carry no color of their own.
        /// </summary>
        protected Color mPlotColorDarkBG = Colors.Cyan;
        protected Color mPlotColorLightBG = ColorHelper.DarkBlue;
        protected Color mPlotNegColorDarkBG = Colors.Red;
        protected Color mPlotNegColorLightBG = ColorHelper.DarkRed;

        /// <summary>
        /// Created in the indicator constructor around the indicator's CalculateDataPoints and
        /// handed out by GetLineDataSet; ReInstanceSources gives it a new DataGUID.
        /// </summary>
        protected OutputDataWrapper mOutputData;

        private DashStyleType _dashStyleType = DashStyleType.Solid;

        /// <summary>
        /// Dash pattern handed to the PlotPainter; null means a solid stroke. It is set only
        /// through the DashStyle setter.
        /// </summary>
        private DoubleCollection _doubleCollection;

        /// <summary>
        /// Chooses between the dark- and light-background plot colors in CurrentPlotColor.
        /// </summary>
        private bool _isDark = true;
        private double _lineThickness = 1.2;

        #region Event

        /// <summary>
        /// Raised by OnPlotStyleChanged, which checks for subscribers first so that no handlers
        /// means no call.
        /// </summary>
        public event PlotStyleChangedEventHandler PlotStyleChanged;

        #endregion Event

        #region Constructor

        /// <summary>
        /// Initializes new instance of <see cref="LinePlot"/>.
        /// </summary>
        public LinePlot()
        {
        }

        /// <summary>
        /// Initializes new instance of <see cref="LinePlot"/>.
        /// </summary>
        public LinePlot(IndicatorModel indeicator, Chart chart)
            : base(indeicator, chart)
        {
            // The output wrapper holds a ChartDataSet built from the indicator's calculated
            // points, so it must be created before Calculate and InitAsNew run.
            mOutputData = new OutputDataWrapper { mDat = new ChartDataSet(indeicator.CalculateDataPoints) };
            Calculate();
            InitAsNew();
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Setting the style also rebuilds _doubleCollection, which BuildPlot passes to the
        /// PlotPainter; BuildPlot sets this from the indicator on every build.
        /// </summary>
        public DashStyleType DashStyle
        {
            get { return _dashStyleType; }
            set
            {
                _dashStyleType = value;
                // WPF dash arrays are lengths in multiples of the stroke thickness, alternating
                // dash and gap. An enum value not listed here leaves the previous pattern in
                // place.
                switch (_dashStyleType)
                {
                    case DashStyleType.Solid:
                        _doubleCollection = null;
                        break;

                    case DashStyleType.Dashed:
                        // Dashes 10 thicknesses long with gaps of 5: at the default 1.2 px width
                        // that is 12 px on and 6 px off.
                        _doubleCollection = new DoubleCollection { 10, 5 };
                        break;

                    case DashStyleType.Dotted:
                        _doubleCollection = new DoubleCollection { 3, 3 };
                        break;

                    case DashStyleType.LongDashes:
                        _doubleCollection = new DoubleCollection { 25, 10 };
                        break;
                }
            }
        }

        #endregion Properties

        #region Methods

        public override void InitAsNew()
        {
        }

        public override void ReInstanceSources()
        {
            // A fresh Guid gives the output data a new identity each time the sources are
            // re-created.
            mOutputData.DataGUID = Guid.NewGuid();
        }

        /// <summary>
        /// Informs the object that it's underlying source data has changed.
        /// </summary>
        public override void SourceDataChange(object change)
        {
            // Any change to the source data triggers a recalculation; Calculate has no body in
            // this class.
            Calculate();
        }

        /// <summary>
        /// Stores the owner chart and scale layer in the base fields, then dispatches on the
        /// indicator's plot type. Every builder except FillRGN draws into one PlotPainter, whose
        /// elements are appended after the switch; FillRGN adds its Path first. With no indicator
        /// the empty list is returned and nothing is stored beyond the chart and scale.
        /// </summary>
        internal override List<FrameworkElement> BuildPlot(Chart owner, ScaleLayer aScale, IDateScaler dateScale, IValueScaler ValScale, Rect aRect)
        {
            mChart = owner;
            mScale = aScale;
            var hasOHLC = false;
            var result = new List<FrameworkElement>();

            if (Indicator == null)
            {
                return result;
            }

            // Copy the indicator's dash style first so _doubleCollection is current when the
            // painter is created on the next line.
            this.DashStyle = Indicator.DashStyleType;

            // One painter per build, clipped to the pane rectangle and using the indicator's dash
            // pattern and line width for every line it draws.
            var Painter = new PlotPainter(aRect, _doubleCollection, Indicator.LineWidth);

            switch (Indicator.LinePlotType)
            {
                case LinePlotType.Line:
                    this.BuildAreaLine(Painter, dateScale, ValScale, aRect, Indicator);
                    break;

                // The HLC, OHLC and Candlestick cases fall back to a plain line when HasOHLC
                // reports no bar data; HasOHLC returns true here.
                case LinePlotType.HLC:
                    hasOHLC = this.HasOHLC();
                    if (hasOHLC)
                    {
                        this.BuildHLCPoints(Painter, dateScale, ValScale, aRect, Indicator);
                    }
                    else
                    {
                        this.BuildAreaLine(Painter, dateScale, ValScale, aRect, Indicator);
                    }

                    break;

                case LinePlotType.OHLC:
                    hasOHLC = this.HasOHLC();
                    if (hasOHLC)
                    {
                        this.BuildOHLCPoints(Painter, dateScale, ValScale, aRect, Indicator);
                    }
                    else
                    {
                        this.BuildAreaLine(Painter, dateScale, ValScale, aRect, Indicator);
                    }

                    break;

                case LinePlotType.Candlestick:

                    hasOHLC = this.HasOHLC();

                    if (hasOHLC)
                    {
                        this.BuildCandlestickPoints(Painter, dateScale, ValScale, aRect, Indicator);
                    }
                    else
                    {
                        this.BuildAreaLine(Painter, dateScale, ValScale, aRect, Indicator);
                    }

                    break;

                case LinePlotType.Bar:
                    this.BuildBarPoints(Painter, dateScale, ValScale, aRect, Indicator);
                    break;

                case LinePlotType.CIRCLEDOT:
                    this.BuildDotPoints(Painter, dateScale, ValScale, aRect, Indicator, true);
                    break;

                case LinePlotType.Dot:
                    this.BuildDotPoints(Painter, dateScale, ValScale, aRect, Indicator, false);
                    break;

                case LinePlotType.CROSSDOT:
                    this.BuildCROSSDOTPoints(Painter, dateScale, ValScale, aRect, Indicator);
                    break;

                // Area draws the outline first and then the filled polygon under it, both into the
                // same painter.
                case LinePlotType.Area:
                    this.BuildAreaLine(Painter, dateScale, ValScale, aRect, Indicator);
                    this.BuildAreaPolyLine(Painter, dateScale, ValScale, aRect, Indicator);
                    break;

                // FillRGN bypasses the painter: BuildArea returns a ready Path that fills between
                // two series.
                case LinePlotType.FillRGN:

                    result.AddRange(this.BuildArea(dateScale, ValScale, aRect, Indicator));
                    break;
            }

            // Painter elements come after any FillRGN path in the list.
            result.AddRange(Painter.GetGraph());

            foreach (var element in result)
            {
                // Plot elements ignore the mouse, so pointer events reach whatever lies under the
                // pane.
                element.IsHitTestVisible = false;
            }

            return result;
        }

        /// <summary>
        /// 计算
        /// </summary>
        internal override void Calculate()
        {
        }

        internal override Color GetColor()
        {
            return this.CurrentPlotColor();
        }

        /// <summary>
        /// Maps the forex flag to decimal places, 4 for forex and 2 otherwise, then delegates to
        /// the digits overload.
        /// </summary>
        internal override List<ControlPair> GetControlPairs(DateTime aDate, bool isDarkBackground, bool isForex)
        {
            int digits;
            if (isForex == false)
                digits =2;
            else
                digits = 4;

            var result = GetControlPairs(aDate, isDarkBackground, digits);

            return result;
        }

        /// <summary>
        /// For the main formula it lists Open, High, Low, Close, percent change, amount change,
        /// turnover and, for futures, hold volume. For other formulas it lists one name/value row,
        /// except for FillRGN and Area plots, which get no rows. An empty list comes back when no
        /// point matches the date.
        /// </summary>
        internal override List<ControlPair> GetControlPairs(DateTime aDate, bool isDarkBackground, int digits)
        {
            var result = new List<ControlPair>();

            // Indicator and its ParentFormula must be non-null here; they are read before any null
            // check.
            bool isMain = Indicator.ParentFormula.IsMain;

            if (isMain)
            {
                if (OutputSource == null || OutputSource.CalculateDataPoints == null)
                    return result;

                // Exact DateTime equality: a date that differs by any tick from every point gives
                // no rows.
                var point = OutputSource.CalculateDataPoints.FirstOrDefault(z => z.Date == aDate);
                if (point == null) return result;

                // A hard cast, so a matching point that is not an IBarDataPoint throws
                // InvalidCastException.
                var barDataPoint = (IBarDataPoint)point;

                //Open
                result.Add(this.BuildQuoteControlPair(LanguageManager.FindResource("Indicator_QuoteBoard_Open"),
                                                     barDataPoint.Open, isDarkBackground, digits, false));
                //High
                result.Add(this.BuildQuoteControlPair(LanguageManager.FindResource("Indicator_QuoteBoard_High"),
                                                     barDataPoint.High, isDarkBackground, digits, false));
                //Low
                result.Add(this.BuildQuoteControlPair(LanguageManager.FindResource("Indicator_QuoteBoard_Low"),
                                                     barDataPoint.Low, isDarkBackground, digits, false));
                //Close
                result.Add(this.BuildQuoteControlPair(LanguageManager.FindResource("Indicator_QuoteBoard_Close"),
                                                     barDataPoint.Close, isDarkBackground, digits, false));

                // The fraction is shown with format P2, which multiplies by 100: a change of
                // 0.0123 shows as 1.23 percent with two decimals.
                float increase = GetIncrease(barDataPoint);
                //Increase
                result.Add(this.BuildQuoteControlPair(LanguageManager.FindResource("Indicator_QuoteBoard_Increase"),
                                                       increase.ToString("P2"), isDarkBackground));

                // Amount change and turnover always use 2 digits and allow abbreviation, whatever
                // digits the caller passed.
                float increaseValue = GetIncreaseValue(barDataPoint);
                //AmountChanges
                result.Add(this.BuildQuoteControlPair(LanguageManager.FindResource("Indicator_QuoteBoard_AmountChanges"),
                                                     increaseValue, isDarkBackground,2,true));

                //Turnover
                result.Add(this.BuildQuoteControlPair(LanguageManager.FindResource("Indicator_QuoteBoard_Turnover"),
                                                      barDataPoint.Turnover, isDarkBackground,2,true));

                // Hold volume is added only when the chart's current goods are futures; a missing
                // chart or goods skips the row.
                if (this.mChart != null && this.mChart.CurrentGoods != null && this.mChart.CurrentGoods.GoodsType == GoodsType.Futures)
                {
                    //HoldVolume
                    result.Add(this.BuildQuoteControlPair(LanguageManager.FindResource("Indicator_QuoteBoard_HoldVolume"),
                                                         barDataPoint.HoldVolume, isDarkBackground,2,true));
                }

            }
            else if ((this.Indicator.LinePlotType != LinePlotType.FillRGN) && (this.Indicator.LinePlotType != LinePlotType.Area))
            {
                // The digits overload is called with abbreviation allowed.
                result.AddRange(this.GetPointControlPairs(aDate, digits,true));
            }

            return result;
        }

        /// <summary>
        /// Fractional change of the bar against the previous bar's close, looked up in the chart's
        /// own data set rather than in the indicator output. Example: previous close 10 and close
        /// 11 give (11 - 10) / 10 = 0.1. The first bar, or a previous bar without a usable close,
        /// uses its own open instead: open 20 and close 19 give -0.05. A zero base or a missing
        /// chart, data set or matching point gives 0.
        /// </summary>
        private float GetIncrease(IBarDataPoint dataPoint)
        {
            if (mChart == null || mChart.DataSet == null || mChart.DataSet.DataPoints == null || dataPoint == null)
                return 0;

            // The point is matched by date and then located with IndexOf, so with duplicate dates
            // the first match decides which bar counts as previous.
            var points = mChart.DataSet.DataPoints;
            var point = points.FirstOrDefault(z => z.Date == dataPoint.Date);
            if (point == null) return 0;

            // 得到前一个Point
            var prePosition = points.IndexOf(point);
            // The first bar has no predecessor, so the change is measured from its own open.
            if (prePosition == 0)
            {
                if (!dataPoint.Open.Equals(0f))
                    return (dataPoint.Close - dataPoint.Open) / dataPoint.Open;
                else
                    return 0f;
            }

            // A previous point that is not an IOHLCDataPoint becomes null here and takes the same
            // open-based fallback as a zero close.
            var prePoint = points[prePosition - 1] as IOHLCDataPoint;

            if (prePoint == null || prePoint.Close == 0)
            {
                if (!dataPoint.Open.Equals(0f))
                    return (dataPoint.Close - dataPoint.Open) / dataPoint.Open;
                else
                    return 0f;
            }

            // At this point prePoint.Close is known to be non-zero, so this division is the normal
            // path.
            if (!prePoint.Close.Equals(0f))
                return (dataPoint.Close - prePoint.Close) / prePoint.Close;

            return 0f;
        }

        /// <summary>
        /// Same lookup and fallbacks as GetIncrease, but returns the absolute difference: previous
        /// close 10 and close 11 give 1; the first bar with open 20 and close 19 gives -1.
        /// </summary>
        private float GetIncreaseValue(IBarDataPoint dataPoint)
        {
            if (mChart == null || mChart.DataSet == null || mChart.DataSet.DataPoints == null || dataPoint == null)
                return 0;

            var points = mChart.DataSet.DataPoints;
            var point = points.FirstOrDefault(z => z.Date == dataPoint.Date);
            if (point == null) return 0;

            // 得到前一个Point
            int prePosition = points.IndexOf(point);
            // A first bar with an open of exactly 0 reports 0 rather than Close minus 0.
            if (prePosition == 0)
            {
                if (!dataPoint.Open.Equals(0f))
                    return dataPoint.Close - dataPoint.Open;
                else
                    return 0f;
            }

            var prePoint = points[prePosition - 1] as IOHLCDataPoint;

            if (prePoint == null || prePoint.Close == 0)
            {
                if (!dataPoint.Open.Equals(0f))
                    return dataPoint.Close - dataPoint.Open;
                else
                    return 0f;
            }

            if (!prePoint.Close.Equals(0f))
                return dataPoint.Close - prePoint.Close;

            return 0f;
        }


        /// <summary>
        /// 取得线
        /// </summary>
        internal ILineDataSetWithUid GetLineDataSet()
        {
            // Returns the wrapper built in the indicator constructor; it is null after the
            // parameterless constructor.
            return this.mOutputData;
        }

        internal IndicatorModel GetDataSet()
        {
            return this.OutputSource;
        }

        internal override Color GetPlotColor()
        {
            // White stands in when no indicator is attached.
            return Indicator != null ? Indicator.UpBrush : Colors.White;
        }

        internal override void ShowPlotEdit(FrameworkElement relativeTo)
        {
        }

        /// <summary>
        /// 当前指标颜色
        /// </summary>
        internal Color CurrentPlotColor()
        {
            // Every call to GetColor and every fallback in GetPointColor goes through this choice.
            return this._isDark ? mPlotColorDarkBG : mPlotColorLightBG;
        }

        #region Drawing Code

        protected override void DeleteData()
        {
        }

        #region GetPointControlPairs

        /// <summary>
        /// Forex picks 4 digits, otherwise 2, before delegating to the digits overload.
        /// </summary>
        private List<ControlPair> GetPointControlPairs(DateTime aDate, bool isForex, bool allowAbbreviate)
        {
            int digits;
            if (isForex == false)
                digits = 2;
            else
                digits = 4;

            return GetPointControlPairs(aDate, digits, allowAbbreviate);
        }

        /// <summary>
        /// Builds one row: the indicator's line name on the left and the value at the date on the
        /// right, both in the indicator's up color. No indicator, no data, no matching point or a
        /// NaN value gives an empty list.
        /// </summary>
        private List<ControlPair> GetPointControlPairs(DateTime aDate, int digits, bool allowAbbreviate)
        {
            var result = new List<ControlPair>();
            if (Indicator == null || Indicator.CalculateDataPoints == null)
                return result;

            ILineDataPoint point = null;
            // On minute charts a point matches when the day, hour and minute agree and seconds are
            // ignored, so 09:31:45 finds the point stamped 09:31:00; other cycles need exact
            // equality.
            if (mChart != null && mChart.CycleType == CycleType.Minute)
                point = Indicator.CalculateDataPoints.FirstOrDefault(z => z.Date.Date == aDate.Date
                    && z.Date.Hour == aDate.Hour
                    && z.Date.Minute == aDate.Minute);
            else
                point = Indicator.CalculateDataPoints.FirstOrDefault(point1 => point1.Date == aDate);

            if (point == null)
                return result;

            // NaN marks a point without a value, such as an indicator's warm-up period, and
            // produces no row.
            if (float.IsNaN(point.Value)) return result;
            // The value block reuses this brush, so label and value share one color.
            var desc = new TextBlock
                           {
                               Text = Indicator.LineName,
                               Foreground = new SolidColorBrush(Indicator.UpBrush),
                               Padding = new Thickness(10, 0, 10, 0)
                           };

            var linePrice = new TextBlock
            {
                Text = TextFormatting.FormatNumber(point.Value, digits,allowAbbreviate),
                Foreground = desc.Foreground,
                HorizontalAlignment = HorizontalAlignment.Right,
                Padding = new Thickness(5, 0, 0, 0)
            };

            result.Add(new ControlPair { ControlLeft = desc, ControlRight = linePrice });

            return result;
        }

        protected ControlPair GetPointerPair(string desc, Color descColor, float aVal, bool indent, bool isForex,bool allowAbbreviate)
        {
            int digits;
            if (isForex == false)
                digits = 2;
            else
                digits = 4;

            return GetPointerPair(desc, descColor, aVal, indent, digits,allowAbbreviate);
        }

        /// <summary>
        /// Left block is the description and right block the right-aligned value, both in
        /// descColor. Indented rows shift the label 15 px right; every row gets a 3 px top margin.
        /// </summary>
        protected ControlPair GetPointerPair(string desc, Color descColor, float aVal, bool indent, int digits, bool allowAbbreviate)
        {
            var brush = new SolidColorBrush(descColor);
            var description = new TextBlock
            {
                Text = desc,
                Foreground = brush,
                Margin = indent ? new Thickness(15, 3, 0, 0) : new Thickness(0, 3, 0, 0)
            };

            var linePrice = new TextBlock
            {
                Text = TextFormatting.FormatNumber(aVal, digits,allowAbbreviate),
                Foreground = brush,
                HorizontalAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(5, 3, 0, 0)
            };

            var result = new ControlPair { ControlLeft = description, ControlRight = linePrice };

            return result;
        }

        #endregion GetPointControlPairs

        /// <summary>
        /// Builds a line plot in an area.
        /// </summary>
        /// <param name="painter">A <see cref="PlotPainter"/>.</param>
        /// <param name="dateScale">A <see cref="IDateScaler"/>.</param>
        /// <param name="valScale">A <see cref="IValueScaler"/>.</param>
        /// <param name="aRect">A <see cref="Rect"/>.</param>
        private void BuildAreaLine(PlotPainter painter, IDateScaler dateScale, IValueScaler valScale, Rect aRect, IndicatorModel indicatorModel)
        {
            // With the point-by-point branch, every visible non-NaN value becomes a painter point
            // in the indicator's up color, and the painter joins them. The other branch pairs each
            // point with its predecessor and adds individual LineGeometry segments. Null data
            // draws nothing.
            var dataPoints = indicatorModel.CalculateDataPoints;
            var brush = indicatorModel.UpBrush;
            var notHasColored = this.NotHasColoredDataPoint();

            if (dataPoints != null)
            {
                if (notHasColored)
                {
                    // Starts one index before the first visible point and clamps at 0, so a first
                    // visible index of 0 gives -1 and then 0. Points are still filtered by
                    // DateVisible below.
                    int startItem = dateScale.FirstVisibleIndexFromData(dataPoints);
                    startItem--;

                    startItem = Math.Max(0, startItem);
                    int endItem = dataPoints.Count;
                    for (int index = startItem; index < endItem; index++)
                    {
                        if (dateScale.DateVisible(dataPoints[index].Date))
                        {
                            float date = dateScale.XforDate(dataPoints[index].Date);
                            // NaN values are skipped without ending the line, so the painter joins
                            // the points on either side of a gap.
                            if (!float.IsNaN(dataPoints[index].Value))
                            {
                                var point = new Point(date, valScale.ScaledY(dataPoints[index].Value, aRect));
                                painter.AddPoint(point, brush);
                            }
                        }
                    }
                }
                else
                {
                    // Starting at 1 guarantees that index - 1 is a valid predecessor; a pair
                    // counts when either of its dates is visible.
                    int startItem = dateScale.FirstVisibleIndexFromData(dataPoints);
                    startItem = Math.Max(1, startItem);
                    int endItem = dataPoints.Count;

                    for (int index = startItem; index < endItem; index++)
                    {
                        ILineDataPoint fromPoint = dataPoints[index - 1];
                        ILineDataPoint toPoint = dataPoints[index];
                        if (dateScale.DateVisible(fromPoint.Date) || dateScale.DateVisible(toPoint.Date))
                        {
                            float fromDate = dateScale.XforDate(fromPoint.Date);
                            float toDate = dateScale.XforDate(toPoint.Date);

                            if ((!float.IsNaN(fromDate)) && (float.IsNaN(toDate)))
                            {
                                var lg = new LineGeometry
                                {
                                    StartPoint =
                                        new Point(fromDate,
                                                  valScale.ScaledY(fromPoint.Value, aRect)),
                                    EndPoint = new Point(toDate,
                                                         valScale.ScaledY(toPoint.Value, aRect))
                                };
                                painter.AddLine(lg, brush);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 多边线
        /// </summary>
        private void BuildAreaPolyLine(PlotPainter painter, IDateScaler dateScale, IValueScaler valScale, Rect aRect, IndicatorModel indicatorModel)
        {
            // Builds one closed polygon: from the left edge at the zero line, through every
            // visible point, down to the zero line under the last visible point, and back to the
            // left edge. The painter fills it with the area color at mAreaFillOpacity.
            var dataPoints = indicatorModel.CalculateDataPoints;
            if (dataPoints != null)
            {
                int startItem = dateScale.FirstVisibleIndexFromData(dataPoints);

                if (startItem < 0)
                {
                    startItem = 0;
                }

                // Clamps the alpha into the byte range so the cast below cannot wrap.
                int alpha = (int)Math.Round(mAreaFillOpacity * 255);
                if (alpha < 0) alpha = 0;
                if (alpha > 255) alpha = 255;
                Color fillColor = indicatorModel.AreaBrush;
                Color fillTransparent = System.Windows.Media.Colors.Transparent;

                // An empty area color leaves the fill fully transparent; otherwise the area
                // color's RGB is kept with the computed alpha.
                if (!ColorHelper.IsEmptyColor(fillColor))
                    fillTransparent = Color.FromArgb((byte)alpha, fillColor.R, fillColor.G, fillColor.B);

                var closedPath = new PathGeometry();
                var path = new PathFigure();
                closedPath.Figures.Add(path);

                // The polygon is anchored at the pane's left edge on the value-zero line, so the
                // fill reaches down or up to zero rather than to the pane border.
                path.StartPoint = new Point(aRect.Left, valScale.ScaledY(0, aRect));

                var lineSeg = new PolyLineSegment();
                path.Segments.Add(lineSeg);

                var firstIndex = startItem;
                var lastIndex = dataPoints.Count - 1;
                Point point;
                // Holds the X of the last visible point for the closing edge; with no visible
                // point it stays 0 and the polygon collapses onto the zero line.
                float date = 0;
                for (int index = firstIndex; index <= lastIndex; index++)
                {
                    if (dateScale.DateVisible(dataPoints[index].Date))
                    {
                        date = dateScale.XforDate(dataPoints[index].Date);
                        point = new Point(date, valScale.ScaledY(dataPoints[index].Value, aRect));
                        lineSeg.Points.Add(point);
                    }
                }

                // Drop from the last visible point to the zero line, then run back to the left
                // edge to close the shape.
                point = new Point(date, valScale.ScaledY(0, aRect));
                lineSeg.Points.Add(point);

                point = new Point(aRect.Left, valScale.ScaledY(0, aRect));
                lineSeg.Points.Add(point);

                painter.AddShape(closedPath, fillTransparent);
            }
        }

        /// <summary>
        /// Builds a bar plot in an area.
        /// </summary>
        /// <param name="painter">A <see cref="PlotPainter"/>.</param>
        /// <param name="dateScale">A <see cref="IDateScaler"/>.</param>
        /// <param name="valScale">A <see cref="IValueScaler"/>.</param>
        /// <param name="aRect">A <see cref="Rect"/>.</param>
        private void BuildBarPoints(PlotPainter Painter, IDateScaler dateScale, IValueScaler ValScale, Rect aRect, IndicatorModel indicatorModel)
        {
            var dataPoints = indicatorModel.CalculateDataPoints;

            // Bar width is the date spacing minus 4, with 4 more removed for wide bars. Example: a
            // spacing of 20 gives 16, then 12, and a half width of 6.
            var Width = (int)Math.Round(dateScale.DistanceBetweenDates()) - 4;
            if (Width > 10)
            {
                Width = Width - 4;
            }
            // Half width centers the bar on the date's X; with Width 12 the bar spans X - 6 + 0.5
            // to X + 6.5.
            int mBarWidth = (int)Math.Round((Width / 2.0));
            if (dataPoints != null)
            {
                int startItem = dateScale.FirstVisibleIndexFromData(dataPoints);
                int endItem = dataPoints.Count;

                for (int index = startItem; index < endItem; index++)
                {
                    if (dateScale.DateVisible(dataPoints[index].Date))
                    {
                        Color barColor = Colors.White;

                        // Volume bars take each point's own color when it has one, otherwise the
                        // current plot color.
                        if (indicatorModel.VolBar)
                        {
                            barColor = GetPointColor(dataPoints[index]);
                        }
                        else
                        {
                            Color upColor = indicatorModel.UpBrush;

                            // An empty up color is replaced with white in the shared indicator
                            // model, so later builds and labels see white too.
                            if (!ColorHelper.IsEmptyColor(upColor))
                                barColor = upColor;
                            else
                                indicatorModel.UpBrush = Colors.White;
                        }

                        // With PlotNegValsDiffColor set, negative values use the down color, but
                        // only when it is not empty.
                        if (indicatorModel.PlotNegValsDiffColor && dataPoints[index].Value < 0)
                        {
                            Color downColor = indicatorModel.DownBrush;
                            if (!ColorHelper.IsEmptyColor(downColor))
                                barColor = downColor;
                        }

                        // The X is rounded to a whole pixel; the 0.5 offsets below then place
                        // edges on pixel centers for crisp strokes.
                        float xPosition = (int)Math.Round(dateScale.XforDate(dataPoints[index].Date));

                        if (Width > 1)
                        {
                            var rg = new RectangleGeometry();

                            Rect bounds;
                            bounds = new Rect();

                            // Bars run from the value's Y to the zero line's Y, which lets
                            // negative values hang below zero.
                            double y0 = ValScale.ScaledY(dataPoints[index].Value, aRect) - 0.5;
                            double y1 = ValScale.ScaledY(0.0F, aRect) - 0.5;
                            // Swap so y0 is the upper edge whatever the sign of the value, keeping
                            // the rectangle height non-negative.
                            if (y0 > y1)
                            {
                                var tempY = y0;
                                y0 = y1;
                                y1 = tempY;
                            }
                            bounds.X = xPosition - mBarWidth + 0.5;
                            bounds.Y = y0;
                            bounds.Width = Width;
                            bounds.Height = Math.Max(-0.5, y1 - bounds.Top);
                            rg.Rect = bounds;
                            Painter.AddShape(rg, barColor);
                        }
                        else
                        {
                            // Bars one pixel wide or less become a single vertical line from the
                            // value to zero at the pixel center.
                            var lg = new LineGeometry
                                         {
                                             StartPoint =
                                                 new Point(xPosition + 0.5,
                                                           ValScale.ScaledY(dataPoints[index].Value, aRect)),
                                             EndPoint = new Point(xPosition + 0.5, ValScale.ScaledY(0.0F, aRect))
                                         };
                            Painter.AddLine(lg, barColor);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 绘制蜡烛图
        /// </summary>
        private void BuildCandlestickPoints(PlotPainter painter, IDateScaler dateScale, IValueScaler valScale, Rect aRect, IndicatorModel indicatorModel)
        {
            // Draws one candle per visible OHLC point: a body spanning open to close and two wicks
            // to the high and low. Null or empty data draws nothing.
            var dataPoints = indicatorModel.CalculateDataPoints;
            if (dataPoints == null || !dataPoints.Any())
            {
                return;
            }

            // Body half width is 30 percent of the date spacing: a spacing of 10 gives 3, so
            // bodies are 6 px wide.
            var nWidth = (int)Math.Round(0.3 * dateScale.DistanceBetweenDates());
            var bIsHollow = true;
            var bIsFilled = true;
            var priceColorType = PriceColorType.BarUpDown;

            var firstIndex = dateScale.FirstVisibleIndexFromData(dataPoints);

            int endItem = dataPoints.Count;
            for (int index = firstIndex; index < endItem; index++)
            {
                var dataPoint = dataPoints[index];
                if (dateScale.DateVisible(dataPoint.Date))
                {
                    // Points that are not OHLC points are skipped rather than cast.
                    var value = dataPoint as IOHLCDataPoint;
                    if (value == null)
                        continue;

                    var x = (int)Math.Round(dateScale.XforDate(value.Date));

                    Color lineColor = GetPointColor(value);
                    bool isFilled = false;
                    bool isRaising = false;
                    bool isFalling = false;

                    // Rising and falling candles pick their fill flag from bIsHollow and
                    // bIsFilled; both are true here, so every non-flat body is filled. A close
                    // equal to the open marks the candle flat.
                    if (value.Close > value.Open)
                    {
                        isRaising = true;
                        isFilled = bIsHollow;
                    }
                    else if (value.Close < value.Open)
                    {
                        isFalling = true;
                        isFilled = bIsFilled;
                    }

                    // Only the CloseUpDown color type compares the close with the point's Value to
                    // choose the fill; priceColorType is set to BarUpDown above.
                    if (index > 0 && priceColorType == PriceColorType.CloseUpDown)
                    {
                        if (value.Close > value.Value)
                        {
                            isFilled = bIsHollow;
                        }
                        else if (value.Close < value.Value)
                        {
                            isFilled = bIsFilled;
                        }
                    }

                    var smallRect = new Rect();

                    // A flat candle draws a horizontal tick at the open, one pixel wider than the
                    // body on each side, and its zero-height rect still anchors both wicks.
                    if (!isRaising && !isFalling)
                    {
                        smallRect = new Rect(x - nWidth + 0.5, 0.5 + valScale.ScaledY(value.Open, aRect), 2 * nWidth, 0);

                        var lg = new LineGeometry();
                        painter.AddLine(lg, lineColor);

                        lg.StartPoint = new Point(smallRect.X - 0.5, smallRect.Y);
                        lg.EndPoint = new Point(smallRect.Right + 0.5, smallRect.Y);
                    }
                    else
                    {
                        if (isRaising)
                        {
                            // A rising body's rect starts at the close's Y and its height reaches
                            // down to the open's Y.
                            smallRect = new Rect(x - nWidth + 0.5, 0.5 + valScale.ScaledY(value.Close, aRect), 2 * nWidth, 0);
                            smallRect.Height = (0.5 + valScale.ScaledY(value.Open, aRect)) - smallRect.Top;

                            var rg = new RectangleGeometry { Rect = smallRect };

                            if (isFilled)
                                painter.AddShape(rg, lineColor);
                            else
                                painter.AddLine(rg, lineColor);
                        }
                        else
                        {
                            // A falling body starts at the open's Y and reaches to the close's Y.
                            smallRect = new Rect(x - nWidth + 0.5, 0.5 + valScale.ScaledY(value.Open, aRect), 2 * nWidth, 0);
                            smallRect.Height = (0.5 + valScale.ScaledY(value.Close, aRect)) - smallRect.Top;

                            var rg = new RectangleGeometry { Rect = smallRect };

                            if (isFilled)
                                painter.AddShape(rg, lineColor);
                            else
                                painter.AddLine(rg, lineColor);
                        }
                    }

                    // Upper wick from the high down to the body's top edge, at the pixel-centered
                    // X.
                    painter.AddLine(new LineGeometry
                                      {
                                          StartPoint = new Point(x + 0.5, valScale.ScaledY(value.High, aRect)),
                                          EndPoint = new Point(x + 0.5, smallRect.Top)
                                      }, lineColor);

                    // Lower wick from the low up to the body's bottom edge.
                    painter.AddLine(new LineGeometry
                                      {
                                          StartPoint = new Point(x + 0.5, valScale.ScaledY(value.Low, aRect)),
                                          EndPoint = new Point(x + 0.5, smallRect.Bottom)
                                      }, lineColor);
                }
            }
        }

        /// <summary>
        /// 圆点线/实心点线
        /// </summary>
        private void BuildDotPoints(PlotPainter Painter, IDateScaler dateScale, IValueScaler ValScale, Rect aRect, IndicatorModel indicatorModel, bool IsfillPoint)
        {
            var dataPoints = indicatorModel.CalculateDataPoints;
            // Radius is 35 percent of the date spacing, rounded with to-even rounding and clamped
            // to between 1.01 and 3.5. Example: a spacing of 8 gives 2.8, which rounds to 3; a
            // spacing of 20 gives 7, capped at 3.5.
            float dotRadius = (int)Math.Round((0.35 * dateScale.DistanceBetweenDates()));
            if (dotRadius <= 1.0F)
            {
                dotRadius = (float)1.01;
            }

            if (dotRadius > 3.5)
            {
                dotRadius = (float)3.50;
            }

            if (dataPoints != null)
            {
                int startItem = dateScale.FirstVisibleIndexFromData(dataPoints);
                int endItem = dataPoints.Count;
                for (int index = startItem; index <= endItem - 1; index++)
                {
                    if (dateScale.DateVisible(dataPoints[index].Date))
                    {
                        // An empty up color is written back to the model as white, the same as in
                        // BuildBarPoints.
                        Color WhitePen = Colors.White;
                        Color thisWhite = indicatorModel.UpBrush;

                        if (!ColorHelper.IsEmptyColor(thisWhite))
                            WhitePen = thisWhite;
                        else
                            indicatorModel.UpBrush = Colors.White;

                        float xPosition = dateScale.XforDate(dataPoints[index].Date);
                        if (!float.IsNaN(xPosition))
                        {
                            // The X is rounded so dot centers land on whole pixels.
                            float xpt = (int)Math.Round(xPosition);

                            if (dotRadius > 1.0F)
                            {
                                var eg = new EllipseGeometry();
                                var ypt = ValScale.ScaledY(dataPoints[index].Value, aRect) - 0.5;
                                eg.Center = new Point(xpt, ypt);
                                eg.RadiusX = dotRadius;
                                eg.RadiusY = dotRadius;
                                // IsfillPoint selects a filled dot for the Dot type and an
                                // unfilled circle for CIRCLEDOT.
                                Painter.AddShape(eg, WhitePen, IsfillPoint);
                            }
                            else
                            {
                                var lg = new LineGeometry();
                                Painter.AddLine(lg, WhitePen);
                                lg.StartPoint = new Point(xpt + 0.5, ValScale.ScaledY(dataPoints[index].Value, aRect) - 0.5);
                                lg.EndPoint = new Point(xpt + 0.5, ValScale.ScaledY(dataPoints[index].Value, aRect) + 0.5);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 绘制交叉点
        /// </summary>
        private void BuildCROSSDOTPoints(PlotPainter Painter, IDateScaler dateScale, IValueScaler ValScale, Rect aRect, IndicatorModel indicatorModel)
        {
            var dataPoints = indicatorModel.CalculateDataPoints;
            // Same radius rule as BuildDotPoints; each mark is an X shape whose arms reach
            // dotRadius from the center in both directions.
            float dotRadius = (int)Math.Round((0.35 * dateScale.DistanceBetweenDates()));
            if (dotRadius <= 1.0F)
            {
                dotRadius = (float)1.01;
            }

            if (dotRadius > 3.5)
            {
                dotRadius = (float)3.50;
            }

            if (dataPoints != null)
            {
                int startItem = dateScale.FirstVisibleIndexFromData(dataPoints);
                int endItem = dataPoints.Count;
                for (int index = startItem; index <= endItem - 1; index++)
                {
                    if (dateScale.DateVisible(dataPoints[index].Date))
                    {
                        Color WhitePen = Colors.White;
                        Color thisWhite = indicatorModel.UpBrush;

                        if (!ColorHelper.IsEmptyColor(thisWhite))
                            WhitePen = thisWhite;
                        else
                            indicatorModel.UpBrush = Colors.White;

                        float xPosition = dateScale.XforDate(dataPoints[index].Date);
                        if (!float.IsNaN(xPosition))
                        {
                            float xpt = (int)Math.Round(xPosition);

                            if (dotRadius > 1.0F)
                            {
                                // Both diagonals go into one PathGeometry so the cross is drawn as
                                // a single shape.
                                var gp = new PathGeometry();

                                var ypt = ValScale.ScaledY(dataPoints[index].Value, aRect) - 0.5;

                                var lg = new LineGeometry(new Point(xpt - dotRadius, ypt - dotRadius),
                                                                        new Point(xpt + dotRadius, ypt + dotRadius));
                                var rg = new LineGeometry(new Point(xpt - dotRadius, ypt + dotRadius),
                                                                       new Point(xpt + dotRadius, ypt - dotRadius));
                                gp.AddGeometry(lg);
                                gp.AddGeometry(rg);
                                Painter.AddShape(gp, WhitePen);
                            }
                            else
                            {
                                var lg = new LineGeometry();
                                Painter.AddLine(lg, WhitePen);
                                lg.StartPoint = new Point(xpt + 0.5, ValScale.ScaledY(dataPoints[index].Value, aRect) - 0.5);
                                lg.EndPoint = new Point(xpt + 0.5, ValScale.ScaledY(dataPoints[index].Value, aRect) + 0.5);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 绘制HLC图
        /// </summary>
        private void BuildHLCPoints(PlotPainter painter, IDateScaler dateScale, IValueScaler valScale, Rect aRect, IndicatorModel indicatorModel)
        {
            var dataPoints = indicatorModel.CalculateDataPoints;
            // Tick length is 30 percent of the date spacing: a spacing of 10 gives 3 px.
            var barWidth = (int)Math.Round(0.3 * dateScale.DistanceBetweenDates());
            if (dataPoints != null)
            {
                var startItem = dateScale.FirstVisibleIndexFromData(dataPoints);
                var endItem = dataPoints.Count - 1;

                for (var index = startItem; index <= endItem; index++)
                {
                    if (dateScale.DateVisible(dataPoints[index].Date))
                    {
                        var barColor = GetPointColor(dataPoints[index]);

                        float xPosition = (int)Math.Round(dateScale.XforDate(dataPoints[index].Date));

                        // A hard cast: a visible point that is not an IOHLCDataPoint throws
                        // InvalidCastException.
                        var point = (IOHLCDataPoint)dataPoints[index];

                        var lg = new LineGeometry
                                     {
                                         StartPoint =
                                             new Point(xPosition + 0.5, valScale.ScaledY(point.High, aRect)),
                                         EndPoint =
                                             new Point(xPosition + 0.5, 1 + valScale.ScaledY(point.Low, aRect))
                                     };

                        painter.AddLine(lg, barColor);

                        // The close tick runs right from the bar's X to X + barWidth + 1; HLC bars
                        // have no open tick.
                        lg = new LineGeometry
                                 {
                                     StartPoint =
                                         new Point((xPosition + barWidth + 1), 0.5 + valScale.ScaledY(point.Close, aRect)),
                                     EndPoint =
                                         new Point(xPosition, 0.5 + valScale.ScaledY(point.Close, aRect))
                                 };

                        painter.AddLine(lg, barColor);
                    }
                }
            }
        }

        /// <summary>
        /// OHLC
        /// </summary>
        private void BuildOHLCPoints(PlotPainter painter, IDateScaler dateScale, IValueScaler valScale, Rect aRect, IndicatorModel indicatorModel)
        {
            var dataPoints = indicatorModel.CalculateDataPoints;
            // Same layout as BuildHLCPoints plus an open tick on the left side of the bar.
            var barWidth = (int)Math.Round(0.3 * dateScale.DistanceBetweenDates());
            if (dataPoints != null)
            {
                var startItem = dateScale.FirstVisibleIndexFromData(dataPoints);
                var endItem = dataPoints.Count - 1;
                for (var index = startItem; index <= endItem; index++)
                {
                    if (dateScale.DateVisible(dataPoints[index].Date))
                    {
                        Color barColor = GetPointColor(dataPoints[index]);
                        float xPosition = (int)Math.Round(dateScale.XforDate(dataPoints[index].Date));

                        // Hard cast, so every visible point must be an IOHLCDataPoint.
                        var point = (IOHLCDataPoint)dataPoints[index];

                        var lineGeometry = new LineGeometry(
                                         new Point(xPosition + 0.5, valScale.ScaledY(point.High, aRect)),
                                         new Point(xPosition + 0.5, 1 + valScale.ScaledY(point.Low, aRect)));

                        painter.AddLine(lineGeometry, GetPointColor(dataPoints[index]));
                        // Open tick to the left: from X - barWidth to X + 1, so with barWidth 3 it
                        // covers 4 px up to the bar.
                        lineGeometry = new LineGeometry(
                                                        new Point((xPosition - barWidth),
                                                                  0.5 + valScale.ScaledY(point.Open, aRect)),
                                                        new Point((xPosition + 1),
                                                                  0.5 + valScale.ScaledY(point.Open, aRect)));

                        painter.AddLine(lineGeometry, barColor);

                        // Close tick to the right, mirroring the open tick.
                        lineGeometry = new LineGeometry(
                          new Point((xPosition + barWidth + 1), 0.5 + valScale.ScaledY(point.Close, aRect)),
                            new Point(xPosition, 0.5 + valScale.ScaledY(point.Close, aRect)));

                        painter.AddLine(lineGeometry, barColor);

                    }
                }
            }
        }

        /// <summary>
        /// 生成报价选项
        /// </summary>
        private ControlPair BuildQuoteControlPair(string desc, float aVal, bool isDarkBackground, int digits,
            bool allowAbbreviate)
        {
            // Quote rows use black text on a light background and white on a dark one, not the
            // indicator's colors.
            var brush = !isDarkBackground
                            ? new SolidColorBrush(Colors.Black)
                            : new SolidColorBrush(Colors.White);

            var description = new TextBlock
            {
                Text = desc,
                Foreground = brush,
                Padding = new Thickness(10, 0, 10, 0)
            };

            var linePrice = new TextBlock
            {
                Text = TextFormatting.FormatNumber(aVal, digits, allowAbbreviate),
                Foreground = brush,
                HorizontalAlignment = HorizontalAlignment.Right,
                Padding = new Thickness(5, 0, 0, 0)
            };

            var result = new ControlPair { ControlLeft = description, ControlRight = linePrice };

            return result;
        }

        /// <summary>
        /// Variant for a value that is already formatted, used for the percent-change row.
        /// </summary>
        private ControlPair BuildQuoteControlPair(string desc, string valueString, bool isDarkBackground)
        {
            SolidColorBrush brush = !isDarkBackground
                            ? new SolidColorBrush(Colors.Black)
                            : new SolidColorBrush(Colors.White);

            var description = new TextBlock
            {
                Text = desc,
                Foreground = brush,
                Padding = new Thickness(10, 0, 10, 0)
            };
            var linePrice = new TextBlock
            {
                Text = valueString,
                Foreground = brush,
                HorizontalAlignment = HorizontalAlignment.Right,
                Padding = new Thickness(5, 0, 0, 0)
            };

            var result = new ControlPair {ControlLeft = description, ControlRight = linePrice};

            return result;
        }

        private List<FrameworkElement> BuildArea(IDateScaler dateScale, IValueScaler valScale, Rect aRect, IndicatorModel indicatorModel)
        {
            var result = new List<FrameworkElement>();

            // The path is clipped to the pane so edge points taken just outside the visible range
            // do not draw beyond it.
            var areaPath = new Path {
                                        Clip = new RectangleGeometry { Rect = aRect },
                                        UseLayoutRounding = true
                                    };
            // Alpha is read on a 0..256 scale: 128 gives an opacity of 0.5.
            var brush = new SolidColorBrush(this.Indicator.AreaBrush) {
                                                                           Opacity = this.Indicator.Alpha / 256.0
                                                                       };
            // The stroke thickness is held at a minimum of 1.
            areaPath.StrokeThickness = indicatorModel.LineWidth < 1 ? 1 : indicatorModel.LineWidth;
            areaPath.Fill = brush;

            var areaPathData = new PathGeometry();
            areaPath.Data = areaPathData;
            var areaPathFigure = new PathFigure();
            areaPathData.Figures.Add(areaPathFigure);

            // The fill runs between a second series stored under FillRNGKey and the indicator's
            // own points; cond is a per-index flag array. If either lookup is not of the expected
            // type, the forward pass is skipped.
            var dataPoints = indicatorModel.SubData[indicatorModel.FillRNGKey] as List<ILineDataPoint>;

            // cond is indexed with the same index in both passes, so it must be at least as long
            // as both series; any non-zero entry counts as true.
            var cond = indicatorModel.SubData[indicatorModel.CondKey] as double[];

            bool hasAreaPathFigure = false;

            if (dataPoints != null && cond != null)
            {
                int endItem = dataPoints.Count - 1;
                for (int index = 0; index <= endItem; index++)
                {
                    // A point is included if it or either neighbour is visible, so the outline
                    // extends one point past each edge of the view.
                    if (((dateScale.DateVisible(dataPoints[index].Date)) || ((index < dataPoints.Count - 1) && dateScale.DateVisible(dataPoints[index + 1].Date))) || ((index > 0) && dateScale.DateVisible(dataPoints[index - 1].Date)))
                    {
                        if (Convert.ToBoolean(cond[index]))
                        {
                            var valScaleY = valScale.ScaledY(dataPoints[index].Value, aRect);
                            float dateScaleX = dateScale.XforDate(dataPoints[index].Date);

                            if (hasAreaPathFigure == false)
                            {
                                areaPathFigure.StartPoint = new Point(dateScaleX, valScaleY);
                                hasAreaPathFigure = true;
                            }
                            else
                            {
                                var lineSegment = new LineSegment();
                                lineSegment.Point = new Point(dateScaleX, valScaleY);
                                areaPathFigure.Segments.Add(lineSegment);
                            }
                        }
                    }
                }
            }

            // The return pass walks the indicator's own points from last to first, so the outline
            // goes out along one series and back along the other.
            dataPoints = this.Indicator.CalculateDataPoints;
            if (dataPoints != null && cond != null)
            {
                for (int index = dataPoints.Count - 1; index >= 0; index--)
                {
                    bool visible;
                    // The same visibility rule as the forward pass, with each neighbor test
                    // guarded against running off either end.
                    if ((!dateScale.DateVisible(dataPoints[index].Date)) && !((index < dataPoints.Count - 1) && dateScale.DateVisible(dataPoints[index + 1].Date)) && ((index <= 0) || !dateScale.DateVisible(dataPoints[index - 1].Date)))
                    {
                        visible = false;

                    }
                    else
                    {
                        visible = true;
                    }

                    // Points whose cond flag is zero are left out of the outline altogether, on
                    // both passes.
                    bool flagResult = visible && Convert.ToBoolean(cond[index]);

                    if (flagResult)
                    {
                        var valScaleY = valScale.ScaledY(dataPoints[index].Value, aRect);
                        float dateScaleX = dateScale.XforDate(dataPoints[index].Date);


                        if (hasAreaPathFigure == false)
                        {
                            areaPathFigure.StartPoint = new Point(dateScaleX, valScaleY);
                            hasAreaPathFigure = true;
                        }
                        else
                        {
                            var lineSegment = new LineSegment();
                            lineSegment.Point = new Point(dateScaleX, valScaleY);
                            areaPathFigure.Segments.Add(lineSegment);
                        }
                    }
                }
            }

            // A final segment back to the start point closes the figure; with no included point
            // the path stays empty but is still returned.
            if (hasAreaPathFigure)
            {
                var lineSegment = new LineSegment();
                lineSegment.Point = new Point(areaPathFigure.StartPoint.X, areaPathFigure.StartPoint.Y);
                areaPathFigure.Segments.Add(lineSegment);

            }


            result.Add(areaPath);

            return result;
        }

        /// <summary>
        /// Finds the first point of the last calendar day in the data and draws a horizontal line
        /// at its open, or at its value for non-OHLC points, from that point's X to the last
        /// point's X. Example: dates D1 15:00, D2 09:30, D2 09:31 stop the backward scan at index
        /// 0, so index 1 supplies the open.
        /// </summary>
        private void BuildTodaysOpenLine(PlotPainter painter, IDateScaler dateScale, IValueScaler valScale, Rect aRect, IndicatorModel indicatorModel)
        {
            var dataPoints = indicatorModel.CalculateDataPoints;
            if (dataPoints != null && dataPoints.Count > 1)
            {
                DateTime lastDate = dataPoints[dataPoints.Count - 1].Date;

                int countme;
                // Walks back from the last point until a date falls on an earlier calendar day;
                // countme ends on the last point of the previous day.
                for (countme = dataPoints.Count - 1; countme >= 0; countme--)
                {

                    DateTime compare = dataPoints[countme].Date;
                    if (DateTime.Compare(compare.Date, lastDate.Date) < 0)
                        break;
                }
                // If every point is on the same day the scan runs past the start and no line is
                // drawn.
                if (countme < 0)
                    return;
                if (countme < dataPoints.Count - 1)
                {
                    // countme + 1 is the first point of the last day.
                    float firstX = dateScale.XforDate(dataPoints[countme + 1].Date);
                    float lastX = dateScale.XforDate(lastDate);

                    var lineGeometry = new LineGeometry();
                    // The point's value is used unless the point carries an open.
                    float y = dataPoints[countme + 1].Value;
                    if (dataPoints[countme + 1] is IOHLCDataPoint)
                        y = (dataPoints[countme + 1] as IOHLCDataPoint).Open;
                    painter.AddLine(lineGeometry, c_TodayOpenColor);
                    lineGeometry.StartPoint = new Point(lastX, 0.5 + valScale.ScaledY(y, aRect));
                    lineGeometry.EndPoint = new Point(firstX, 0.5 + valScale.ScaledY(y, aRect));
                }
            }
        }

        /// <summary>
        /// Uses the same backward scan as BuildTodaysOpenLine, but draws at the value of the
        /// previous day's last point, from that point's X across to the last point's X. Fewer than
        /// two points, or data on one day only, draws nothing.
        /// </summary>
        private void BuildYesterdaysCloseLine(PlotPainter painter, IDateScaler dateScale, IValueScaler valScale, Rect aRect, IndicatorModel indicatorModel)
        {
            var dataPoints = indicatorModel.CalculateDataPoints;
            if (dataPoints != null && dataPoints.Count > 1)
            {
                DateTime lastDate = dataPoints[dataPoints.Count - 1].Date;

                int countme;
                for (countme = dataPoints.Count - 1; countme >= 0; countme--)
                {
                    DateTime compare = dataPoints[countme].Date;
                    if (DateTime.Compare(compare.Date, lastDate.Date) < 0)
                        break;
                }
                if (countme < 0)
                    return;

                // Here countme itself is the previous day's last point.
                float firstX = dateScale.XforDate(dataPoints[countme].Date);
                float lastX = dateScale.XforDate(lastDate);

                var lineGeometry = new LineGeometry();
                painter.AddLine(lineGeometry, c_YestodayColor);

                // The 0.5 offset puts the one-pixel line on a pixel center.
                lineGeometry.StartPoint = new Point(lastX, 0.5 + valScale.ScaledY(dataPoints[countme].Value, aRect));
                lineGeometry.EndPoint = new Point(firstX, 0.5 + valScale.ScaledY(dataPoints[countme].Value, aRect));
            }
        }

        /// <summary>
        /// Points that carry their own color keep it; all others use the dark or light plot color.
        /// </summary>
        private Color GetPointColor(ILineDataPoint aPoint)
        {
            return aPoint is IColoredDataPoint ? ((IColoredDataPoint)aPoint).Color : CurrentPlotColor();
        }

        /// <summary>
        /// Reports true, so BuildPlot's HLC, OHLC and Candlestick cases take their bar builders
        /// instead of the line fallback.
        /// </summary>
        private bool HasOHLC()
        {
            return true;
        }

        /// <summary>
        /// Reports true, so BuildAreaLine takes its point-by-point branch.
        /// </summary>
        private bool NotHasColoredDataPoint()
        {
            return true;
        }

        private void OnPlotStyleChanged()
        {
            if (PlotStyleChanged != null)
                PlotStyleChanged();
        }

        #endregion Drawing Code

        #endregion Methods
    }
}
