/*
 * Draws a Fibonacci fan. The fan is a main line between the two anchor points plus one ray for
 * each enabled Fibonacci level. Each ray starts at the main line's start and passes through that
 * level's price at the second anchor's X, then runs to the edge of the drawing rectangle.
 * GetDrawingPlots builds the WPF shapes and then calls MoveDrawingToNewLocations, which clears and
 * recomputes every ray from the anchors, the level values and the last scale, so it needs the fan
 * geometry to exist already. ColorChanged restyles only the shapes already built.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Infrastructure.Helpers;
using ZalriLia.Chart.WPF.Controls.Drawing;
using ZalriLia.Chart.WPF.Helpers;
using ZalriLia.Chart.WPF.Primitives.Interfaces;

namespace ZalriLia.Chart.WPF.Primitives.Drawing;

public class DrawingFibFan : DrawingFibBase
{
    /// <summary>
    /// Created on the first GetDrawingPlots call and reused afterwards, unlike the fan path, which
    /// is rebuilt on every call.
    /// </summary>
    private ExtendableLine _mainLine;
    private System.Windows.Shapes.Path _fanPath;
    private PathGeometry _fanGeometry;

    public DrawingFibFan()
    {
        TurnOnForArc();
    }

    public override DrawingToolType ToolType()
    {
        return DrawingToolType.FibFan;
    }

    public override IDrawingTool Clone()
    {
        // Returns a fresh fan colored white; this instance's points and levels are not set on the
        // new tool here.
        var newTool = new DrawingFibFan { Color = Colors.White };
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
            _mainLine.ExtensionStroke = new SolidColorBrush(this.mColor);
            _mainLine.StrokeThickness = 1.4;
            // The 10 on, 10 off dash pattern applies only to the extension part of the main line.
            var dashes = new DoubleCollection();
            dashes.Add(10);
            dashes.Add(10);
            _mainLine.SetExtensionStrokeDash(dashes);
        }

        // Initialize fan lines
        _fanPath = new System.Windows.Shapes.Path();
        _fanPath.Stroke = new SolidColorBrush(this.mColor);
        _fanPath.StrokeThickness = 1.4;
        _fanGeometry = new PathGeometry();
        _fanPath.Data = _fanGeometry;
        _fanPath.IsHitTestVisible = false;

        // Must run after _fanGeometry is assigned, because it clears and refills that geometry.
        MoveDrawingToNewLocations(aRect);

        dataPlots.Add(_fanPath);
        dataPlots.Add(_mainLine);

        return dataPlots;
    }

    public override string RootName =>
        // Name must match old names of drawings.
        "drawFIBFAN";

    public override string MenuDescription()
    {
        return LanguageManager.FindResource("DrawingTool_Abbreviation_FibonacciFan");
    }

    public override string Abbreviation()
    {
        return "Fib Fan";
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
            // The extension shares the main stroke's brush, so both always show the tool color.
            _mainLine.ExtensionStroke = _mainLine.Stroke;
        }

        if (_fanPath != null)
        {
            _fanPath.Stroke = new SolidColorBrush(this.mColor);
        }
    }

    protected override void MoveDrawingToNewLocations(Rect aRect)
    {
        // Without a scaler, prices cannot be mapped to Y, so the existing rays are left as they
        // were.
        if (mLastScale == null || mLastScale.GetmScaler() == null)
        {
            return;
        }

        _fanGeometry.Figures.Clear();

        // The anchors are rounded to whole pixels; these values drive the same-X test and the ray
        // direction.
        var p1 = new Point((int)Math.Round(mDrawP1.X), (int)Math.Round(mDrawP1.Y));
        var p2 = new Point((int)Math.Round(mDrawP2.X), (int)Math.Round(mDrawP2.Y));

        // Main line
        if (_mainLine != null)
        {
            // The main line extends only on the side beyond the second point: left when P1 is
            // right of P2, right when P1 is left of P2, and not at all when both share an X.
            _mainLine.SetPosition(mDrawP1, mDrawP2, mDrawP1.X > mDrawP2.X, mDrawP1.X < mDrawP2.X, aRect);
        }

        // When both anchors share an X there is no slope, so no rays are drawn.
        if (p1.X != p2.X)
        {
            var priceRange = P1Val - P2Val;
            p1.X = _mainLine.lineMain.X1;

            foreach (var fl in FibLevels)
            {
                if (fl.IsOn)
                {
                    // The level price is measured from P2 toward P1. With P1Val 110, P2Val 100 and
                    // a 61.8 level, 10 * 61.8 / 100 + 100 gives 106.18, which is then turned into
                    // a scale percentage and a Y inside aRect.
                    var levelPrice = priceRange * fl.Value / 100f;
                    levelPrice += P2Val;
                    levelPrice = mLastScale.GetmScaler().PercentFromValue(levelPrice);
                    var y = mLastScale.GetmScaler().YFromPercent(levelPrice, aRect);

                    var p3 = new Point(p2.X, y);
                    var fibFanSlope = GeometryHelper.LineSlope(ref p1, ref p3);
                    float p2X;
                    // The ray runs toward the rectangle's side edge on the same side as P2.
                    p2X = p2.X > p1.X ? (float)aRect.Right : (float)aRect.Left;

                    var p4 = new Point((int)Math.Round(p2X), GeometryHelper.YFromLine(p1, fibFanSlope, p2X));
                    // If the ray leaves through the top or bottom before reaching the side edge,
                    // its end point moves to where it crosses that edge, with X solved from the
                    // slope.
                    if (p4.Y < aRect.Top)
                    {
                        p4 = new Point(GeometryHelper.XFromLine(p1, fibFanSlope, aRect.Top), aRect.Top);
                    }

                    if (p4.Y > aRect.Bottom)
                    {
                        p4 = new Point(GeometryHelper.XFromLine(p1, fibFanSlope, aRect.Bottom), aRect.Bottom);
                    }

                    if (p4.X < aRect.Left)
                    {
                        p4 = new Point(aRect.Left, GeometryHelper.YFromLine(p1, fibFanSlope, aRect.Left));
                    }

                    if (p4.X > aRect.Width)
                    {
                        p4 = new Point(aRect.Width, GeometryHelper.YFromLine(p1, fibFanSlope, aRect.Width));
                    }

                    AddLine(_fanGeometry, p1, p4);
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
            return ImageHelper.GetImage("FibFan.png");
        }
        catch (Exception)
        {
        }

        return null;
    }

    protected override bool CanExtendLeft()
    {
        return false;
    }

    protected override bool CanExtendRight()
    {
        return false;
    }
}
