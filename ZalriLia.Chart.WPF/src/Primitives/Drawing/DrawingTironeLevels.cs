/*
 * Draws Tirone levels between two dates. CalculateValues finds the high and low over the P1-P2
 * date range and puts both anchors at the mean level. MoveDrawingToNewLocations then sets a top
 * line at two thirds and a bottom line at one third of the range, all on one ExtendableLine.
 * Prices are turned into screen Y with the last scale and rectangle. CalculateValues must
 * therefore run with those set and before a move, or the levels use the stored zeros.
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

namespace ZalriLia.Chart.WPF.Primitives.Drawing
{
    public class DrawingTironeLevels : Drawing2PointLinkedBase
    {
        private ExtendableLine _extendableLine;


        /// <summary>
        /// High and low prices over the anchor dates, filled by CalculateValues; both start at 0,
        /// so before that call every level sits at 0.
        /// </summary>
        float _highValue;
        float _lowValue;


        public DrawingTironeLevels()
        {
            _highValue = 0f;
            _lowValue = 0f;
        }

        public override DrawingToolType ToolType()
        {

            return DrawingToolType.Tirone;
        }

        public override bool CanPlotOnAllSymbols()
        {
            return true;
        }

        public override IDrawingTool Clone()
        {
            // Returns a fresh, unplaced tool with only its colour set to orange.
            DrawingTironeLevels result = new DrawingTironeLevels();
            result.mColor = Colors.Orange;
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
                // A dash pattern of 10,10; the channel and extension lines share the main line's
                // brush.
                System.Windows.Media.DoubleCollection doubleCollection1 = new DoubleCollection();
                doubleCollection1.Add(10d);
                doubleCollection1.Add(10d);
                _extendableLine.SetMainStrokeDash(doubleCollection1);
                _extendableLine.ChannelStroke = _extendableLine.Stroke;
                _extendableLine.ExtensionStroke = _extendableLine.Stroke;

            }


            MoveDrawingToNewLocations(aRect);
            result.Add(_extendableLine);

            return result;
        }

        public override string MenuDescription()
        {

            return LanguageManager.FindResource("DrawingTool_Abbreviation_TironeLevels"); ;
        }

        public override string Abbreviation()
        {
            return "Tirone";
        }
        public override string Description()
        {
            return MenuDescription();
        }

        protected override void ColorChanged()
        {
            if (_extendableLine != null)
            {
                _extendableLine.Stroke = new SolidColorBrush(mColor);
                _extendableLine.ChannelStroke = _extendableLine.Stroke;
                _extendableLine.ExtensionStroke = _extendableLine.Stroke;
            }

        }

        public override void CalculateValues()
        {
            CalcHighLowForPoints(P1Date, P2Date, ref _highValue, ref _lowValue);
            // Example: a low of 100 and a high of 130 give 100 + 30 / 2 = 115 for both anchors, so
            // the middle line is horizontal.
            mDrawP1.Y = mLastScale.GetmScaler().ScaledY((_lowValue + ((_highValue - _lowValue) / 2f)), mLastRect);
            mDrawP2.Y = mLastScale.GetmScaler().ScaledY((_lowValue + ((_highValue - _lowValue) / 2f)), mLastRect);
        }

        protected override void MoveDrawingToNewLocations(Rect aRect)
        {
            if (_extendableLine != null)
            {

                _extendableLine.SetPosition(mDrawP1, mDrawP2, this.ExtendLeft, this.ExtendRight, aRect);
                Point aOutPoint1 = default(Point);
                Point aOutPoint2 = default(Point);
                Point aDrawP1 = default(Point);
                Point aDrawP2 = default(Point);
                aDrawP1.X = mDrawP1.X;
                // Top level for the same range: 100 + 2 * 30 / 3 = 120. Both ends use this price,
                // so the line is horizontal from P1.X to P2.X before clipping.
                float measuredPrice = _lowValue + 2.0F * (_highValue - _lowValue) / 3.0f;
                measuredPrice = mLastScale.GetmScaler().ScaledY(measuredPrice, mLastRect);
                aDrawP1.Y = measuredPrice;
                aDrawP2.X = mDrawP2.X;
                measuredPrice = _lowValue + 2.0F * (_highValue - _lowValue) / 3.0f;
                measuredPrice = mLastScale.GetmScaler().ScaledY(measuredPrice, mLastRect);
                aDrawP2.Y = measuredPrice;

                // Calculate the Top Line
                PointOfLineAtRectangleCalculator(ref aOutPoint1, ref aOutPoint2, aDrawP1, aDrawP2, aRect);
                // The call above clips the top segment to aRect, and SetTopPosition receives it
                // with the same extension flags as the main line.
                _extendableLine.SetTopPosition(aOutPoint1, aOutPoint2, this.ExtendLeft, this.ExtendRight, aRect);

                aDrawP1.X = mDrawP1.X;
                // Bottom level: 100 + 30 / 3 = 110, computed the same way for both ends.
                measuredPrice = _lowValue + (_highValue - _lowValue) / 3.0f;
                measuredPrice = mLastScale.GetmScaler().ScaledY(measuredPrice, mLastRect);
                aDrawP1.Y = measuredPrice;
                aDrawP2.X = mDrawP2.X;
                measuredPrice = _lowValue + (_highValue - _lowValue) / 3.0f;
                measuredPrice = mLastScale.GetmScaler().ScaledY(measuredPrice, mLastRect);
                aDrawP2.Y = measuredPrice;


                // Calculate the Bottom Line
                PointOfLineAtRectangleCalculator(ref aOutPoint1, ref aOutPoint2, aDrawP1, aDrawP2, aRect);
                // The bottom segment, clipped to aRect by the call above, goes to SetBotPosition.
                _extendableLine.SetBotPosition(aOutPoint1, aOutPoint2, this.ExtendLeft, this.ExtendRight, aRect);
            }

        }

        public override ImageSource Icon()
        {
            ImageSource imageReturn;
            try
            {
                // If loading the image throws, the exception is dropped and null is returned.
                imageReturn = ImageHelper.GetImage("Tirone.png");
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

      

        override protected bool CanExtendLeft()
        {
            return true;
        }
        override protected bool CanExtendRight()
        {
            return true;
        }

        /// <summary>
        /// The extension colour cannot be edited separately; ColorChanged keeps it equal to the
        /// main colour.
        /// </summary>
        override protected bool AllowExtensionColorEdit()
        {
            return false;
        }

        public override string RootName
        {
            get { return "drawTIRN"; }
        }
    }
}
