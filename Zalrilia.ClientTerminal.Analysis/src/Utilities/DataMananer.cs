/*
 * Loads price bars from IQuoteDataService for one goods and cycle, keeps them in date order in
 * _iBarDataPoints, and hands them to a ChartWinControl as column arrays through GetData and a
 * shared CommonDataProvider. InitBarDataPoints is the main entry point, and ChangeCycle and
 * ChangeGoods re-run it. For time-sharing charts it trims and pads the minute series to the
 * sessions listed in the chart's openCloseArray. LoadMoreData prepends older pages, and
 * UpdatePoint folds live ticks into the last bar or opens a new one. ChangeCycle, ChangeGoods and
 * LoadMoreData depend on the goods, cycle and span stored by an earlier InitBarDataPoints.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ElroVan.Finance;
using ElroVan.Finance.DataProvider;
using ElroVan.Finance.Win;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Data.Interfaces;
using ZalriLia.Chart.Data.Models;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.IBLL;

namespace Zalrilia.ClientTerminal.Analysis.Utilities
{
    public class DataMananer : CacheDataManagerBase
    {
        /// <summary>
        /// Earliest start time used for every history request that is not a time-sharing day
        /// request.
        /// </summary>
        private DateTime BasicDateTime = new DateTime(1970, 1, 1, 8, 0, 0);
        private const int c_defaultCount = 3;
        /// <summary>
        /// Bars requested per history call, for both the first load and each LoadMoreData page.
        /// </summary>
        const short c_DefaultCount = 500;
        private ChartWinControl _winChart;
        private CycleType _cycleType;
        private IQuoteDataService _quoteDataService;
        private QuoteGoods _currentGoods;
        /// <summary>
        /// Span given by the caller; ConvertCycle and CurrentTimeFrame read it only for Custom
        /// cycles, but IsNotInCycle reads it for every minute-based cycle.
        /// </summary>
        private TimeSpan _timeSpan;
        private DateTime _quoteTime;
        /// <summary>
        /// Current bars in ascending date order, or null until something is loaded; GetData, the
        /// live updates and LoadMoreData all read and change this list.
        /// </summary>
        private List<IBarDataPoint> _iBarDataPoints;
        /// <summary>
        /// One provider instance is created here and refilled by every GetData call.
        /// </summary>
        private CommonDataProvider _commonDataProvider;


        /// <summary>
        /// Resolves the quote service from the default SimpleIoc container, so IQuoteDataService
        /// must be registered before construction. It then adds an MA4 overlay to the main area and
        /// a MACD formula, and registers the chart with KeyMessageFilter.
        /// </summary>
        public DataMananer(ChartWinControl chart)
        {
            _quoteDataService = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstance<IQuoteDataService>();
            _winChart = chart;
            _commonDataProvider = new CommonDataProvider(this);
            _winChart.InsertFormulaToMain("MA4(5,10,20,30)");
            _winChart.InsertDefaultFormula("MACD", 1);
            KeyMessageFilter.AddMessageFilter(_winChart);
        }

        /// <summary>
        /// Daily and Day both map to the library's Day cycle, and any unlisted type falls back to
        /// Day. Custom builds a minute cycle from the whole minutes of the span, truncated by the
        /// int cast, so 90.5 minutes becomes a 90-minute cycle.
        /// </summary>
        private DataCycle ConvertCycle(CycleType cycleType, TimeSpan minutes)
        {
            switch (cycleType)
            {
                case CycleType.Daily:
                    return DataCycle.Day;
                case CycleType.TimeSharing:
                    return DataCycle.TimeChart;
                case CycleType.Tik:
                    return DataCycle.Tick;
                case CycleType.Minute:
                    return DataCycle.Minute;
                case CycleType.Minute3:
                    return new DataCycle(ElroVan.Finance.DataCycleBase.Minute, 3);
                case CycleType.Minute5:
                    return new DataCycle(ElroVan.Finance.DataCycleBase.Minute, 5);
                case CycleType.Minute10:
                    return new DataCycle(ElroVan.Finance.DataCycleBase.Minute, 10);
                case CycleType.Minute15:
                    return new DataCycle(ElroVan.Finance.DataCycleBase.Minute, 15);
                case CycleType.Minute30:
                    return new DataCycle(ElroVan.Finance.DataCycleBase.Minute, 30);
                case CycleType.Minute60:
                    return new DataCycle(ElroVan.Finance.DataCycleBase.Minute, 60);
                case CycleType.Minute90:
                    return new DataCycle(ElroVan.Finance.DataCycleBase.Minute, 90);
                case CycleType.Minute120:
                    return new DataCycle(ElroVan.Finance.DataCycleBase.Minute, 120);
                case CycleType.Minute180:
                    return new DataCycle(ElroVan.Finance.DataCycleBase.Minute, 180);
                case CycleType.Minute240:
                    return new DataCycle(ElroVan.Finance.DataCycleBase.Minute, 240);
                case CycleType.Hour:
                    return DataCycle.Hour;
                case CycleType.Day:
                    return DataCycle.Day;
                case CycleType.Week:
                    return DataCycle.Week;
                case CycleType.Month:
                    return DataCycle.Month;
                case CycleType.Quarter:
                    return DataCycle.Quarter;
                case CycleType.Year:
                    return DataCycle.Year;
                case CycleType.Custom:
                    return new DataCycle(ElroVan.Finance.DataCycleBase.Minute, (int)minutes.TotalMinutes);
                default:
                    return DataCycle.Day;
            }
        }

        /// <summary>
        /// Splits the bars into six parallel columns, returned in the order open, high, low, close,
        /// volume, time, and passed to LoadBinary in that order. Time is an OLE Automation date, so
        /// noon on any day has a fractional part of 0.5. An empty list yields six empty arrays.
        /// </summary>
        private double[][] ConvertData(List<IBarDataPoint> source)
        {
            double[] pOpen = new double[source.Count]; 
            double[] pHigh = new double[source.Count];
            double[] pLow = new double[source.Count];
            double[] pClose = new double[source.Count];
            double[] pVolume = new double[source.Count];
            double[] pTime = new double[source.Count];
            
            for (int i = 0; i < source.Count; i++)
            {
                pOpen[i] = source[i].Open;
                pHigh[i] = source[i].High;
                pLow[i] = source[i].Low;
                pClose[i] = source[i].Close;
                pVolume[i] = source[i].Volume;
                pTime[i] = source[i].Date.ToOADate();
            }

            return new[] { pOpen, pHigh, pLow, pClose, pVolume, pTime };
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="goodsCode"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public override IDataProvider GetData(string goodsCode, int count)
        {
            if (_iBarDataPoints != null)
            {
                _commonDataProvider.LoadBinary(ConvertData(_iBarDataPoints));
                _commonDataProvider.DataCycle = ConvertCycle(_cycleType, _timeSpan);
                _commonDataProvider.SetStringData("Code", goodsCode);
            }
            return _commonDataProvider;
        }

        /// <summary>
        /// 初始化数据源
        /// </summary>
        /// <param name="goods"></param>
        /// <param name="cycleType"></param>
        /// <param name="timeSpan"></param>
        public void InitBarDataPoints(QuoteGoods goods, CycleType cycleType, TimeSpan timeSpan)
        {
            _currentGoods = goods;    
            var beignTime = BasicDateTime;
            var endTime = DateTime.Now;
            short count = c_DefaultCount;
            // A time-sharing request covers the first open to the last close of the chart's
            // sessions, with a count of Int16.MaxValue (32767) so the whole day fits. Other cycles
            // request at most 500 bars from 1970 up to now.
            if (cycleType == CycleType.TimeSharing)
            {
                if (_winChart.openCloseArray != null && _winChart.openCloseArray.Length >= 2)
                {
                    beignTime = _winChart.openCloseArray[0];
                    endTime = _winChart.openCloseArray[_winChart.openCloseArray.Length-1];
                    count = Int16.MaxValue;
                }                
            }
            var cycleData = _quoteDataService.GetHisoryCycle(goods, cycleType, beignTime,endTime, count);
            // Sorting copies the result into a new list; a null result leaves the field null.
            _iBarDataPoints = cycleData == null ? null : cycleData.OrderBy(z => z.Date).ToList();
            if (cycleType == CycleType.TimeSharing && _iBarDataPoints != null && _iBarDataPoints.Any() && _winChart.openCloseArray != null)
            {
                #region 检查分时数据

                // If the first bar comes more than a minute after the first open, for example open
                // 9:00 and first bar 9:03, a 9:00 bar carrying the 9:03 value is inserted at the
                // front.
                var firstSpan = _iBarDataPoints[0].Date - _winChart.openCloseArray[0];
                if (firstSpan.TotalMinutes > 1)
                {
                    _iBarDataPoints.Insert(0, new BarDataPoint(_winChart.openCloseArray[0], _iBarDataPoints[0].Value));    
                }

                // tempList is an unchanging snapshot indexed by i, while addTimeCount is the
                // running offset from a snapshot index to the live list. It goes up for each
                // inserted filler and down for each removed bar, so i + addTimeCount always points
                // at the snapshot bar's current position.
                int addTimeCount = 0;
                List<IBarDataPoint> tempList = new List<IBarDataPoint>(_iBarDataPoints);
                for(int i = 0; i < tempList.Count;i++)
                {

                    // Bars outside every session are dropped from the live list.
                    if (!IsOnSettlementPlan(tempList[i].Date))
                    {
                        _iBarDataPoints.RemoveAt(i + addTimeCount);
                        addTimeCount--;
                        continue;
                    }
                    // Gaps are filled only when the next bar is also inside a session.
                    if (i + 1 < tempList.Count)
                    {
                        if(IsOnSettlementPlan(tempList[i + 1].Date))
                        {
                            // Minutes are truncated, and every whole minute strictly between the
                            // two bars that falls inside a session gets a filler carrying bar i's
                            // value. Bars at 10:14 and 10:17 give fillers at 10:15 and 10:16;
                            // across a lunch break, only the in-session minutes are filled.
                            int difMinutes = (int)(tempList[i + 1].Date - tempList[i].Date).TotalMinutes;
                            for (int j = 1; j < difMinutes; j++)
                            {
                                DateTime time = tempList[i].Date.AddMinutes(j);
                                if (IsOnSettlementPlan(time))
                                {
                                    addTimeCount++;
                                    _iBarDataPoints.Insert(i + addTimeCount, new BarDataPoint(time, tempList[i].Value));
                                }
                            }                            
                        }                        
                    }
                }
                _iBarDataPoints = _iBarDataPoints.OrderBy(item => item.Date).ToList();
                #endregion
            }

            // Cycle and span are stored after the fetch; GetData, IsNotInCycle and
            // CurrentTimeFrame read them from here on.
            _cycleType = cycleType;
            _timeSpan = timeSpan;
            _winChart.DataManager = this;
            _winChart.Symbol = goods.GoodsCode;                        
            _winChart.CurrentDataCycle = ConvertCycle(cycleType, timeSpan);
            // Setting EndTime to MinValue comes before the refresh request.
            _winChart.EndTime = System.DateTime.MinValue;            
            _winChart.NeedRefresh();            
        }

        /// <summary>
        /// 切换周期
        /// </summary>
        /// <param name="cycleType"></param>
        /// <param name="timeSpan"></param>
        public void ChangeCycle(CycleType cycleType, TimeSpan timeSpan)
        {
            // Reuses the goods from the last InitBarDataPoints, so it must not be called before
            // one has run.
            InitBarDataPoints(_currentGoods, cycleType, timeSpan);
        }

        /// <summary>
        /// 切换行情品种
        /// </summary>
        /// <param name="goods"></param>
        public void ChangeGoods(QuoteGoods goods)
        {
            // Keeps the cycle and span from the last load.
            InitBarDataPoints(goods, _cycleType, _timeSpan);
        }

        /// <summary>
        /// 加载更多数据
        /// </summary>
        public void LoadMoreData()
        {
            if (_cycleType == CycleType.TimeSharing)
                return;
            DateTime endTime = DateTime.Now;
            if (_iBarDataPoints != null && _iBarDataPoints.Any())
             endTime = _iBarDataPoints[0].Date;
            var cycleData = _quoteDataService.GetHisoryCycle(_currentGoods, _cycleType, BasicDateTime, endTime, c_DefaultCount);
            // An empty or null page leaves the list and the chart untouched; otherwise the sorted
            // page goes in front of the existing bars, then the chart rebinds and refreshes.
            if (cycleData != null && cycleData.Any())
            {
                cycleData = cycleData.OrderBy(z => z.Date).ToList();
                if (_iBarDataPoints == null)
                    _iBarDataPoints = cycleData;
                else
                    _iBarDataPoints.InsertRange(0, cycleData);
                _winChart.NeedRebind();
                _winChart.NeedRefresh();
            }
        }

        /// <summary>
        /// 设置数据源
        /// </summary>
        /// <param name="barDataPoints"></param>
        /// <param name="cycleType"></param>
        /// <param name="timeSpan"></param>
        public void SetDataSource(string symbol,List<IBarDataPoint> barDataPoints, CycleType cycleType, TimeSpan timeSpan)
        {
            _iBarDataPoints = barDataPoints == null ? null : barDataPoints.OrderBy(z => z.Date).ToList(); 
            _cycleType = cycleType;
            _timeSpan = timeSpan;
            _winChart.Symbol = symbol;
            _winChart.CurrentDataCycle = ConvertCycle(cycleType, timeSpan);
            _winChart.EndTime = System.DateTime.MinValue;
            _winChart.BindData();
            _winChart.NeedRefresh();
            _winChart.DataManager = this;
        }

        /// <summary>
        /// 更新一个点信息
        /// </summary>
        /// <param name="barDataPoint"></param>
        public void UpdatePoint(IBarDataPoint barDataPoint)
        {
            UpdateHighLowPrice(barDataPoint.Close);
            if (_cycleType == CycleType.TimeSharing)
            {
                // Time-sharing ticks outside every session are ignored. Seconds are cut off but
                // milliseconds are kept, so 10:15:42.300 becomes 10:15:00.300.
                if (IsOnSettlementPlan(barDataPoint.Date))
                {
                    barDataPoint.Date = barDataPoint.Date.AddSeconds(-barDataPoint.Date.Second);
                    UpdateTickChart(barDataPoint);
                }
            }
            else                
            {
                DateTime todayTime = default(DateTime);
                // IsNotInCycle returns true only when the list holds at least one bar, so the Add
                // below always has a list to add to.
                if (IsNotInCycle(barDataPoint.Date, ref todayTime))
                {
                    // The new bar starts at the time computed by IsNotInCycle and copies the
                    // tick's prices, volume, turnover and hold volume.
                    var newPoint = new BarDataPoint(todayTime, barDataPoint.Open, barDataPoint.High, barDataPoint.Low,
                    barDataPoint.Close, barDataPoint.Volume, barDataPoint.Turnover, barDataPoint.HoldVolume, 0);
                    _iBarDataPoints.Add(newPoint);
                }
                else
                {
                    if (_iBarDataPoints != null && _iBarDataPoints.Count > 0)
                    {
                        // Folds the tick into the last bar and drops it if that bar is not a
                        // BarDataPoint.
                        var point = _iBarDataPoints.Last() as BarDataPoint;
                        if (point == null)
                            return;

                        point.Close = barDataPoint.Close;
                        // High and low are compared against the tick's Value rather than its High
                        // and Low, while Volume is summed, so each tick's volume counts as an
                        // increment.
                        point.High = (barDataPoint.Value > point.High ? barDataPoint.Value : point.High);
                        point.Low = (barDataPoint.Value < point.Low ? barDataPoint.Value : point.Low);
                        point.HoldVolume = barDataPoint.HoldVolume;
                        point.Turnover = barDataPoint.Turnover;
                        point.Volume += barDataPoint.Volume;
                    }
                }                
            }
            
            _winChart.NeedRefresh();
        }

        /// <summary>
        /// 更新最高价和最低价
        /// </summary>
        /// <param name="currentPrice"></param>
        private void UpdateHighLowPrice(double currentPrice)
        {
            if (_winChart.Chart != null)
            {
                if (_winChart.Chart.Highest < currentPrice)
                {
                    _winChart.Chart.Highest = currentPrice;
                }
                else if (_winChart.Chart.Lowsest > currentPrice && currentPrice != 0)
                {
                    _winChart.Chart.Lowsest = currentPrice;
                }
            }
        }

        /// <summary>
        /// 实时更新
        /// </summary>
        /// <param name="barDataPoint"></param>
        public void UpdateTickChart(IBarDataPoint barDataPoint)
        {
            if (_iBarDataPoints == null)
            {
                _iBarDataPoints = new List<IBarDataPoint>();
                _iBarDataPoints.Add(barDataPoint);
                return;
            }

            var lastPoint = _iBarDataPoints.LastOrDefault() as BarDataPoint;
            if (lastPoint != null)
            {
                double difMinute = (barDataPoint.Date - lastPoint.Date).TotalMinutes;
                // When the gap is over a minute, each in-session whole minute in between is filled
                // with the last value before the tick is appended. For example, last 10:14 and
                // tick 10:17 give 10:15, 10:16, then 10:17.
                if (difMinute > 1)
                {
                    for (int i = 1; i < difMinute; i++)
                    {
                        if (IsOnSettlementPlan(lastPoint.Date.AddMinutes(i)))
                        {
                            BarDataPoint tempBarData = new BarDataPoint(lastPoint.Date.AddMinutes(i), lastPoint.Value);
                            _iBarDataPoints.Add(tempBarData);
                        }
                    }
                    _iBarDataPoints.Add(barDataPoint);
                }
                else if (difMinute > 0)
                {
                    var minute = barDataPoint.Date.Minute;
                    if (minute == lastPoint.Date.Minute)
                    {
                        lastPoint.Value = barDataPoint.Value;
                    }
                    else
                        _iBarDataPoints.Add(barDataPoint);
                }
            }
            else
                _iBarDataPoints.Add(barDataPoint);
        }

        /// <summary>
        /// 更新主题
        /// </summary>
        /// <param name="style"></param>
        public void UpdateSkin(string style)
        {
            var style1 = FormulaSkin.GetSkinByName(style);
            if (style1 == null)
            {
                return;
            }
            _winChart.Skin = style;
            _winChart.ApplySkin(style1);
        }

        /// <summary>
        /// 缩放
        /// </summary>
        /// <param name="zoomType"></param>
        public void Zoom(ZoomType zoomType)
        {
            var ajustXAxis = zoomType == ZoomType.In ? 1 : -1;
            _winChart.ScaleChart(ajustXAxis * 0.05);           
        }

        /// <summary>
        /// 判断是不是在周期之内
        /// </summary>
        /// <param name="tikTime"></param>
        /// <returns></returns>
        public bool IsNotInCycle(DateTime tikTime, ref DateTime CycleDate)
        {
            var flag = false;
            if (_iBarDataPoints != null && _iBarDataPoints.Any() && tikTime != DateTime.MinValue)
            {
                var lastTime = _iBarDataPoints.Last().Date;
                // The last bar's time is truncated to the minute before any comparison.
                var curTime = new DateTime(lastTime.Year, lastTime.Month, lastTime.Day, lastTime.Hour, lastTime.Minute, 0);
                var spanCount = tikTime - curTime;
                var jd = curTime.AddMinutes(_timeSpan.TotalMinutes);
                switch (_cycleType)
                {
                    case CycleType.Minute:
                    case CycleType.Minute60:
                    case CycleType.Minute90:
                    case CycleType.Minute120:
                    case CycleType.Minute180:
                    case CycleType.Minute3:
                    case CycleType.Minute5:
                    case CycleType.Minute10:
                    case CycleType.Minute15:
                    case CycleType.Minute30:
                    case CycleType.Minute240:
                    case CycleType.Hour:
                    case CycleType.Custom:
                        // The threshold adds _timeSpan to the last bar, while the start snaps to
                        // multiples of CurrentTimeFrame. With Minute5, last bar 10:05 and tick
                        // 10:17:20, the gap is 12.33 minutes, floor(12.33 / 5) = 2, so the new bar
                        // starts at 10:15.
                        flag = tikTime >= jd;
                        if (flag)
                            CycleDate = new DateTime(lastTime.Year, lastTime.Month, lastTime.Day, lastTime.Hour, lastTime.Minute, 0).AddMinutes(Math.Floor(spanCount.TotalMinutes / CurrentTimeFrame.TotalMinutes) * CurrentTimeFrame.TotalMinutes);
                        break;
                    case CycleType.Day:
                        // A new bar begins at midnight after the last bar's day. Last bar on the
                        // 3rd and a tick on the 5th at 09:30 give 2.4 days, floored to 2, so the
                        // bar starts on the 5th.
                        flag = tikTime >= new DateTime(lastTime.Year, lastTime.Month, lastTime.Day).AddDays(1);
                        if (flag)
                            CycleDate = new DateTime(lastTime.Year, lastTime.Month, lastTime.Day).AddDays(Math.Floor((tikTime - lastTime.Date).TotalDays / CurrentTimeFrame.TotalDays) * CurrentTimeFrame.TotalDays);
                        break;
                    case CycleType.Week:
                        // Adds 7 - DayOfWeek days, which is the following Sunday at midnight. A
                        // Sunday bar adds a full 7 days. The new bar takes the tick's own day, the
                        // first trading day of the new week.
                        flag = tikTime >= new DateTime(lastTime.Year, lastTime.Month, lastTime.Day).AddDays(7 - (int)lastTime.DayOfWeek);
                        if (flag)
                            CycleDate = new DateTime(tikTime.Year, tikTime.Month, tikTime.Day);
                        break;
                    case CycleType.Month:
                        // A new bar begins on the first of the next month and is dated the first
                        // of the tick's month.
                        flag = tikTime >= new DateTime(lastTime.Year, lastTime.Month, 1).AddMonths(1);
                        if (flag)
                            CycleDate = new DateTime(tikTime.Year, tikTime.Month, 1);
                        break;
                    case CycleType.Quarter:
                        // The threshold is three calendar months after the first of the last bar's
                        // month, but the start snaps to 90-day steps. Jan 1 plus a tick on Apr 10
                        // gives 99 days, floored to 90, so the bar starts on Apr 1 in a non-leap
                        // year.
                        flag = tikTime >= new DateTime(lastTime.Year, lastTime.Month, 1).AddMonths(3);
                        if (flag)
                        {
                            var ts = Math.Floor((tikTime - new DateTime(lastTime.Year, lastTime.Month, 1)).TotalDays / CurrentTimeFrame.TotalDays) * CurrentTimeFrame.TotalDays;
                            CycleDate = new DateTime(lastTime.Year, lastTime.Month, 1).AddDays(ts);
                        }
                        break;
                    case CycleType.Year:
                        // A new bar begins on Jan 1 of the next year and is dated Jan 1 of the
                        // tick's year.
                        flag = tikTime >= new DateTime(lastTime.Year + 1, 1, 1);
                        if (flag)
                            CycleDate = new DateTime(tikTime.Year, 1, 1);
                        break;
                }
            }
            return flag;
        }

        /// <summary>
        /// Nominal bar length that IsNotInCycle uses to snap new bar starts. Month and Quarter use
        /// fixed 30 and 90 days, Custom returns the caller's span, and unlisted types fall back to
        /// one minute.
        /// </summary>
        public TimeSpan CurrentTimeFrame
        {
            get
            {
                switch (_cycleType)
                {
                    case CycleType.Minute:
                        return new TimeSpan(0, 1, 0);
                    case CycleType.Minute3:
                        return new TimeSpan(0, 3, 0);
                    case CycleType.Minute5:
                        return new TimeSpan(0, 5, 0);
                    case CycleType.Minute10:
                        return new TimeSpan(0, 10, 0);
                    case CycleType.Minute15:
                        return new TimeSpan(0, 15, 0);
                    case CycleType.Minute30:
                        return new TimeSpan(0, 30, 0);
                    case CycleType.Minute60:
                        return new TimeSpan(1, 0, 0);
                    case CycleType.Minute90:
                        return new TimeSpan(1, 30, 0);
                    case CycleType.Minute120:
                        return new TimeSpan(2, 0, 0);
                    case CycleType.Minute180:
                        return new TimeSpan(3, 0, 0);
                    case CycleType.Minute240:
                        return new TimeSpan(4, 0, 0);
                    case CycleType.Custom:
                        return _timeSpan;
                    case CycleType.Hour:
                        return new TimeSpan(1, 0, 0);
                    case CycleType.Day:
                        return new TimeSpan(1, 0, 0, 0);
                    case CycleType.Week:
                        return new TimeSpan(7, 0, 0, 0, 0);
                    case CycleType.Month:
                        return new TimeSpan(30, 0, 0, 0);
                    case CycleType.Quarter:
                        return new TimeSpan(90, 0, 0, 0);
                    case CycleType.Year:
                        return new TimeSpan(255, 0, 0, 0);
                    default:
                        return new TimeSpan(0, 1, 0);
                }
            }
        }

        /// <summary>
        /// 增加指标
        /// </summary>
        /// <param name="farmulaName"></param>
        public void AddIndicator(string farmulaName,bool isMain)
        {
            if (_winChart != null)
            {
                if (!isMain)
                {
                    if (_winChart.Chart.Areas.Count < 3)
                    {
                        _winChart.InsertDefaultFormula(farmulaName, 1);
                    }
                    else
                    {
                        _winChart.InsertFormulaToArea(_winChart.Chart.SelectedArea, farmulaName);
                    }
                }
                else
                {
                    _winChart.InsertFormulaToMain(farmulaName);
                }
            }
        }

        /// <summary>
        /// 移除指标
        /// </summary>
        public void RemoveFormula()
        {
            if (_winChart.Chart.SelectedArea != null && _winChart.Chart.SelectedArea.SelectedFormula != null)
            {
                _winChart.Chart.SelectedArea.RemoveFormula(_winChart.Chart.SelectedArea.SelectedFormula);
                if (_winChart.Chart.SelectedArea.Formulas != null && _winChart.Chart.SelectedArea.Formulas.Count <=0)
                {
                    _winChart.Chart.RemoveArea(_winChart.Chart.SelectedArea.Name);
                }
                _winChart.NeedRefresh();
            }
        }

        /// <summary>
        /// 判断是不是在当前交易时间
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        private bool IsOnSettlementPlan(DateTime date)
        {
            if (_winChart.openCloseArray == null || !_winChart.openCloseArray.Any() || _winChart.openCloseArray.Length % 2 != 0)
                return false;

            for (int i = 0; i < _winChart.openCloseArray.Length; i+=2)
            {
                if (_winChart.openCloseArray[i] <= date && date <= _winChart.openCloseArray[i + 1])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 释放
        /// </summary>
        public void Dispose()
        {
            base.Dispose();
            if (_iBarDataPoints != null)
            {
                _iBarDataPoints.Clear();
            }
            _iBarDataPoints = null;
            if (_commonDataProvider != null)
            {
                _commonDataProvider.Dispose();
            }
        }

    }

}
