/*
 * Draws a Fibonacci retracement: a main line between the two anchors, a thin solid base line
 * across the rectangle at the second anchor's height, dashed horizontal lines for each enabled
 * level, and optional small labels with each level's value. GetDrawingPlots creates the shapes,
 * keeping the main line and labels across calls, then calls MoveDrawingToNewLocations. That method
 * hides every label and recomputes lines and labels from the anchor prices and the last scale. The
 * ShowValues flag controls the labels, is saved to XML as a HideVals attribute and is offered as
 * an extra editor.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Linq;
using Microsoft.VisualBasic;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Infrastructure.Controls;
using ZalriLia.Chart.Infrastructure.Helpers;
using ZalriLia.Chart.Infrastructure.Utilities;
using ZalriLia.Chart.WPF.Controls.Drawing;
using ZalriLia.Chart.WPF.Helpers;
using ZalriLia.Chart.WPF.Primitives.Interfaces;

namespace ZalriLia.Chart.WPF.Primitives.Drawing;

public class DrawingFibRetracement : DrawingFibBase
{
    private ExtendableLine _mainLine;
    private System.Windows.Shapes.Line _baseLine;
    private System.Windows.Shapes.Path _levelPath;
    private PathGeometry _levelGeometry;
    /// <summary>
    /// Holds one label per Fibonacci level, created once. Labels are handed out in order to visible
    /// enabled levels, so the number shown never exceeds the level count.
    /// </summary>
    private List<TextBlock> _valueLabels;
    private bool _showValues;

    /// <summary>
    /// Setting a new value redraws at once with the last rectangle and then raises the property
    /// change; setting the same value does nothing.
    /// </summary>
    public bool ShowValues
    {
        get
        {
            return _showValues;
        }

        set
        {
            if (_showValues != value)
            {
                _showValues = value;

                MoveDrawingToNewLocations(mLastRect);
                PropertyChanged();
            }
        }
    }

    public DrawingFibRetracement()
    {
        _showValues = true;
        TurnAllOn();
    }

    public override DrawingToolType ToolType()
    {
        return DrawingToolType.FibRetr;
    }

    public override IDrawingTool Clone()
    {
        var newTool = new DrawingFibRetracement { Color = Colors.White };
        return newTool;
    }

    protected override List<FrameworkElement> GetDrawingPlots(Chart owner, ScaleLayer aScale, Rect aRect)
    {
        var dataPlots = new List<FrameworkElement>();

        // Initialize main line if needed
        if (_mainLine == null)
        {
            _mainLine = new ExtendableLine(this, owner);
            _mainLine.Stroke = new SolidColorBrush(this.mColor);
            _mainLine.StrokeThickness = 1.4;
            // Unlike the fan, the extension here uses the separate extension color.
            _mainLine.ExtensionStroke = new SolidColorBrush(this.mExtensionColor);
        }

        // Initialize text blocks for level values
        if (_valueLabels == null)
        {
            _valueLabels = new List<TextBlock>();
            var solidColorBrush = new SolidColorBrush(this.mColor);
            foreach (var fl in FibLevels)
            {
                var textBlock = new TextBlock();
                textBlock.FontSize = 8;
                // Labels start hidden; MoveDrawingToNewLocations makes visible only the ones it
                // positions.
                textBlock.Visibility = Visibility.Hidden;
                textBlock.Foreground = solidColorBrush;
                textBlock.IsHitTestVisible = false;
                _valueLabels.Add(textBlock);
            }
        }

        // Initialize lines and path
        _baseLine = new System.Windows.Shapes.Line();
        _baseLine.Stroke = new SolidColorBrush(this.mColor);
        _baseLine.StrokeThickness = 0.5;
        _baseLine.IsHitTestVisible = false;

        _levelPath = new System.Windows.Shapes.Path();
        _levelPath.Stroke = new SolidColorBrush(this.mColor);
        _levelPath.StrokeThickness = 0.5;
        _levelGeometry = new PathGeometry();
        _levelPath.Data = _levelGeometry;
        _levelPath.IsHitTestVisible = false;
        var dashes = new DoubleCollection();
        dashes.Add(10);
        dashes.Add(10);
        _levelPath.StrokeDashArray = dashes;

        MoveDrawingToNewLocations(aRect);

        foreach (var textBlock in _valueLabels)
        {
            dataPlots.Add(textBlock);
        }

        dataPlots.Add(_mainLine);
        dataPlots.Add(_baseLine);
        dataPlots.Add(_levelPath);

        return dataPlots;
    }

    public override string RootName =>
        // Name must match old names of drawings.
        "FibonacciRetracement";

    public override string MenuDescription()
    {
        return LanguageManager.FindResource("DrawingTool_Abbreviation_FibonacciRetracement");
    }

    public override string Abbreviation()
    {
        return "Fib Ret";
    }

    public override string Description()
    {
        return MenuDescription();
    }

    protected override void ColorChanged()
    {
        if (_mainLine != null)
        {
            _mainLine.Stroke = new SolidColorBrush(this.mColor);

            _mainLine.ExtensionStroke = new SolidColorBrush(this.mExtensionColor);
        }

        // Level text blocks
        if (_valueLabels != null)
        {
            var solidColorBrush = new SolidColorBrush(this.mColor);
            foreach (var textBlock in _valueLabels)
            {
                textBlock.Foreground = solidColorBrush;
            }
        }

        if (_baseLine != null)
        {
            _baseLine.Stroke = new SolidColorBrush(this.mColor);
        }

        if (_levelPath != null)
        {
            _levelPath.Stroke = new SolidColorBrush(this.mColor);
        }
    }

    protected override void MoveDrawingToNewLocations(Rect aRect)
    {
        // Text Blocks
        var textBlocks = _valueLabels.GetEnumerator();
        TextBlock textBlock;
        while (textBlocks.MoveNext())
        {
            textBlock = textBlocks.Current;
            textBlock.Visibility = Visibility.Hidden;
        }

        var textBlocksUsed = 0;

        // Other plots
        if (mLastScale == null || mLastScale.GetmScaler() == null)
        {
            return;
        }

        _levelGeometry.Figures.Clear();

        // Main line
        if (_mainLine != null)
        {
            // Unlike the fan, extension here follows the ExtendLeft and ExtendRight settings.
            _mainLine.SetPosition(mDrawP1, mDrawP2, ExtendLeft, ExtendRight, aRect);
        }


        // Base line
        if (_baseLine != null)
        {
            // The base line spans the full rectangle width at P2's Y, which is where a level of
            // value 0 maps.
            _baseLine.X1 = aRect.Left;
            _baseLine.X2 = aRect.Right;
            _baseLine.Y1 = mDrawP2.Y;
            _baseLine.Y2 = mDrawP2.Y;
        }

        var priceRange = P1Val - P2Val;
        foreach (var fl in FibLevels)
        {
            if (fl.IsOn)
            {
                // A level value v maps to P2Val + (P1Val - P2Val) * v / 100, so 0 sits at P2 and
                // 100 at P1. For example, with P1Val 50 and P2Val 40, a 38.2 level gives 43.82.
                var levelPrice = priceRange * fl.Value / 100f;
                levelPrice += P2Val;
                levelPrice = mLastScale.GetmScaler().PercentFromValue(levelPrice);
                var y = mLastScale.GetmScaler().YFromPercent(levelPrice, aRect);

                // Levels whose Y falls outside the rectangle get neither a line nor a label.
                if (y >= aRect.Top && y <= aRect.Bottom)
                {
                    var p3 = new Point(aRect.Left, y);
                    var p4 = new Point(aRect.Right, y);
                    AddLine(_levelGeometry, p3, p4);

                    if (_showValues)
                    {
                        var tb = _valueLabels[textBlocksUsed];
                        textBlocksUsed++;
                        // The value is formatted with one decimal, so 61.8 shows as 61.8 and 50 as
                        // 50.0. The label's top edge sits on the level line, 4 units in from the
                        // left.
                        tb.Text = Strings.Format(fl.Value, "0.0");
                        tb.SetValue(Canvas.LeftProperty, 4.0);
                        tb.SetValue(Canvas.TopProperty, (double)y);
                        tb.Visibility = Visibility.Visible;
                    }
                }
            }
        }
    }

    protected void AddLine(PathGeometry geom, Point p1, Point p2)
    {
        var pathFigure = new PathFigure();
        geom.Figures.Add(pathFigure);
        var lineSegment = new LineSegment();
        pathFigure.Segments.Add(lineSegment);
        pathFigure.StartPoint = p1;
        lineSegment.Point = p2;
    }

    public override ImageSource Icon()
    {
        try
        {
            return ImageHelper.GetImage("FibRet.png");
        }
        catch (Exception)
        {
        }

        return null;
    }

    protected override bool CanExtendLeft()
    {
        return true;
    }

    protected override bool CanExtendRight()
    {
        return true;
    }

    protected override void AddFromXml(XElement xml)
    {
        base.AddFromXml(xml);

        // Only the presence of HideVals matters, not its value. This sets the field directly, so
        // no redraw or change notification happens here.
        if (xml.Attribute("HideVals") != null) _showValues = false;
    }

    protected override void AddToXml(XElement xml, List<object> args)
    {
        base.AddToXml(xml, args);

        // The attribute is written only when values are hidden, so XML without it loads with
        // labels shown.
        if (!_showValues) xml.Add(new XAttribute("HideVals", 1));
    }

    public override List<ControlPair> AdditionalEditors()
    {
        var list = base.AdditionalEditors();

        var cp = new ControlPair();

        // The editor is given the property name as a string, so the string must match ShowValues.
        var chk = new BooleanEditor(this, "ShowValues", "Show Values");
        cp.ControlRight = chk;
        list.Add(cp);

        return list;
    }
}
