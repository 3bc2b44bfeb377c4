/*
 * Draws a speed-lines tool from two anchor points: a dashed main line between them plus three
 * solid lines from the first point, aimed at 1, 2/3 and 1/3 of the vertical change at the second
 * point's X and run on to the plot edge. GetDrawingPlots creates the dashed line once, rebuilds
 * the three solid lines on each call, then positions everything through MoveDrawingToNewLocations.
 * ColorChanged repaints whatever has been created so far.
 */
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.WPF.Controls.Drawing;
using ZalriLia.Chart.WPF.Primitives.Interfaces;
using ZalriLia.Chart.WPF.Helpers;
using System.Windows.Media;
using ZalriLia.Chart.Infrastructure.Helpers;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml.Linq;
using System.Windows.Shapes;

namespace ZalriLia.Chart.WPF.Primitives.Drawing
{
    public class DrawingSpeedLines : Drawing2PointBase
    {
        /// <summary>
        /// Created on the first GetDrawingPlots call and reused after that; it is null until then,
        /// which MoveDrawingToNewLocations and ColorChanged check for.
        /// </summary>
        ExtendableLine _extendableLine;
        /// <summary>
        /// Holds the three solid lines in fraction order 1, 2/3, 1/3. MoveDrawingToNewLocations
        /// indexes 0 to 2, so GetDrawingPlots must have filled it first.
        /// </summary>
        List<Line> _speedLines;


        public DrawingSpeedLines()
        {
            _speedLines = new List<Line>();
        }

        public override DrawingToolType ToolType()
        {

            return DrawingToolType.SpeedLines;
        }

        /// <summary>
        /// Returns a fresh, unplaced tool with only its colour set to cyan; the anchor points are
        /// not carried over.
        /// </summary>
        public override IDrawingTool Clone()
        {
            DrawingSpeedLines result = new DrawingSpeedLines();
            result.mColor = Colors.Cyan;
            return result;
        }

        override protected List<FrameworkElement> GetDrawingPlots(
          Chart owner,
          ScaleLayer aScale, Rect aRect)
        {


            List<FrameworkElement> result = new List<FrameworkElement>();
            if (_extendableLine == null)
            {
                _extendableLine = new ExtendableLine(this, owner);
                _extendableLine.Stroke = new SolidColorBrush(mColor);
                _extendableLine.StrokeThickness = 1.4d;
                // The pattern 10,10 gives equal dash and gap lengths; the extension below shares
                // the main line's brush.
                System.Windows.Media.DoubleCollection doubleCollection1 = new DoubleCollection();
                doubleCollection1.Add(10d);
                doubleCollection1.Add(10d);
                _extendableLine.SetMainStrokeDash(doubleCollection1);
                _extendableLine.ExtensionStroke = _extendableLine.Stroke;

            }

            int aLines = 0;
            // Old lines are dropped and three new ones are made on every call: the loop runs for
            // aLines 0, 1 and 2 and stops at 3.
            _speedLines.Clear();
            checked
            {
                do
                {

                    Line aLine1 = new Line();
                    aLine1.Stroke = new SolidColorBrush(this.mColor);

                    aLine1.StrokeThickness = 1.4d;
                    _speedLines.Add(aLine1);

                    result.Add(aLine1);
                    aLines = aLines + 1;

                } while (aLines <= 2);
            }


            // Runs after the new lines exist, so indices 0 to 2 are valid.
            MoveDrawingToNewLocations(aRect);

            result.Add(_extendableLine);


            return result;
        }

        public override string RootName
        {
            get { return "drawSPL"; }
        }

        public override string MenuDescription()
        {

            return LanguageManager.FindResource("DrawingTool_Abbreviation_SpeedLine");
        }

        public override string Description()
        {
            return MenuDescription();
        }

        public override string Abbreviation()
        {
            return "Speed";
        }

        protected override void ColorChanged()
        {
            if (_extendableLine != null)
            {
                _extendableLine.Stroke = new SolidColorBrush(mColor);
                _extendableLine.ExtensionStroke = _extendableLine.Stroke;
            }

            IEnumerator<Line> aLine = _speedLines.GetEnumerator();
            while (aLine.MoveNext())
            {
                Line aLineTest = aLine.Current;
                aLineTest.Stroke = new SolidColorBrush(mColor);
            }

        }

        protected override void MoveDrawingToNewLocations(Rect aRect)
        {
            if (_extendableLine != null)
            {
                // The left flag is set when P2 lies left of P1 and the right flag when it lies
                // right; neither is set when both have the same X.
                _extendableLine.SetPosition(mDrawP1, mDrawP2, mDrawP1.X > mDrawP2.X, mDrawP1.X < mDrawP2.X, aRect);

            }

            Point aOutPoint1 = default(Point);
            Point aOutPoint2 = default(Point);
            checked
            {
                // Anchors are rounded to whole pixels; inside checked, a value outside the int
                // range makes the cast throw OverflowException instead of wrapping.
                Point aDrawPoint1 = new Point(((int)Math.Round((mDrawP1.X))), ((int)Math.Round((mDrawP1.Y))));
                Point aDrawPoint2 = new Point(((int)Math.Round((mDrawP2.X))), ((int)Math.Round((mDrawP2.Y))));


                // A main line with no horizontal run has no slope, so that case goes to the else
                // branch.
                if (aDrawPoint1.X != aDrawPoint2.X)
                {
                    float changeInPrice = (float)(aDrawPoint2.Y - aDrawPoint1.Y);
                    //Next calculate the delta 
                    int aLinesIdx = 0;

                    do
                    {

                        // Index 0 uses the full change, index 1 uses two thirds and index 2 uses
                        // one third.
                        float fraction = 1;
                        if (aLinesIdx == 1)
                        {
                            fraction = 0.6666667F;
                        }

                        if (aLinesIdx == 2)
                        {

                            fraction = 0.33333334F;

                        }

                        // Example: P1 (100,200) and P2 (200,140) give a change of -60. Index 1
                        // targets 200 - 40 = 160, so the slope is (160 - 200) / 100 = -0.4.
                        float aUpLine = (float)((changeInPrice * fraction) + aDrawPoint1.Y);
                        float slopeUp = (float)(((float)aUpLine - aDrawPoint1.Y) / (aDrawPoint2.X - aDrawPoint1.X));

                        float toUse;
                        // The line runs toward the right edge when P2 is right of P1, and
                        // otherwise toward the left edge.
                        if (aDrawPoint2.X > aDrawPoint1.X)
                        {
                            toUse = (float)aRect.Right;
                        }
                        else
                        {
                            toUse = (float)(aRect.Left);

                        }

                        // Continuing the example with a right edge of 500: Y = 200 + round(400 *
                        // -0.4) = 40.
                        Point aDrawTopPoint = new Point(System.Math.Round((double)toUse), (double)aDrawPoint1.Y + System.Math.Round(((double)(toUse - aDrawPoint1.X) * slopeUp)));
                        double aSlopeMy = GeometryHelper.LineSlope(ref aDrawPoint1, ref aDrawTopPoint);
                        // If the end point falls above the top or below the bottom, it is moved
                        // along the same slope to that edge. A Y of 40 with a top of 50 is
                        // recomputed to the X where the line meets Y = 50.
                        if (aDrawTopPoint.Y < aRect.Top)
                        {


                            aDrawTopPoint = new Point(GeometryHelper.XFromLine(aDrawPoint1, aSlopeMy, aRect.Top), aRect.Top);
                            //Get the new draw point
                        }
                        else if (aDrawTopPoint.Y > aRect.Bottom)
                        {

                            aDrawTopPoint = new Point(GeometryHelper.XFromLine(aDrawPoint1, aSlopeMy, aRect.Bottom), aRect.Bottom);
                            //Get the new draw point
                        }


                        try
                        {
                           
                            PointOfLineAtRectangleCalculator(ref aOutPoint1, ref aOutPoint2, aDrawPoint1, aDrawTopPoint, aRect);
                            // NaN coordinates from the clipping step become 0. Any exception
                            // leaves this line where it was and moves on to the next index.
                            _speedLines[aLinesIdx].X1 = (!double.IsNaN(aOutPoint1.X) ? aOutPoint1.X : 0d);
                            _speedLines[aLinesIdx].Y1 = (!double.IsNaN(aOutPoint1.Y) ? aOutPoint1.Y : 0d);
                            _speedLines[aLinesIdx].X2 = (!double.IsNaN(aOutPoint2.X) ? aOutPoint2.X : 0d);
                            _speedLines[aLinesIdx].Y2 = (!double.IsNaN(aOutPoint2.Y) ? aOutPoint2.Y : 0d);
                            _speedLines[aLinesIdx].Visibility = Visibility.Visible;
                        }
                        catch
                        {
                        }
                        aLinesIdx = aLinesIdx + 1;
                    } while (aLinesIdx <= 2);

                }
                else
                {
                    try
                    {
                        this.PointOfLineAtRectangleCalculator(ref aOutPoint1, ref aOutPoint2, aDrawPoint1, aDrawPoint2, aRect);
                        _speedLines[0].X1 = aOutPoint1.X;
                        _speedLines[0].Y1 = aOutPoint1.Y;
                        _speedLines[0].X2 = aOutPoint2.X;
                        _speedLines[0].Y2 = aOutPoint2.Y;
                        _speedLines[1].Visibility = Visibility.Hidden;
                        _speedLines[2].Visibility = Visibility.Hidden;

                    }
                    catch
                    {
                    }
                }


                _speedLines[0].Visibility = Visibility.Hidden;
            }
        }

        public override ImageSource Icon()
        {
            ImageSource imageReturn;
            try
            {
                // If loading the image throws, the exception is dropped and null is returned.
                imageReturn = ImageHelper.GetImage("FibFan.png");
                return imageReturn;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                imageReturn = null;
                ProjectData.ClearProjectError();
                return imageReturn;
            }

        }

    

        /// <summary>
        /// Both extension toggles are off for this tool; the sides passed to SetPosition come from
        /// the anchor order instead.
        /// </summary>
        override protected bool CanExtendLeft()
        {
            return false;
        }
        override protected bool CanExtendRight()
        {
            return false;
        }
    }
}
