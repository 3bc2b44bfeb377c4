/*
 * Converts between angles, distances and points, keeps elements and popups inside a parent's
 * visible area, and clips or solves straight lines. PointFromAngleAndDistance and AngleFromPoints
 * share one convention, a 90 degree shift, so angle 0 points along positive Y.
 * EnsureControlInApplication hands off to EnsureControlInParent, which measures through
 * PositionOfControlRelative and then shifts Canvas coordinates or popup offsets. The line solvers
 * keep inputs and results in public static fields, so getK must run before getB and each call
 * overwrites the previous values.
 */
using System;
using ZalriLia.Chart.Infrastructure.Data;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace ZalriLia.Chart.Infrastructure.Helpers
{   
    /// <summary>
    /// Used to get angles and distances relating to geometry
    /// </summary>
    public static class GeometryHelper
    {
        #region Private Members

        #endregion

        #region Constructor

        #endregion

        #region Public Static Functions
        /// <summary>
			/// The constructed point will be that distance away from startPoint,
			/// And at the angle of inAngle from the start point.
			/// </summary>
        public static Point PointFromAngleAndDistance(Point startPoint, double inAngle, double distance)
        {
            // Adding 90 degrees makes angle 0 point along positive Y: for startPoint (0,0),
            // inAngle 0 and distance 10 the angle becomes 90, cos gives 0 and sin gives 1, so the
            // result is (0,10).
            double _angle = inAngle + 90;
            Point _retPoint = new Point();

            _retPoint.X = startPoint.X + Math.Cos(Math.PI * _angle / 180.0) * distance;
            _retPoint.Y = startPoint.Y + Math.Sin(Math.PI * _angle / 180.0) * distance;

            return _retPoint;
        }

        /// <summary>
			/// Angle between 2 position
			/// Return degrees
			/// </summary>
        public static double AngleFromPoints(Point P1, Point P2)
        {
            // Atan2 gives the direction in radians, converted to degrees and shifted by -90 to
            // undo the +90 of PointFromAngleAndDistance: from (0,0) to (0,10) atan2 is 90 degrees,
            // so the result is 0; results fall in (-270, 90].
            double angle = (180.0 / Math.PI) * Math.Atan2(P2.Y - P1.Y, P2.X - P1.X) - 90;
            return angle;
        }

        /// <summary>
        /// Get distance between 2 points
        /// Return pixels
        /// </summary>
        public static float DistanceBetweenPoints(Point p1, Point p2)
        {
            // Pythagoras on the coordinate differences, narrowed to float: (0,0) to (3,4) gives 5.
            float dist = (float)Math.Sqrt(Math.Pow((p1.X - p2.X), 2) + Math.Pow((p1.Y - p2.Y), 2));
            return dist;
        }

        /// <summary>
        /// Ensures an element is in the VisibleArea of an application. 
        /// Useful for ensuring dialogs are not off screen.
        /// </summary>
        /// <param name="theControl"></param>
        /// <param name="rootPanel"></param>
        public static void EnsureControlInApplication(FrameworkElement theControl, UIElement rootPanel)
        {
            // A null rootPanel or one that is not a FrameworkElement makes the call do nothing,
            // since ActualWidth and ActualHeight are needed for the bounds.
            FrameworkElement controlApp = rootPanel as FrameworkElement;
            if (controlApp != null)
            {
                EnsureControlInParent(theControl, controlApp);
            }
        }

        /// <summary>
        /// Ensures an element is in the VisibleArea of its parent. Useful for ensuring
        /// Dialogs are not off screen.
        /// </summary>
        /// <param name="theControl"></param>
        /// <param name="parent"></param>
        public static void EnsureControlInParent(FrameworkElement theControl, FrameworkElement parent)
        {
            if (theControl != null)
            {
                Point oPosition = PositionOfControlRelative(theControl, parent);
                Popup oPopup = null;
                // Size stays 0 by 0 unless the control is a Popup with a FrameworkElement child,
                // so for other controls only the top-left corner is kept inside the parent.
                Size oSize = new Size();

                if (theControl is Popup)
                {
                    oPopup = (Popup)theControl;
                    oPosition.X += oPopup.HorizontalOffset;
                    oPosition.Y += oPopup.VerticalOffset;

                    if (oPopup.Child != null && oPopup.Child is FrameworkElement)
                    {
                        oSize.Width = ((FrameworkElement)oPopup.Child).ActualWidth;
                        oSize.Height = ((FrameworkElement)oPopup.Child).ActualHeight;
                    }
                }
                if (oPopup == null)
                {
                    // Other elements are moved through the Canvas.Left and Canvas.Top attached
                    // properties, so they are expected to sit on a Canvas with those values set.
                    if (oPosition.X + oSize.Width > parent.ActualWidth)
                    {
                        theControl.SetValue(Canvas.LeftProperty, (double)theControl.GetValue(Canvas.LeftProperty) - (oPosition.X + oSize.Width - parent.ActualWidth));
                    }

                    if (oPosition.Y + oSize.Height > parent.ActualHeight)
                    {
                        theControl.SetValue(Canvas.TopProperty, (double)theControl.GetValue(Canvas.TopProperty) - (oPosition.Y + oSize.Height - parent.ActualHeight));
                    }

                    if (oPosition.X < 0)
                    {
                        theControl.SetValue(Canvas.LeftProperty, (double)theControl.GetValue(Canvas.LeftProperty) - oPosition.X);
                    }

                    if (oPosition.Y < 0)
                    {
                        theControl.SetValue(Canvas.TopProperty, (double)theControl.GetValue(Canvas.TopProperty) - oPosition.Y);
                    }
                }
                else
                {
                    // Offsets move by the overflow: X 950 and width 100 in a parent 1000 wide
                    // lower HorizontalOffset by 50. Every test uses the position measured before
                    // any change, so a child at X -20, width 1100, gets -80 and then +20, a net
                    // shift of -60.
                    if (oPosition.X + oSize.Width > parent.ActualWidth)
                    {
                        oPopup.HorizontalOffset = oPopup.HorizontalOffset - (oPosition.X + oSize.Width - parent.ActualWidth);
                    }

                    if (oPosition.Y + oSize.Height > parent.ActualHeight)
                    {
                        oPopup.VerticalOffset = oPopup.VerticalOffset - (oPosition.Y + oSize.Height - parent.ActualHeight);
                    }

                    if (oPosition.X < 0)
                    {
                        oPopup.HorizontalOffset = oPopup.HorizontalOffset - oPosition.X;
                    }

                    if (oPosition.Y < 0)
                    {
                        oPopup.VerticalOffset = oPopup.VerticalOffset - oPosition.Y;
                    }
                }

            }
        }

        /// <summary>
        /// Gets the location of theControl relative to the top-left corner of comparedTo.
        /// </summary>
        /// <param name="theControl"></param>
        /// <param name="comparedTo"></param>
        /// <returns></returns>
        public static Point PositionOfControlRelative(UIElement theControl, UIElement comparedTo)
        {
            Point P = new Point();

            try
            {
                // The control's local origin (0,0) is mapped into comparedTo's coordinates; WPF
                // throws InvalidOperationException when the two share no visual ancestor, and the
                // catch passes any such exception on to the caller.
                var transform = theControl.TransformToVisual(comparedTo);
                Point point = new Point(0, 0);
                P = transform.Transform(point);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return P;
        }

        /// <summary>
        /// Gets the location of theControl, relative to the top-left corner of the Application's,
        /// visible area.
        /// </summary>
        /// <param name="theControl"></param>
        /// <returns></returns>
        public static Point PositionOfControlInApp(UIElement theControl, Panel rootPanel)
        {
            Point appObjectRelative = PositionOfControlRelative(theControl, rootPanel);

            return appObjectRelative;
        }

        /// <summary>
        /// Limits the extent of a line so that both points lie within -32000 and 32000.
        /// </summary>
        /// <param name="P1"></param>
        /// <param name="P2"></param>
        public static void CheckLineExtents(ref Point P1, ref Point P2)
        {
            double slope;
            Point Base;

            double PX1 = P1.X;

            // Vertical lines, and horizontal ones at the slope test below, stay vertical or
            // horizontal when each coordinate is clamped on its own; this also keeps the slope
            // finite and keeps XFromLine from dividing by a zero slope.
            if (PX1.Equals(P2.X))
            {
                P1.Y = Math.Min(32000.0, P1.Y);
                P1.Y = Math.Max(-32000.0, P1.Y);

                P2.Y = Math.Min(32000.0, P2.Y);
                P2.Y = Math.Max(-32000.0, P2.Y);

                P1.X = Math.Min(32000.0, P1.X);
                P1.X = Math.Max(-32000.0, P1.X);

                P2.X = Math.Min(32000.0, P2.X);
                P2.X = Math.Max(-32000.0, P2.X);
            }
            else
            {
                slope = ((double)(P2.Y - P1.Y) / (double)(P2.X - P1.X));


                if (slope.Equals(0))
                {
                    P1.Y = Math.Min(32000.0, P1.Y);
                    P1.Y = Math.Max(-32000.0, P1.Y);

                    P2.Y = Math.Min(32000.0, P2.Y);
                    P2.Y = Math.Max(-32000.0, P2.Y);

                    P1.X = Math.Min(32000.0, P1.X);
                    P1.X = Math.Max(-32000.0, P1.X);

                    P2.X = Math.Min(32000.0, P2.X);
                    P2.X = Math.Max(-32000.0, P2.X);
                }
                else
                {
                    // Points beyond the limits are moved along the line until they touch -32000 or 32000.
                    Base = new Point(P1.X, P1.Y);

                    // Base is a copy of P1 taken before any clamping, so P2 moves along the
                    // original line even after P1 changes. Example: P1 (0,0), P2 (40000,20000),
                    // slope 0.5: P2.X becomes 32000 and P2.Y 0 + 0.5 × 32000 = 16000.
                    if (P1.X < -32000)
                    {
                        P1.X = -32000.0;
                        P1.Y = YFromLine(Base, slope, P1.X);
                    }
                    if (P1.X > 32000)
                    {
                        P1.X = 32000.0;
                        P1.Y = YFromLine(Base, slope, P1.X);
                    }
                    // A point outside on both axes is first moved to the X limit and then, if its
                    // new Y is still outside, moved again along the same line to the Y limit.
                    if (P1.Y < -32000)
                    {
                        P1.X = XFromLine(Base, slope, P1.Y);
                        P1.Y = -32000.0;
                    }
                    if (P1.Y > 32000)
                    {
                        P1.X = XFromLine(Base, slope, P1.Y);
                        P1.Y = 32000.0;
                    }
                    if (P2.X < -32000.0)
                    {
                        P2.X = -32000.0;
                        P2.Y = YFromLine(Base, slope, P2.X);
                    }
                    if (P2.X > 32000.0)
                    {
                        P2.X = 32000.0;
                        P2.Y = YFromLine(Base, slope, P2.X);
                    }
                    if (P2.Y < -32000.0)
                    {
                        P2.X = XFromLine(Base, slope, P2.Y);
                        P2.Y = -32000.0;
                    }
                    if (P2.Y > 32000.0)
                    {
                        P2.X = XFromLine(Base, slope, P2.Y);
                        P2.Y = 32000.0;
                    }
                }
            }


        }

        /// <summary>
        /// Point-slope form; with Base (0,0) and slope 0.5, x 32000 gives 16000.
        /// </summary>
        public static double YFromLine(Point Base, double slope, double x)
        {
            double y = Base.Y + slope * (x - Base.X);
            return y;
        }

        /// <summary>
        /// Inverse of YFromLine, needing a nonzero slope; with Base (0,0) and slope 0.5, y -32000
        /// gives -64000.
        /// </summary>
        public static double XFromLine(Point Base, double slope, double y)
        {
            double x = Base.X + (y - Base.Y) / slope;
            return x;
        }
       
        /// <summary>
        /// Returns the slope of the line, basic geometry stuff
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public static double LineSlope(ref Point p1, ref Point p2)
        {
            // Equal X values return double.MaxValue as the slope of a vertical line instead of
            // dividing by zero; the ref parameters are only read.
            double slope;
            double PX2 = p2.X;

            if (!PX2.Equals(p1.X))
            {
                slope = ((double)(p2.Y - p1.Y) / (double)(p2.X - p1.X));
            }
            else
            {
                slope = double.MaxValue;
            }
            return slope;
        }

        #region
        /// <summary>
        /// K and B hold the slope and intercept of the line through PointA and PointB, and PointC
        /// the last solved point; all callers share these fields and each solve overwrites them.
        /// </summary>
        public static double K;
        public static double B;
        public static Point PointA;
        public static Point PointB;
        public static Point PointC;

        /// <summary>
        /// Here y is given and x is solved: the result is the point on line a-b at that y.
        /// </summary>
        public static Point getRangLinePointX(Point a, Point b, double y)
        {
            PointA = a;
            PointB = b;
            getLinePointXFromY(y);
            return PointC;
        }

        public static Point getRangLinePointY(Point a, Point b, double x)
        {
            PointA = a;
            PointB = b;
            getLinePointYFromX(x);
            return PointC;
        }
      
        /// <summary>
        /// getK must run before getB because the intercept reads K; the point found is also stored
        /// in PointC.
        /// </summary>
        public static double getLinePointXFromY(double y)
        {
            double _x = 0;

            getK();
            getB();

            // Example: A (1,2), B (3,6) give K 2, B 0, so y 8 yields x 4 and y 0 yields x 0.
            _x = (y - B) / K;
            PointC = new System.Windows.Point(_x, y);

            return _x;
        }

        /// <summary>
        /// With A (1,2) and B (3,6), K is 2 and B is 0, so x 5 gives y 10 and PointC (5,10).
        /// </summary>
        public static double getLinePointYFromX(double x)
        {
            double _y = 0;

            getK();
            getB();


            _y = K * x + B;
            PointC = new System.Windows.Point(x, _y);



            return _y;

        }
        /// <summary>
        /// When both X values are equal the double division yields infinity or NaN rather than
        /// throwing.
        /// </summary>
        private static double getK()
        {
            double _out = 0;

            _out = (PointA.Y - PointB.Y) / (PointA.X - PointB.X);
            K = _out;
            return _out;
        }

        /// <summary>
        /// Solves y = K·x + B for B at PointA, so it relies on K from the preceding getK call.
        /// </summary>
        private static double getB()
        {
            double _out = 0;

            // The intercept is recomputed for every line, including horizontal ones where K is 0.
            _out = PointA.Y - K * PointA.X;
            B = _out;
            return _out;
        }
       
        #endregion
        #endregion
    }
}
