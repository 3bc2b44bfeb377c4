/*
 * Draws Fibonacci time zones: a main line between the two anchors plus dashed vertical lines
 * across the rectangle. The vertical lines are labeled 0 at the first anchor, 1 at the second,
 * then placed at Fibonacci multiples of the horizontal distance between the anchors.
 * GetDrawingPlots makes a new canvas on every call, keeps the main line, and calls
 * MoveDrawingToNewLocations, which empties the canvas and adds every vertical line and label
 * again.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ZalriLia.Chart.Infrastructure.Helpers;
using ZalriLia.Chart.WPF.Controls.Drawing;
using ZalriLia.Chart.WPF.Helpers;
using ZalriLia.Chart.WPF.Primitives.Interfaces;

namespace ZalriLia.Chart.WPF.Primitives.Drawing;

public class DrawingFibTimeZones : Drawing2PointBase
{
    /// <summary>
    /// Holds all vertical lines and labels; it is replaced on every GetDrawingPlots call.
    /// </summary>
    private Canvas _canvas;
    private ExtendableLine _extendableLine;

    public DrawingFibTimeZones()
    {
    }

    public override string RootName =>
        // Name must match old names of drawings.
        "DrawFibTimeZone";

    public override string Abbreviation()
    {
        return LanguageManager.FindResource("DrawingTool_Abbreviation_FibTimeZones");
    }

    public override IDrawingTool Clone()
    {
        var dtFibTimeZones = new DrawingFibTimeZones();
        dtFibTimeZones.mColor = Colors.White;
        return dtFibTimeZones;
    }

    public override string Description()
    {
        return MenuDescription();
    }


    public override ImageSource Icon()
    {
        return ImageHelper.GetImage("FibTime.png");
    }

    public override string MenuDescription()
    {
        return LanguageManager.FindResource("DrawingTool_Edit_Description_FibTimeZones");
    }

    public override Data.EnumTypes.DrawingToolType ToolType()
    {
        return Data.EnumTypes.DrawingToolType.FibTime;
    }

    protected override bool CanExtendLeft()
    {
        return true;
    }

    protected override bool CanExtendRight()
    {
        return true;
    }

    protected override void ColorChanged()
    {
        // Only the main line is restyled here; canvas lines and labels pick up mColor when they
        // are next rebuilt.
        if (_extendableLine != null)
        {
            _extendableLine.Stroke = new SolidColorBrush(mColor);
            _extendableLine.ExtensionStroke = new SolidColorBrush(mExtensionColor);
        }
    }

    protected override List<FrameworkElement> GetDrawingPlots(Chart owner, ScaleLayer aScale, Rect aRect)
    {
        var dataPlots = new List<FrameworkElement>();

        _canvas = new Canvas();

        // Initialize main line if needed
        if (_extendableLine == null)
        {
            _extendableLine = new ExtendableLine(this, owner)
            {
                Stroke = new SolidColorBrush(mColor),
                ExtensionStroke = new SolidColorBrush(mExtensionColor),
                StrokeThickness = 1.4
            };
        }

        MoveDrawingToNewLocations(aRect);

        dataPlots.Add(_canvas);
        dataPlots.Add(_extendableLine);

        return dataPlots;
    }

    protected override void MoveDrawingToNewLocations(Rect aRect)
    {
        // Clear out the old stuff first
        _canvas.Children.Clear();

        if (_extendableLine != null)
        {
            _extendableLine.SetPosition(mDrawP1, mDrawP2, ExtendLeft, ExtendRight, aRect);
        }

        var p1 = new Point((int)Math.Round(mDrawP1.X), (int)Math.Round(mDrawP1.Y));
        var p2 = new Point((int)Math.Round(mDrawP2.X), (int)Math.Round(mDrawP2.Y));

        _canvas.Children.Add(CreateLine(p1.X, aRect.Top, p1.X, aRect.Bottom));
        _canvas.Children.Add(CreateTextBlock("0", p1.X, aRect.Top));
        _canvas.Children.Add(CreateLine(p2.X, aRect.Top, p2.X, aRect.Bottom));
        _canvas.Children.Add(CreateTextBlock("1", p2.X, aRect.Top));

        // Pixel distance between the anchors. It is zero or negative when P2 is not right of P1,
        // and then only the 0 and 1 lines are drawn.
        int xxx = (int)Math.Round(p2.X - p1.X);
        // A and B step through the Fibonacci sequence starting at 2: after each line B becomes A +
        // B and A takes the old B, giving 2, 3, 5, 8, 13.
        var A = 1;
        var B = 2;
        var cnt = 0;
        float tDiff = 0;
        while (xxx > 0 && cnt < 1000 && tDiff <= 1)
        {
            // With P1 at X 100 and P2 at X 120 the distance is 20, so lines fall at 140, 160, 200,
            // 260, 360 and so on.
            int x = (int)Math.Round(p1.X + B * xxx);
            // The method returns at the first line that would reach or pass the rectangle's right
            // edge.
            if (x >= aRect.Right)
            {
                return;
            }

            _canvas.Children.Add(CreateLine(x, aRect.Top, x, aRect.Bottom));
            _canvas.Children.Add(CreateTextBlock(B.ToString(), x, aRect.Top));

            var AA = B;
            // checked makes an overflow of the sequence throw OverflowException instead of
            // wrapping.
            B = checked(B + A);
            A = AA;
        }
    }

    private System.Windows.Shapes.Line CreateLine(double x1, double y1, double x2, double y2)
    {
        return CreateLine(new Point(x1, y1), new Point(x2, y2));
    }

    private System.Windows.Shapes.Line CreateLine(Point p1, Point p2)
    {
        // Each line takes the current color and a 6 on, 4 off dash, and ignores hit testing so
        // clicks pass through to the chart.
        return new System.Windows.Shapes.Line
        {
            X1 = p1.X,
            Y1 = p1.Y,
            X2 = p2.X,
            Y2 = p2.Y,
            Stroke = new SolidColorBrush(mColor),
            StrokeThickness = 1d,
            StrokeDashArray = new DoubleCollection { 6, 4 },
            IsHitTestVisible = false
        };
    }

    private TextBlock CreateTextBlock(string txt, double aX, double aY)
    {
        // The 2-unit left and top margin offsets each label from its line and from the rectangle
        // top.
        var t = new TextBlock
        {
            Text = txt,
            Foreground = new SolidColorBrush(mColor),
            Margin = new Thickness(2d, 2d, 0d, 0d),
            IsHitTestVisible = false
        };

        t.SetValue(Canvas.LeftProperty, aX);
        t.SetValue(Canvas.TopProperty, aY);

        return t;
    }
}
