/*
 * ScaleLayer groups the formulas and plots that share one pair of value scalers inside a chart
 * pane and turns them, with their axis labels, drawing tools and highlights, into WPF elements.
 * BuildScaleLayer is the render path: it records the owning chart and pane, computes the right and
 * then the left scale from AllPlots, and collects axis, plot, drawing and highlight elements in
 * that order. The drawings for the current symbol are cached in _drawingTools, and setting that
 * field to null is how other methods force a reload on the next build. The constructor subscribes
 * to the static SharedDrawingManager events and OnDelete detaches them, while the scaler setters
 * move the scale-change handler so that scaler changes refresh the chart.
 */
using ZalriLia.Chart.WPF.Helpers;
using ZalriLia.Chart.WPF.Primitives.Drawing;
using ZalriLia.Chart.WPF.Primitives.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace ZalriLia.Chart.WPF.Primitives
{
    /// <summary>
    /// OnDelete is the teardown hook for this layer.
    /// </summary>
    public class ScaleLayer : Data.Interfaces.IDeletable
    {
        /// <summary>
        /// _chart and _chartPane stay null until BuildScaleLayer first runs, so members that use
        /// them without a null check need a prior build.
        /// </summary>
        private Chart _chart;
        private ChartPane _chartPane;
        private DrawingToolContainer _drawingToolContainer;
        private SharedDrawingToolContainer _sharedDrawingToolContainer;

        private Guid _guid;
        /// <summary>
        /// Null means no highlights; SetChartHighlights replaces the whole list.
        /// </summary>
        private List<IChartHighlight> _chartHighlights;
        private ValueScaleDisplay _rightValueScaleDisplay;
        private ValueScaleDisplay _leftValueScaleDisplay;

        public ScaleLayer()
        {
            _comparisonFormulas = new List<DisplayFormula>();
            _allPlotbases = new List<PlotBase>();
            this._allFormula = new List<DisplayFormula>();
            

            // Assigning through the properties rather than the fields is what subscribes
            // OnScalePropertiesChanged to each new scaler.
            this.RightScaler = new ValueScalerArithmetic(false);
            this.LeftScaler = new ValueScalerArithmetic(false);
            this._rightValueScaleDisplay = new ValueScaleDisplay(RightScaler);
            this._leftValueScaleDisplay = new ValueScaleDisplay(LeftScaler);
            _guid = Guid.NewGuid();
            _drawingToolContainer = new DrawingToolContainer(this);
            _sharedDrawingToolContainer = new SharedDrawingToolContainer(this);
            _chartHighlights = null;
            _rightValueScaleDisplay.ScaleLayer = this;
            _leftValueScaleDisplay.ScaleLayer = this;
            this.AllDisplayFormula = new List<DisplayFormula>();

            // Each handler is removed before it is added, so it is registered once for this
            // instance. Because the events are static, they keep this layer reachable until
            // OnDelete detaches them.
            SharedDrawingManager.AllDrawingsChanged -= OnAllDrawingsChanged;
            SharedDrawingManager.DrawingChanged -= OnDrawingChanged;
            SharedDrawingManager.DrawingsChangedForSym -= OnDrawingsChangedForSym;
            SharedDrawingManager.AllDrawingsChanged += OnAllDrawingsChanged;
            SharedDrawingManager.DrawingChanged += OnDrawingChanged;
            SharedDrawingManager.DrawingsChangedForSym += OnDrawingsChangedForSym;
        }

        // 绘图线集合
        private List<DisplayFormula> _allFormula;
        /// <summary>
        /// The list is mutable by callers; only the reference is protected by the private setter.
        /// </summary>
        public List<DisplayFormula> AllDisplayFormula
        {
            get { return _allFormula; }
            private set { _allFormula = value; }
        }

        private List<DisplayFormula> _comparisonFormulas = new List<DisplayFormula>();
        public List<DisplayFormula> ComparisonFormulas
        {
            get { return _comparisonFormulas; }
            private set { _comparisonFormulas = value; }
        }

        //如果存在IsMain选项的公式，是否是真
        internal bool IsMainPlot
        {
            // Returns true as soon as a formula with a non-null model has IsMain set; an empty
            // list gives false. HasPricePlot computes the same answer.
            get
            {
                bool retVal = false;
                foreach (DisplayFormula aDsp in AllDisplayFormula) //如果存在IsMain选项的公式，是通知为真 returns true.
                {
                    if (aDsp.FormulaModel != null && aDsp.FormulaModel.IsMain)
                    {
                        retVal = aDsp.FormulaModel.IsMain;
                        break;
                    }
                }
                return retVal;
            }
        }

        //转换PlotBase属性以保持与访问旧代码的兼容性
        public List<PlotBase> GetAllPlots()
        {
            // Returns the same list as AllPlots, so changes made by callers change this layer's
            // plots.
            return _allPlotbases;
        }

        // 属性访问
        private List<PlotBase> _allPlotbases = new List<PlotBase>();

        public List<PlotBase> AllPlots
        {
            get { return _allPlotbases; }
        }

        private IValueScaler _rightValueScaler;
        public IValueScaler RightScaler
        {
            get { return _rightValueScaler; }
            set
            {
                // A single delegate is used for both detaching and attaching. Detaching from the
                // old scaler stops its changes from refreshing the chart, and assigning null, as
                // OnDelete does, only detaches.
                ScalePropertiesChangedEventHandler tempHandler = this.OnScalePropertiesChanged;
                if (_rightValueScaler != null)
                {
                    _rightValueScaler.ScalePropertiesChanged -= tempHandler;
                }
                _rightValueScaler = value;
                if (_rightValueScaler != null)
                {
                    _rightValueScaler.ScalePropertiesChanged += tempHandler;
                }
            }
        }

        private IValueScaler _leftValueScaler;
        public IValueScaler LeftScaler
        {
            get { return _leftValueScaler; }
            set
            {
                ScalePropertiesChangedEventHandler tempHandler = this.OnScalePropertiesChanged;
                if (_leftValueScaler != null)
                {
                    _leftValueScaler.ScalePropertiesChanged -= tempHandler;
                }
                _leftValueScaler = value; if (_leftValueScaler != null)
                {
                    _leftValueScaler.ScalePropertiesChanged += tempHandler;
                }
            }
        }

        public Guid ScaleGUID
        {
            get { return _guid; }
        }

        // 公共方法
        public IDrawingToolSpec AddDrawing(string symbol, IDrawingTool aDrawing, TimeSpan aTimeFrame)
        {
            // The layer's Guid and its price-plot flag let the shared container tie the new
            // drawing to this layer.
            return _sharedDrawingToolContainer.AddNewDrawing(symbol, aDrawing, aTimeFrame, _guid, HasPricePlot());
        }
        public IDrawingToolSpec AddDrawing(string symbol, IDrawingTool aDrawing)
        {
            // Dropping the cache makes the next build reload drawings, including the new one. This
            // overload reads _chart.CurrentTimeFrame, so the layer must have been built first.
            _drawingTools = null;
            return _sharedDrawingToolContainer.AddNewDrawing(symbol, aDrawing, _chart.CurrentTimeFrame, _guid, HasPricePlot());
        }

        
        /// <summary>
        /// Removes from AllPlots the plots of every non-main formula and then drops those formulas;
        /// main formulas and their plots stay. Formulas whose PlotBases is null are skipped in the
        /// first loop.
        /// </summary>
        public void ClearFormulas()
        {
            foreach (DisplayFormula aDsp in AllDisplayFormula)
            {
                if (aDsp.FormulaModel != null && !aDsp.FormulaModel.IsMain && aDsp.PlotBases != null)
                {
                    foreach (PlotBase aPB in aDsp.PlotBases)
                    {
                        this.AllPlots.Remove(aPB);
                    }
                }
            }

            _allFormula.RemoveAll(z => !z.FormulaModel.IsMain);
        }

        public DrawingToolContainer AllXMLDrawings()
        {
            return _drawingToolContainer;
        }

        public PlotBase FirstPlot()
        {
            return null;
        }

        /// <summary>
        /// Setting the scalers to null detaches the refresh handler. The plots are gathered into a
        /// separate list before RemovedFromChart runs, and the static drawing events are detached
        /// last.
        /// </summary>
        public void OnDelete()
        {
            RightScaler = null;
            LeftScaler = null;
            List<PlotBase> plots = new List<PlotBase>();
            foreach (DisplayFormula dsp in AllDisplayFormula)
            {
                plots.AddRange(dsp.PlotBases);
            }
            foreach (PlotBase aPlot in plots)
            {
                aPlot.RemovedFromChart();
            }

            SharedDrawingManager.AllDrawingsChanged -= OnAllDrawingsChanged;
            SharedDrawingManager.DrawingChanged -= OnDrawingChanged;
            SharedDrawingManager.DrawingsChangedForSym -= OnDrawingsChangedForSym;
        }

        #region "绘图"
        private List<IDrawingTool> _drawingTools;
        private string _symbol;

        /// <summary>
        /// The right side is processed first, and its Y list is passed to the left display. Plots
        /// are drawn after both scales are computed, because each plot is drawn against
        /// RightScaler.
        /// </summary>
        internal List<FrameworkElement> BuildScaleLayer(Chart owner, ChartPane aPane, IDateScaler dateScale, Rect aRect)
        {
            this._chart = owner;
            this._chartPane = aPane;
            if (!IsMainPlot)
            {
                bool unused = aPane.IsTimeSpaning;
            }
            List<FrameworkElement> allElements = new List<FrameworkElement>();
            List<ValueScaleDisplay.ValueScaleDisplay_Y> yList = null;
            if (_rightValueScaleDisplay != null)
            {
                // In time-spanning mode both scalers take the current goods' PreClose as their
                // reference value before the scale is calculated.
                RightScaler.IsTimeSpaning = aPane.IsTimeSpaning;
                if (aPane.IsTimeSpaning)
                {
                    RightScaler.TimeSpaningLast = owner.CurrentGoods.PreClose;
                }
                RightScaler.CalculateScale(AllPlots, dateScale, aPane.IsTimeSpaning);
                allElements.AddRange(_rightValueScaleDisplay.GetValueScaleDisplay(owner, dateScale, aRect, null, true, aPane.IsTimeSpaning));
                yList = _rightValueScaleDisplay.GetYList((float)aRect.Height, RightScaler, aPane.IsTimeSpaning);
            }
            if (_leftValueScaleDisplay != null)
            {
                LeftScaler.IsTimeSpaning = aPane.IsTimeSpaning;
                if (aPane.IsTimeSpaning)
                {
                    LeftScaler.TimeSpaningLast = owner.CurrentGoods.PreClose;
                }
                LeftScaler.CalculateScale(AllPlots, dateScale, aPane.IsTimeSpaning);
                allElements.AddRange(_leftValueScaleDisplay.GetValueScaleDisplay(owner, dateScale, aRect, yList, false, aPane.IsTimeSpaning));
            }
            if (this.AllPlots != null)
            {
                foreach (PlotBase plotBase in this.AllPlots)
                {
                    PlotBase aPlot = plotBase;
                    // The cast binds the call to a GetElements that ComparisonPlot declares
                    // itself; every plot receives RightScaler, not LeftScaler.
                    if (aPlot is ComparisonPlot)
                    {
                        allElements.AddRange(((ComparisonPlot)aPlot).GetElements(owner, this, dateScale, RightScaler, aRect));
                    }
                    else
                    {
                        allElements.AddRange(aPlot.GetElements(owner, this, dateScale, RightScaler, aRect));
                    }
                }
            }
            if (_leftValueScaleDisplay != null)
            {
                // The Y lists are built only after all the axis and plot elements have been
                // produced for this rectangle.
                _leftValueScaleDisplay.BuildYList(aPane, aRect);
            }
            if (_rightValueScaleDisplay != null)
            {
                _rightValueScaleDisplay.BuildYList(aPane, aRect);
            }
            //获得当前股票名称下这个scalelayer的所有绘图，股票代号改变时恢复绘图
            bool resetDrawingTools = true;
            // The cached drawings are kept only when both symbols are non-null and ordinally
            // equal. For example, cached "ABC" with current "ABC" keeps the cache, while a null
            // current symbol resets it and stores null, so the next build resets again.
            if (_symbol != null && owner.CurrentSymbol != null)
            {
                if (string.CompareOrdinal(_symbol, owner.CurrentSymbol) == 0)
                {
                    resetDrawingTools = false;
                }
            }
            if (resetDrawingTools)
            {
                _drawingTools = null;
                _symbol = owner.CurrentSymbol;
            }
            if (_drawingTools == null)
            {
                // The layer's own drawings for the symbol come first, followed by the shared
                // drawings that match this layer's Guid and price-plot flag.
                _drawingTools = _drawingToolContainer.DrawingForSymbol(owner.CurrentSymbol);
                resetDrawingTools = true;
                if (resetDrawingTools)
                {
                    _drawingTools.AddRange(_sharedDrawingToolContainer.DrawingForSymbol(owner.CurrentSymbol, _guid, HasPricePlot(), _chart));
                }

            }
            if (_drawingTools != null)
            {
                foreach (IDrawingTool dt in _drawingTools)
                {
                    // Null entries in the drawing list are skipped.
                    if (dt != null)
                        allElements.AddRange(dt.GetPlots(owner, this, aRect, true));
                }
            }

            // Highlights are added after the plots and drawings, each drawn with the date scale
            // and RightScaler.
            if (_chartHighlights != null)
            {
                foreach (IChartHighlight h in _chartHighlights)
                {
                    if (h != null)
                        allElements.Add(h.GetDrawing(dateScale, RightScaler, aRect));
                }
            }

            return allElements;
        }

        internal void ClearDrawingToolContainer()
        {
            _drawingToolContainer.Clear();
        }

        /// <summary>
        /// Returns legend buttons for non-comparison formulas only; a null formula list gives an
        /// empty result.
        /// </summary>
        internal List<FrameworkElement> GetAllPlotElements()
        {
            var retVal = new List<FrameworkElement>();
            if (_allFormula == null)
                return retVal;
            foreach (DisplayFormula aDsp in this._allFormula)
            {
                if (!aDsp.IsComparison)
                {
                    retVal.AddRange(aDsp.AddLegendButton());
                }
            }
            return retVal;
        }

        internal ChartPane GetChartPane()
        {
            return this._chartPane;
        }

        /// <summary>
        /// Returns the first formula's Description, or an empty string when there are no formulas.
        /// </summary>
        internal string GetFirstPlotDescription()
        {
            if (AllDisplayFormula.Count > 0)
            {
                return AllDisplayFormula[0].Description;
            }
            return string.Empty;
        }

        internal ValueScaleDisplay GetRightValueScaleDisplay()
        {
            return _rightValueScaleDisplay;
        }

        internal ValueScaleDisplay GetLeftValueScaleDisplay()
        {
            return _leftValueScaleDisplay;
        }

        internal IValueScaler GetRightValueScaler()
        {
            return RightScaler;
        }

        internal IValueScaler GetLeftValueScaler()
        {
            return LeftScaler;
        }

        /// <summary>
        /// True when any formula has a non-null model marked IsMain; false for a null or empty
        /// list.
        /// </summary>
        internal bool HasPricePlot()
        {
            var formulae = this.AllDisplayFormula;
            if (formulae != null && formulae.Any())
            {
                foreach (var f in formulae)
                {
                    if (f.FormulaModel != null && f.FormulaModel.IsMain)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The drawing cache is always dropped, but a full chart refresh happens only when
        /// alsoInvalidate is set and a chart is known. Any exception raised here is discarded.
        /// </summary>
        internal void RefreshChart(bool alsoInvalidate)
        {
            try
            {
                _drawingTools = null;
                if (_chart != null && alsoInvalidate)
                {
                    _chart.Refresh(false);
                }
            }
            catch (Exception)
            {
            }
        }

        internal void RemoveAllPlots()
        {
            //创建所有的情节列表和循环通过它
            //那是因为PlotBase。
            //RemovedFromChart沿级活动，日志记录到 
            //AllPlots收集从每个循环中开始枚举崩溃  
            List<PlotBase> plotLogs = new List<PlotBase>();
            plotLogs.AddRange(AllPlots);
            // The loop does not clear AllPlots itself; each plot only receives its
            // RemovedFromChart call.
            foreach (PlotBase aPlot in plotLogs)
            {
                aPlot.RemovedFromChart();
            }
        }

        /// <summary>
        /// When this removal leaves no plots, the pane drops the whole layer; this needs _chartPane
        /// from a prior build.
        /// </summary>
        internal void RemoveFromChartPane(PlotBase aPlot)
        {
            RemovePlot(aPlot);
            if (AllPlots.Count == 0)
            {
                _chartPane.RemoveScaleLayer(this);
            }
        }

        internal void RemovePlot(PlotBase aPlot)
        {
            // The plot leaves the list before RemovedFromChart runs, so any callbacks see the list
            // without it.
            AllPlots.Remove(aPlot);
            aPlot.RemovedFromChart();
        }

        /// <summary>
        /// Only shared drawings in the current cache count. The result is true when such a drawing
        /// has no ScaleGUID and its OriginalScaleGUID differs from this layer's Guid, and false
        /// when the cache is null.
        /// </summary>
        internal bool ScaleGUIDNotEquals()
        {
            if (_drawingTools == null)
            {
                return false;
            }
            foreach (IDrawingTool t in _drawingTools)
            {
                SharedDrawingToolSpec spec = t.OwnerSpec as SharedDrawingToolSpec;
                if (spec != null)
                {
                    Data.DrawingToolInfo info = spec.GetDrawingInfo();
                    if (info != null && !info.ScaleGUID.HasValue)
                    {
                        Guid _uid = this.ScaleGUID;
                        if (_uid != info.OriginalScaleGUID())
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The refresh makes the new highlights visible; before the first build _chart is null and
        /// nothing is redrawn.
        /// </summary>
        internal void SetChartHighlights(List<IChartHighlight> items)
        {
            _chartHighlights = items;
            if (_chart != null)
            {
                _chart.Refresh(false);
            }
        }

        /// <summary>
        /// Returns the left scaler field.
        /// </summary>
        internal IValueScaler GetmScaler()
        {
            return _leftValueScaler;
        }

        internal List<IDrawingTool> GetDrawingTools()
        {
            // A non-null result is the live cache, so edits to it affect the next render. The
            // fresh empty list is not stored, so edits to it are lost.
            var results = _drawingTools;
            if (results == null)
                results = new List<IDrawingTool>();
            return results;
        }

        internal void AddLayerDrawing(string symbol, IDrawingTool aDrawing)
        {
            // The cache is not reset here, so the drawing appears only after the cache is next
            // dropped, for example by a symbol change or RefreshChart.
            _drawingToolContainer.AddDrawing(symbol, aDrawing);
        }

        // 更新数据集时保存标注信息
        internal void UpdatePlotsDataSource(Data.Interfaces.ILineDataSet dataset, bool refreshFlag)
        {
            // AllPlots is cleared before anything else, so a layer with no formulas ends up with
            // no plots.
            this.AllPlots.Clear();
            if (_allFormula == null || _allFormula.Any() == false)
                return;
            foreach (DisplayFormula aDsp in _allFormula)
            {
                // comparison plots are dependent on main plot and are created separately
                if (!aDsp.IsComparison)
                    aDsp.SetSource(dataset, refreshFlag);
            }

            //  process comparison plots separately
            foreach (DisplayFormula comp in ComparisonFormulas)
            {
                // Comparison formulas run after the main formulas have received the new data set.
                comp.CreatePlot();
            }
        }
        #endregion

        // 事件处理程序

        private void OnAllDrawingsChanged()
        {
            // Any global drawing change drops the drawing cache and triggers a full refresh.
            this.RefreshChart(true);
        }

        private void OnDrawingChanged(Data.DrawingToolInfo info)
        {
            // A change to a single drawing is handled by its symbol.
            OnDrawingsChangedForSym(info.Symbol);
        }

        private void OnDrawingsChangedForSym(string symbol)
        {
            // A blank symbol is treated as affecting every chart. Otherwise only a chart whose
            // current symbol matches ordinally is refreshed, and nothing happens before a chart is
            // known.
            if (string.IsNullOrWhiteSpace(symbol))
            {
                this.RefreshChart(true);
            }
            else if(this._chart != null)
            {
                if (string.CompareOrdinal(this._chart.CurrentSymbol, symbol) == 0)
                {
                    this.RefreshChart(true);
                } 
            }
        }

        private void OnScalePropertiesChanged()
        {
            // Scale property changes request Refresh(true), whereas highlight updates request
            // Refresh(false).
            if(this._chart != null)
            {
                this._chart.Refresh(true);
            }
        }
    }
}
