/*
 * Draws a plain or extended trend line as one ExtendableLine between the two anchors, with
 * separate brushes for the main line and its extension. Helpers for the chart sit alongside it.
 * CreateParallel copies this tool's settings into a new trend line shifted on the right value
 * scale and adds it to the last scale layer. CanAddAlert reports whether the current layer and
 * symbol allow an alert.
 */
using ZalriLia.Chart.Data;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Data.Models;
using ZalriLia.Chart.Infrastructure.Helpers;
using ZalriLia.Chart.WPF.Controls.Drawing;
using ZalriLia.Chart.WPF.Helpers;
using ZalriLia.Chart.WPF.Primitives.Interfaces;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;


namespace ZalriLia.Chart.WPF.Primitives.Drawing
{
    public class DrawingTrendLine : Drawing2PointBase
    {
        private ExtendableLine _extendableLine;

        #region Interfaces
        public override string RootName
        {
            get { return "DrawTrendLine"; }
        }

        public override string Abbreviation()
        {
            // The resource key depends on the extension flags: with neither flag set the plain key
            // is used, and with one or both set the extended key is used.
            return LanguageManager.FindResource(((!(this.mExtendLeft | this.mExtendRight))) ? "DrawingTool_Abbreviation_TrendLine": "DrawingTool_Abbreviation_TrendLineExtend");
        }

        public override IDrawingTool Clone()
        {
            // The colour is reset to white, and both extension flags are copied; the anchor points
            // are not.
            DrawingTrendLine result = new DrawingTrendLine();
            result.mColor = Colors.White;
            result.mExtendLeft = this.mExtendLeft;
            result.mExtendRight = this.mExtendRight;

            return result;
        }

        public override string Description()
        {
            return MenuDescription();
        }

        public override ImageSource Icon()
        {
            ImageSource imageReturn;
            try
            {
                imageReturn = ImageHelper.GetImage("TrendLine.png");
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

        public override string MenuDescription()
        {
            return LanguageManager.FindResource("DrawingTool_Edit_Description_TrendLine");
        }

        public override DrawingToolType ToolType()
        {
            return DrawingToolType.TrendLine;
        }

        #endregion

        #region Methods
        internal void CreateParallel()
        {
            // Does nothing until the tool has been drawn on a scale layer.
            if (this.mLastScale != null)
            {
                DrawingTrendLine aNewTool = new DrawingTrendLine();
                DrawingToolInfo aTool = new DrawingToolInfo();

                // The copy starts from this tool's full info, so it keeps its dates and settings;
                // only the two values are replaced below.
                this.GetDrawingInfo(aTool);
                aNewTool.FromInfo(aTool);

                // Each value is converted to its percent position on the right scale, reduced by
                // 0.1 and converted back, so both ends move by the same amount on that percent
                // scale. The result is added for the chart's current symbol and time frame, then
                // the chart is refreshed.
                aNewTool.DrawingValue1 = mLastScale.GetRightValueScaler().ValueFromPercent((float)(mLastScale.GetRightValueScaler().PercentFromValue(this.DrawingValue1) - 0.1));
                aNewTool.DrawingValue2 = mLastScale.GetRightValueScaler().ValueFromPercent((float)(mLastScale.GetRightValueScaler().PercentFromValue(this.DrawingValue2) - 0.1));
                this.mLastScale.AddDrawing(this.Chart.CurrentSymbol, aNewTool, this.Chart.CurrentTimeFrame);
                this.Chart.Refresh(false);
            }
        }

        internal bool CanAddAlert()
        {
            // An alert needs a layer with a price plot and a current symbol that is not null,
            // empty or whitespace.
            if ((mLastScale != null) && (mLastScale.HasPricePlot() == true))
            {
                string sy = this.Chart.CurrentSymbol;
                return !(string.IsNullOrWhiteSpace(sy));
            }
            return false;
        }

        internal void CopyDrawing(MouseEventArgs pos)
        {
        }


        internal void AddAlert(int Freq, DateTime? ExpireDate, string aNote)
        {
        }
        #endregion

        override protected bool CanExtendLeft()
        {
            return true;
        }
        override protected bool CanExtendRight()
        {
            return true;
        }

        protected override void ColorChanged()
        {

            if (_extendableLine != null)
            {
                // The main line and its extension get separate brushes from mColor and
                // mExtensionColor.
                _extendableLine.Stroke = new SolidColorBrush(mColor);
                _extendableLine.ExtensionStroke = new SolidColorBrush(mExtensionColor);
            }
        }

        override protected List<FrameworkElement> GetDrawingPlots(
          Chart owner,
          ScaleLayer aScale, Rect aRect)
        {


            List<FrameworkElement> result = new List<FrameworkElement>();
            // Created once and reused; later calls only reposition it.
            if (_extendableLine == null)
            {
                _extendableLine = new ExtendableLine(this, owner);
                this._extendableLine.Stroke = new SolidColorBrush(mColor);
                this._extendableLine.ExtensionStroke = new SolidColorBrush(mExtensionColor);
                this._extendableLine.StrokeThickness = 1.4d;
            }

            MoveDrawingToNewLocations(aRect);
            result.Add(_extendableLine);

            return result;
        }

        protected override void MoveDrawingToNewLocations(Rect aRect)
        {
            if (_extendableLine != null)
            {
                try
                {


                    // A failure in SetPosition is dropped, and the line keeps its previous
                    // position.
                    this._extendableLine.SetPosition(this.mDrawP1, this.mDrawP2, this.ExtendLeft, this.ExtendRight, aRect);
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
                
            }
        }
    }
}
