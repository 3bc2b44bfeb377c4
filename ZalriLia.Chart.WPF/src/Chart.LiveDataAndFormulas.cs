/*
 * Feeds live ticks and bars into the chart's data sets, and builds the panes, scale layers,
 * display formulas and plots for the time-share, tick and comparison views. OpenTimeSharePlot
 * calls SetCountPoint to size the session, loads history for the current goods, then
 * GetComparisonDataSet fills ComparisionTimeShareDic and _comparisonFommulaHsSet.
 * UpdateComparisonData later reads both of these to append incoming comparison points.
 * CreateTikChart sets _tikFormulaModel, and UpdateTikData only recalculates and refreshes once it
 * is set. The parameter and editor methods gather every display formula across all panes, let the
 * user edit them, then recalculate and refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZalriLia.Chart.Data.Interfaces;
using ZalriLia.Chart.FormulaEdit;
using ZalriLia.Chart.Data.Models;
using ZalriLia.Chart.WPF.Helpers;
using ZalriLia.Chart.WPF.Primitives;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Infrastructure.Data;

namespace ZalriLia.Chart.WPF
{
    public partial class Chart : Control
    {
        /// <summary>
        /// Keeps the stored series for a comparison goods at one point per minute. Goods codes that
        /// are not already keys in the dictionary are ignored.
        /// </summary>
        private void UpdateComparisonData(string goodsCode, IBarDataPoint barDataPoint)
        {
            if (this.ComparisionTimeShareDic.ContainsKey(goodsCode))
            {
                // Truncates the incoming point's time to the whole minute, for example 09:31:45
                // becomes 09:31:00. This changes the caller's object.
                barDataPoint.Date = barDataPoint.Date.Date.AddMinutes((int)barDataPoint.Date.TimeOfDay.TotalMinutes);
                // A null list stored for the code is replaced by an empty one and written back, so
                // the indexing below never sees null.
                var dataSet = ComparisionTimeShareDic[goodsCode] ?? new List<ILineDataPoint>();
                ComparisionTimeShareDic[goodsCode] = dataSet;
                if (ComparisionTimeShareDic[goodsCode].Any())
                {
                    var lastPoint = ComparisionTimeShareDic[goodsCode][ComparisionTimeShareDic[goodsCode].Count - 1];
                    // Gap in whole minutes between the incoming point and the last stored point. A
                    // negative gap means an older point, which is dropped.
                    var detalTime = barDataPoint.Date.AddSeconds(-barDataPoint.Date.Second) - lastPoint.Date.AddSeconds(-barDataPoint.Date.Second);
                    int minuteDeltTime = (int)detalTime.TotalMinutes;
                    if (minuteDeltTime < 0)
                    {
                        return;
                    }
                    // Same minute: the new point replaces the last one, so repeated updates within
                    // a minute keep only the latest.
                    if (minuteDeltTime == 0)
                    {
                        ComparisionTimeShareDic[goodsCode][ComparisionTimeShareDic[goodsCode].Count - 1] = barDataPoint;
                    }
                    else
                    {
                        // Fills skipped minutes with copies of the last point. With last 09:30 and
                        // new 09:33, the gap is 3, so two copies stand for 09:31 and 09:32 before
                        // the new point is appended. A gap of 1 or over 1440 appends with no
                        // filling.
                        if (minuteDeltTime >= 2 && minuteDeltTime <= 1440)
                        {
                            for (int i = 0; i < minuteDeltTime - 1; i++)
                            {
                                ComparisionTimeShareDic[goodsCode].Add(lastPoint);
                            }
                        }
                        ComparisionTimeShareDic[goodsCode].Add(barDataPoint);
                    }

                }
                else
                {
                    ComparisionTimeShareDic[goodsCode].Add(barDataPoint);
                }
                // Passes the point on to the comparison formula registered for this code by
                // CreateComparisonPlot.
                if (_comparisonFommulaHsSet != null && _comparisonFommulaHsSet.ContainsKey(goodsCode))
                {
                    _comparisonFommulaHsSet[goodsCode].UpdateComparsionPoint(barDataPoint);
                }
            }
        }

        /// <summary>
        /// Appends each tick of the current goods, without merging duplicates. Null points and
        /// ticks for other goods are ignored, and DataSet and its list are created on first use.
        /// </summary>
        public void UpdateTikData(IBarDataPoint barDataPoint, string goodsCode)
        {
            if (barDataPoint == null)
            {
                return;
            }
            if (CurrentGoods != null && goodsCode == CurrentGoods.GoodsCode)
            {
                if (DataSet == null)
                {
                    DataSet = new ChartDataSet();
                }
                if (DataSet.DataPoints == null)
                {
                    DataSet.DataPoints = new List<ILineDataPoint>();
                }
                DataSet.DataPoints.Add(barDataPoint);

                // The formula update and the refresh only happen once CreateTikChart has built the
                // tick formula. Before that, ticks just accumulate.
                if (_tikFormulaModel != null)
                {
                    _tikFormulaModel.UdpdateTickPoint(barDataPoint);
                    Refresh(true);
                }
            }
        }
        /// <summary>
        /// Ignores both arguments and reloads the whole history of the current goods, up to
        /// MaxLoadRecordCount records ending now, passed through CaclulateCycleDataIncrease.
        /// DataSet must already exist here.
        /// </summary>
        public void UpdateMinuteData(IBarDataPoint barDataPoint, string goodsCode)
        {
            DataSet.DataPoints = CaclulateCycleDataIncrease(this.OnLoadHistoryCycleData(CurrentGoods, this.CycleType, CurrentTimeFrame,
                                                       MaxLoadRecordCount, DateTime.Now));
            SetDatesAndRefresh(true, true);
        }

        /// <summary>
        /// Counts the points in a trading day: the total minutes across all sessions plus one per
        /// session, since each session includes both its open and close minute. Sessions
        /// 09:30–11:30 and 13:00–15:00 give 120 + 120 + 2 = 242. With no goods or sessions it
        /// returns 0 and leaves the field unchanged.
        /// </summary>
        private int SetCountPoint()
        {
            if (CurrentGoods == null || CurrentGoods.OpenCloseTimes == null)
            {
                return 0;
            }
            var timeDelt = TimeSpan.Zero;
            foreach (var openCloseTime in CurrentGoods.OpenCloseTimes)
            {
                timeDelt += openCloseTime.CloseTime - openCloseTime.OpenTime;
            }
            int count = (int)timeDelt.TotalMinutes + CurrentGoods.OpenCloseTimes.Count;
            // Stored for the history loads in OpenTimeSharePlot and CreateTikChart. CreateTikChart
            // does not call this method, so it reuses the count from the last call.
            _timeSharingMaxPointCount = count;
            return count;
        }

        public void OpenTimeSharePlot(GoodsInfo goodsInfo)
        {
            var mainChartPane = new ChartPane(this, true);
            // The new pane gets the height of the tallest existing row, or 1 when the grid has no
            // rows yet.
            double mainPaneHeight = _chartPanesGrid.RowDefinitions.Count > 0 ? _chartPanesGrid.RowDefinitions.Max(z => z.Height.Value) : 1;
            this.AddChartPane(mainChartPane, mainPaneHeight,false);
            // Must run before the history load so that _timeSharingMaxPointCount matches the
            // current goods.
            SetCountPoint();
            var endDateTime = DateTime.Now;
            var startDateTime = DateTime.Now.Date;
            // The default window runs from midnight today to now. With sessions, it runs from the
            // first entry's open to the last entry's close.
            if (CurrentGoods.OpenCloseTimes != null && CurrentGoods.OpenCloseTimes.Any())
            {
                endDateTime = CurrentGoods.OpenCloseTimes[CurrentGoods.OpenCloseTimes.Count - 1].CloseTime;
                startDateTime = CurrentGoods.OpenCloseTimes[0].OpenTime;
            }

            this.DataSet.DataPoints = OnLoadHistoryTimeSpaningCycleData(CurrentGoods,_timeSharingMaxPointCount, startDateTime, endDateTime);
            var currentTimeSharingScaleLayer = new ScaleLayer();
            // The open and close times bound the time-share formula to the same window the data
            // was loaded for.
            var timeSharingFormulaModel = new DisplayFormula(DataSet, this, goodsInfo)
            {
                OpenTime = startDateTime,
                CloseTime = endDateTime
            };
            this.timeSharingFormulaModel = timeSharingFormulaModel;
            currentTimeSharingScaleLayer.AllDisplayFormula.Add( timeSharingFormulaModel);

            timeSharingFormulaModel.ScaleLayer = currentTimeSharingScaleLayer;
            timeSharingFormulaModel.IsTimeShare = true;
            mainChartPane.AddScaleLayer(currentTimeSharingScaleLayer);
            List<PlotBase> assemblyPlots = new List<PlotBase>();
            foreach (var indicator in timeSharingFormulaModel.FormulaModel.IndicatorList)
            {
                // Indicators flagged VolBar get no line plot on this layer.
                if (!indicator.VolBar)
                {
                    var linePlot = new LinePlot(indicator, this);
                    linePlot.ScaleLayer = currentTimeSharingScaleLayer;
                    currentTimeSharingScaleLayer.AllPlots.Add(linePlot);
                    assemblyPlots.Add(linePlot);
                }
            }
            // Comparison series share this layer, point count and window, so they line up minute
            // for minute with the main series.
            GetComparisonDataSet(_timeSharingMaxPointCount, startDateTime, endDateTime, currentTimeSharingScaleLayer);//填充对比数据
            timeSharingFormulaModel.PlotBases = assemblyPlots;

        }

        /// <summary>
        /// Builds a tick chart on a new pane over the same session window. Unlike the time-share
        /// view, every indicator gets a line plot, including volume ones.
        /// </summary>
        public void CreateTikChart(GoodsInfo goodsInfo)
        {          
            var mainChartPane = new ChartPane(this);
            AddChartPane(mainChartPane, _chartPanesGrid.RowDefinitions.Count > 0 ? _chartPanesGrid.RowDefinitions.Max(z => z.Height.Value) : 1, false);
            var endDateTime = DateTime.Now;
            var startDateTime = DateTime.Now.Date;
            if (CurrentGoods.OpenCloseTimes != null && CurrentGoods.OpenCloseTimes.Any())
            {
                endDateTime = CurrentGoods.OpenCloseTimes[CurrentGoods.OpenCloseTimes.Count - 1].CloseTime;
                startDateTime = CurrentGoods.OpenCloseTimes[0].OpenTime;
            }
           
            this.DataSet.DataPoints = OnLoadHistoryTimeSpaningCycleData(CurrentGoods,_timeSharingMaxPointCount, startDateTime, endDateTime);
            var tikScaleLayer = new ScaleLayer();
            var tikFormulaModel = DisplayFormula.CreateTikChartFormula(this, goodsInfo, this.DataSet.DataPoints);
            tikScaleLayer.AllDisplayFormula.Add(tikFormulaModel);
            tikFormulaModel.ScaleLayer = tikScaleLayer;
            mainChartPane.AddScaleLayer(tikScaleLayer);
            // Setting this field is what lets UpdateTikData push live ticks into the formula.
            this._tikFormulaModel = tikFormulaModel;
            
            List<PlotBase> assemblyPlots = new List<PlotBase>();
            foreach (var indicator in tikFormulaModel.FormulaModel.IndicatorList) 
            {
                var linePlot = new LinePlot(indicator, this);
                linePlot.ScaleLayer = tikScaleLayer;
                tikScaleLayer.AllPlots.Add(linePlot);
                assemblyPlots.Add(linePlot);
            }
             tikFormulaModel.PlotBases = assemblyPlots;
        }

        /// <summary>
        /// Both lookups are cleared first, even when there is no comparison list, so earlier
        /// comparisons disappear. A goods code listed twice keeps only its last load.
        /// </summary>
        private void GetComparisonDataSet(int dataCount, DateTime startTime, DateTime endDateTime,ScaleLayer comparisonLayer)
        {
            ComparisionTimeShareDic.Clear();
            _comparisonFommulaHsSet.Clear();
            if (_comparisonGoodsList == null)
            {
                return;
            }
            foreach (var comparisonGood in _comparisonGoodsList)
            {
                var dataSet = OnLoadHistoryTimeSpaningCycleData(comparisonGood, dataCount, startTime, endDateTime);
                ComparisionTimeShareDic[comparisonGood.GoodsCode] = dataSet;
            }
            // Display formulas are built from the goods list together with the loaded data, and
            // each one then gets its plots.
            var comparisonDisplayFormulas = DisplayFormula.TimeSharingFormulas(this._comparisonGoodsList, this, ComparisionTimeShareDic);
            foreach (var item in  comparisonDisplayFormulas)
            {
                CreateComparisonPlot(item, comparisonLayer);
            }
        }

        /// <summary>
        /// Registers the formula under its goods code so UpdateComparisonData can route live points
        /// to it. A second formula with the same code replaces the first.
        /// </summary>
        private void CreateComparisonPlot(DisplayFormula displayFormula, ScaleLayer comparisonLayer)
        {
            
            displayFormula.PlotBases = new List<PlotBase>();
            _comparisonFommulaHsSet[displayFormula.ComparionGoodsInfo.GoodsCode] = displayFormula;
            comparisonLayer.ComparisonFormulas.Add(displayFormula);
            foreach (var indicator in displayFormula.FormulaModel.IndicatorList)
            {
                // Every indicator becomes an active comparison plot on the shared layer and is
                // also recorded in the formula's own plot list.
                var comparisonPlot = new ComparisonPlot(indicator, this,displayFormula.ComparionGoodsInfo);
                  comparisonPlot.ScaleLayer = comparisonLayer;
                  comparisonPlot.IsActive = true;
                  comparisonLayer.AllPlots.Add(comparisonPlot);
                  displayFormula.PlotBases.Add(comparisonPlot);
            }
        }

        /// <summary>
        /// Gathers every display formula from every scale layer of every pane. Nothing happens when
        /// there are no panes or no formulas.
        /// </summary>
        public void SetCurrectFormulaParam()
        {
            if (_chartPanes != null && _chartPanes.Any())
            {
                List<ScaleLayer> allLayers = new List<ScaleLayer>();
                foreach (var chartPane in _chartPanes)
                {
                    if (chartPane.AllScaleLayers != null && chartPane.AllScaleLayers.Any())
                    {
                        allLayers.AddRange(chartPane.AllScaleLayers);
                    }
                }
                List<DisplayFormula> allFormulas = new List<DisplayFormula>();
                foreach (var scale in allLayers)
                {
                    if (scale.AllDisplayFormula != null && scale.AllDisplayFormula.Any())
                    {
                        allFormulas.AddRange(scale.AllDisplayFormula);
                    }
                }

                if (allFormulas.Any())
                {
                    List<FormulaModel> formulaModels = allFormulas.Select(displayFormula => displayFormula.FormulaModel)
                                                                  .ToList();
                    List<ProgramModel> programModels = formulaModels.Select(z => z.EditProgram).ToList();
                    // Only programs with FormulaCanViewProperty are shown in the dialog.
                    programModels = programModels.Where(z => z.FormulaCanViewProperty).ToList();
                    ParamsSetPage paramsSetPage = new ParamsSetPage(programModels);
                    var result = paramsSetPage.ShowDialog();
                    // On OK, every formula is updated and recalculated, including those hidden
                    // from the dialog. Cancel or close changes nothing.
                    if (result.HasValue && result.Value)
                    {
                        foreach (var displayFormula in allFormulas)
                        {
                            displayFormula.FormulaModel.SetParamValue();
                            displayFormula.Calculation();
                        }
                        Refresh(true);
                    }
                }
            }
        }

        /// <summary>
        /// Gathers formulas the same way as SetCurrectFormulaParam, but opens the formula editor
        /// instead of the parameter dialog.
        /// </summary>
        public void OpenFormulEditer()
        {
            if (_chartPanes != null && _chartPanes.Any())
            {
                List<ScaleLayer> allLayers = new List<ScaleLayer>();
                foreach (var chartPane in _chartPanes)
                {
                    if (chartPane.AllScaleLayers != null && chartPane.AllScaleLayers.Any())
                    {
                        allLayers.AddRange(chartPane.AllScaleLayers);
                    }
                }
                List<DisplayFormula> allFormulas = new List<DisplayFormula>();
                foreach (var scale in allLayers)
                {
                    if (scale.AllDisplayFormula != null && scale.AllDisplayFormula.Any())
                    {
                        allFormulas.AddRange(scale.AllDisplayFormula);
                    }
                }

                if (allFormulas.Any())
                {
                    List<FormulaModel> formulaModels = allFormulas.Select(displayFormula => displayFormula.FormulaModel)
                                                                  .ToList();
                    List<ProgramModel> programModels = formulaModels.Select(z => z.EditProgram).ToList();
                    programModels = programModels.Where(z => z.FormulaCanViewProperty).ToList();
                    EditFormulaViewModel editFormulaViewModel = new EditFormulaViewModel(programModels);
                    editFormulaViewModel.OpenEditer();
                    // Recalculation runs whenever OpenEditer returns, without checking how the
                    // editor was closed.
                    foreach (var displayFormula in allFormulas)
                    {
                        displayFormula.FormulaModel.SetParamValue();
                        displayFormula.Calculation();
                    }
                    Refresh(true);
                }
            }
        }

        /// <summary>
        /// Clears the formulas from each scale layer of the main pane. Without a main pane it does
        /// nothing.
        /// </summary>
        public void ClearMainPaneIndicator()
        {
            ChartPane chartPane = GetMainChartPane();
            if (chartPane != null)
            {
                foreach (var scaleLayer in chartPane.AllScaleLayers)
                {
                    scaleLayer.ClearFormulas();
                }
                Refresh(false);
            }
        }

        public void AddIndicatorByName(string formulaName,bool refresh=true)
        {
            // An unknown name returns null and the call does nothing.
            var formulaModel = FormulaHelper.GetFormulaByName(formulaName,string.Empty);
            if (formulaModel != null)
            {
                DisplayFormula displayFormula = new DisplayFormula(formulaModel, DataSet, this);
                // The formula is added to a pane before its source is set.
                this.AddFormulaFromPane(displayFormula);                
                displayFormula.SetSource(DataSet, false);
                // Passing false lets callers add several indicators and refresh once at the end.
                if (refresh)
                {
                    Refresh(true);
                }
            }
        }

        /// <summary>
        /// Same as AddIndicatorByName but starts from a ProgramModel, and always refreshes.
        /// </summary>
        public void AddIndicator(ProgramModel program)
        {
            var formulaModel = program.CovertToFormulaModel();
            DisplayFormula displayFormula = new DisplayFormula(formulaModel, DataSet, this);
            this.AddFormulaFromPane(displayFormula);
            displayFormula.SetSource(DataSet, false);
            Refresh(true);
        }
    }
}
