using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows;
using ZalriLia.Chart.WPF.Controls.Indicator;
using ZalriLia.Chart.Data.Models;
using ZalriLia.Chart.DataAdapter;
using ZalriLia.Chart.Infrastructure.Utilities;
using ZalriLia.Chart.Data.Interfaces;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Data;

using ZalriLia.Chart.WPF.Helpers;
using ZalriLia.Chart.WPF.Controls.Utilities;
using ZalriLia.Chart.Infrastructure.Data;
using ZalriLia.Chart.Infrastructure.Helpers;
using ZalriLia.Chart.Utilities;

namespace ZalriLia.Chart.WPF.Primitives
{
    public class DisplayFormula
    {
        /// <summary>
        /// Backing field for FormulaModel; every calculation, coloring and plot step reads the
        /// indicators from it, and GetControlPairs reads it directly for the title.
        /// </summary>
        private FormulaModel _formulaModel;

        /// <summary>
        /// 指标公式
        /// </summary>
        public FormulaModel FormulaModel
        {
            get { return _formulaModel; }
            set { _formulaModel = value; }
        }
        /// <summary>
        /// 数据集
        /// </summary>

        private IDataService _dataService;


        protected IDataService DataService
        {
            get { return _dataService; }
        }

        /// <summary>
        /// Prefix of the time-sharing formula name, followed by the instrument's display name.
        /// </summary>
        private const string c_TimeSharing = "分时图";
        /// <summary>
        /// c_TimeSharing_Price, c_TimeSharing_AvgPrice and c_TimeSharing_Volume name the lines
        /// InitTimeShareInfo creates, and they are also the keys UpdateTimeSharingData and
        /// UpdatePointSharing use to find those lines again, so changing a name breaks the lookups.
        /// </summary>
        private const string c_TimeSharing_Price = "价格";
        private const string c_TimeSharing_AvgPrice = "均价";
        private const string c_TimeSharing_Volume = "成交量";
        private const string c_TimeSharing_Increase = "涨幅";
        private const string c_TimeSharing_IncreaseValue = "涨跌";
        /// <summary>
        /// Theme defaults parsed with ColorConverter when an indicator of a main or volume formula,
        /// a volume bar or a two-color indicator has no color of its own; the up constant is used
        /// for rising values and the down constant for falling ones.
        /// </summary>
        private const string c_defualtDownColor = "#FF55FFFF";
        private const string c_defualtUpColor = "#FFA43435";

        /// <summary>
        /// 图表对象。为解决初始数据时Controller为null问题
        /// </summary>
        private Chart _chart;

        public Chart Chart
        {
            get { return _chart; }
            set { _chart = value; }
        }

        private ILineDataSet _lineSource;
        /// <summary>
        /// 图表数据源
        /// </summary>
        public ILineDataSet LineSource
        {
            set
            {
                // Assigning here triggers no recalculation; SetSource replaces the source and
                // recalculates in one step.
                _lineSource = value;
            }
            get { return _lineSource; }
        }

        /// <summary>
        /// Shared by every instance and seeded with a fixed value, so the sequence of random
        /// indicator colors repeats on each process start, handed out in the order colors are first
        /// requested.
        /// </summary>
        private static Random _random = new Random(18000);

        /// <summary>
        /// 指标图描绘器母版
        /// </summary>
        private List<PlotBase> _plotBases;

        /// <summary>
        /// Plots built by CreatePlot, one per indicator; GetControlPairs collects the legend
        /// entries from them.
        /// </summary>
        public List<PlotBase> PlotBases
        {
            get { return _plotBases; }
            set { _plotBases = value; }
        }

        /// <summary>
        /// Name shown for the formula; empty when no model is set.
        /// </summary>
        public string Description
        {
            get
            {
                if (FormulaModel == null)
                {
                    return string.Empty;
                }
                return FormulaModel.FormulaName;
            }
        }

        /// <summary>
        /// Scale layer the plots are created on; CreatePlot, SelectFormula and AddIndicators
        /// require it to be set.
        /// </summary>
        protected ScaleLayer mScale;

        /// <summary>
        /// 所属坐标系
        /// </summary>
        public ScaleLayer ScaleLayer
        {
            get { return mScale; }
            set { mScale = value; }
        }
        /// <summary>
        /// 是否存在对比信息
        /// </summary>
        public bool IsComparison { get; set; }
        /// <summary>
        /// 是否为综合工具
        /// </summary>
        public bool IsTimeShare { get; set; }
        /// <summary>
        /// Set to false when the formula's source points have been replaced.
        /// </summary>
        public bool IsLoaded { get; set; }
        /// <summary>
        /// 保存对比信息合约
        /// </summary>
        public GoodsInfo ComparionGoodsInfo { get; set; }

        /// <summary>
        /// 交易时间开始时间
        /// </summary>
        public DateTime OpenTime { get; set; }
        /// <summary>
        /// 交易时间结束时间
        /// </summary>
        public DateTime CloseTime { get; set; }

        /// <summary>
        /// 指标图描绘器母版颜色
        /// </summary>
        private System.Windows.Media.Color[,] BrushArrary;
        #region LegendButton


        private Controls.Indicator.IndicatorLegend legendBtn;

        /// <summary>
        /// 缩略图
        /// </summary>
        protected virtual IndicatorLegend mLegendBtn
        {
            get
            {
                return legendBtn;
            }
            set
            {
                // A fresh delegate is built on each assignment, but delegates compare by target
                // and method, so removing it detaches the handler added by the earlier assignment.
                IndicatorLegend.ClickEventHandler aNew = new IndicatorLegend.ClickEventHandler(this.OnIndicatorLegendClick);
                if (legendBtn != null)
                {
                    legendBtn.Click -= aNew;
                }
                this.legendBtn = value;
                if (legendBtn != null)
                {
                    legendBtn.Click += aNew;
                }
            }
        }
        #endregion

        /// <summary>
        /// Selects the dark-theme defaults in UpBrush and DownBrush; the light-theme branches apply
        /// only when it is false.
        /// </summary>
        private Boolean _isDark = true;

        /// <summary>
        /// Shared setup for the formula constructors: stores the model and chart, creates the
        /// legend control and the plot list, and runs no calculation, so callers either supply data
        /// afterwards or go through a public constructor.
        /// </summary>
        protected DisplayFormula(FormulaModel formulaModel, Chart chart)
        {
            this.FormulaModel = formulaModel;
            this.mLegendBtn = new IndicatorLegend();


            //指标图描绘器
            this._plotBases = new List<PlotBase>();
            this._chart = chart;

            // Each instance gets its own service; Calculation, the editor menu items and
            // AddIndicators all go through it.
            this._dataService = new DataService();
        }

        public DisplayFormula(FormulaModel formulaModel, ILineDataSet dataSet, Chart chart)
            : this(formulaModel, chart)
        {
            // Only a missing data set triggers a calculation here, with an empty bar list, so the
            // indicators are initialised even without data; a set that has points is left for
            // SetSource or Calculation() to process. chart must be non-null since CycleType is
            // read from it.
            if (dataSet == null || dataSet.DataPoints == null)
            {
                Calculation(new List<IBarDataPoint>(), chart.CycleType, chart.ChartTimeSpan);
            }
            this._lineSource = dataSet;
        }

        /// <summary>
        /// 品种对比线构造方法
        /// </summary>
        /// <param name="formulaModel"></param>
        /// <param name="dataSet"></param>
        /// <param name="chart"></param>
        /// <param name="goodsInfo"></param>
        public DisplayFormula(FormulaModel formulaModel, ILineDataSet dataSet, Chart chart, GoodsInfo goodsInfo)
            : this(formulaModel, dataSet, chart)
        {
            // Unlike the three-argument constructor this one always calculates, so dataSet and its
            // DataPoints must be non-null; only IBarDataPoint entries take part.
            IsComparison = true;
            ComparionGoodsInfo = goodsInfo;
            Calculation(LineSource.DataPoints.OfType<IBarDataPoint>().ToList(), chart.CycleType, chart.ChartTimeSpan);

            // Main formulas then replace each indicator's points with colored OHLC bars built from
            // LineSource.
            if (FormulaModel.IsMain)
            {
                foreach (var indicatorModel in FormulaModel.IndicatorList)
                {
                    indicatorModel.CalculateDataPoints = CalculatetionMainBarSet(indicatorModel).DataPoints;
                }
            } 
        }

        /// <summary>
        /// 分时图构造器
        /// </summary>
        /// <param name="dataSet"></param>
        /// <param name="chart"></param>
        /// <param name="goodsInfo"></param>
        public DisplayFormula(ILineDataSet dataSet, Chart chart, GoodsInfo goodsInfo)
        {
            // This constructor does not chain to the protected one, so no DataService is created
            // and Calculation returns at once for this instance; the lines come entirely from
            // InitTimeShareInfo.
            FormulaModel = new FormulaModel(c_TimeSharing + goodsInfo.DisplayName);

            mLegendBtn = new IndicatorLegend();

            _plotBases = new List<PlotBase>();

             _chart = chart;

             _lineSource = dataSet;

            InitTimeShareInfo(FormulaModel, dataSet);
        }

        /// <summary>
        /// 初始化分时图数据
        /// </summary>
        /// <param name="dataSet"></param>
        private void InitTimeShareInfo(FormulaModel formulaModel,ILineDataSet dataSet)
        {
            // With no data set the formula keeps whatever indicator list the new FormulaModel
            // started with.
            if (dataSet == null)
            {
                return;
            }
            // Builds three lines in this order: the raw points as the price line, the running mean
            // of Close as the average line, and a bar line of volumes. Later updates find them by
            // LineName, not by position.
            formulaModel.IndicatorList = new List<IndicatorModel>();

            IndicatorModel priceModel = new IndicatorModel(formulaModel);
            priceModel.LineName = c_TimeSharing_Price;
            priceModel.LinePlotType = LinePlotType.Line;
            priceModel.UpBrush = Colors.White;
            priceModel.LineWidth = 1.2;
            // A new list is built from the points, so later appends to the price line do not grow
            // dataSet.DataPoints.
            priceModel.CalculateDataPoints = new List<ILineDataPoint>(dataSet.DataPoints);

            formulaModel.IndicatorList.Add(priceModel);

            IndicatorModel avgPriceModel = new IndicatorModel(formulaModel);
            avgPriceModel.LineName = c_TimeSharing_AvgPrice;
            avgPriceModel.LinePlotType = LinePlotType.Line;
            avgPriceModel.UpBrush = Colors.Yellow;
            avgPriceModel.LineWidth = 1.2;
            // One average point per data point, computed by GetVolDataPoints from the closes.
            avgPriceModel.CalculateDataPoints = GetVolDataPoints(dataSet);
            
            formulaModel.IndicatorList.Add(avgPriceModel);

            ChartDataSet volDataSet = new ChartDataSet();
            // Every point must be an IBarDataPoint, otherwise the cast throws
            // InvalidCastException. Each bar keeps the point's date, volume and increase and is
            // colored yellow.
            foreach (var item in dataSet.DataPoints)
            {
                var point = (IBarDataPoint)item;
                if (point.Close >= point.Open)
                {
                    volDataSet.AddColorDataPoint(point.Date, point.Volume, Colors.Yellow, point.Increase);
                }
                else
                {
                    volDataSet.AddColorDataPoint(point.Date, point.Volume, Colors.Yellow, point.Increase);
                }
            }

            var VolModel = new IndicatorModel(formulaModel);
            VolModel.LineName = c_TimeSharing_Volume;
            VolModel.LinePlotType = LinePlotType.Bar;
            VolModel.UpBrush = Colors.Yellow;
            // When IsTimeShare is set, the digits overload of GetControlPairs shows a VolBar line
            // with two decimals instead of the caller's digits.
            VolModel.VolBar = true;
            VolModel.LineWidth = 1.2;
            VolModel.CalculateDataPoints = volDataSet.DataPoints;

            formulaModel.IndicatorList.Add(VolModel);
        }

        /// <summary>
        /// Rebuilds the three time-sharing lines from a whole new data set with the same rules as
        /// InitTimeShareInfo. LineSource is replaced first, even when the lines are missing and the
        /// rest is skipped.
        /// </summary>
        public void UpdateTimeSharingData(ILineDataSet dataSet)
        {
            LineSource = dataSet;
            if (FormulaModel == null || FormulaModel.IndicatorList == null || !FormulaModel.IndicatorList.Any())
            {
                return;
            }
            // FirstOrDefault returns the earliest match, so with duplicate names the first line of
            // that name is used.
            var priceModel = FormulaModel.IndicatorList.FirstOrDefault(indicator => indicator.LineName == c_TimeSharing_Price);
            var avgPriceModel = FormulaModel.IndicatorList.FirstOrDefault(indicator => indicator.LineName == c_TimeSharing_AvgPrice);
            var volModel = FormulaModel.IndicatorList.FirstOrDefault(indicator => indicator.LineName == c_TimeSharing_Volume);

            // The lines are rebuilt only when all three names are found; if any one is missing,
            // none of them changes.
            if (priceModel != null && avgPriceModel != null && volModel != null)
            {
                priceModel.CalculateDataPoints = new List<ILineDataPoint>(dataSet.DataPoints);
                avgPriceModel.CalculateDataPoints = GetVolDataPoints(dataSet);

                ChartDataSet volDataSet = new ChartDataSet();
                foreach (var item in dataSet.DataPoints)
                {
                    var point = (IBarDataPoint)item;
                    if (point.Close >= point.Open)
                    {
                        volDataSet.AddColorDataPoint(point.Date, point.Volume, Colors.Yellow, point.Increase);
                    }
                    else
                    {
                        volDataSet.AddColorDataPoint(point.Date, point.Volume,Colors.Yellow, point.Increase);
                    }
                }

                volModel.CalculateDataPoints = volDataSet.DataPoints;
            }
        }

        /// <summary>
        /// Merges one incoming tick into the time-sharing lines, using the whole minutes between
        /// the tick and the last price point to choose between overwriting the last entries,
        /// appending, or filling a gap before appending.
        /// </summary>
        public void UpdatePointSharing(IBarDataPoint ibarDataPoint)
        {
            if (FormulaModel == null)
            {
                return;
            }
            if (FormulaModel.IndicatorList == null || !FormulaModel.IndicatorList.Any())
            {
                return;
            }
            // The variable avgPriceModel holds the line named c_TimeSharing_Volume and volModel
            // the line named c_TimeSharing_AvgPrice; the steps below follow these lookups, adding
            // volume into avgPriceModel and running averages into volModel.
            var priceModel = FormulaModel.IndicatorList.FirstOrDefault(indicator => indicator.LineName == c_TimeSharing_Price);
            var avgPriceModel = FormulaModel.IndicatorList.FirstOrDefault(indicator => indicator.LineName == c_TimeSharing_Volume);
            var volModel = FormulaModel.IndicatorList.FirstOrDefault(indicator => indicator.LineName == c_TimeSharing_AvgPrice);

            // Nothing happens until the price line has at least one point, because the gap is
            // measured from its last entry.
            if (priceModel != null && avgPriceModel != null && volModel != null && priceModel.CalculateDataPoints != null && priceModel.CalculateDataPoints.Any())
            {
                var lastPricePoint = priceModel.CalculateDataPoints[priceModel.CalculateDataPoints.Count - 1];

                // Seconds are subtracted from both dates so they compare by minute, and the int
                // cast drops any fraction. For example, a tick at 10:05:50 against a last point at
                // 10:03:10 becomes 10:05:00 minus 10:03:00, a difference of 2.
                TimeSpan  timeSpan = ibarDataPoint.Date.AddSeconds(-ibarDataPoint.Date.Second) - lastPricePoint.Date.AddSeconds(-lastPricePoint.Date.Second);
                int timDiff = (int)timeSpan.TotalMinutes;
                // Same minute: the last entries are updated in place. A difference of 1, or a
                // negative one, matches neither branch and goes straight to the append at the end.
                if (timDiff == 0)
                {
                    // The index comes from the average line's length and is used on all three
                    // lines, so they are expected to hold the same number of entries.
                    var index = volModel.CalculateDataPoints.Count - 1;

                    priceModel.CalculateDataPoints[index] = ibarDataPoint;

                    // Only an OHLCDataPoint entry has the tick's volume added; entries of other
                    // types are left unchanged.
                    var point = avgPriceModel.CalculateDataPoints[index] as OHLCDataPoint;

                    if (point != null)
                    {
                        point.Value = point.Value + ibarDataPoint.Volume;
                    }
                    // The average is recomputed from the entry before it with a count of index +
                    // 1; at index 0 the tick itself stands in as the average.
                    var avgPoint = index != 0 ? CaculationAvgPoint(volModel.CalculateDataPoints[index - 1], ibarDataPoint, index + 1) : ibarDataPoint;
                    volModel.CalculateDataPoints[index] = avgPoint;
                    return;
                }
                else if (timDiff >= 2)
                {
                    // A copy of the last price point is the filler for every missing minute. Its
                    // Volume is set to 0 on the copy, so the stored last point keeps its own.
                    var nextIndex = priceModel.CalculateDataPoints[priceModel.CalculateDataPoints.Count - 1];

                    var barDataPoint = WPF.Chart.CopyFillerDataPoint(nextIndex) as IBarDataPoint;

                    if (barDataPoint != null)
                    {
                        barDataPoint.Volume = 0;
                    }

                    // A gap of N minutes inserts N − 1 fillers. For example, 10:03 after 10:00
                    // adds two entries for 10:01 and 10:02 before the tick itself. Each is its
                    // own copy, dated one minute after the entry before it.
                    for (int i = 0; i < timDiff - 1; i++)
                    {
                        var fillerDataPoint = WPF.Chart.CopyFillerDataPoint(barDataPoint);
                        fillerDataPoint.Date = nextIndex.Date.AddMinutes(i + 1);
                        priceModel.CalculateDataPoints.Add(fillerDataPoint);
                        avgPriceModel.CalculateDataPoints.Add(new ColoredDataPoint(ibarDataPoint.Date, 0, 0, 0, 0, Colors.Yellow, 0));

                        var index = volModel.CalculateDataPoints.Count;
                        // Fillers enter the average with the template's Close, the last price. For
                        // example, with 3 average entries ending at 10 and a close of 13, index is
                        // 3 and the new entry is (3 × 10 + 13) / 4 = 10.75.
                        var avgPoint = CaculationAvgPoint(volModel.CalculateDataPoints[index - 1], barDataPoint, index + 1);
                        // Inside the gap loop an average entry is appended for each filler, so
                        // the average list grows with the fillers.
                        volModel.CalculateDataPoints.Add(avgPoint);

                    }
                }
                // Reached for a new minute, whether the difference is 1, negative, or a gap that
                // was just filled: the tick is appended to each line.
                priceModel.CalculateDataPoints.Add(ibarDataPoint);
                avgPriceModel.CalculateDataPoints.Add(new ColoredDataPoint(ibarDataPoint.Date, ibarDataPoint.Volume, ibarDataPoint.Volume, 0, ibarDataPoint.Volume, Colors.Yellow, 0));
                var avgIndex = volModel.CalculateDataPoints.Count;
                // This reads avgIndex − 1, so the average line must already hold at least one
                // point here.
                ILineDataPoint avgPoint1 = CaculationAvgPoint(volModel.CalculateDataPoints[avgIndex - 1], ibarDataPoint, avgIndex + 1);
                volModel.CalculateDataPoints.Add(avgPoint1);
            }
        }

        /// <summary>
        /// Appends the tick to the first indicator with no minute merging or gap filling, so every
        /// call adds one point. CreateTikChartFormula always gives that single line a list to
        /// append to.
        /// </summary>
        public void UdpdateTickPoint(IBarDataPoint ibarDataPoint)
        {
            if (FormulaModel == null)
            {
                return;
            }
            if (FormulaModel.IndicatorList == null || !FormulaModel.IndicatorList.Any())
            {
                return;
            }
            // Taken by position, so the price line must be the first indicator.
            var priceModel = FormulaModel.IndicatorList[0];

            priceModel.CalculateDataPoints.Add(ibarDataPoint);
        }

        /// <summary>
        /// Single-line counterpart of UpdatePointSharing for comparison formulas: a tick in the
        /// same minute as the last point replaces it, a gap of two or more minutes is filled first,
        /// and any other difference appends the tick directly.
        /// </summary>
        public void UpdateComparsionPoint(IBarDataPoint ibarDataPoint)
        {
            if (FormulaModel == null)
            {
                return;
            }

            if (FormulaModel.IndicatorList == null || !FormulaModel.IndicatorList.Any())
            {
                return;
            }

            // Only the first indicator is updated, matching the single price line that
            // TimeSharingLineFormula creates.
            var priceModel = FormulaModel.IndicatorList[0];

            if (priceModel.CalculateDataPoints != null && priceModel.CalculateDataPoints.Any())
            {
                var lastPricePoint = priceModel.CalculateDataPoints[priceModel.CalculateDataPoints.Count - 1];

                TimeSpan timeSpan = ibarDataPoint.Date.AddSeconds(-ibarDataPoint.Date.Second) - lastPricePoint.Date.AddSeconds(-lastPricePoint.Date.Second);
                int timDiff = (int)timeSpan.TotalMinutes;
                if (timDiff == 0)
                {
                    // Same minute: the last point is replaced by the tick rather than merged with
                    // it.
                    var index = priceModel.CalculateDataPoints.Count - 1;

                    priceModel.CalculateDataPoints[index] = ibarDataPoint;
                    return;
                }
                else if (timDiff >= 2)
                {
                    // As in UpdatePointSharing, a copy of the last point with Volume set to 0
                    // fills each missing minute, dated one minute after the entry before it.
                    var nextIndex = priceModel.CalculateDataPoints[priceModel.CalculateDataPoints.Count - 1];

                    var barDataPoint = WPF.Chart.CopyFillerDataPoint(nextIndex) as IBarDataPoint;

                    if (barDataPoint != null)
                    {
                        barDataPoint.Volume = 0;
                    }

                    for (int i = 0; i < timDiff - 1; i++)
                    {
                        var fillerDataPoint = WPF.Chart.CopyFillerDataPoint(barDataPoint);
                        fillerDataPoint.Date = nextIndex.Date.AddMinutes(i + 1);
                        priceModel.CalculateDataPoints.Add(fillerDataPoint);
                    }
                }

                priceModel.CalculateDataPoints.Add(ibarDataPoint); 
            }
        }        

        /// <summary>
        /// 迭代均值
        /// </summary>
        /// <param name="frontPoint"></param>
        /// <param name="currentPoint"></param>
        /// <returns></returns>
        private ILineDataPoint CaculationAvgPoint(ILineDataPoint frontPoint, IBarDataPoint currentPoint, int index)
        {
            // Turns a mean over index − 1 entries into a mean over index entries by adding
            // currentPoint.Close. For a previous mean of 10, a close of 13 and index 3 it gives (2
            // × 10 + 13) / 3 = 11, as a BarDataPoint dated with currentPoint.
            var value = (index - 1) * frontPoint.Value + currentPoint.Close;
            float avgValue = value / index;
            return new BarDataPoint(currentPoint.Date, avgValue);
        }

        /// <summary>
        /// 获取均价线数据
        /// </summary>
        /// <param name="dataSet"></param>
        private List<ILineDataPoint> GetVolDataPoints(ILineDataSet dataSet)
        {
            // Builds the running mean of Close, one output point per input point, with the same
            // dates. Closes 10, 12, 14 give 10, 11, 12. A point that is not an IOHLCDataPoint
            // repeats the previous mean and still counts as a sample: 10, a non-OHLC point, then
            // 16 give 10, 10, 12.
            List<ILineDataPoint> volBarDataPoints = new List<ILineDataPoint>();
            if (dataSet == null || dataSet.DataPoints == null || !dataSet.DataPoints.Any())
            {
                return volBarDataPoints;
            }
            var firstIOHLCPoint = dataSet.DataPoints[0] as IOHLCDataPoint;
            // If the first point has no Close, the result is empty even when later points have
            // one.
            if (firstIOHLCPoint == null)
            {
                return volBarDataPoints;
            }

            volBarDataPoints.Add(new BarDataPoint(firstIOHLCPoint.Date, firstIOHLCPoint.Close));

            for (int i = 1; i < dataSet.DataPoints.Count; i++)
            {
                var date = dataSet.DataPoints[i].Date;

                firstIOHLCPoint = dataSet.DataPoints[i] as IOHLCDataPoint;
                if (firstIOHLCPoint == null)
                {
                    volBarDataPoints.Add(new BarDataPoint(date, volBarDataPoints[i - 1].Value));
                    continue;
                }

                // volBarDataPoints[i − 1] always exists because exactly one output is added for
                // each input index, keeping the two lists aligned.
                var value = i * volBarDataPoints[i - 1].Value + firstIOHLCPoint.Close;
                float avgValue = value / (i + 1);
                volBarDataPoints.Add(new BarDataPoint(date, avgValue));
            }
            return volBarDataPoints;
        }

        /// <summary>
        /// 通过Shareproperty载入数据后，计算indicator的那些数据
        /// </summary>
        /// <param name="dataPoint"></param>
        public void Calculation(List<IBarDataPoint> dataPoint, CycleType cycle, TimeSpan timeSpan)
        {
            // Hands the bars to the data service, which fills the model's indicators, then gives
            // each indicator up, down and area colors according to its position in the list.
            // Returns without work when there is no model or no data service.
            if (FormulaModel == null)
            {
                return;
            }
            if (_dataService == null)
            {
                return;
            }
            _dataService.Calculate(dataPoint, FormulaModel, cycle, timeSpan);
            if (FormulaModel.IndicatorList != null && FormulaModel.IndicatorList.Any())
            {
                // Created once, with one row per indicator of the first calculation and columns 0,
                // 1 and 2 for up, down and area colors. It keeps random picks so later
                // calculations give the indicator at the same position the same color.
                if (BrushArrary == null)
                {
                    BrushArrary = new System.Windows.Media.Color[FormulaModel.IndicatorList.Count, 3];
                }
                int i = 0;
                foreach (var indicator in FormulaModel.IndicatorList)
                {
                    // Each helper writes its choice onto the indicator, where it is kept; i
                    // selects the BrushArrary row.
                    this.UpBrush(indicator, i);
                    this.DownBrush(indicator, i);
                    this.FillAreaBrush(indicator, i);
                    i++;
                }
                }
        }
        /// <summary>
        /// Recalculates from the current LineSource with the chart's cycle and time span; does
        /// nothing without a source. Chart must be set.
        /// </summary>
        public void Calculation()
        {
            if (_lineSource != null)
            {
                Calculation(_lineSource.DataPoints.OfType<IBarDataPoint>().ToList(), this.Chart.CycleType, this.Chart.ChartTimeSpan);
            }
        }
        /// <summary>
        /// 根据IndicatorModel的颜色设置上涨币价.并返回指标的颜色
        /// </summary>
        /// <param name="indicator"></param>
        /// <returns></returns>
        protected virtual Color UpBrush(IndicatorModel indicator, int i)
        {
            //如果颜色不为空则返回该颜色
            if (!ColorHelper.IsEmptyColor(indicator.UpBrush))
            {
                // An indicator that already has an up color keeps it. Otherwise the checks below
                // run in order: main and volume formulas get a theme default that is returned but
                // not stored on the indicator; volume bars and two-color indicators get the theme
                // default stored; any other indicator gets a random color cached in column 0.
                return indicator.UpBrush;
            }
            // 如果是主图或副图指标，则默认读取黑色背景色配置
            if (indicator.ParentFormula.IsMain || indicator.ParentFormula.IsVolume)
            {
                if (_isDark)
                {
                   return (Color)ColorConverter.ConvertFromString(c_defualtUpColor);
                }
            }
            // 如果是主图或副图指标，则默认读取默认颜色配置,白色背景
            if (indicator.ParentFormula.IsMain || indicator.ParentFormula.IsVolume)
            {
                return Colors.DarkRed;
            }

            //如果是成交量并且颜色为空
            if (indicator.VolBar && ColorHelper.IsEmptyColor(indicator.UpBrush))
            {
                indicator.UpBrush = _isDark ? (Color)ColorConverter.ConvertFromString(c_defualtUpColor) : Colors.DarkRed;
            }
            // 如果指标需要画不同颜色（红绿柱对比）并且颜色为空,则设置为最亮
            else if (indicator.PlotNegValsDiffColor && ColorHelper.IsEmptyColor(indicator.UpBrush))
            {
                indicator.UpBrush = _isDark ? (Color)ColorConverter.ConvertFromString(c_defualtUpColor) : Colors.DarkRed;
            }
            //为其他指标设置颜色
            else
            {
                // A slot still equal to default(Color) has not been chosen yet; once filled, it is
                // reused on every later calculation.
                if (BrushArrary[i, 0] != new Color())
                {
                    indicator.UpBrush = BrushArrary[i, 0];
                }
                else
                {
                    int allColors = ColorHelper.AllColors().Count;
                    // Next excludes its upper bound, so the index runs from 0 to Count − 2; with
                    // 10 colors it is 0 to 8.
                    int colorIndex = _random.Next(0, allColors - 1);
                    indicator.UpBrush = ColorHelper.AllColors()[colorIndex].aColor;
                    BrushArrary[i, 0] = ColorHelper.AllColors()[colorIndex].aColor;
                }
            }
            return indicator.UpBrush;
        }

        private Color DownBrush(IndicatorModel indicator, int i)
        {
            //如果颜色不为空则返回该颜色
            if (!ColorHelper.IsEmptyColor(indicator.DownBrush))
            {
                // Same order as UpBrush, except that main and volume formulas also have the theme
                // default written onto the indicator, and random picks are cached in column 1.
                return indicator.DownBrush;
            }
            // 如果是主图或副图指标，则默认读取默认颜色配置,黑色主题
            if (indicator.ParentFormula.IsMain || indicator.ParentFormula.IsVolume)
            {
                if (_isDark)
                {
                    indicator.DownBrush = (Color)ColorConverter.ConvertFromString(c_defualtDownColor);
                    return indicator.DownBrush;
                }
            }
            // 如果是主图或副图指标，则默认读取默认颜色配置，白色主题
            if (indicator.ParentFormula.IsMain || indicator.ParentFormula.IsVolume)
            {
                // Light theme: main and volume formulas get dark green.
                indicator.DownBrush = Colors.DarkGreen;
            }
            //如果是成交量并且颜色为空
            else if (indicator.VolBar && ColorHelper.IsEmptyColor(indicator.DownBrush))
            {
                indicator.DownBrush = _isDark ? (Color)ColorConverter.ConvertFromString(c_defualtDownColor) : Colors.DarkGreen;
            }
            // 如果指标需要画不同颜色（红绿柱对比）并且颜色为空,则设置为最亮
            else if (indicator.PlotNegValsDiffColor && ColorHelper.IsEmptyColor(indicator.DownBrush))
            {
                indicator.DownBrush = _isDark ? (Color)ColorConverter.ConvertFromString(c_defualtDownColor) : Colors.DarkGreen;
            }
            //为其他指标设置颜色
            else
            {
                if (BrushArrary[i, 1] != new Color())
                {
                    indicator.DownBrush = BrushArrary[i, 1];
                }
                else
                {
                    int allColors = ColorHelper.AllColors().Count;
                    int colorIndex = _random.Next(0, allColors - 1);
                    indicator.DownBrush = ColorHelper.AllColors()[colorIndex].aColor;
                    BrushArrary[i, 1] = ColorHelper.AllColors()[colorIndex].aColor;
                }
            }

            return indicator.DownBrush;
        }

        private Color FillAreaBrush(IndicatorModel indicator, int i)
        {
            // The area color has no theme default: any indicator without one gets the cached or a
            // new random color from column 2.
            if (!ColorHelper.IsEmptyColor(indicator.AreaBrush))
            {
                return indicator.AreaBrush;
            }


            if (BrushArrary[i, 2] != new Color())
            {
                indicator.AreaBrush = BrushArrary[i, 2];
            }
            else
            {
                int allColors = ColorHelper.AllColors().Count;
                int colorIndex = _random.Next(0, allColors - 1);
                indicator.AreaBrush = ColorHelper.AllColors()[colorIndex].aColor;
                BrushArrary[i, 2] = ColorHelper.AllColors()[colorIndex].aColor;
            }

            return indicator.AreaBrush;
        }

        private void OnIndicatorLegendClick(MouseEventArgs a0)
        {
            if (this.Chart != null)
            {
                CycleType type1 = this.Chart.CycleType;
            }
        }

        /// <summary>
        /// 缩略图
        /// </summary>
        /// <returns></returns>
        public FrameworkElement LegendBtn()
        {
            // Returns the legend control created by the constructor; AddLegendButton binds it to
            // this formula.
            return this.mLegendBtn;
        }

        /// <summary>
        /// 新的指标公式
        /// </summary>
        internal void AddIndicators()
        {
            // Passes the source bars and the names of every formula on this scale layer to the
            // editor; ScaleLayer and LineSource must both be set.
            var displayFormulas = ScaleLayer.AllDisplayFormula;
            List<string> formulaNames = new List<string>();
            foreach (var displayFormula in displayFormulas)
            {
                formulaNames.Add(displayFormula.FormulaModel.FormulaName);
            }
            DataService.OpenEditor(_lineSource.DataPoints.OfType<IBarDataPoint>().ToList(), formulaNames.ToArray(), Chart.CycleType, Chart.ChartTimeSpan);
        }

        public Color FristPlotBrush()
        {
            // The first indicator's up color colors the formula title in GetControlPairs; White is
            // used when there are no indicators.
            if (FormulaModel != null && FormulaModel.IndicatorList != null && FormulaModel.IndicatorList.Any())
            {
                Color color = FormulaModel.IndicatorList[0].UpBrush;
                return color;
            }
            return Colors.White;
        }

        internal virtual List<FrameworkElement> AddLegendButton()
        {
            // Binds the one legend control to this formula and chart and returns it in a one-item
            // list; the same control is reused on every call.
            List<FrameworkElement> controlList = new List<FrameworkElement>();
            //计算指标缩略图内容
            //指标缩略图
            mLegendBtn.SetIndicator(this, Chart);
            controlList.Add(mLegendBtn);
            return controlList;
        }

        /// <summary>
        ///根据参数创建主图数据集
        /// </summary>
        protected ILineDataSet CalculatetionMainBarSet(IndicatorModel indicator)
        {
            // Empty up and down colors become Red and LawnGreen and are written back, even when
            // there are no points. Each source point then becomes a colored bar with its OHLC,
            // volume, turnover, hold volume and increase; Close equal to Open counts as up, so
            // Open 10 and Close 10 takes the up color.
            ChartDataSet mainDataSet = new ChartDataSet();
            var upColor = ColorHelper.IsEmptyColor(indicator.UpBrush) ? Colors.Red : indicator.UpBrush;
            if (ColorHelper.IsEmptyColor(indicator.UpBrush))
            {
                indicator.UpBrush = upColor;
            }
            var downColor = ColorHelper.IsEmptyColor(indicator.DownBrush) ? Colors.LawnGreen : indicator.DownBrush;
            if (ColorHelper.IsEmptyColor(indicator.DownBrush))
            {
                indicator.DownBrush = downColor;
            }

            // With no source or no points an empty set is returned, after the colors are settled.
            if (LineSource == null || !LineSource.DataPoints.Any())
            {
                return mainDataSet;
            }

            //创建数据

            foreach (var item in LineSource.DataPoints)
            {
                // Every source point must be an IBarDataPoint, or the cast throws.
                var point = (IBarDataPoint)item;
                if (point.Close >= point.Open)
                {
                    mainDataSet.AddColoredBarDataPoint(point.Date, point.Open, point.High, point.Low, point.Close, point.Volume, upColor, point.Turnover, point.HoldVolume, point.Increase);
                }
                else
                {
                    mainDataSet.AddColoredBarDataPoint(point.Date, point.Open, point.High, point.Low, point.Close, point.Volume, downColor, point.Turnover, point.HoldVolume, point.Increase);
                }
            }
            return mainDataSet;
        }

        protected ILineDataSet CalculatetionVolumeBarSet(IndicatorModel indicator)
        {
            // Same color defaults as CalculatetionMainBarSet, but each point becomes one volume
            // value with its increase, colored by Close against Open.
            ChartDataSet dataSet = new ChartDataSet();
            var upColor = ColorHelper.IsEmptyColor(indicator.UpBrush) ? Colors.Red : indicator.UpBrush;
            if (ColorHelper.IsEmptyColor(indicator.UpBrush))
            {
                indicator.UpBrush = upColor;
            }
            var downColor = ColorHelper.IsEmptyColor(indicator.DownBrush) ? Colors.LawnGreen : indicator.DownBrush;
            if (ColorHelper.IsEmptyColor(indicator.DownBrush))
            {
                indicator.DownBrush = downColor;
            }

            if (LineSource == null || LineSource.DataPoints == null || !LineSource.DataPoints.Any())
            {
                return dataSet;
            }

            //创建数据

            foreach (var item in LineSource.DataPoints)
            {
                var point = (IBarDataPoint)item;
                if (point.Close >= point.Open)
                {
                    dataSet.AddColorDataPoint(point.Date, point.Volume, upColor, point.Increase);
                }
                else
                {
                    dataSet.AddColorDataPoint(point.Date, point.Volume, downColor, point.Increase);
                }
            }
            return dataSet;
        }

        /// <summary>
        /// 获得指标的名称和颜色
        /// </summary>
        /// <param name="aDate"></param>
        /// <param name="isDarkBackground"></param>
        /// <param name="isForex"></param>
        /// <returns></returns>
        public List<ControlPair> GetControlPairs(DateTime aDate, bool isDarkBackground, bool isForex)
        {
            // Returns legend entries: a title block in the first plot color, left out for
            // comparison formulas, followed by each plot's own entries for the given date.
            List<ControlPair> list = new List<ControlPair>();
            if (!IsComparison)
            {
                var textBlock1 = new System.Windows.Controls.TextBlock(); textBlock1.Text = _formulaModel.FormulaName; textBlock1.Foreground = new SolidColorBrush(FristPlotBrush()); textBlock1.Margin = new Thickness(0, 3, 0, 0);
                var textBlock = textBlock1;
                list.Add(new ControlPair { ControlLeft = textBlock });
            }
            foreach (var item in PlotBases)
            {
                list.AddRange(item.GetControlPairs(aDate, isDarkBackground, isForex));
            }
            return list;
        }
        /// <summary>
        /// 获得指标的名称和颜色
        /// </summary>
        /// <param name="aDate"></param>
        /// <param name="isDarkBackground"></param>
        /// <param name="digits"></param>
        /// <returns></returns>
        public List<ControlPair> GetControlPairs(DateTime aDate, bool isDarkBackground, int digits)
        {
            List<ControlPair> list = new List<ControlPair>();
            if (!IsComparison)
            {
                var textBlock1 = new System.Windows.Controls.TextBlock(); textBlock1.Text = _formulaModel.FormulaName; textBlock1.Foreground = new SolidColorBrush(FristPlotBrush()); textBlock1.Margin = new Thickness(0, 3, 0, 0);
                var textBlock = textBlock1;
                list.Add(new ControlPair { ControlLeft = textBlock });
            }
            foreach (var item in PlotBases)
            {
               //分时图显示两位小数显示
                if (IsTimeShare&&!item.Indicator.VolBar||FormulaModel.IsMain)
                {
                    // && binds tighter than ||, so the caller's digits apply to main formulas and
                    // to non-volume lines of a time-sharing formula; anything else, such as a
                    // time-sharing volume bar or any line of a non-main indicator, shows two
                    // decimals.
                    list.AddRange(item.GetControlPairs(aDate, isDarkBackground, digits));
                }
                else
                {
                    list.AddRange(item.GetControlPairs(aDate, isDarkBackground, 2));
                }
            }
            return list;
        }


        /// <summary>
        /// 设置数据源
        /// </summary>
        /// <param name="aSource">数据源</param>
        /// <param name="refreshFlag">是否只刷新标志</param>
        public void SetSource(ILineDataSet aSource, bool refreshFlag = false)
        {
            // Replaces the source, recalculates, rebuilds the points of main or volume formulas
            // from the new bars, and creates plots when a scale layer is attached. A null source
            // or null point list only replaces LineSource.
            this.LineSource = aSource;
            if (aSource != null && aSource.DataPoints != null)
            {
                var cycle = this.Chart.CycleType;
                var dataTimeSpan = this.Chart.ChartTimeSpan;
                Calculation(LineSource.DataPoints.OfType<IBarDataPoint>().ToList(), cycle, dataTimeSpan);
                // These lists are built after Calculation, so they overwrite each indicator's
                // CalculateDataPoints for main and volume formulas.
                if (FormulaModel.IsMain)
                {
                    foreach (var indicator in FormulaModel.IndicatorList)
                    {
                        indicator.CalculateDataPoints = CalculatetionMainBarSet(indicator).DataPoints;
                    }
                }
                else if (FormulaModel.IsVolume)
                {
                    foreach (var indicator in FormulaModel.IndicatorList)
                    {
                        indicator.CalculateDataPoints = CalculatetionVolumeBarSet(indicator).DataPoints;
                        indicator.LinePlotType = LinePlotType.Bar;
                    }
                }
                // Without a scale layer the data is ready but no plots are made, since CreatePlot
                // needs ScaleLayer.
                if (ScaleLayer == null)
                {
                    return;
                }
                this.CreatePlot();
            }
        }

        /// <summary>
        /// 按照需求设置指标公式线集合数据源 AddFormula调用
        /// </summary>
        /// <param name="formulaModel">指标线集合</param>
        private void SetMainAndVolumeDataSet(FormulaModel formulaModel)
        {
            // Bars come from this instance's LineSource, not from the formula passed in, so
            // SelectFormula calls it before handing that same source to the new DisplayFormula.
            if (formulaModel.IsMain)
            {
                foreach (var indicator in formulaModel.IndicatorList)
                {
                    indicator.CalculateDataPoints = CalculatetionMainBarSet(indicator).DataPoints;
                }
            }
            else if (formulaModel.IsVolume)
            {
                foreach (var indicator in formulaModel.IndicatorList)
                {
                    indicator.CalculateDataPoints = CalculatetionVolumeBarSet(indicator).DataPoints;
                    indicator.LinePlotType = LinePlotType.Bar;
                }
            }
        }

        /// <summary>
        /// 获得图表的字号
        /// </summary>
        /// <returns></returns>
        public double GetChartFontSize()
        {
            if (this.Chart != null)
            {
                return this.Chart.ChartFontSize;
            }
            // 12 is the size used when no chart is attached.
            return 12d;
        }

        /// <summary>
        /// 显示右键菜单（删除指标）
        /// </summary>
        /// <param name="e"></param>
        private void AddRemoveIndicators(MouseEventArgs e)
        {
            // Builds a context menu with edit and add items, labelled from LanguageManager
            // resources, shows it for the mouse event, and marks the event handled so further
            // routed handlers do not act on it.
            PopupMenu popupMenu = new PopupMenu(this.Chart.RootPanel);
            popupMenu.FontSize = GetChartFontSize();
            //编辑公式
            popupMenu.AddItem(LanguageManager.FindResource("CalculationMenu_Edit"), ImageHelper.GetImage("PropertiesHS.png"), ShowEditFormula);

            //增加指标
            popupMenu.AddItem(LanguageManager.FindResource("CalculationMenu_Add"), ImageHelper.GetImage("add2.png"), SelectFormula);
            popupMenu.Show(e, new Point(-5, -5));
            e.Handled = true;
        }


        /// <summary>
        /// 编辑公式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowEditFormula(object sender, EventArgs e)
        {
            // The menu is closed first; the editor then opens for this formula's name through the
            // data service.
            ClosePopupMenu(sender);
            if (FormulaModel != null)
            {
                _dataService.EditFormula(FormulaModel.FormulaName);
            }
        }

        private void ClosePopupMenu(object sender)
        {
            // Finds the nearest PopupMenu above the clicked item and closes it; nothing happens
            // when there is none.
            PopupMenu popupMenu = this.GetParent<PopupMenu>(sender as DependencyObject) as PopupMenu;
            if (popupMenu != null)
            {
                popupMenu.ClosePopup();
            }
        }

        private DependencyObject GetParent<T>(DependencyObject dependency)
        {
            while (true)
            {
                if (dependency == null)
                {
                    return null;
                }
                // Walks up the visual tree until an element of exactly type T is found, so a
                // subclass of T does not match; returns null past the root.
                if (dependency.GetType() == typeof(T))
                {
                    return dependency;
                }
                dependency = VisualTreeHelper.GetParent(dependency);
            }
        }

        /// <summary>
        /// 选择指标公式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectFormula(object sender, EventArgs e)
        {
            // 防御性编程
            ClosePopupMenu(sender);
            // ScaleLayer must be set; the pane is needed to gather formulas from all of its scale
            // layers.
            ChartPane chartPane = this.ScaleLayer.GetChartPane();
            if (chartPane == null)
            {
                return;
            }
            List<DisplayFormula> allDisplayFormula = new List<DisplayFormula>();
            foreach (var item in chartPane.AllScaleLayers)
            {
                allDisplayFormula.AddRange(item.AllDisplayFormula);
            }
            // The first main formula is removed so the editor receives only the other formula
            // names; removing a null entry just returns false. A formula without a model
            // contributes an empty name.
            DisplayFormula defaultFormula = allDisplayFormula.FirstOrDefault(displayFormula => displayFormula.FormulaModel != null && displayFormula.FormulaModel.IsMain); 
            allDisplayFormula.Remove(defaultFormula);
            string[] formulasNames = allDisplayFormula.Select(formula => formula.FormulaModel == null ? "": formula.FormulaModel.FormulaName).ToArray();

            if (LineSource != null && LineSource.DataPoints != null && LineSource.DataPoints.Any())
            {
                var formulas = _dataService.OpenEditor(LineSource.DataPoints.OfType<IBarDataPoint>().ToList(), formulasNames,
                                    this.Chart.CycleType, this.Chart.ChartTimeSpan);

                // A null result leaves the pane as it was.
                if (formulas == null)
                {
                    return;
                }
                // The pane is cleared before rebuilding: first this layer's formulas, then every
                // scale layer. Main formulas in the result are dropped, each remaining one gets
                // bar data from this instance's LineSource and is added as a new DisplayFormula,
                // and the chart refreshes once at the end.
                this.ScaleLayer.ClearFormulas();
                this.ScaleLayer.GetChartPane().RemoveAllScaleLayers();
                var list = new List<FormulaModel>(formulas.Where(formula=>formula.IsMain));
                foreach (var item in list)
                {
                    formulas.Remove(item);
                }
                foreach (var formulaModel in formulas)
                {
                    SetMainAndVolumeDataSet(formulaModel);
                    // The two-argument constructor runs no calculation, so the new formula holds
                    // exactly the points set just above.
                    Chart.AddFormula(new DisplayFormula(formulaModel, Chart) { LineSource = LineSource }, false, ScaleLayer.GetChartPane(), false);
                }
                Chart.Refresh(true);
            }
        }

        /// <summary>
        /// 创建Plot
        /// </summary>
        public void CreatePlot()
        {
            // Replaces PlotBases with one plot per indicator and registers each in
            // ScaleLayer.AllPlots, which is only appended to here; ScaleLayer must be set.
            // Comparison formulas get ComparisonPlot objects marked active, all others get
            // LinePlot.
            if (FormulaModel.IndicatorList == null)
            {
                return;
            }
            List<PlotBase> list = new List<PlotBase>();
            this.PlotBases.Clear();

            if (!IsComparison)
            {
                foreach (var item in FormulaModel.IndicatorList)
                {
                    //根据模型生成绘图用的SeriesModel
                    LinePlot linePlot = new LinePlot(item, Chart);
                    //绘图基
                    ScaleLayer.AllPlots.Add(linePlot);
                    linePlot.ScaleLayer = this.ScaleLayer;
                    list.Add(linePlot);
                }
                PlotBases.AddRange(list);
                return;
            }

            foreach (var item in FormulaModel.IndicatorList)
            {
                //根据模型生成绘图用的SeriesModel
                ComparisonPlot comparisonPlot = new ComparisonPlot(item, Chart, ComparionGoodsInfo);
                //绘图基
                ScaleLayer.AllPlots.Add(comparisonPlot);
                comparisonPlot.ScaleLayer = this.ScaleLayer;
                comparisonPlot.IsActive = true;
                list.Add(comparisonPlot);
            }
            PlotBases.AddRange(list);
        }

        /// <summary>
        /// 公式模型生成显示数据模型
        /// </summary>
        /// <param name="dataSet"></param>
        ///  <param name="chart">图表</param>
        /// <returns></returns>
        public static List<DisplayFormula> CreateDisplayFormula(ILineDataSet dataSet, Chart chart)
        {
            // Opens the editor with no existing names through a new DataService, drops main
            // formulas from the result, gives volume formulas colored volume bars, and wraps each
            // remaining formula with the data set and chart. dataSet and its DataPoints are read
            // first, so both must be non-null.
            DataService dataService = new DataService();
            List<FormulaModel> formulas = dataService.OpenEditor(dataSet.DataPoints.OfType<IBarDataPoint>().ToList(), new string[0], chart.CycleType, chart.ChartTimeSpan);

            List<FormulaModel> models  = new List<FormulaModel>(formulas.Where(formula=>formula.IsMain));
            foreach (var item in models)
            {
                formulas.Remove(item);
            }
            List<DisplayFormula> result = new List<DisplayFormula>();

            foreach (var item in formulas.Where(item=>!item.IsMain))
            {
                if (item.IsVolume)
                {
                    foreach (var indicator in item.IndicatorList)
                    {
                        ChartDataSet volDataSet = new ChartDataSet();
                        // Colors are defaulted before the empty-data check, so an empty set still
                        // leaves Red and LawnGreen on the first indicator.
                        var upColor = ColorHelper.IsEmptyColor(indicator.UpBrush) ? Colors.Red : indicator.UpBrush;
                        if (ColorHelper.IsEmptyColor(indicator.UpBrush))
                        {
                            indicator.UpBrush = upColor;
                        }
                        var downColor = ColorHelper.IsEmptyColor(indicator.DownBrush) ? Colors.LawnGreen : indicator.DownBrush;
                        if (ColorHelper.IsEmptyColor(indicator.DownBrush))
                        {
                            indicator.DownBrush = downColor;
                        }

                        if (dataSet.DataPoints == null || !dataSet.DataPoints.Any())
                        {
                            // break leaves the indicator loop, so later indicators of this formula
                            // keep their colors and points as the editor returned them.
                            break;
                        }

                        //创建数据
                        foreach (var dataPoint in dataSet.DataPoints)
                        {
                            var point = (IBarDataPoint)dataPoint;
                            if (point.Close >= point.Open)
                            {
                                volDataSet.AddColorDataPoint(point.Date, point.Volume, upColor, point.Increase);
                            }
                            else
                            {
                                volDataSet.AddColorDataPoint(point.Date, point.Volume, downColor, point.Increase);
                            }
                        }

                        indicator.CalculateDataPoints = volDataSet.DataPoints;
                    }
                }
                // The three-argument constructor only calculates when DataPoints is null, which
                // cannot be the case here because DataPoints was already enumerated above.
                result.Add(new DisplayFormula(item, dataSet, chart)); 
            }
            return result;
        }
         
        public static List<DisplayFormula> TimeSharingFormulas(List<ComparisonGoods> comparisonGoodses, Chart chart,
                                                              Dictionary<string, List<ILineDataPoint>> chartDataSets)
        {
            List<DisplayFormula> result = new List<DisplayFormula>();
            foreach (var comparisonGoodse in comparisonGoodses)
            {
                // An instrument with no entry in chartDataSets gets an empty point list, so every
                // instrument still yields a formula, in input order.
                var dataSource = !chartDataSets.ContainsKey(comparisonGoodse.GoodsCode) ? new List<ILineDataPoint>() : chartDataSets[comparisonGoodse.GoodsCode];

                var displayFormula = TimeSharingLineFormula(chart, comparisonGoodse, dataSource);
                result.Add(displayFormula); 
            }
            return result;
        }

        public static DisplayFormula TimeSharingLineFormula(Chart chart, GoodsInfo goodsInfo, List<ILineDataPoint> dataSetPoint)
        {
            // Builds a comparison formula whose single price line holds the given points, or a new
            // empty list when none are given; no calculation runs and no line color is set here.
            FormulaModel formulaModel = new FormulaModel("Main" + goodsInfo.DisplayName);

            DisplayFormula displayFormula = new DisplayFormula(formulaModel, chart) { IsComparison = true, ComparionGoodsInfo = goodsInfo };

            formulaModel.IndicatorList = new List<IndicatorModel>();
            IndicatorModel priceModel = new IndicatorModel(formulaModel)
                                            {
                                                LineName = c_TimeSharing_Price,
                                                LinePlotType = LinePlotType.Line,
                                                LineWidth = 1.2
                                            };
            if (dataSetPoint != null)
            {
                priceModel.CalculateDataPoints = dataSetPoint;
            }
            else
            {
                priceModel.CalculateDataPoints = new List<ILineDataPoint>();
            }
            formulaModel.IndicatorList.Add(priceModel);

            return displayFormula;
        }

        public static DisplayFormula CreateTikChartFormula(Chart chart, GoodsInfo goodsInfo, List<ILineDataPoint> dataSetPoint)
        {
            // Same single price line as TimeSharingLineFormula but not marked as a comparison, so
            // CreatePlot makes a LinePlot and GetControlPairs shows a title; UdpdateTickPoint
            // appends to this line.
            FormulaModel formulaModel = new FormulaModel("即时图" + goodsInfo.DisplayName);

            DisplayFormula displayFormula = new DisplayFormula(formulaModel, chart);

            formulaModel.IndicatorList = new List<IndicatorModel>();
            IndicatorModel priceModel = new IndicatorModel(formulaModel)
                                            {
                                                LineName = c_TimeSharing_Price,
                                                LinePlotType = LinePlotType.Line,
                                                LineWidth = 1.2
                                            };
            if (dataSetPoint != null)
            {
                priceModel.CalculateDataPoints = dataSetPoint;
            }
            else
            {
                priceModel.CalculateDataPoints = new List<ILineDataPoint>();
            }
            formulaModel.IndicatorList.Add(priceModel);

            return displayFormula;
        }
    }
}
