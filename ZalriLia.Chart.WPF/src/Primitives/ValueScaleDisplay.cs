/*
 * Draws the vertical value axis of a chart pane: it works out tick positions as fractions of the
 * pane height with a text label for each, draws horizontal grid lines for them, and places the
 * labels on an inner canvas. GetValueScaleDisplay is expected to run before BuildYList, because it
 * stores the chart (without it GetYList returns null and FontSize falls back to 12) and caches the
 * tick list that BuildYList reuses so labels line up with the grid. GetYList picks one tick
 * algorithm from the scaler type and mode. The options are evenly spaced rows, a step taken from
 * the ascending divisor table, a geometric percent step, a fixed divisor, a fixed percent, a fixed
 * line count, or eight equal intervals for time-sharing panes. These algorithms also write the
 * current step into _curNet and _curPercent as a side effect, and BuildYList saves its pane and
 * rect so the parameterless overloads and GetValuePercent can reuse them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using ZalriLia.Chart.Infrastructure.Helpers;
using ZalriLia.Chart.WPF.Helpers;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.WPF.Controls.ValueScaling;
using WPFHelpers = ZalriLia.Chart.WPF.Helpers;
using ZalriLia.Chart.WPF.Primitives.Interfaces;

namespace ZalriLia.Chart.WPF.Primitives
{
  /// <summary>
  /// Canvas whose only child added at construction is _yCanvas, which is cleared and refilled with
  /// label elements on each BuildYList call.
  /// </summary>
  public class ValueScaleDisplay : Canvas
  {
    /// <summary>
    /// User-selected tick strategy; only the arithmetic setting is read, through ScaleMode and
    /// TextMode.
    /// </summary>
    public enum ValueScaleMode
    {
      Auto,
      Manual,
      LineCount,
      MaxLines,
      AutoPercent,
    }
    /// <summary>
    /// Tick algorithm that GetYList dispatches on; TextMode derives it from the arithmetic scale
    /// mode.
    /// </summary>
    public enum ValueScalePaintMode
    {
      AutoScale,
      AutoDivisor,
      AutoPercentScale,
      Divisor,
      FixedPercent,
      LineCount,
    }
    /// <summary>
    /// Side of the chart for the labels, stored through ValueOrientation.
    /// </summary>
    public enum LRPlacement
    {
      Right,
      Left,
      None
    }
    private const int c_TimeSpaningGridCount = 8;
    protected ValueScaleMode mArithScaleMode;
    protected Color mBorderColor;
    /// <summary>
    /// Candidate step sizes in ascending order; the auto algorithms take the first entry that gives
    /// enough pixel spacing, so the order matters.
    /// </summary>
    protected List<float> mDivisors = new List<float>();
    protected bool mDrawGridLines;
    protected ValueScaleMode mExpScaleMode;
    /// <summary>
    /// The up, down and last brushes colour time-sharing labels by whether the tick value is above,
    /// below or equal to the scaler's percent baseline.
    /// </summary>
    private Brush _upBrush = Brushes.Red;
    private Brush _downBrush = Brushes.SeaGreen;
    private Brush _lastBrush = Brushes.White;
    protected int mFormatSigDigits;
    protected int mLineOpacity;
    protected DoubleCollection mLineStyle;
    protected ValueScaleMode mLogScaleMode;
    protected Color mPercentColor;
    protected bool mShowScaleControls;
    protected bool mTextAlignLeft;
    protected LRPlacement mTextPos;
    /// <summary>
    /// Value distance between adjacent ticks, written by the tick generators as a side effect.
    /// </summary>
    protected float _curNet;
    /// <summary>
    /// Relative step between ticks, e.g. 0.01 for 1%; the auto-percent generator also uses it as
    /// its multiplicative step.
    /// </summary>
    protected float _curPercent;
    protected float _divisor;
    protected float _fixedPercent;
    protected int _lineCount;
    private bool _allowAbbreviate;
    private ValueScaleBufferAdjuster _bottomAdjuster;
    private Chart _chart;
    private ChartPane _chartPane;
    private bool _showValueLabel;
    private bool _isPercentChange;
    private Color _lineColor;
    /// <summary>
    /// Unshifted rect from the last BuildYList call, reused by the parameterless overloads and
    /// GetValuePercent.
    /// </summary>
    private Rect _rect;
    private ScaleLayer _scalelayer;
    private ValueScaleBufferAdjuster _topAdjuster;
    /// <summary>
    /// Holds the label TextBlocks and the value-label Border; resized to match this control in the
    /// SizeChanged handler.
    /// </summary>
    private Canvas _yCanvas;
    /// <summary>
    /// Tick list cached by GetValueScaleDisplay; BuildYList prefers it to regenerating so labels
    /// match the drawn grid lines.
    /// </summary>
    private List<ValueScaleDisplay_Y> _yList;
    /// <summary>
    /// Pixel y of the boxed value label, used only while _showValueLabel is true.
    /// </summary>
    private float _yValue;

    public Brush UpBrush
    {
      get
      {
        return this._upBrush;
      }
      set
      {
        this._upBrush = value;
      }
    }
    public Brush DownBrush
    {
      get
      {
        return this._downBrush;
      }
      set
      {
        this._downBrush = value;
      }
    }
    public Brush LastBrush
    {
      get
      {
        return this._lastBrush;
      }
      set
      {
        this._lastBrush = value;
      }
    }

    /// <summary>
    /// Removing the handler before adding it keeps SizeChanged subscribed once. The defaults set
    /// here are five lines, divisor 1 and fixed percent 1. mDivisors is replaced with an empty list
    /// before InitializeDivisors fills it, so the table holds each entry once. The two adjusters
    /// are created here and positioned or hidden in BuildYList.
    /// </summary>
    public ValueScaleDisplay(IValueScaler valueScaler)
    {
      this.SizeChanged -= new SizeChangedEventHandler(this.ValueScaleDisplay_SizeChanged);
      this.SizeChanged += new SizeChangedEventHandler(this.ValueScaleDisplay_SizeChanged);
      this._scalelayer = null;
      this._lineCount = 5;
      this._divisor = 1f;
      this._fixedPercent = 1f;
      this.mFormatSigDigits = 2;
      this.mArithScaleMode = ValueScaleDisplay.ValueScaleMode.Auto;
      this.mLogScaleMode = ValueScaleDisplay.ValueScaleMode.Auto;
      this.mExpScaleMode = ValueScaleDisplay.ValueScaleMode.Auto;
      this.mTextPos = ValueScaleDisplay.LRPlacement.Right;
      this._lineColor = Colors.LightGray;
      this.mBorderColor = Colors.LightGray;
      this.mPercentColor = Colors.Red;
      this.mDrawGridLines = true;
      this.mTextAlignLeft = true;
      this.mShowScaleControls = false;
      this.mLineStyle = new DoubleCollection();
      this.mLineOpacity = 10;
      this.mDivisors = new List<float>();
      this._showValueLabel = false;
      this._yValue = 0f;
      this._isPercentChange = false;
      this._allowAbbreviate = false;
      this.InitializeDivisors();
      this._topAdjuster = new ValueScaleBufferAdjuster();
      this._bottomAdjuster = new ValueScaleBufferAdjuster();
      this._yCanvas = new Canvas();
      Children.Add(_yCanvas);
      CurrentValueScaler = valueScaler;
    }

    /// <summary>
    /// Setters that call RefreshChart redraw only after GetValueScaleDisplay has stored the chart;
    /// before that the change is just stored.
    /// </summary>
    public Color BorderColor
    {
      get
      {
        return this.mBorderColor;
      }
      set
      {
        this.mBorderColor = value;
        this.RefreshChart();
      }
    }
    /// <summary>
    /// Fixed step for Manual mode (GetDivisorValues); the equality check skips a redundant refresh,
    /// and a value of 0 yields no ticks.
    /// </summary>
    public float Divisor
    {
      get
      {
        return this._divisor;
      }
      set
      {
        if (this._divisor != value)
        {
          this._divisor = value;
          this.RefreshChart();
        }
      }
    }
    public bool DrawGridLines
    {
      get
      {
        return this.mDrawGridLines;
      }
      set
      {
        this.mDrawGridLines = value;
        this.RefreshChart();
      }
    }
    /// <summary>
    /// Percentage per tick for GetFixedPercentValues, e.g. 1 means each tick is the previous value
    /// divided by 1.01.
    /// </summary>
    public float FixedPercent
    {
      get
      {
        return this._fixedPercent;
      }
      set
      {
        if (this._fixedPercent != value)
        {
          this._fixedPercent = value;
          this.RefreshChart();
        }
      }
    }
    /// <summary>
    /// Does not refresh; the new digit count applies at the next label build.
    /// </summary>
    public int FormatSignificantDigits
    {
      get
      {
        return this.mFormatSigDigits;
      }
      set
      {
        this.mFormatSigDigits = value;
      }
    }
    public DoubleCollection GridLineStyle
    {
      get
      {
        return this.mLineStyle;
      }
      set
      {
        this.mLineStyle = value;
        this.RefreshChart();
      }
    }
    public Color LineColor
    {
      get
      {
        return this._lineColor;
      }
      set
      {
        this._lineColor = value;
        this.RefreshChart();
      }
    }
    /// <summary>
    /// Number of ticks including both ends in LineCount mode; 5 gives fractions 0, 0.25, 0.5, 0.75
    /// and 1.
    /// </summary>
    public int LineCount
    {
      get
      {
        return this._lineCount;
      }
      set
      {
        if (this._lineCount != value)
        {
          this._lineCount = value;
          this.RefreshChart();
        }
      }
    }
    public Color PercentColor
    {
      get
      {
        return this.mPercentColor;
      }
      set
      {
        this.mPercentColor = value;
        this.RefreshChart();
      }
    }
    /// <summary>
    /// Supplies the first plot's colour for labels and the left/right displays handed to the
    /// adjusters; BuildYList dereferences it without a null check whenever adjusters are shown.
    /// </summary>
    public ScaleLayer ScaleLayer
    {
      get
      {
        return this._scalelayer;
      }
      set
      {
        this._scalelayer = value;
      }
    }
    /// <summary>
    /// Meaningful only for an arithmetic scaler: for any other scaler the getter reports Auto and
    /// the setter ignores the value, though it still refreshes.
    /// </summary>
    public ValueScaleDisplay.ValueScaleMode ScaleMode
    {
      get
      {
        if (CurrentValueScaler is ValueScalerArithmetic)
        {
          return this.mArithScaleMode;
        }
        return ValueScaleDisplay.ValueScaleMode.Auto;
      }
      set
      {
        if (CurrentValueScaler is ValueScalerArithmetic)
        {
          this.mArithScaleMode = value;
        }
        this.RefreshChart();
      }
    }
    public bool ShowScaleControls
    {
      get
      {
        return this.mShowScaleControls;
      }
      set
      {
        this.mShowScaleControls = value;
        this.RefreshChart();
      }
    }
    public bool TextAlignLeft
    {
      get
      {
        return this.mTextAlignLeft;
      }
      set
      {
        this.mTextAlignLeft = value;
        this.RefreshChart();
      }
    }
    public LRPlacement ValueOrientation
    {
      get
      {
        return this.mTextPos;
      }
      set
      {
        this.mTextPos = value;
        this.RefreshChart();
      }
    }

    /// <summary>
    /// Converts between values, fractions of height and pixel y; set in the constructor and used
    /// without null checks in most methods.
    /// </summary>
    internal IValueScaler CurrentValueScaler { get; set; }

    /// <summary>
    /// Auto maps to the divisor-based algorithm and MaxLines to evenly spaced rows; every
    /// non-arithmetic scaler gets AutoScale.
    /// </summary>
    private ValueScaleDisplay.ValueScalePaintMode TextMode
    {
      get
      {
        if (CurrentValueScaler is ValueScalerArithmetic)
        {
          switch (this.mArithScaleMode)
          {
            case ValueScaleDisplay.ValueScaleMode.Auto:
              return ValueScaleDisplay.ValueScalePaintMode.AutoDivisor;

            case ValueScaleDisplay.ValueScaleMode.Manual:
              return ValueScaleDisplay.ValueScalePaintMode.Divisor;
            case ValueScaleDisplay.ValueScaleMode.LineCount:
              return ValueScaleDisplay.ValueScalePaintMode.LineCount;

            case ValueScaleDisplay.ValueScaleMode.MaxLines:
              return ValueScaleDisplay.ValueScalePaintMode.AutoScale;

            case ValueScaleDisplay.ValueScaleMode.AutoPercent:
              return ValueScaleDisplay.ValueScalePaintMode.AutoPercentScale;
          }
        }
        return ValueScaleDisplay.ValueScalePaintMode.AutoScale;
      }
    }

    /// <summary>
    /// Stores the pane and rect for later calls, then either clears the labels when the scaler
    /// spread is zero (leaving the adjusters as they were) or rebuilds every label. Labels are
    /// placed against theRect moved down by the pane's actual height, while the adjusters use
    /// theRect unshifted. Text colour is the first plot's colour, white if there is none, and
    /// abbreviation is turned off for price-history panes.
    /// </summary>
    internal void BuildYList(ChartPane aPane, Rect theRect)
    {
      this._chartPane = aPane;
      if (aPane == null) return;

      Rect rect = new Rect(theRect.X, theRect.Y + aPane.GetActualHeight(), theRect.Width, theRect.Height);
      this._rect = theRect;
      if (CurrentValueScaler.Spread().Equals(0f))
      {
        this._yCanvas.Children.Clear();
      }
      else
      {
        Color white = Colors.White;
        if ((this._scalelayer != null) && (this._scalelayer.AllPlots.Count > 0))
        {
          white = this._scalelayer.AllPlots[0].GetPlotColor();
        }

        this._allowAbbreviate = true;
        if (aPane.IsPriceHistory)
        {
          this._allowAbbreviate = false;
        }
        List<UIElement> removeItems = new List<UIElement>();
        // When no cached list exists, ticks are generated from this control's ActualHeight; if the
        // chart is not yet set GetYList returns null and no tick labels are added.
        List<ValueScaleDisplay_Y> source = this._yList ?? this.GetYList((float)(this.ActualHeight), CurrentValueScaler, aPane.IsTimeSpaning);
        FontFamily fontFamily = new FontFamily("Verdana");
        SolidColorBrush scaleTextForeground = new SolidColorBrush(white);
        if ((source != null) && source.Any())
        {
          if (!aPane.IsTimeSpaning)
          {
            foreach (ValueScaleDisplay_Y yItem in source)
            {
              if (!yItem.Value.Equals(float.NaN))
              {
                float top = CurrentValueScaler.YFromPercent(yItem.Value, rect);
                // Width is 4.9 font sizes, e.g. 58.8 px at 12 pt, giving every label the same
                // column width.
                TextBlock scaleText = new TextBlock
                {
                  Text = yItem.Text,
                  FontSize = this.FontSize(),
                  FontFamily = fontFamily,
                  Foreground = scaleTextForeground,
                  Width = (this.FontSize() * 7.0) * 0.7
                };
                TextBlock child = scaleText;
                child.SetValue(Canvas.LeftProperty, (double)3.0);
                // Shifting up by 0.6 font sizes roughly centres the text on its tick: a tick at y
                // 100 with 12 pt text gets Top 92.8.
                child.SetValue(Canvas.TopProperty, (double)(top - (this.FontSize() * 0.6)));
                removeItems.Add(child);
              }
            }
          }
          else
          {
            foreach (ValueScaleDisplay_Y yItem in source)
            {
              if (!yItem.Value.Equals(float.NaN))
              {
                float y = CurrentValueScaler.YFromPercent(yItem.Value, rect);
                TextBlock scaleText = new TextBlock();
                scaleText.Text = yItem.Text;
                scaleText.FontSize = this.FontSize();
                scaleText.FontFamily = fontFamily;
                
                // Time-sharing labels are sized to their measured text instead of the fixed column
                // width.
                scaleText.Width = TreeHelper.GetTextWidth(fontFamily, this.FontSize(), yItem.Text);
                TextBlock child = scaleText;
                float value = CurrentValueScaler.ValueFromPercent(yItem.Value);
                // Colour by comparison with the baseline: with baseline 10, a tick worth 10.5 uses
                // UpBrush and one worth 9.5 uses DownBrush.
                if (CurrentValueScaler.GetPercentBaseline() > value)
                {
                  child.Foreground = this.DownBrush;
                }
                else if (CurrentValueScaler.GetPercentBaseline() < value)
                {
                  child.Foreground = this.UpBrush;
                }
                else
                {
                  child.Foreground = this.LastBrush;
                }
                child.SetValue(Canvas.LeftProperty, (double)3.0);
                child.SetValue(Canvas.TopProperty, (double)(y - (this.FontSize() * 0.6)));
                removeItems.Add(child);
              }
            }
          }
        }
        // Refreshed before the value label is built because ConvertToString reads this flag to
        // choose percent formatting.
        this._isPercentChange = this.IsPChangeFromBeginning();
        if (this._showValueLabel)
        {
          // Converts the pixel y to a height fraction: with Bottom 400, Height 400 and y 100,
          // percent is 0.75.
          float percent = (float)((rect.Bottom - this._yValue) / rect.Height);
          float val = CurrentValueScaler.ValueFromPercentDisplay(percent);
          removeItems.Add(this.BuildDisplayBorder(this._yValue, val));
        }
        this._yCanvas.Children.Clear();
        if (removeItems.Any())
        {
          foreach (UIElement element in removeItems)
          {
            this._yCanvas.Children.Add(element);
          }
        }
        // The control is as wide as its widest sized TextBlock but never under 50 px; the
        // value-label Border is not a TextBlock and is not measured.
        double maxWidth = 0.0;
        if ((this._yCanvas.Children != null) && (this._yCanvas.Children.Count > 0))
        {
          var sizedBlocks = this._yCanvas.Children.OfType<TextBlock>()
            .Where(z => !z.Width.Equals(0)).ToList();

          if (sizedBlocks.Any())
            maxWidth = sizedBlocks.Max(z => z.Width);
        }
        
        base.Width = Math.Max(maxWidth, 50.0);
        // Adjusters appear only for an arithmetic scaler whose bounding method is not centred.
        bool showAdjusters = true;
        if (CurrentValueScaler is ValueScalerArithmetic)
        {
          if (((ValueScalerArithmetic)CurrentValueScaler).BoundingMethod == ValueScalerArithmetic.enumScaleBounding.eCentered)
          {
            showAdjusters = false;
          }
        }
        else
        {
          showAdjusters = false;
        }
        if (showAdjusters)
        {
          ValueScalerArithmetic arithmetic = (ValueScalerArithmetic)CurrentValueScaler;
          this._topAdjuster.SetValues(this._chart, this._scalelayer.GetLeftValueScaleDisplay(), this._scalelayer.GetRightValueScaleDisplay(), true);
          // The top adjuster sits MaxAddPercent below the top: with MaxAddPercent 10 it is placed
          // at fraction 0.9.
          float percentValue = 1f - (arithmetic.MaxAddPercent / 100f);
          double top = (double)arithmetic.YFromPercent(percentValue, theRect);
          this._topAdjuster.SetValue(Canvas.TopProperty, top);
          this._bottomAdjuster.SetValues(this._chart, this._scalelayer.GetLeftValueScaleDisplay(), this._scalelayer.GetRightValueScaleDisplay(), false);
          percentValue = arithmetic.MinAddPercent / 100f;
          double bottom = arithmetic.YFromPercent(percentValue, theRect);
          // Clamps the bottom adjuster to at least 4 px above the rect's bottom edge so it stays
          // inside the pane.
          if ((bottom + 4.0) > theRect.Bottom)
          {
            bottom = theRect.Bottom - 4.0;
          }
          this._bottomAdjuster.SetValue(Canvas.TopProperty, bottom);
          this._topAdjuster.Visibility = Visibility.Visible;
          this._bottomAdjuster.Visibility = Visibility.Visible;
        }
        else
        {
          this._topAdjuster.Visibility = Visibility.Collapsed;
          this._bottomAdjuster.Visibility = Visibility.Collapsed;
        }
      }
    }

    /// <summary>
    /// Shows the boxed value label at pixel aY and rebuilds with the saved pane and rect; any
    /// exception is recorded in the Visual Basic error state and cleared at once, so it is not
    /// rethrown.
    /// </summary>
    internal void BuildYList(float aY)
    {
      this._showValueLabel = true;
      this._yValue = aY;
      try
      {
        this.BuildYList(this._chartPane, this._rect);
      }
      catch (Exception ex)
      {
        ProjectData.SetProjectError(ex);
        ProjectData.ClearProjectError();
      }
    }

    /// <summary>
    /// Hides the value label and rebuilds the same way, also discarding any exception.
    /// </summary>
    internal void BuildYList()
    {
      this._showValueLabel = false;
      try
      {
        this.BuildYList(this._chartPane, this._rect);
      }
      catch (Exception ex)
      {
        ProjectData.SetProjectError(ex);
        ProjectData.ClearProjectError();
      }
    }

    /// <summary>
    /// Chart font size once the chart is stored, otherwise 12.
    /// </summary>
    internal double FontSize()
    {
      if (this._chart != null)
      {
        return this._chart.ChartFontSize;
      }
      return 12.0;
    }
    
    internal ValueScaleBufferAdjuster GetBottomAdjuster()
    {
      return this._bottomAdjuster;
    }
    
    internal ValueScaleBufferAdjuster GetTopAdjuster()
    {
      return this._topAdjuster;
    }

    /// <summary>
    /// Maps a pixel y to a height fraction in the same shifted rect BuildYList uses: Top 0, Height
    /// 400, y 100 gives 0.75. Returns 0 with no pane or a zero height.
    /// </summary>
    internal double GetValuePercent(double aY)
    {
      if (this._chartPane != null)
      {
        Rect rect = new Rect(this._rect.X, this._rect.Y + this._chartPane.GetActualHeight(), this._rect.Width, this._rect.Height);
        if (rect.Height != 0.0)
        {
          return (1.0 - ((aY - rect.Top) / rect.Height));
        }
      }
      return 0.0;
    }

    /// <summary>
    /// Stores the chart, caches the tick list and returns the grid elements; the returned list
    /// always starts with the grid Path, which stays empty when the spread is zero. A thick
    /// baseline Line is appended in percent-from-beginning mode.
    /// </summary>
    internal List<FrameworkElement> GetValueScaleDisplay(Chart theChart, IDateScaler dateScale, Rect aRect, List<ValueScaleDisplay_Y> ylist, bool drawGridLines, bool isTimeSpaning)
    {
      List<FrameworkElement> removeItems = new List<FrameworkElement>();
      this._chart = theChart;
      Path item = new Path()
                   {
                    IsHitTestVisible = false, 
                   };
      removeItems.Add(item);
      this._isPercentChange = this.IsPChangeFromBeginning();
      if (CurrentValueScaler.Spread().Equals(0f))
      {
        return removeItems;
      }

      item.UseLayoutRounding = true;
      GeometryGroup geometryGroup = new GeometryGroup();
      if (theChart.CycleType == CycleType.TimeSharing)
      {
        // Cloned so setting Opacity changes a private copy instead of the chart's shared brush.
        item.Stroke = theChart.TimeSharingGridBrush.Clone();
        item.Stroke.Opacity = theChart.GridOpacity;
      }
      else
      {
        SolidColorBrush brush = new SolidColorBrush
        {
          Color = this._lineColor,
          Opacity = theChart.GridOpacity
        };

        item.Stroke = brush;
        item.StrokeThickness = 1.0;
      }
      // A supplied list is converted to percent-change text by UpdateYList; otherwise ticks are
      // generated for aRect's height.
      List<ValueScaleDisplay_Y> list = (ylist != null)
            ? this.UpdateYList(ylist)
            : this.GetYList((float)(aRect.Height), CurrentValueScaler, isTimeSpaning);
      this._yList = list;
      if ((list != null) && list.Any())
      {
        foreach (ValueScaleDisplay_Y yItem in list)
        {
          if (yItem.Value.Equals(float.NaN))
          {
            continue;
          }
          float y = CurrentValueScaler.YFromPercent(yItem.Value, aRect);
          // Rounding to a whole pixel and adding 0.5 centres the 1 px line on a pixel row so it
          // renders crisply, e.g. 123.4 becomes 123.5; a value too large for int throws
          // OverflowException.
          y = (float)(checked((int)Math.Round((double)y)) + 0.5);
          if (this.mDrawGridLines && drawGridLines)
          {
            LineGeometry geometry = new LineGeometry
            {
              StartPoint = new Point((double)aRect.Left, (double)y),
              EndPoint = new Point((double)aRect.Width, (double)y)
            };
            geometryGroup.Children.Add(geometry);
          }
        }
      }
      if (this._isPercentChange && this.mDrawGridLines)
      {
        Line baseLine = new Line
        {
          IsHitTestVisible = false,
          Stroke = new SolidColorBrush()
          {
            Color = Colors.Blue,
            Opacity = theChart.GridOpacity*1.5
          },
          StrokeThickness = 3.0,
          X1 = aRect.Left,
          X2 = aRect.Right
        };
        if (isTimeSpaning)
        {
          baseLine.Stroke = theChart.TimeSharingGridBrush.Clone();
          baseLine.Stroke.Opacity = theChart.GridOpacity*1.5;
        }
        // The cast holds because _isPercentChange is true only for a ValueScalerArithmetic; the
        // baseline gets the same half-pixel snapping as the grid lines.
        double baselineY = Math.Round(CurrentValueScaler.ScaledY(((ValueScalerArithmetic)CurrentValueScaler).GetPercentBaseline(), aRect)) + 0.5;
        baseLine.Y1 = baselineY;
        baseLine.Y2 = baselineY;
        removeItems.Add(baseLine);
      }
      item.Data = geometryGroup;

      return removeItems;
    }

    /// <summary>
    /// Returns null until the chart has data points. Time-sharing panes always get eight equal
    /// intervals whatever the mode, and any paint mode not listed yields an empty list.
    /// </summary>
    internal List<ValueScaleDisplay_Y> GetYList(float height, IValueScaler ValScale, bool isTimeSpaning)
    {
      if ((this._chart == null) || (this._chart.DataSet == null) || (this._chart.DataSet.DataPoints == null) || !this._chart.DataSet.DataPoints.Any())
      {
          return null;
      }
      if (isTimeSpaning)
      {
          var values = this.GetTimeSpaningScaleValues(height, ValScale);
        return values;
      }
      switch (this.TextMode)
      {
        case ValueScaleDisplay.ValueScalePaintMode.AutoScale:
          return this.GetAAutoScaleValues(height, ValScale);

        case ValueScaleDisplay.ValueScalePaintMode.AutoDivisor:
          return this.GetAutoDivisorValues(height, ValScale);

        case ValueScaleDisplay.ValueScalePaintMode.AutoPercentScale:
          return this.GetAutoPercentScaleValues(height, ValScale);

        case ValueScaleDisplay.ValueScalePaintMode.Divisor:
          return this.GetDivisorValues(height, ValScale);

        case ValueScaleDisplay.ValueScalePaintMode.FixedPercent:
          return this.GetFixedPercentValues(height, ValScale);

        case ValueScaleDisplay.ValueScalePaintMode.LineCount:
          return this.GetLineCountValues(height, ValScale);
      }
      return new List<ValueScaleDisplay_Y>();
    }

    /// <summary>
    /// Builds the boxed label for the value at valY, using the same 0.6 font-size offset as tick
    /// labels. Colours follow IsDarkBackground and overwrite the initialiser's, and the method
    /// needs the chart to be set.
    /// </summary>
    private Border BuildDisplayBorder(float valY, float txtVal)
    {
      Border border = new Border
      {
        BorderThickness = new Thickness(1.0),
        CornerRadius = new CornerRadius(3.0),
        Padding = new Thickness(1.0, 0.0, 1.0, 1.0),
        BorderBrush = new SolidColorBrush(Colors.White),
        Background = new SolidColorBrush(Colors.Black)
      };
      border.SetValue(Canvas.LeftProperty, (double)3.0);
      border.SetValue(Canvas.TopProperty, (double)(valY - (this.FontSize() * 0.6)));
      TextBlock text = new TextBlock
      {
        Text = this.ConvertToString(txtVal),
        FontSize = this.FontSize(),
        FontFamily = new FontFamily("Verdana"),
        Foreground = new SolidColorBrush(Colors.White)
      };
      TextBlock textBlock = text;
      if (this._chart.IsDarkBackground)
      {
        textBlock.Foreground = new SolidColorBrush(Colors.White);
        border.BorderBrush = new SolidColorBrush(Colors.White);
        border.Background = new SolidColorBrush(Colors.Black);
      }
      else
      {
        textBlock.Foreground = new SolidColorBrush(Colors.Black);
        border.BorderBrush = new SolidColorBrush(Colors.Black);
        border.Background = new SolidColorBrush(Colors.White);
      }
      border.Child = textBlock;
      return border;
    }

    /// <summary>
    /// Percent mode prints two decimals and a sign, e.g. 3.456 becomes "3.46%"; otherwise the
    /// number is formatted with the configured significant digits and the abbreviation flag.
    /// </summary>
    private string ConvertToString(float aVal)
    {
      if (this._isPercentChange)
      {
        return Strings.Format(aVal, "0.00") + "%";
      }
      return TextFormatting.FormatNumber(aVal, this.mFormatSigDigits, this._allowAbbreviate).ToString();
    }

    /// <summary>
    /// Nine ticks at fractions 0, 0.125, …, 1. The relative step divides by the bottom value, so a
    /// bottom of 0 gives infinity or NaN rather than an exception.
    /// </summary>
    private List<ValueScaleDisplay_Y> GetTimeSpaningScaleValues(float height, IValueScaler valScale)
    {
      List<ValueScaleDisplay_Y> directValues = new List<ValueScaleDisplay_Y>();
      try
      {
        int gridCount = 8;
        for (int i = 0; i <= gridCount; i = checked(i + 1))
        {
          ValueScaleDisplay_Y item = new ValueScaleDisplay_Y();
          item.Value = (float)((double)i / (double)gridCount);
          item.SetText(valScale.ValueFromPercentDisplay(item.Value), this);
          directValues.Add(item);
        }
        this._curNet = valScale.ValueFromPercentDisplay((float)(1.0 / ((double)gridCount))) - valScale.ValueFromPercentDisplay(0f);
        this._curPercent = (valScale.ValueFromPercentDisplay((float)(1.0 / ((double)gridCount))) - valScale.ValueFromPercentDisplay(0f)) / valScale.ValueFromPercentDisplay(0f);
      }
      catch (Exception ex)
      {
        ProjectData.SetProjectError(ex);
        ProjectData.ClearProjectError();
      }
      return directValues;
    }

    private List<ValueScaleDisplay_Y> GetAAutoScaleValues(float height, IValueScaler valScale)
    {
      List<ValueScaleDisplay_Y> directValues = new List<ValueScaleDisplay_Y>();
      try
      {
        // Rows are 1.1 × 1.1 font sizes tall: at 12 pt a 400 px height gives 400 / 14.52 ≈ 27.5,
        // rounded to 28 intervals and 29 ticks. If this rounds to 0, the single tick is 0/0 = NaN,
        // which callers skip.
        int count = checked((int)Math.Round((double)(height / (GetFontSizeLength() * 1.1))));
        for (int i = 0; i <= count; i = checked(i + 1))
        {
          ValueScaleDisplay_Y item = new ValueScaleDisplay_Y();
          item.Value = (float)((double)i / (double)count);
          item.SetText(valScale.ValueFromPercentDisplay(item.Value), this);
          directValues.Add(item);
        }
        this._curNet = valScale.ValueFromPercentDisplay((float)(1.0 / ((double)count))) - valScale.ValueFromPercentDisplay(0f);
        this._curPercent = (valScale.ValueFromPercentDisplay((float)(1.0 / ((double)count))) - valScale.ValueFromPercentDisplay(0f)) / valScale.ValueFromPercentDisplay(0f);
      }
      catch (Exception ex)
      {
        ProjectData.SetProjectError(ex);
        ProjectData.ClearProjectError();
      }
      return directValues;
    }

    /// <summary>
    /// Finds the smallest divisor whose first step below the top spans at least a text row plus 4
    /// px (17 px at 12 pt). That step is kept, and the divisor index is recorded only when one step
    /// above the bottom covers more than a quarter of the height. When no divisor fits, a step of
    /// 10000 is used.
    /// </summary>
    private List<ValueScaleDisplay_Y> GetAutoDivisorValues(float height, IValueScaler ValScale)
    {
      List<ValueScaleDisplay_Y> directValues = new List<ValueScaleDisplay_Y>();
      try
      {
        float maxValue = ValScale.ValueFromPercentDisplay(1f);
        float yVal = ValScale.ValueFromPercentDisplay(0f);
        if (ValScale.Inverse)
        {
          maxValue = ValScale.ValueFromPercentDisplay(0f);
          yVal = ValScale.ValueFromPercentDisplay(1f);
        }
        if (float.IsInfinity(maxValue) || float.IsNaN(maxValue))
        {
          return directValues;
        }
        int pixels = 0;
        int divisorIndex = 0;
        int i = 0;
        bool fits = false;
        float step = 0f;
        pixels = checked((int)Math.Round((double)(this.GetFontSizeLength() + 4f)));
        divisorIndex = -1;
        int lastIndex = checked(this.mDivisors.Count - 1);
        for (i = 0; i <= lastIndex; i = checked(i + 1))
        {
          float testValue = maxValue - this.mDivisors[i];
          if (ValScale.Inverse)
          {
            fits = (Math.Abs((float)(0f - ValScale.PercentFromValueDisplay(testValue))) * height) >= pixels;
            if (fits)
            {
              step = this.mDivisors[i];
              fits = Math.Abs((float)(1f - ((float)ValScale.PercentFromValueDisplay(yVal + step)))) > 0.25f;
              if (fits)
              {
                divisorIndex = i;
              }
              break;
            }
          }
          else
          {
            fits = (Math.Abs((float)(1f - ValScale.PercentFromValueDisplay(testValue))) * height) >= pixels;
            if (fits)
            {
              step = this.mDivisors[i];
              fits = Math.Abs((float)(0f - ((float)ValScale.PercentFromValueDisplay(yVal + step)))) > 0.25f;
              if (fits)
              {
                divisorIndex = i;
              }
              break;
            }
          }
        }
        if (step == 0f)
        {
          step = 10000f;
        }
        int iterations = 0;
        // Starts one step above the top rounded to the step: top 103.7 with step 5 gives
        // round(20.74) = 21, then 22 × 5 = 110; values above fraction 1 are skipped.
        maxValue = checked((int)Math.Round((double)(maxValue / step)));
        maxValue += 1f;
        maxValue *= step;
        while (true)
        {
          float percentVal = ValScale.PercentFromValueDisplay(maxValue);
          fits = (percentVal <= 1f) && (percentVal >= 0f);
          if (fits)
          {
            ValueScaleDisplay_Y item = new ValueScaleDisplay_Y();
            item.Value = percentVal;
            item.SetText(maxValue, this);

            directValues.Add(item);
          }
          // With a recorded index, once a step spans at least 1.5 rows the loop moves to smaller
          // divisors while each still spans a full row, making the spacing finer.
          if (divisorIndex > 0)
          {
            double stepPercent = Math.Abs((float)(ValScale.PercentFromValueDisplay(maxValue - step) - ValScale.PercentFromValueDisplay(maxValue)));
            fits = (stepPercent * height) >= (pixels * 1.5);
            if (fits)
            {
              while ((divisorIndex > 0) && (Math.Abs((float)(ValScale.PercentFromValueDisplay(maxValue - this.mDivisors[checked(divisorIndex - 1)]) - ValScale.PercentFromValueDisplay(maxValue))) * height) >= pixels)
              {
                divisorIndex = checked(divisorIndex - 1);
                step = this.mDivisors[divisorIndex];
              }
            }
          }
          maxValue -= step;
          iterations = checked(iterations + 1);
          // A normal scale stops once a tick falls below the bottom (fraction under 0); an inverse
          // scale continues while the fraction is at most 100. Both are capped at 1000 iterations.
          if (
              (!ValScale.Inverse && (percentVal >= 0f)
             ||
               (ValScale.Inverse && (percentVal <= 100f)))
             &&
               (iterations < 1000))
            continue;
          break;
        }
        this._curNet = step;

      }
      catch (Exception ex)
      {
        ProjectData.SetProjectError(ex);
        ProjectData.ClearProjectError();
      }
      return directValues;
    }

    private List<ValueScaleDisplay_Y> GetAutoPercentScaleValues(float height, IValueScaler ValScale)
    {
      List<ValueScaleDisplay_Y> directValues = new List<ValueScaleDisplay_Y>();
      try
      {
        int iterations = 0;
        float value = ValScale.ValueFromPercentDisplay(1f);
        float yVal = ValScale.ValueFromPercentDisplay(0f);
        if (ValScale.Inverse)
        {
          value = ValScale.ValueFromPercentDisplay(0f);
          yVal = ValScale.ValueFromPercentDisplay(1f);
        }
        if (float.IsInfinity(value) || float.IsNaN(value))
        {
          return directValues;
        }
        if (float.IsInfinity(yVal) || float.IsNaN(yVal))
        {
          return directValues;
        }
        // The first estimate is the relative step of evenly spaced rows: top 110, bottom 100 and
        // 10 rows give step 1, so 101/100 − 1 = 0.01.
        int count = checked((int)Math.Round((double)(height / (this.GetFontSizeLength() * 1.1))));
        this._curPercent = (value - yVal) / count;
        this._curPercent = (yVal + this._curPercent) / yVal;
        this._curPercent--;
        int pixels = checked((int)Math.Round((double)(this.GetFontSizeLength() + 4f)));
        int firstIndex = 0;
        int lastIndex = checked(this.mDivisors.Count - 1);
        // Replaces the estimate with the first divisor, read as a rate, whose division of the top
        // value moves at least one row plus 4 px.
        for (int i = firstIndex; i <= lastIndex; i = checked(i + 1))
        {
          float divisor = this.mDivisors[i];
          float testValue = value * (1f / (1f + divisor));
          if (ValScale.Inverse)
          {
            if ((Math.Abs((float)(0f - ValScale.PercentFromValueDisplay(testValue))) * height) >= pixels)
            {
              this._curPercent = divisor;
              break;
            }
          }
          else if ((Math.Abs((float)(1f - ValScale.PercentFromValueDisplay(testValue))) * height) >= pixels)
          {
            this._curPercent = divisor;
            break;
          }
        }
        // Stays negative only when no divisor fits and the estimate is negative, e.g. a bottom
        // value below zero.
        if (this._curPercent < 0f)
        {
          return directValues;
        }
        if (ValScale.Inverse)
        {
          value = yVal;
        }
        float percentVal = 0f;
        // Geometric ticks: a normal scale divides from the top each time (110, 108.91, 107.83 at
        // 1%), and an inverse scale multiplies starting from the value at fraction 1. The loop
        // ends below fraction 0 or after 1000 passes.
        do
        {
          percentVal = ValScale.PercentFromValueDisplay(value);
          if ((percentVal <= 1f) && (percentVal >= 0f))
          {
            ValueScaleDisplay_Y item = new ValueScaleDisplay_Y();
            item.Value = percentVal;
            item.SetText(value, this);

            directValues.Add(item);
          }
          if (ValScale.Inverse)
          {
            value *= (1f + this._curPercent);
          }
          else
          {
            value /= (1f + this._curPercent);
          }
          iterations = checked(iterations + 1);
        }
        while ((percentVal >= 0f) && (iterations < 1000));
      }
      catch (Exception ex)
      {
        ProjectData.SetProjectError(ex);
        ProjectData.ClearProjectError();
      }
      return directValues;
    }

    private List<ValueScaleDisplay_Y> GetDivisorValues(float height, IValueScaler ValScale)
    {
      List<ValueScaleDisplay_Y> directValues = new List<ValueScaleDisplay_Y>();
      try
      {
        int iterations = 0;
        float yVal = ValScale.ValueFromPercentDisplay(1f);
        if (ValScale.Inverse)
        {
          yVal = ValScale.ValueFromPercentDisplay(0f);
        }
        if (float.IsInfinity(yVal) || float.IsNaN(yVal))
        {
          return directValues;
        }
        if (this._divisor == 0f)
        {
          return directValues;
        }
        // Same snapping as the auto-divisor path: top 47.3 with divisor 5 gives round(9.46) = 9,
        // then 10 × 5 = 50, followed by 45, 40 and so on.
        yVal = checked((int)Math.Round((double)(yVal / this._divisor)));
        yVal += 1f;
        yVal *= this._divisor;

        while (true)
        {
          float percentVal = ValScale.PercentFromValueDisplay(yVal);
          bool inRange = (percentVal <= 1f) && (percentVal >= 0f);
          if (inRange)
          {
            ValueScaleDisplay_Y item = new ValueScaleDisplay_Y();
            item.Value = percentVal;
            item.SetText(yVal, this);

            directValues.Add(item);
          }
          yVal -= this._divisor;
          iterations = checked(iterations + 1);
          if (
              (!ValScale.Inverse && (percentVal >= 0f)
             ||
               (ValScale.Inverse && (percentVal <= 100f)))
             &&
               (iterations < 1000))
            continue;
          break;
        }
        this._curNet = this._divisor;

      }
      catch (Exception ex)
      {
        ProjectData.SetProjectError(ex);
        ProjectData.ClearProjectError();
      }
      return directValues;
    }

    /// <summary>
    /// Starts at the top value itself without snapping and divides by 1 + FixedPercent/100 each
    /// time: at 1% from 200 the ticks are 200, 198.02, 196.06. The iteration cap bounds the loop.
    /// </summary>
    private List<ValueScaleDisplay_Y> GetFixedPercentValues(float height, IValueScaler ValScale)
    {
      List<ValueScaleDisplay_Y> directValues = new List<ValueScaleDisplay_Y>();
      try
      {
        int iterations = 0;
        float yVal = ValScale.ValueFromPercentDisplay(1f);
        if (ValScale.Inverse)
        {
          yVal = ValScale.ValueFromPercentDisplay(0f);
        }
        this._curPercent = this._fixedPercent / 100f;

        while (true)
        {
          float percentVal = ValScale.PercentFromValueDisplay(yVal);
          bool inRange = (percentVal <= 1f) && (percentVal >= 0f);
          if (inRange)
          {
            ValueScaleDisplay_Y item = new ValueScaleDisplay_Y();
            item.Value = percentVal;
            item.SetText(yVal, this);

            directValues.Add(item);
          }
          yVal /= 1f + (this._fixedPercent / 100f);
          iterations = checked(iterations + 1);
          if (
              (!ValScale.Inverse && (percentVal >= 0f)
             ||
               (ValScale.Inverse && (percentVal <= 100f)))
             &&
               (iterations < 1000))
            continue;
          break;
        }
      }
      catch (Exception ex)
      {
        ProjectData.SetProjectError(ex);
        ProjectData.ClearProjectError();
      }
      return directValues;
    }

    /// <summary>
    /// Row height used for tick spacing, 1.1 font sizes (13.2 at 12 pt).
    /// </summary>
    private float GetFontSizeLength()
    {
        return (float)(this.FontSize() * 1.1);
    }

    private List<ValueScaleDisplay_Y> GetLineCountValues(float height, IValueScaler ValScale)
    {
      List<ValueScaleDisplay_Y> directValues = new List<ValueScaleDisplay_Y>();
      try
      {
        // LineCount 1 gives zero intervals and one NaN tick that callers skip; LineCount 0 or less
        // gives no ticks.
        int intervals = checked(this.LineCount - 1);
        int first = 0;
        int last = intervals;
        for (int i = first; i <= last; i = checked(i + 1))
        {
          ValueScaleDisplay_Y item = new ValueScaleDisplay_Y();
          item.Value = (float)((double)i / (double)intervals);
          item.SetText(ValScale.ValueFromPercentDisplay(item.Value), this);

          directValues.Add(item);
        }
        this._curNet = ValScale.ValueFromPercentDisplay((float)(1.0 / ((double)intervals))) - ValScale.ValueFromPercentDisplay(0f);
        this._curPercent = (ValScale.ValueFromPercentDisplay((float)(1.0 / ((double)intervals))) - ValScale.ValueFromPercentDisplay(0f)) / ValScale.ValueFromPercentDisplay(0f);
      }
      catch (Exception ex)
      {
        ProjectData.SetProjectError(ex);
        ProjectData.ClearProjectError();
      }
      return directValues;
    }

    private void InitializeDivisors()
    {
      this.mDivisors.Add(0.00001f);
      this.mDivisors.Add(0.00005f);
      this.mDivisors.Add(0.0001f);
      this.mDivisors.Add(0.0005f);
      this.mDivisors.Add(0.001f);
      this.mDivisors.Add(0.005f);
      this.mDivisors.Add(0.01f);
      this.mDivisors.Add(0.02f);
      this.mDivisors.Add(0.03f);
      this.mDivisors.Add(0.04f);
      this.mDivisors.Add(0.05f);
      this.mDivisors.Add(0.1f);
      this.mDivisors.Add(0.25f);
      this.mDivisors.Add(0.3f);
      this.mDivisors.Add(0.4f);
      this.mDivisors.Add(0.5f);
      this.mDivisors.Add(0.6f);
      this.mDivisors.Add(0.7f);
      this.mDivisors.Add(0.8f);
      this.mDivisors.Add(0.9f);
      this.mDivisors.Add(1f);
      this.mDivisors.Add(1.5f);
      this.mDivisors.Add(2f);
      this.mDivisors.Add(2.5f);
      this.mDivisors.Add(3f);
      this.mDivisors.Add(4f);
      this.mDivisors.Add(5f);
      this.mDivisors.Add(6f);
      this.mDivisors.Add(7f);
      this.mDivisors.Add(8f);
      this.mDivisors.Add(9f);
      this.mDivisors.Add(10f);
      this.mDivisors.Add(20f);
      this.mDivisors.Add(25f);
      this.mDivisors.Add(50f);
      this.mDivisors.Add(100f);
      this.mDivisors.Add(250f);
      this.mDivisors.Add(500f);
      this.mDivisors.Add(1000f);
      this.mDivisors.Add(2500f);
      this.mDivisors.Add(5000f);
      this.mDivisors.Add(10000f);
      this.mDivisors.Add(25000f);
      this.mDivisors.Add(50000f);
      this.mDivisors.Add(100000f);
      this.mDivisors.Add(250000f);
      this.mDivisors.Add(500000f);
      this.mDivisors.Add(1000000f);
      this.mDivisors.Add(2500000f);
      this.mDivisors.Add(5000000f);
      this.mDivisors.Add(10000000f);
      this.mDivisors.Add(25000000f);
      this.mDivisors.Add(50000000f);
      this.mDivisors.Add(100000000f);
      this.mDivisors.Add(250000000f);
      this.mDivisors.Add(500000000f);
      this.mDivisors.Add(1000000000f);
      this.mDivisors.Add(2500000000f);
      this.mDivisors.Add(5000000000f);
      this.mDivisors.Add(10000000000f);
      this.mDivisors.Add(25000000000f);
      this.mDivisors.Add(50000000000f);
      this.mDivisors.Add(100000000000f);
      this.mDivisors.Add(250000000000f);
      this.mDivisors.Add(500000000000f);
      this.mDivisors.Add(1000000000000f);
      this.mDivisors.Add(2500000000000f);
      this.mDivisors.Add(5000000000000f);
      this.mDivisors.Add(10000000000000f);
      this.mDivisors.Add(25000000000000f);
      this.mDivisors.Add(50000000000000f);
    }

    /// <summary>
    /// True only for an arithmetic scaler in percent-from-beginning mode that also shows its scale
    /// as percent.
    /// </summary>
    private bool IsPChangeFromBeginning()
    {
      IValueScaler valueScaler = this.CurrentValueScaler;
      if (valueScaler == null)
      {
        return false;
      }
      if ((valueScaler is ValueScalerArithmetic) &&
          ((ValueScalerArithmetic)valueScaler).IsPChangeFromBeginning())
      {
        return ((ValueScalerArithmetic)valueScaler).ShowScaleAsPercent;
      }
      return false;
    }

    private void RefreshChart()
    {
      if (this._chart != null)
      {
        this._chart.Refresh(false);
      }
    }

    private bool ShowPercentScale()
    {
      ValueScalerArithmetic arithmetic = this.CurrentValueScaler as ValueScalerArithmetic;
      if (arithmetic == null)
      {
        return false;
      }
      return arithmetic.ShowScaleAsPercent;
    }

    /// <summary>
    /// Rewrites each tick's text as percent change from the baseline, e.g. baseline 50 and text
    /// "55" give 10, and keeps the fraction. New items are returned and the input list is left
    /// unchanged. Any failure, such as text float.Parse cannot read, returns the input list; a zero
    /// baseline yields infinity instead of an exception.
    /// </summary>
    private List<ValueScaleDisplay_Y> UpdateYList(List<ValueScaleDisplay_Y> ylist)
    {
      try
      {
        if (!this.CurrentValueScaler.ShowScaleAsPercent)
        {
          return ylist;
        }
        List<ValueScaleDisplay_Y> source = new List<ValueScaleDisplay_Y>();
        float percentBaseline = this.CurrentValueScaler.GetPercentBaseline();
        foreach (ValueScaleDisplay_Y yItem in ylist)
        {
          float value = float.Parse(yItem.Text);
          source.Add(new ValueScaleDisplay_Y
          {
            Text = ConvertToString(((value - percentBaseline) / percentBaseline) * 100f),
            Value = yItem.Value
          });
        }
        return source;
      }
      catch
      {
        return ylist;
      }
    }

    /// <summary>
    /// Keeps the label canvas the same size as this control so label coordinates share its space.
    /// </summary>
    private void ValueScaleDisplay_SizeChanged(object sender, SizeChangedEventArgs e)
    {
      this._yCanvas.Width = ActualWidth;
      this._yCanvas.Height = ActualHeight;
    }

    /// <summary>
    /// One tick: Value is its fraction of the pane height, or NaN for a tick callers skip, and Text
    /// is its label.
    /// </summary>
    internal class ValueScaleDisplay_Y
    {
      public string Text { get; set; }
      public float Value { get; set; }

      /// <summary>
      /// Formats through the owning display, so the text follows its percent and abbreviation
      /// settings at the moment of the call.
      /// </summary>
      internal void SetText(float aVal, ValueScaleDisplay aValScaleDisp)
      {
        Text = aValScaleDisp.ConvertToString(aVal);
      }
    }
  }
}
