/*
 * Positions and styles a WPF line drawing whose main segment can be extended to the edges of a
 * bounding rectangle, plus up to four optional channel lines labelled top-top, top, bottom and
 * bottom-bottom. Each of these five line groups has a main segment and left and right extension
 * segments. SetPosition clips the main segment to the rectangle, moves the selection grab, draws
 * the extensions and refreshes the point and channel grabs. The channel Set*Position methods place
 * their main segment unclipped and reuse the same extension routines. Brush, thickness and dash
 * setters fan one value out to every line in a group.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using ZalriLia.Chart.WPF.Primitives.Interfaces;
using ZalriLia.Chart.Infrastructure.Helpers;

namespace ZalriLia.Chart.WPF.Controls.Drawing
{
    /// <summary>
    /// Interaction logic for ExtendableLine.xaml
    /// </summary>
    public partial class ExtendableLine : UserControl
    {

        /// <summary>
        /// Backing value for StrokeThickness; the setter writes it to the main line, both
        /// extensions and all twelve channel lines.
        /// </summary>
        double _strokeThickness = 1.0;
        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendableLine"/> class.
        /// </summary>
        /// <param name="aTool">The drawing's tool.</param>
        /// <param name="aChart">The chart canvas.</param>
        public ExtendableLine(IDrawingTool aTool, Chart aChart)
        {
            // Must run before the Setup calls, because InitializeComponent loads the XAML and
            // assigns the named grab and line elements used below.
            InitializeComponent();

            // The left grab is set up with index 0 and the right grab with 1, so each grab is tied
            // to its own point of the tool.
            grabLeft.Setup(aTool, 0, aChart);
            grabRight.Setup(aTool, 1, aChart);
            grabSelection.Setup(aTool, aChart);
            // The top and bottom grabs are set up only when the tool is an IChannelDrawing; for
            // other tools they are never set up here.
            if (aTool is IChannelDrawing)
            {
                grabTop.Setup((IChannelDrawing)aTool, aChart);
                grabBot.Setup((IChannelDrawing)aTool, aChart);
            }
        }

        /// <summary>
        /// Sets the channel stroke' color.
        /// </summary>
        /// <value>The color of the channel stroke.</value>
        public Brush ChannelStroke
        {
            // Reads only the top-top main line, on the assumption that the setter keeps all twelve
            // channel lines on the same brush.
            get { return lineTopTopMain.Stroke; }
            set
            {
                // Applies the brush to the main, left and right segments of all four channel
                // lines.
                lineTopTopMain.Stroke = value;
                lineTopTopLeft.Stroke = value;
                lineTopTopRight.Stroke = value;
                lineTopMain.Stroke = value;
                lineTopLeft.Stroke = value;
                lineTopRight.Stroke = value;
                lineBotMain.Stroke = value;
                lineBotLeft.Stroke = value;
                lineBotRight.Stroke = value;
                lineBotBotMain.Stroke = value;
                lineBotBotLeft.Stroke = value;
                lineBotBotRight.Stroke = value;
            }
        }

        /// <summary>
        /// Sets the extension's stroke' color.
        /// </summary>
        /// <value>The color of the extension's stroke.</value>
        public Brush ExtensionStroke
        {
            // Reads only the left extension; the setter keeps both extensions on the same brush.
            get { return lineLeft.Stroke; }
            set
            {
                lineLeft.Stroke = value;
                lineRight.Stroke = value;
            }
        }

        /// <summary>
        /// Sets the stroke's color.
        /// </summary>
        /// <value>The color of the stroke.</value>
        public Brush Stroke
        {
            // Affects only the main segment; the extensions and channel lines use ExtensionStroke
            // and ChannelStroke.
            get { return lineMain.Stroke; }
            set { lineMain.Stroke = value; }
        }

        /// <summary>
        /// Sets the stroke's size.
        /// </summary>
        /// <value>The thickness of the stoke.</value>
        public double StrokeThickness
        { get { return _strokeThickness; } set { _strokeThickness = value; lineMain.StrokeThickness = _strokeThickness; lineLeft.StrokeThickness = _strokeThickness; lineRight.StrokeThickness = _strokeThickness; lineTopTopMain.StrokeThickness = value; lineTopTopLeft.StrokeThickness = value; lineTopTopRight.StrokeThickness = value; lineTopMain.StrokeThickness = value; lineTopLeft.StrokeThickness = value; lineTopRight.StrokeThickness = value; lineBotMain.StrokeThickness = value; lineBotLeft.StrokeThickness = value; lineBotRight.StrokeThickness = value; lineBotBotMain.StrokeThickness = value; lineBotBotLeft.StrokeThickness = value; lineBotBotRight.StrokeThickness = value; } }

        /// <summary>
        /// Sets the channel visible.
        /// </summary>
        /// <value>if set to <c>true</c> [visible].</value>
        public bool TopBottomGrabsVisible { get { return grabTop.Visibility == Visibility.Visible; } set { if (value) { grabTop.Visibility = Visibility.Visible; grabBot.Visibility = Visibility.Visible; } else { grabTop.Visibility = Visibility.Collapsed; grabBot.Visibility = Visibility.Collapsed; } } }

        /// <summary>
        /// Hides the bot bot line.
        /// </summary>
        public void HideBotBotLine()
        {
            // Collapses all three segments of this line; the next SetBotBotPosition call makes the
            // main segment visible again and sets the sides from its extend flags.
            lineBotBotLeft.Visibility = Visibility.Collapsed;
            lineBotBotMain.Visibility = Visibility.Collapsed;
            lineBotBotRight.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Hides the bot line.
        /// </summary>
        public void HideBotLine()
        {
            lineBotLeft.Visibility = Visibility.Collapsed;
            lineBotMain.Visibility = Visibility.Collapsed;
            lineBotRight.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Hides the top line.
        /// </summary>
        public void HideTopLine()
        {
            lineTopLeft.Visibility = Visibility.Collapsed;
            lineTopMain.Visibility = Visibility.Collapsed;
            lineTopRight.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Hides the top top line.
        /// </summary>
        public void HideTopTopLine()
        {
            lineTopTopLeft.Visibility = Visibility.Collapsed;
            lineTopTopMain.Visibility = Visibility.Collapsed;
            lineTopTopRight.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Sets the bot bot position.
        /// </summary>
        /// <param name="p1">The point1.</param>
        /// <param name="p2">The point2.</param>
        /// <param name="ExtendLeft">if set to <c>true</c> [extend left].</param>
        /// <param name="ExtendRight">if set to <c>true</c> [extend right].</param>
        /// <param name="bounds">The bounds of the parent canvas.</param>
        public void SetBotBotPosition(Point p1, Point p2, bool ExtendLeft, bool ExtendRight, Rect bounds)
        {
            // Shows the main segment again in case a Hide call collapsed it earlier.
            lineBotBotMain.Visibility = Visibility.Visible;
            // Unlike SetPosition, these coordinates are used as given and are not clipped to the
            // bounds.
            lineBotBotMain.X1 = p1.X;
            lineBotBotMain.Y1 = p1.Y;
            lineBotBotMain.X2 = p2.X;
            lineBotBotMain.Y2 = p2.Y;

            // Each extension is collapsed when its flag is false; otherwise it is drawn from the
            // segment's outer end to the edge of the bounds.
            MoveLeftLine(lineBotBotLeft, ExtendLeft, p1, p2, bounds);
            MoveRightLine(lineBotBotRight, ExtendRight, p1, p2, bounds);
        }

        /// <summary>
        /// Sets the bot position.
        /// </summary>
        /// <param name="p1">The point1.</param>
        /// <param name="p2">The point2.</param>
        /// <param name="ExtendLeft">if set to <c>true</c> [extend left].</param>
        /// <param name="ExtendRight">if set to <c>true</c> [extend right].</param>
        /// <param name="bounds">The bounds of the parent canvas.</param>
        public void SetBotPosition(Point p1, Point p2, bool ExtendLeft, bool ExtendRight, Rect bounds)
        {
            // Shows the main segment again in case HideBotLine collapsed it earlier.
            lineBotMain.Visibility = Visibility.Visible;
            lineBotMain.X1 = p1.X;
            lineBotMain.Y1 = p1.Y;
            lineBotMain.X2 = p2.X;
            lineBotMain.Y2 = p2.Y;

            // The extensions follow the same rules as in SetBotBotPosition.
            MoveLeftLine(lineBotLeft, ExtendLeft, p1, p2, bounds);
            MoveRightLine(lineBotRight, ExtendRight, p1, p2, bounds);
        }

        /// <summary>
        /// Sets the channel stroke dash.
        /// </summary>
        /// <param name="pattern">The pattern.</param>
        public void SetChannelStrokeDash(DoubleCollection pattern)
        {
            // Each line gets its own copy of the pattern, so changing one line's dash array, or
            // the caller's collection, leaves the other lines unchanged; a null pattern gives an
            // empty array.
            lineTopTopLeft.StrokeDashArray = CloneDoubleCollection(pattern);
            lineTopTopMain.StrokeDashArray = CloneDoubleCollection(pattern);
            lineTopTopRight.StrokeDashArray = CloneDoubleCollection(pattern);
            lineTopLeft.StrokeDashArray = CloneDoubleCollection(pattern);
            lineTopMain.StrokeDashArray = CloneDoubleCollection(pattern);
            lineTopRight.StrokeDashArray = CloneDoubleCollection(pattern);
            lineBotLeft.StrokeDashArray = CloneDoubleCollection(pattern);
            lineBotMain.StrokeDashArray = CloneDoubleCollection(pattern);
            lineBotRight.StrokeDashArray = CloneDoubleCollection(pattern);
            lineBotBotLeft.StrokeDashArray = CloneDoubleCollection(pattern);
            lineBotBotMain.StrokeDashArray = CloneDoubleCollection(pattern);
            lineBotBotRight.StrokeDashArray = CloneDoubleCollection(pattern);
        }

        /// <summary>
        /// Sets the extension stroke dash.
        /// </summary>
        /// <param name="pattern">The pattern.</param>
        public void SetExtensionStrokeDash(DoubleCollection pattern)
        {
            // Both extensions get separate copies of the pattern.
            lineLeft.StrokeDashArray = CloneDoubleCollection(pattern);
            lineRight.StrokeDashArray = CloneDoubleCollection(pattern);
        }

        /// <summary>
        /// Sets the main stroke dash.
        /// </summary>
        /// <param name="pattern">The pattern.</param>
        public void SetMainStrokeDash(DoubleCollection pattern)
        {
            // A null or empty pattern gives an empty dash array, which WPF draws as a solid line.
            lineMain.StrokeDashArray = CloneDoubleCollection(pattern);
        }

        /// <summary>
        /// Sets the line's position.
        /// </summary>
        /// <param name="p1">The point1.</param>
        /// <param name="p2">The point2.</param>
        /// <param name="ExtendLeft">if set to <c>true</c> [extend left].</param>
        /// <param name="ExtendRight">if set to <c>true</c> [extend right].</param>
        /// <param name="aRect">The drawing's bounds.</param>
        public void SetPosition(Point p1, Point p2, bool ExtendLeft, bool ExtendRight, Rect aRect)
        {
            // The clipped endpoints are built in these copies, while p1 and p2 stay the unclipped
            // anchors for the projections.
            Point temp1 = p1;
            Point temp2 = p2;
            // The slope is taken once from the unclipped points and reused by every clip below and
            // for both ends.
            double aSlope = GeometryHelper.LineSlope(ref p1, ref p2);

            // Clips temp2 one edge at a time, moving it to where the line through p1 meets that
            // edge; each check sees the result of the check before it.
            if (temp2.Y < aRect.Top)
                temp2 = new Point(GeometryHelper.XFromLine(p1, aSlope, aRect.Top), aRect.Top);
            if (temp2.Y > aRect.Bottom)
                temp2 = new Point(GeometryHelper.XFromLine(p1, aSlope, aRect.Bottom), aRect.Bottom);
            if (temp2.X < aRect.Left)
                temp2 = new Point(aRect.Left, GeometryHelper.YFromLine(p1, aSlope, aRect.Left));
            // The right edge is tested against aRect.Width rather than aRect.Right.
            if (temp2.X > aRect.Width)
                temp2 = new Point(aRect.Width, GeometryHelper.YFromLine(p1, aSlope, aRect.Width));

            // Clips temp1 the same way, but projects from p2 so the end being clipped is not used
            // as its own anchor.
            if (temp1.Y < aRect.Top)
                temp1 = new Point(GeometryHelper.XFromLine(p2, aSlope, aRect.Top), aRect.Top);
            if (temp1.Y > aRect.Bottom)
                temp1 = new Point(GeometryHelper.XFromLine(p2, aSlope, aRect.Bottom), aRect.Bottom);
            if (temp1.X < aRect.Left)
                temp1 = new Point(aRect.Left, GeometryHelper.YFromLine(p2, aSlope, aRect.Left));
            if (temp1.X > aRect.Width)
                temp1 = new Point(aRect.Width, GeometryHelper.YFromLine(p2, aSlope, aRect.Width));

            lineMain.X1 = temp1.X;
            lineMain.Y1 = temp1.Y;
            lineMain.X2 = temp2.X;
            lineMain.Y2 = temp2.Y;
            // The control is made visible on every call because an earlier call may have collapsed
            // it through the check below.
            this.Visibility = Visibility.Visible;

            // A vertical segment lying at or right of aRect.Width, or at or left of 0, hides the
            // whole control.
            if (lineMain.X1.Equals(lineMain.X2))
            {
                if (lineMain.X1 >= aRect.Width || lineMain.X1 <= 0.0)
                {
                    // Returning here leaves the selection grab, extensions and point grabs as they
                    // were from the last visible call.
                    this.Visibility = Visibility.Collapsed;
                    return;
                }
            }

            // The selection grab follows the clipped segment, not the raw points.
            grabSelection.SetPosition(temp1, temp2);
            // The extensions start from the clipped ends, so they continue the segment from where
            // it is actually drawn.
            MoveLeftLine(lineLeft, ExtendLeft, temp1, temp2, aRect);
            MoveRightLine(lineRight, ExtendRight, temp1, temp2, aRect);

            // Both point grabs are refreshed on every successful positioning.
            grabLeft.ShowPointGrab();
            grabRight.ShowPointGrab();
            // The channel grabs are refreshed only while they are visible (see
            // TopBottomGrabsVisible); the top grab is passed true and the bottom grab false.
            if (grabTop.Visibility == Visibility.Visible)
            {
                grabTop.ShowChannelGrab(true);
                grabBot.ShowChannelGrab(false);
            }
        }

        /// <summary>
        /// Sets the top position.
        /// </summary>
        /// <param name="p1">The point1.</param>
        /// <param name="p2">The point2.</param>
        /// <param name="ExtendLeft">if set to <c>true</c> [extend left].</param>
        /// <param name="ExtendRight">if set to <c>true</c> [extend right].</param>
        /// <param name="bounds">The bounds of the parent canvas.</param>
        public void SetTopPosition(Point p1, Point p2, bool ExtendLeft, bool ExtendRight, Rect bounds)
        {
            // Shows the main segment again in case HideTopLine collapsed it earlier.
            lineTopMain.Visibility = Visibility.Visible;
            lineTopMain.X1 = p1.X;
            lineTopMain.Y1 = p1.Y;
            lineTopMain.X2 = p2.X;
            lineTopMain.Y2 = p2.Y;

            // The extensions follow the same rules as in SetBotBotPosition.
            MoveLeftLine(lineTopLeft, ExtendLeft, p1, p2, bounds);
            MoveRightLine(lineTopRight, ExtendRight, p1, p2, bounds);
        }

        /// <summary>
        /// Sets the top top position.
        /// </summary>
        /// <param name="p1">The point1.</param>
        /// <param name="p2">The point2.</param>
        /// <param name="ExtendLeft">if set to <c>true</c> [extend left].</param>
        /// <param name="ExtendRight">if set to <c>true</c> [extend right].</param>
        /// <param name="bounds">The bounds of the parent canvas.</param>
        public void SetTopTopPosition(Point p1, Point p2, bool ExtendLeft, bool ExtendRight, Rect bounds)
        {
            // Shows the main segment again in case HideTopTopLine collapsed it earlier.
            lineTopTopMain.Visibility = Visibility.Visible;
            lineTopTopMain.X1 = p1.X;
            lineTopTopMain.Y1 = p1.Y;
            lineTopTopMain.X2 = p2.X;
            lineTopTopMain.Y2 = p2.Y;

            // The extensions follow the same rules as in SetBotBotPosition.
            MoveLeftLine(lineTopTopLeft, ExtendLeft, p1, p2, bounds);
            MoveRightLine(lineTopTopRight, ExtendRight, p1, p2, bounds);
        }

        /// <summary>
        /// Builds a separate DoubleCollection holding the same values in the same order.
        /// </summary>
        private DoubleCollection CloneDoubleCollection(DoubleCollection pattern)
        {
            DoubleCollection aNew = new DoubleCollection();
            // A null or empty input gives a new empty collection rather than null, so callers can
            // clear a dash pattern by passing null.
            if (pattern == null || pattern.Count == 0) return aNew;
            foreach (double aValue in pattern) { aNew.Add(aValue); }
            return aNew;
        }

        /// <summary>
        /// Draws the left extension, running from the leftmost endpoint back to the edge of the
        /// bounds. A vertical segment extends up to bounds.Top, a horizontal one to bounds.Left,
        /// and any other slope to the bottom or top edge, clamped between 0 and bounds.Width.
        /// </summary>
        private void MoveLeftLine(Line aTarget, bool visible, Point p1, Point p2, Rect bounds)
        {
            // With extension turned off the segment is collapsed and nothing else is changed.
            if (!visible)
            {
                aTarget.Visibility = Visibility.Collapsed;
                return;
            }
            // After this step temp1 is the endpoint with the smaller X. For example, p1=(80,20)
            // and p2=(30,60) give temp1=(30,60) and temp2=(80,20). When the X values are equal,
            // temp1 stays p2.
            Point temp1 = p2; Point temp2 = p1;
            if (temp1.X > temp2.X)
            {
                temp1 = p1; temp2 = p2;
            }
            if (temp1.X.Equals(temp2.X))
            {
                if (temp1.Y > temp2.Y)
                {
                    temp1 = p2; temp2 = p1;
                }
            }
            // If the left end is already left of the bounds, there is nothing to extend, so the
            // segment is hidden.
            if (temp1.X < bounds.Left)
            {
                aTarget.Visibility = Visibility.Collapsed;
                return;
            }
            double slope = GeometryHelper.LineSlope(ref temp1, ref temp2);
            // This branch handles the slope value Double.MaxValue, and draws a vertical segment at
            // temp1.X.
            if (slope.Equals(Double.MaxValue))
            {
                aTarget.X1 = temp1.X;
                aTarget.X2 = temp1.X;
                aTarget.Y1 = bounds.Top;
                // The segment runs from bounds.Top down to the upper endpoint, which is the
                // smaller Y of p1 and p2.
                aTarget.Y2 = p1.Y;
                if (p2.Y < p1.Y)
                {
                    aTarget.Y2 = p2.Y;
                }
            }
            else
            {
                // A flat line extends straight left from temp1 to bounds.Left at the same Y.
                if (slope.Equals(0.0))
                {
                    aTarget.X1 = bounds.Left;
                    aTarget.X2 = temp1.X;
                    aTarget.Y1 = temp1.Y;
                    aTarget.Y2 = temp1.Y;
                }
                else
                {
                    // The inner end of the extension is fixed at the leftmost endpoint, and the
                    // outer end is projected along the slope.
                    aTarget.X2 = temp1.X;
                    aTarget.Y2 = temp1.Y;
                    // In screen coordinates Y grows downward. A left end lower than the right end
                    // continues down to Y=bounds.Height; otherwise it goes to Y=0. In the example
                    // above, 60 > 20, so Y1 is bounds.Height.
                    aTarget.Y1 = temp1.Y > temp2.Y ? bounds.Height : 0;
                    aTarget.X1 = GeometryHelper.XFromLine(temp1, slope, aTarget.Y1);
                    // If the projected X falls outside 0 to bounds.Width, X is clamped there and Y
                    // is recomputed on the line, so the end sits on a side edge instead.
                    if (aTarget.X1 < 0)
                    {
                        aTarget.X1 = 0;
                        aTarget.Y1 = GeometryHelper.YFromLine(temp1, slope, aTarget.X1);
                    }
                    if (aTarget.X1 > bounds.Width)
                    {
                        aTarget.X1 = bounds.Width;
                        aTarget.Y1 = GeometryHelper.YFromLine(temp1, slope, aTarget.X1);
                    }
                }
            }
            // Reached on every drawn case, including those that earlier left the segment
            // collapsed.
            aTarget.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Mirrors MoveLeftLine for the right extension. It starts from the rightmost endpoint,
        /// extends down to bounds.Bottom when the segment is vertical and to bounds.Right when it
        /// is flat, and otherwise uses the same top or bottom projection with clamping.
        /// </summary>
        private void MoveRightLine(Line aTarget, bool visible, Point p1, Point p2, Rect bounds)
        {
            // With extension turned off the segment is collapsed and nothing else is changed.
            if (!visible)
            {
                aTarget.Visibility = Visibility.Collapsed;
                return;
            }
            // After this step temp1 is the endpoint with the larger X. For example, p1=(30,60) and
            // p2=(80,20) give temp1=(80,20).
            Point temp1 = p1; Point temp2 = p2;
            if (temp1.X < temp2.X)
            {
                temp1 = p2; temp2 = p1;
            }
            // When the X values are equal, temp1 becomes the lower endpoint (larger Y), which is
            // where a downward vertical extension starts.
            if (temp1.X.Equals(temp2.X))
            {
                if (temp1.Y < temp2.Y)
                {
                    temp1 = p2; temp2 = p1;
                }
            }
            // If the right end is already beyond bounds.Right, the segment is hidden.
            if (temp1.X > bounds.Right)
            {
                aTarget.Visibility = Visibility.Collapsed;
                return;
            }
            // The points are passed in left-to-right order, temp2 then temp1, the reverse of the
            // variable order used in MoveLeftLine.
            double slope = GeometryHelper.LineSlope(ref temp2, ref temp1);
            if (slope.Equals(Double.MaxValue))
            {
                aTarget.X1 = temp1.X;
                aTarget.X2 = temp1.X;
                // A vertical segment runs from bounds.Bottom up to the lower endpoint, which is
                // the larger Y of p1 and p2.
                aTarget.Y1 = bounds.Bottom;
                aTarget.Y2 = p1.Y;
                if (p2.Y > p1.Y)
                {
                    aTarget.Y2 = p2.Y;
                }
            }
            else
            {
                if (slope.Equals(0.0))
                {
                    // A flat line extends straight right from temp1 to bounds.Right.
                    aTarget.X1 = bounds.Right;
                    aTarget.X2 = temp1.X;
                    aTarget.Y1 = temp1.Y;
                    aTarget.Y2 = temp1.Y;
                }
                else
                {
                    aTarget.X2 = temp1.X;
                    aTarget.Y2 = temp1.Y;
                    // A right end lower than the left end continues down to bounds.Height;
                    // otherwise it goes to 0. In the example above, 20 < 60, so Y1 is 0.
                    aTarget.Y1 = temp1.Y > temp2.Y ? bounds.Height : 0;
                    aTarget.X1 = GeometryHelper.XFromLine(temp1, slope, aTarget.Y1);
                    // The projected X is clamped to 0 to bounds.Width and Y is recomputed, as in
                    // MoveLeftLine.
                    if (aTarget.X1 < 0)
                    {
                        aTarget.X1 = 0;
                        aTarget.Y1 = GeometryHelper.YFromLine(temp1, slope, aTarget.X1);
                    }
                    if (aTarget.X1 > bounds.Width)
                    {
                        aTarget.X1 = bounds.Width;
                        aTarget.Y1 = GeometryHelper.YFromLine(temp1, slope, aTarget.X1);
                    }
                }
            }
            // Reached on every drawn case, so the extension is shown after any earlier collapse.
            aTarget.Visibility = Visibility.Visible;
        }
    }
}
