namespace ZalriLia.Chart.WPF
{
    #region Using Statements

    using ZalriLia.Chart.Data.EnumTypes;
    using ZalriLia.Chart.Data.Interfaces;
    using ZalriLia.Chart.Data.Models;
    using ZalriLia.Chart.Infrastructure.Data;
    using ZalriLia.Chart.Infrastructure.Helpers;
    using ZalriLia.Chart.WPF.Controls.Drawing;
    using ZalriLia.Chart.WPF.Controls.QuickTimeSpan;
    using ZalriLia.Chart.WPF.Helpers;
    using ZalriLia.Chart.WPF.Primitives;
    using ZalriLia.Chart.WPF.Primitives.Drawing;
    using ZalriLia.Chart.WPF.Primitives.Interfaces;
    using NPOI.XWPF.UserModel;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Timers;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Media;
    using System.Windows.Shapes;
    using System.Windows.Threading;
    using Xceed.Wpf.Toolkit;
    using Control = System.Windows.Controls.Control;
    using DependencyProperty = System.Windows.DependencyProperty;
    using FrameworkPropertyMetadata = System.Windows.FrameworkPropertyMetadata;
    using ModifierKeys = System.Windows.Input.ModifierKeys;
    using MouseEventArgs = System.Windows.Input.MouseEventArgs;
    using PropertyMetadata = System.Windows.PropertyMetadata;
    using RowDefinition = System.Windows.Controls.RowDefinition;
    using UIElement = System.Windows.UIElement;
    #endregion Using Statements

    /// <summary>
    /// The main chart class for the WPF chart.
    /// </summary>
    public partial class Chart : Control
    {
        /// <summary>
        /// Comma-separated list of default indicator names.
        /// </summary>
        private const string _defaoltIndecator = "EMA4,MACD";

        /// <summary>
        /// The acceleration applied when scrolling with the arrow keys.
        /// </summary>
        public static readonly DependencyProperty LeftRightKeyToAccelerationProperty = DependencyProperty.Register(
            "LeftRightKeyToAcceleration",
            typeof(int),
            typeof(Chart),
            new PropertyMetadata(10));

        /// <summary>
        /// The acceleration factor for the mouse wheel.
        /// </summary>
        public static readonly DependencyProperty AcceleratedWheelFactorProperty = DependencyProperty.Register(
            "AcceleratedWheelFactor",
            typeof(int),
            typeof(Chart),
            new PropertyMetadata(10));

        /// <summary>
        /// The modifier key to which uses with the mouse wheel to accelerate the acceleration speed.
        /// </summary>
        public static readonly DependencyProperty AcceleratedWheelModifierKeysProperty = DependencyProperty.Register(
            "AcceleratedWheelModifierKeys",
            typeof(ModifierKeys),
            typeof(Chart),
            new PropertyMetadata(ModifierKeys.Control));

        /// <summary>
        /// The chart background brush
        /// </summary>
        public static readonly DependencyProperty ChartBackgroundProperty =
            DependencyProperty.Register(
                "ChartBackground",
                typeof(SolidColorBrush),
                typeof(Chart),
                new PropertyMetadata(new SolidColorBrush(Colors.Black), ChartFontSizeProperty_Changed));
        
        /// <summary>
        /// The chart font size
        /// </summary>
        public static readonly DependencyProperty ChartFontSizeProperty = DependencyProperty.Register(
            "ChartFontSize",
            typeof(double),
            typeof(Chart),
            new PropertyMetadata(12.0, ChartFontSizeProperty_Changed));
        
        /// <summary>
        /// The chart language
        /// </summary>
        public static readonly DependencyProperty ChartLanguageProperty =
            DependencyProperty.Register(
                "ChartLanguage",
                typeof(ChartLanguageType),
                typeof(Chart),
                new PropertyMetadata(ChartLanguageType.SimplifiedChinese, ChartLanguageProperty_Changed));

        /// <summary>
        /// The chart time span property
        /// </summary>
        public static readonly DependencyProperty ChartTimeSpanProperty = DependencyProperty.Register(
            "ChartTimeSpan",
            typeof(TimeSpan),
            typeof(Chart),
            new PropertyMetadata(default(TimeSpan), ChartTimeSpanProperty_Changed));

        /// <summary>
        /// The current goods property
        /// </summary>
        public static readonly DependencyProperty CurrentGoodsProperty =
            DependencyProperty.Register(
                "CurrentGoods",
                typeof(GoodsInfo),
                typeof(Chart),
                new PropertyMetadata(null, CurrentGoodsProperty_Changed));

        /// <summary>
        /// The current cycle type.
        /// </summary>
        public static readonly DependencyProperty CycleTypeProperty = DependencyProperty.Register(
            "CycleType",
            typeof(CycleType),
            typeof(Chart),
            new PropertyMetadata(CycleType.Minute, ChartCycleTypeProperty_Changed));

        /// <summary>
        /// Data pivot types for display
        /// </summary>
        public static readonly DependencyProperty CycleItemsProperty = DependencyProperty.Register(
            "CycleItems",
            typeof(List<CycleType>),
            typeof(Chart),
            new PropertyMetadata(
                new List<CycleType>(),
                ChartCycleTypeItemsProperty_Changed));

        /// <summary>
        /// Current Tik property
        /// </summary>
        public static readonly DependencyProperty CurrentTikProperty = DependencyProperty.Register(
            "CurrentTik",
            typeof(BarDataPoint),
            typeof(Chart),
            new PropertyMetadata(
                null,
                ChartTikProperty_Changed));

        /// <summary>
        /// Drawing tool position property
        /// </summary>
        public static readonly DependencyProperty DrawingToolPositionProperty = DependencyProperty.Register(
            "DrawingToolPosition",
            typeof(DrawingToolPositionType),
            typeof(Chart),
            new PropertyMetadata(DrawingToolPositionType.Right, DrawingToolPositionProperty_Changed));

        /// <summary>
        /// Current drawing tool: none, line tool, etc...
        /// </summary>
        public static readonly DependencyProperty DrawingToolTypeProperty = DependencyProperty.Register(
            "DrawingToolType",
            typeof(DrawingToolType),
            typeof(Chart),
            new PropertyMetadata(DrawingToolType.Plain, DrawingToolType_Changed));

        /// <summary>
        /// Change the comparison graph display method
        /// </summary>
        public static readonly DependencyProperty FillComparisonCandleProperty = DependencyProperty.Register(
            "FillComparisonCandle",
            typeof(bool),
            typeof(Chart),
            new PropertyMetadata(false, ChartProperty_Changed));

        /// <summary>
        ///  The opacity of the grid lines
        /// </summary>
        public static readonly DependencyProperty GridOpacityProperty = DependencyProperty.Register(
            "GridOpacity",
            typeof(double),
            typeof(Chart),
            new PropertyMetadata(0.15, ChartProperty_Changed));

        /// <summary>
        ///  Line plot type - Bar, line, ohlc, candles,
        /// </summary>
        public static readonly DependencyProperty LinePlotTypeProperty = DependencyProperty.Register(
            "LinePlotType",
            typeof(LinePlotType),
            typeof(Chart),
            new PropertyMetadata(LinePlotType.Candlestick, ChartLineTypePlotProperty_Changed));

        /// <summary>
        ///  Maximum records to load for the graph pane
        /// </summary>
        public static readonly DependencyProperty MaxLoadRecordCountProperty = DependencyProperty.Register(
            "MaxLoadRecordCount",
            typeof(int),
            typeof(Chart),
            new PropertyMetadata(500));

        /// <summary>
        /// Max number of points allowed in the graph pane
        /// </summary>
        public static readonly DependencyProperty MaxRecordCountProperty = DependencyProperty.Register(
            "MaxRecordCount",
            typeof(int),
            typeof(Chart),
            new PropertyMetadata(1000, ChartMinMaxRecordProperty_Changed));

        /// <summary>
        /// Min number of points to show on the graph
        /// </summary>
        public static readonly DependencyProperty MinRecordCountProperty = DependencyProperty.Register(
            "MinRecordCount",
            typeof(int),
            typeof(Chart),
            new PropertyMetadata(50, ChartMinMaxRecordProperty_Changed));

        /// <summary>
        ///  Record count for graph
        /// </summary>
        public static readonly DependencyProperty RecordCountProperty = DependencyProperty.Register(
            "RecordCount",
            typeof(int),
            typeof(Chart),
            new PropertyMetadata(100, ChartRecordCountProperty_Changed));

        /// <summary>
        ///  Show/hide drawings
        /// </summary>
        public static readonly DependencyProperty ShowDrawingToolProperty = DependencyProperty.Register(
            "ShowDrawingTool",
            typeof(Visibility),
            typeof(Chart),
            new PropertyMetadata(Visibility.Visible, ElementInvalidator.PropertyChanged_InvalidateMeasureArrange));

        /// <summary>
        /// Enable or disable drawing dependency
        /// </summary>
        public static readonly DependencyProperty DrawingToolIsEnabledProperty = DependencyProperty.Register(
            "DrawingToolIsEnabled",
            typeof(bool),
            typeof(Chart),
            new PropertyMetadata(true));

        /// <summary>
        /// Maximum number of panes allowed on a chart
        /// </summary>
        public static readonly DependencyProperty MaxChartPaneCountProperty =
            DependencyProperty.Register(
                "MaxChartPaneCount", typeof(int), typeof(Chart), new PropertyMetadata(5));

        /// <summary>
        /// Brush for time sharing color, property for binding and referencing in code
        /// </summary>
        public static readonly DependencyProperty TimeSharingGridBrushProperty = DependencyProperty.Register(
            "TimeSharingGridBrush",
            typeof(Brush),
            typeof(Chart),
            new PropertyMetadata(Brushes.Red));

        /// <summary>
        /// Right buffer property
        /// </summary>
        public static readonly DependencyProperty RightBufferProperty =
            DependencyProperty.Register("RightBuffer", typeof(int), typeof(Chart), new PropertyMetadata(20));

        /// <summary>
        /// Handler for loading history data of a cycle type
        /// </summary>
        public LoadHistoryCycleDataByCycleTypeEventHandler LoadHistoryCycleDataByCycleType;

        /// <summary>
        /// The previously used drawing tool
        /// </summary>
        private static IDrawingTool _oldDrawingTool;

        /// <summary>
        /// Header stack panel
        /// </summary>
        private StackPanel _chartHeaderStackPanel;

        /// <summary>
        /// Main grid of the chart
        /// </summary>
        public Grid _mainGrid;

        /// <summary>
        /// Busy control when exporting
        /// </summary>
        private BusyIndicator _exportBusyIndicator;

        /// <summary>
        /// Backing field for the pane grid
        /// </summary>
        private Grid _chartPanesGrid;

        /// <summary>
        /// Drawing toolbar expander backing field
        /// </summary>
        private ChartToolbarExpander _chartToolbarExpander;

        /// <summary>
        /// Comparison list backing field
        /// </summary>
        private List<ComparisonGoods> _comparisonGoodsList;

        /// <summary>
        /// Backing field for the date which the crosshair moved to
        /// </summary>
        private DateTime _crossDateTime;

        /// <summary>
        /// Backing field for the cross flag
        /// </summary>
        private bool _crossFlag;

        /// <summary>
        /// Lock object
        /// </summary>
        private static readonly object _lockObject = new object();

        /// <summary>
        /// Cross hair grid backing holder
        /// </summary>
        private Canvas _crossHairGrid;

        /// <summary>
        /// Path for crosshairs
        /// </summary>
        private Path _crossPath;

        /// <summary>
        /// Horizontal cross-hair line for cursor
        /// </summary>
        private Line _hline = new Line();

        /// <summary>
        /// Vertical cross-hair line for cursor
        /// </summary>
        private Line _vline = new Line();

        /// <summary>
        /// The current cross location
        /// </summary>
        private double _crossX;

        /// <summary>
        /// Backing field for the current drawing tool, type of drawing tool, this is the active tool
        /// </summary>
        private IDrawingTool _currentDrawingTool;

        /// <summary>
        /// Backing field for the current x coordinate of the plot
        /// </summary>
        private double _currentX;

        /// <summary>
        /// Backing field for the current y coordinate of the plot
        /// </summary>
        private double _currentY;

        /// <summary>
        /// Backing stack panel for the date range slider
        /// </summary>
        private StackPanel _dateChartSliderStackPanel;

        /// <summary>
        /// Backing field for the date scale display
        /// </summary>
        private DateScaleDisplay _dateScaleDisplay;

        /// <summary>
        /// Backing holder for the download more button
        /// </summary>
        private Button _downloadMoreButton;

        /// <summary>
        /// Placeholder textbox for the download more button
        /// </summary>
        private TextBlock _downloadMoreButtonPlaceHolder;

        /// <summary>
        /// Backing field for the drawing toolbar
        /// </summary>
        private ChartDrawingToolbar _drawingToolbar;

        /// <summary>
        /// Backing field for the drawing tool stack panel
        /// </summary>
        private StackPanel _drawingToolStackPanel;

        /// <summary>
        /// Goods info backing field
        /// </summary>
        private GoodsInfo _goodsInfo;

        /// <summary>
        /// Backing field for the pointer editing grid
        /// </summary>
        private Grid _pointerGrid;

        /// <summary>
        /// The previous pointer type
        /// </summary>
        private PointerType _oldPointerType;

        /// <summary>
        /// Popup for the pointer
        /// </summary>
        private Popup _pointerPopup;

        /// <summary>
        /// Enum type for the pointer
        /// </summary>
        private PointerType _pointerType;

        /// <summary>
        /// Backing field to show a popup dialog
        /// </summary>
        private Popup _popup;

        /// <summary>
        /// Backing field for the time span control
        /// </summary>
        private QuickTimeSpan _timeSpanControl;

        /// <summary>
        /// The cycle buttons shown in the chart header
        /// </summary>
        private TimeSpanPicker _timeSpanPicker;

        /// <summary>
        /// Backing field for the toolbar image
        /// </summary>
        private Image _toolImage;

        /// <summary>
        ///  Holder for graph panes
        /// </summary>
        private List<ChartPane> _chartPanes = new List<ChartPane>();

        /// <summary>
        /// Dispatch timer for initializing the time sharing graph
        /// </summary>
        private DispatcherTimer _timeSharingTimer;

        /// <summary>
        /// Time sharing formula backing property
        /// </summary>
        private DisplayFormula timeSharingFormulaModel;

        /// <summary>
        /// Holder for the tik formula associated with the graph
        /// </summary>
        private DisplayFormula _tikFormulaModel;
        
        /// <summary>
        /// Holder for the minute formula
        /// </summary>
        private DisplayFormula _minuteFormulaModel;

        /// <summary>
        /// holder for the formulas associated with the comparison list
        /// </summary>
        private Dictionary<string, DisplayFormula> _comparisonFommulaHsSet = new Dictionary<string, DisplayFormula>();

        /// <summary>
        /// Cached graph panes
        /// </summary>
        private List<ChartPane> _chartCachePanes = new List<ChartPane>();

        /// <summary>
        /// Chart redraw speed
        /// </summary>
        public int ChartRedrawSpeed = 33;

        /// <summary>
        /// Timer for redrawing the chart
        /// </summary>
        private DispatcherTimer ChartRedrawTimer = new DispatcherTimer();

        /// <summary>
        /// Quote time of the goods
        /// </summary>
        private DateTime _goodsQuoteTime;

        /// <summary>
        /// Max point count of the time sharing graph
        /// </summary>
        private int _timeSharingMaxPointCount = 60;

        /// <summary>
        /// Offset number
        /// </summary>
        private int _offSetNum;

        /// <summary>
        /// Counter
        /// </summary>
        private int i;

        /// <summary>
        /// Current x coordinate
        /// </summary>
        private double currentX;

        /// <summary>
        /// Current y coordinate
        /// </summary>
        private double currentY;

        /// <summary>
        /// Click tick of the cross hair grid
        /// </summary>
        private int _crossHairGrid_ClickTik;

        /// <summary>
        /// Whether the cross hair grid was double clicked
        /// </summary>
        public bool _crossHairGrid_IsDoubleClick;

        /// <summary>
        /// Time of the last redraw
        /// </summary>
        private DateTime LastRedrawTime = DateTime.Now;

        /// <summary>
        /// The last point
        /// </summary>
        private Point lastPoint = default(Point);

        /// <summary>
        /// Initializes static members of the <see cref="Chart"/> class.
        /// </summary>
        static Chart()
        {
            // Points the default style key at Chart so the control picks up its template from the
            // theme style keyed by this type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(Chart), new FrameworkPropertyMetadata(typeof(Chart)));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Chart"/> class.
        /// </summary>
        public Chart()
        {
            this.Focusable = true;
            // The language manager follows the installed UI culture at construction, not the
            // ChartLanguage property.
            LanguageManager.SetLanguage(CultureInfo.InstalledUICulture.Name);
            this._dateScaleDisplay = new DateScaleDisplay(this);
            this.DateScaler = new AllDateScaler(this);
            this._toolImage = new Image();
            this.DateChartSlider = new DateChartSlider(this);
            this.TimeSpanPicker = new QuickTimeSpan(this);
            this._timeSpanPicker = new TimeSpanPicker(this);
            this._timeSpanPicker.ChangeTimeSpan += this.OnTimeSpanChanged;
            // Each chart gets its own list, so adding items never changes the registered default
            // that other charts would share.
            this.SetCurrentValue(CycleItemsProperty, new List<CycleType>());
            // Sets a local value of 0, which overrides the registered default of 20 for every
            // chart built through this constructor.
            this.RightBuffer = 0;
            // _oldDrawingTool is static, so every new Chart resets the remembered tool for all
            // charts in the process to a trend line.
            _oldDrawingTool = new DrawingTrendLine();
            this._pointerType = default(PointerType);
            this._oldPointerType = default(PointerType);
            this.LockPainting = false;
            this.ComparisionDictionary = new Dictionary<string, List<ILineDataPoint>>();
            this._timeSharingTimer = new DispatcherTimer();
            // One-minute interval. The timer is only wired up here and is not started in this
            // constructor.
            this._timeSharingTimer.Interval = new TimeSpan(0, 0, 1, 0);
            this._timeSharingTimer.Tick += this._timeSharingTimer_Tick;
            this.ComparisionTimeShareDic = new Dictionary<string, List<ILineDataPoint>>();
        }

        /// <summary>
        /// Gets or sets the current Tik
        /// </summary>
        public BarDataPoint CurrentTik
        {
            get
            {
                return (BarDataPoint)this.GetValue(CurrentTikProperty);
            }

            set
            {
                this.SetValue(CurrentTikProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the drawing tool is enabled.
        /// </summary>
        public bool DrawingToolIsEnabled
        {
            get
            {
                return (bool)this.GetValue(DrawingToolIsEnabledProperty);
            }

            set
            {
                this.SetValue(DrawingToolIsEnabledProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the max chart pane count.
        /// </summary>
        public int MaxChartPaneCount
        {
            get
            {
                return (int)this.GetValue(MaxChartPaneCountProperty);
            }

            set
            {
                this.SetValue(MaxChartPaneCountProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the TimeSharingGridBrush.
        /// </summary>
        public Brush TimeSharingGridBrush
        {
            get
            {
                return (Brush)this.GetValue(TimeSharingGridBrushProperty);
            }

            set
            {
                this.SetValue(TimeSharingGridBrushProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the pivot zone buffer value
        /// </summary>
        public int RightBuffer
        {
            get
            {
                return (int)this.GetValue(RightBufferProperty);
            }

            set
            {
                this.SetValue(RightBufferProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the acceleration applied when scrolling with the arrow keys.
        /// </summary>
        public int LeftRightKeyToAcceleration
        {
            get
            {
                return (int)this.GetValue(LeftRightKeyToAccelerationProperty);
            }

            set
            {
                this.SetValue(LeftRightKeyToAccelerationProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the acceleration factor for the mouse wheel.
        /// </summary>
        public int AcceleratedWheelFactor
        {
            get
            {
                return (int)this.GetValue(AcceleratedWheelFactorProperty);
            }

            set
            {
                this.SetValue(AcceleratedWheelFactorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the key that is held down to enable acceleration of the wheel event.
        /// </summary>
        public ModifierKeys AcceleratedWheelModifierKeys
        {
            get
            {
                return (ModifierKeys)this.GetValue(AcceleratedWheelModifierKeysProperty);
            }

            set
            {
                this.SetValue(AcceleratedWheelModifierKeysProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the chart background brush
        /// </summary>
        public SolidColorBrush ChartBackground
        {
            get
            {
                return (SolidColorBrush)this.GetValue(ChartBackgroundProperty);
            }

            set
            {
                this.SetValue(ChartBackgroundProperty, value);
            }
        }

        /// <summary>
        /// Gets the color of the chart background
        /// </summary>
        public Color ChartBackgroundColor
        {
            get
            {
                // Derived on every read from the current ChartBackground brush.
                return ColorHelper.ColorFromBrush(this.ChartBackground);
            }
        }

        /// <summary>
        /// Gets or sets the chart font size.
        /// </summary>
        public double ChartFontSize
        {
            get
            {
                // The getter clamps too, because values set through bindings or styles skip the
                // setter. Zero or a negative size always reads back as 12.
                var v = (double)this.GetValue(ChartFontSizeProperty);
                if (v <= 0)
                {
                    v = 12;
                }

                return v;
            }

            set
            {
                // Zero or a negative size is replaced by 12 before it is stored.
                if (value <= 0)
                {
                    value = 12;
                }

                this.SetValue(ChartFontSizeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the chart language
        /// </summary>
        public ChartLanguageType ChartLanguage
        {
            get
            {
                return (ChartLanguageType)this.GetValue(ChartLanguageProperty);
            }

            set
            {
                this.SetValue(ChartLanguageProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the chart time span.
        /// </summary>
        public TimeSpan ChartTimeSpan
        {
            get
            {
                return (TimeSpan)this.GetValue(ChartTimeSpanProperty);
            }

            set
            {
                this.SetValue(ChartTimeSpanProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the CurrentDrawingTool.
        /// </summary>
        public IDrawingTool CurrentDrawingTool
        {
            get
            {
                return this._currentDrawingTool;
            }

            set
            {
                this._currentDrawingTool = value;
                // A non-null tool switches the pointer into drawing mode. Setting null leaves the
                // pointer type as it was.
                if (value != null)
                {
                    this.PointerType = PointerType.Drawing;
                }
            }
        }

        /// <summary>
        /// Gets or sets the current goods.
        /// </summary>
        public GoodsInfo CurrentGoods
        {
            get
            {
                return (GoodsInfo)this.GetValue(CurrentGoodsProperty);
            }

            set
            {
                this.SetValue(CurrentGoodsProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the cycle items - tick, min, day,
        /// </summary>
        public List<CycleType> CycleItems
        {
            get
            {
                return (List<CycleType>)this.GetValue(CycleItemsProperty);
            }

            set
            {
                this.SetValue(CycleItemsProperty, value);
            }
        }

        /// <summary>
        /// Gets the current time frame.
        /// </summary>
        public TimeSpan CurrentTimeFrame
        {
            get
            {
                switch (this.CycleType)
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
                    case CycleType.Hour:
                        return new TimeSpan(1, 0, 0);
                    case CycleType.Minute90:
                        return new TimeSpan(1, 30, 0);
                    case CycleType.Minute120:
                        return new TimeSpan(2, 0, 0);
                    case CycleType.Minute180:
                        return new TimeSpan(3, 0, 0);
                    case CycleType.Minute240:
                        return new TimeSpan(4, 0, 0);
                    case CycleType.Minute60:
                        return new TimeSpan(1, 0, 0);
                    case CycleType.Day:
                        return new TimeSpan(1, 0, 0, 0);
                    case CycleType.Week:
                        return new TimeSpan(7, 0, 0, 0);
                    case CycleType.Month:
                        return new TimeSpan(30, 0, 0, 0);
                    case CycleType.Quarter:
                        return new TimeSpan(30 * 3, 0, 0, 0);
                    case CycleType.Year:
                        return new TimeSpan(255, 0, 0, 0);
                    case CycleType.Custom:
                        // Special has no fixed length and uses whatever ChartTimeSpan holds.
                        return this.ChartTimeSpan;
                    default:
                        // Cycle types without a case fall back to one minute.
                        return new TimeSpan(0, 1, 0);
                }
            }
        }

        /// <summary>
        /// Determines whether the tick time lies beyond the cycle of the last data point.
        /// </summary>
        /// <param name="tikTime">The tick time.</param>
        /// <param name="CycleDate">Receives the date of the new cycle.</param>
        /// <returns>True when the tick starts a new cycle.</returns>
        public bool IsNotInCycle(DateTime tikTime, ref DateTime CycleDate)
        {
            bool result = false;
            // Returns false and leaves CycleDate untouched when there is no data, the data set is
            // empty, or the tick time is DateTime.MinValue, so callers must read CycleDate only
            // after a true result.
            if (this.DataSet != null && this.DataSet.DataPoints != null && this.DataSet.DataPoints.Count() > 0 && tikTime != DateTime.MinValue)
            {
                // The last data point must implement IDateDataPoint; any other point type makes
                // this cast throw. All comparisons below are measured from this point's date.
                var _lastTikTime = ((IDateDataPoint)DataSet.DataPoints.Last()).Date;
                // Measured from the last date with its seconds dropped, the start the minute
                // cycle boundaries below count from.
                TimeSpan _diffTik = tikTime - new DateTime(_lastTikTime.Year, _lastTikTime.Month, _lastTikTime.Day, _lastTikTime.Hour, _lastTikTime.Minute, 0);
                DateTime plusTradeDate;
                switch (this.CycleType)
                {
                    case CycleType.Minute:
                    case CycleType.Minute3:
                    case CycleType.Minute5:
                    case CycleType.Minute10:
                    case CycleType.Minute15:
                    case CycleType.Minute30:
                    case CycleType.Hour:
                    case CycleType.Minute90:
                    case CycleType.Minute120:
                    case CycleType.Minute180:
                    case CycleType.Minute240:
                    case CycleType.Minute60:
                    case CycleType.Custom:
                        // Seconds are dropped before the frame is added. Example with Min5: last
                        // point 10:07:30 becomes 10:07, so the next cycle starts at 10:12, and any
                        // tick at or after 10:12:00 counts as a new cycle.
                        plusTradeDate = new DateTime(_lastTikTime.Year, _lastTikTime.Month, _lastTikTime.Day, _lastTikTime.Hour, _lastTikTime.Minute, 0).AddMinutes(CurrentTimeFrame.TotalMinutes);
                        result = tikTime >= plusTradeDate;
                        if (result)
                        {
                            // Jumps forward by whole frames so that gaps of several cycles land on
                            // a cycle boundary. Example: last point 10:07:30, tick 10:17:10, diff
                            // from 10:07 is 10.17 min, floor(10.17 / 5) = 2, so CycleDate is
                            // 10:07 + 10 min = 10:17.
                            CycleDate = new DateTime(_lastTikTime.Year, _lastTikTime.Month, _lastTikTime.Day, _lastTikTime.Hour, _lastTikTime.Minute, 0).AddMinutes(Math.Floor(_diffTik.TotalMinutes / CurrentTimeFrame.TotalMinutes) * CurrentTimeFrame.TotalMinutes);
                        }
                        break;
                    case CycleType.Day:
                        // A new day cycle starts at midnight after the last point's day, whatever
                        // time of day that point had.
                        result = tikTime >= new DateTime(_lastTikTime.Year, _lastTikTime.Month, _lastTikTime.Day).AddDays(1);
                        if (result)
                        {
                            // Whole days elapsed from midnight of the last date. Example: last
                            // point at 15:00 on day D, tick at 09:00 on day D+2, diff 2.375 days,
                            // floor gives 2, so CycleDate is midnight of D+2.
                            CycleDate = new DateTime(_lastTikTime.Year, _lastTikTime.Month, _lastTikTime.Day).AddDays(Math.Floor((tikTime - _lastTikTime.Date).TotalDays / CurrentTimeFrame.TotalDays) * CurrentTimeFrame.TotalDays);
                        }
                        break;
                    case CycleType.Week:
                        // DayOfWeek counts Sunday as 0, so the boundary is the next Sunday at
                        // midnight. Example: last point on a Wednesday (3) adds 7 - 3 = 4 days. A
                        // last point on a Sunday adds a full 7 days.
                        result = tikTime >= new DateTime(_lastTikTime.Year, _lastTikTime.Month, _lastTikTime.Day).AddDays(7 - (int)_lastTikTime.DayOfWeek);
                        if (result)
                        {
                            // The new bar takes the tick's own day, which lies in the new week
                            // even when the tick comes less than 7 days after the last point.
                            CycleDate = new DateTime(tikTime.Year, tikTime.Month, tikTime.Day);
                        }
                        break;
                    case CycleType.Month:
                        // The month boundary is the first day of the month after the last point.
                        result = tikTime >= new DateTime(_lastTikTime.Year, _lastTikTime.Month, 1).AddMonths(1);
                        if (result)
                        {
                            // Takes the tick's own month, so a tick several months later opens a
                            // cycle at the start of that month, not at the next month.
                            CycleDate = new DateTime(tikTime.Year, tikTime.Month, 1);
                        }
                        break;
                    case CycleType.Quarter:
                        // Boundary is three calendar months after the first day of the last
                        // point's month.
                        result = tikTime >= new DateTime(_lastTikTime.Year, _lastTikTime.Month, 1).AddMonths(3);
                        if (result)
                        {
                            // Counts whole frames of CurrentTimeFrame days from the first of the
                            // last point's month, then adds them to that first.
                            double _addDays = Math.Floor((tikTime - new DateTime(_lastTikTime.Year, _lastTikTime.Month, 1)).TotalDays / CurrentTimeFrame.TotalDays) * CurrentTimeFrame.TotalDays;
                            CycleDate = new DateTime(_lastTikTime.Year, _lastTikTime.Month, 1).AddDays(_addDays);
                        }
                        break;
                    case CycleType.Year:
                        // A new year cycle starts on the first of January after the last point's
                        // year.
                        result = tikTime >= new DateTime(_lastTikTime.Year + 1, 1, 1);
                        if (result)
                        {
                            // Uses the tick's year, so a tick that skips years still opens at the
                            // start of its own year.
                            CycleDate = new DateTime(tikTime.Year, 1, 1);
                        }
                        break;
                    default:
                        // Any cycle type without a branch never reports a new cycle.
                        result = false;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Gets or sets the cycle type for the chart.
        /// </summary>
        public CycleType CycleType
        {
            get
            {
                return (CycleType)this.GetValue(CycleTypeProperty);
            }

            set
            {
                // Only Special reads ChartTimeSpan for its time frame, so every other cycle resets
                // it to zero. This happens before SetValue, so the time span change callback fires
                // before the cycle type change callback.
                if (value != CycleType.Custom)
                {
                    this.ChartTimeSpan = new TimeSpan();
                }
                // Bindings, styles and animations set CycleTypeProperty directly without going
                // through this setter, so in that case ChartTimeSpan is not reset.
                this.SetValue(CycleTypeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the DateChartSlider.
        /// </summary>
        public DateChartSlider DateChartSlider { get; set; }

        /// <summary>
        /// Gets the drawing min chart span.
        /// </summary>
        public float DrawingMinChartSpanPercent
        {
            get
            {
                // A fixed 5 percent. It does not depend on any setting.
                return 5;
            }
        }

        /// <summary>
        /// Gets or sets the drawing tool position.
        /// </summary>
        public DrawingToolPositionType DrawingToolPosition
        {
            get
            {
                return (DrawingToolPositionType)this.GetValue(DrawingToolPositionProperty);
            }

            set
            {
                this.SetValue(DrawingToolPositionProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the drawing tool type.
        /// </summary>
        public DrawingToolType DrawingToolType
        {
            get
            {
                return (DrawingToolType)this.GetValue(DrawingToolTypeProperty);
            }

            set
            {
                this.SetValue(DrawingToolTypeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether fill comparison candle.
        /// </summary>
        public bool FillComparisonCandle
        {
            get
            {
                return (bool)this.GetValue(FillComparisonCandleProperty);
            }

            set
            {
                this.SetValue(FillComparisonCandleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the grid opacity.
        /// </summary>
        public double GridOpacity
        {
            get
            {
                return (double)this.GetValue(GridOpacityProperty);
            }

            set
            {
                this.SetValue(GridOpacityProperty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the chart background is dark.
        /// </summary>
        public bool IsDarkBackground
        {
            get
            {
                var br = this.ChartBackground;
                // A null background brush counts as not dark.
                if (br != null)
                {
                    return ColorHelper.ColorIsDark(br.Color);
                }
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether drawings are limited by span.
        /// </summary>
        public bool LimitDrawingsBySpan
        {
            // Always true. It does not depend on any setting.
            get { return true; }
        }
    }
}
