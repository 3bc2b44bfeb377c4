/*
 * Draws a quadrant-line study from a high and a low that CalcHighLowForPoints fills from the two
 * anchor dates. The study has a dashed horizontal main line at the midpoint, plus lines at the
 * high, at three quarters, at one quarter and at the low. CalculateValues sets both levels and
 * moves both draw points to the midpoint. GetDrawingPlots builds one ExtendableLine on first use
 * and then calls MoveDrawingToNewLocations, which scales each level to a screen Y and passes it to
 * that line. Both methods read mLastScale and mLastRect, which must already hold the latest scale
 * and plot area.
 */
#region Using Statements

using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using ZalriLia.Chart.WPF.Helpers;
using System.Xml.Linq;

using ZalriLia.Chart.WPF.Primitives.Interfaces;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Infrastructure.Utilities;
using ZalriLia.Chart.WPF.Controls.Editors;
using ZalriLia.Chart.WPF.Controls.Drawing;
using ZalriLia.Chart.Infrastructure.Helpers;
using System.Windows.Media.Effects;

#endregion

namespace ZalriLia.Chart.WPF.Primitives.Drawing
{
                /// <summary>
                /// A linked two-point tool whose whole plot is one ExtendableLine carrying the main
                /// line and four level lines.
                /// </summary>
                public class DrawingQuadrantLines : Drawing2PointLinkedBase
                {
                                #region Private Fields

                                /// <summary>
                                /// Created lazily by GetDrawingPlots and reused on later calls. It
                                /// is null before the first plot, and ColorChanged and
                                /// MoveDrawingToNewLocations both check for that.
                                /// </summary>
                                private ExtendableLine _extendableLine;
                                /// <summary>
                                /// These are the price levels filled by CalcHighLowForPoints. Both
                                /// start at 0, so until CalculateValues runs, every level collapses
                                /// to the same value.
                                /// </summary>
                                private float _highValue;
                                private float _lowValue;

                                #endregion

                                #region Constructor

                                public DrawingQuadrantLines()
                                : base()
                                {
                                                _highValue = 0f;
                                                _lowValue = 0f;
                                }

                                #endregion

                                #region Properties

                                public override string RootName { get { return "drawQUAD"; } }

            #endregion

            #region Methods (override)


            public override DrawingToolType ToolType()
                                {
                                                return DrawingToolType.QuadLines;
                                }


                                public override bool CanPlotOnAllSymbols()
                                {
                                                return true;
                                }

                                /// <summary>
                                /// Produces a fresh, unplaced tool with a cyan line. None of this
                                /// instance's points, levels or settings are copied.
                                /// </summary>
                                public override IDrawingTool Clone()
                                {
                                                DrawingQuadrantLines dqlToClone = new DrawingQuadrantLines();

                                                dqlToClone.mColor = Colors.Cyan;

                                                return dqlToClone;
                                }

                                #endregion

                                #region PlotInformation
                                /// <summary>
                                /// Returns a one-element list holding the shared ExtendableLine.
                                /// The owner chart is used only when that line is first created.
                                /// </summary>
                                protected override List<FrameworkElement> GetDrawingPlots(Chart owner, ScaleLayer aScale, Rect aRect)
                                {
                                                List<FrameworkElement> result = new List<FrameworkElement>();

                                                // Styling is applied only here, at creation: a 1.4
                                                // stroke with a 10-on, 10-off dash for the main
                                                // line, and the same color for the channel and
                                                // extension strokes. Later color changes reach the
                                                // line through ColorChanged.
                                                if (_extendableLine == null)
                                                {
                                                                _extendableLine = new ExtendableLine(this, owner);

                                                                _extendableLine.Stroke = new SolidColorBrush(mColor);
                                                                _extendableLine.StrokeThickness = 1.4;
                                                                DoubleCollection aStrokeDash = new DoubleCollection();
                                                                aStrokeDash.Add(10);
                                                                aStrokeDash.Add(10);
                                                                _extendableLine.SetMainStrokeDash(aStrokeDash);
                                                                _extendableLine.ChannelStroke = new SolidColorBrush(mColor);
                                                                // The extension shares the main stroke's brush
                                                                // object, so it matches the main line's color.
                                                                _extendableLine.ExtensionStroke = _extendableLine.Stroke;
                                                }


                                                // The lines are repositioned for the current area on
                                                // every call, including calls that reuse the
                                                // existing line.
                                                MoveDrawingToNewLocations(aRect);

                                                result.Add(_extendableLine);

                                                return result;
                                }

                                public override string MenuDescription()
                                {
                                                return LanguageManager.FindResource("DrawingTool_Abbreviation_QuadrantLines");
                                }


                                /// <summary>
                                /// This is fixed English text, unlike MenuDescription, which goes
                                /// through the language resources.
                                /// </summary>
                                public override string Abbreviation()
                                {
                                                return "Quad Line";
                                }

                                public override string Description()
                                {
                                                return MenuDescription();
                                }


                                #endregion

                                #region InternalWork
                                /// <summary>
                                /// Swaps in new brushes for the main, channel and extension
                                /// strokes. Before the first plot there is no line yet, and
                                /// GetDrawingPlots takes the color from mColor when it creates one.
                                /// </summary>
                                protected override void ColorChanged()
                                {
                                                if (_extendableLine != null)
                                                {
                                                                _extendableLine.Stroke = new SolidColorBrush(mColor);
                                                                _extendableLine.ChannelStroke = new SolidColorBrush(mColor);
                                                                _extendableLine.ExtensionStroke = _extendableLine.Stroke;
                                                }
                                }

                                /// <summary>
                                /// Both draw points get the same midpoint Y, so the main line is
                                /// horizontal; X is left untouched. For example, a low of 100 and a
                                /// high of 120 give 100 + 20 / 2 = 110, which the scaler turns into
                                /// a screen Y within mLastRect.
                                /// </summary>
                                public override void CalculateValues()
                                {
                                                // Value for both two points
                                                CalcHighLowForPoints(P1Date, P2Date, ref _highValue, ref _lowValue);

                                                // Values for the mid points
                                                mDrawP1.Y = mLastScale.GetmScaler().ScaledY(_lowValue + (_highValue - _lowValue) / 2, mLastRect);
                                                mDrawP2.Y = mLastScale.GetmScaler().ScaledY(_lowValue + (_highValue - _lowValue) / 2, mLastRect);
                                }

                                /// <summary>
                                /// Does nothing until GetDrawingPlots has created the line. Each of
                                /// the four levels follows the same steps: take the draw points' X,
                                /// scale the level value to Y, and let
                                /// PointOfLineAtRectangleCalculator write aT1 and aT2 for aRect.
                                /// Those two points then go to the matching setter. With a low of
                                /// 100 and a high of 120, the levels are 120, 115, 105 and 100.
                                /// </summary>
                                protected override void MoveDrawingToNewLocations(Rect aRect)
                                {
                                                Point aP1 = default(Point);
                                                Point aP2 = default(Point);
                                                if (_extendableLine != null)
                                                {
                                                                Point aT1 = default(Point);
                                                                Point aT2 = default(Point);

                                                                // The main line uses the draw points directly, which
                                                                // CalculateValues has placed on the midpoint.
                                                                _extendableLine.SetPosition(mDrawP1, mDrawP2, ExtendLeft, ExtendRight, aRect);

                                                                // The top-top level is the high value itself.
                                                                aP1.X = mDrawP1.X;
                                                                aP1.Y = mLastScale.GetmScaler().ScaledY(_highValue, mLastRect);
                                                                aP2.X = mDrawP2.X;
                                                                aP2.Y = mLastScale.GetmScaler().ScaledY(_highValue, mLastRect);
                                                                PointOfLineAtRectangleCalculator(ref aT1, ref aT2, aP1, aP2, aRect);
                                                                _extendableLine.SetTopTopPosition(aT1, aT2, ExtendLeft, ExtendRight, aRect);

                                                                // This level sits three quarters of the way from the
                                                                // low to the high.
                                                                aP1.X = mDrawP1.X;
                                                                aP1.Y = mLastScale.GetmScaler().ScaledY(_lowValue + 3f * (_highValue - _lowValue) / 4, mLastRect);
                                                                aP2.X = mDrawP2.X;
                                                                aP2.Y = mLastScale.GetmScaler().ScaledY(_lowValue + 3f * (_highValue - _lowValue) / 4, mLastRect);
                                                                PointOfLineAtRectangleCalculator(ref aT1, ref aT2, aP1, aP2, aRect);
                                                                _extendableLine.SetTopPosition(aT1, aT2, ExtendLeft, ExtendRight, aRect);

                                                                // This level sits one quarter of the way from the
                                                                // low to the high.
                                                                aP1.X = mDrawP1.X;
                                                                aP1.Y = mLastScale.GetmScaler().ScaledY(_lowValue + 1f * (_highValue - _lowValue) / 4, mLastRect);
                                                                aP2.X = mDrawP2.X;
                                                                aP2.Y = mLastScale.GetmScaler().ScaledY(_lowValue + 1f * (_highValue - _lowValue) / 4, mLastRect);
                                                                PointOfLineAtRectangleCalculator(ref aT1, ref aT2, aP1, aP2, aRect);
                                                                _extendableLine.SetBotPosition(aT1, aT2, ExtendLeft, ExtendRight, aRect);

                                                                // The bottom-bottom level is the low value itself.
                                                                aP1.X = mDrawP1.X;
                                                                aP1.Y = mLastScale.GetmScaler().ScaledY(_lowValue, mLastRect);
                                                                aP2.X = mDrawP2.X;
                                                                aP2.Y = mLastScale.GetmScaler().ScaledY(_lowValue, mLastRect);
                                                                PointOfLineAtRectangleCalculator(ref aT1, ref aT2, aP1, aP2, aRect);
                                                                _extendableLine.SetBotBotPosition(aT1, aT2, ExtendLeft, ExtendRight, aRect);
                                                }
                                }

                                /// <summary>
                                /// Any failure to load the image returns null instead of throwing.
                                /// </summary>
                                public override ImageSource Icon()
                                {
                                                try
                                                {
                                                                return ImageHelper.GetImage("QuadLines.png");
                                                }
                                                catch
                                                {
                                                                return null;
                                                }
                                }
                                #endregion

                                #region Additional Work
                                /// <summary>
                                /// Both directions can be extended, and ExtendLeft and ExtendRight
                                /// are passed to every level's setter, so all five lines extend
                                /// together.
                                /// </summary>
                                protected override bool CanExtendLeft()
                                {
                                                return true;
                                }

                                protected override bool CanExtendRight()
                                {
                                                return true;
                                }

                                /// <summary>
                                /// Returning false keeps the extension color out of the editor;
                                /// ColorChanged resets the extension brush to the main stroke on
                                /// every color change.
                                /// </summary>
                                protected override bool AllowExtensionColorEdit()
                                {
                                                return false;
                                }
                                #endregion
                }
}
