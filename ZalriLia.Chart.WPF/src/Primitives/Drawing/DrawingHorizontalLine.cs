// Chart Source

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using ZalriLia.Chart.Data.EnumTypes;

#nullable disable
namespace ZalriLia.Chart.WPF.Primitives.Drawing
{
    /// <summary>
    /// A one-point tool drawn as a full-width horizontal line at the anchor's Y.
    /// </summary>
    public class DrawingHorizontalLine : Drawing1PointBase
    {
        private Line _hLine;


        public DrawingHorizontalLine()
        {
        }

        /// <summary> gets this drawing tool root name </summary>
        /// <value>"DrawHLine"</value>
        public override string RootName
        {
            get
            {
                return "DrawHLine";
            }
        }

        /// <summary> returns a abbreviated version of the drawing tool</summary>
        /// <returns>returns a abbreviated version of the drawing tool</returns>
        public override string Abbreviation()
        {
            return Helpers.LanguageManager.FindResource("DrawingTool_Abbreviation_HorizontalLine");
        }

        /// <summary> this returns a list of control pairs that are user lets the user enter a value on the drawing </summary>
        /// <returns>a list of control pairs</returns>
        public override List<Infrastructure.Utilities.ControlPair> AdditionalEditors()
        {
            // These defaults apply when no scale has been seen yet or the scale has no right-hand
            // scaler.
            int ScaleMaxValue = 1000;
            int ScaleMinValue = 1;
            if (mLastScale is not null)
            {
                var rightScaler = mLastScale.GetRightValueScaler();
                if (rightScaler is not null)
                {
                    // The scaler values are widened outward to whole numbers, so the editor range
                    // always covers the fractional price range shown on the scale.
                    ScaleMaxValue = (int)Math.Ceiling((double)rightScaler.GetMaxValue());
                    ScaleMinValue = (int)Math.Floor((double)rightScaler.GetMinValue());
                    if (ScaleMaxValue <= ScaleMinValue)
                        ScaleMaxValue = ScaleMinValue + 1;
                }
            }
            // One step is 1% of the range, for example (1000 - 1) / 100 = 9.99.
            float MoveSpeed = (ScaleMaxValue - ScaleMinValue) / 100f;
            var ret = new List<Infrastructure.Utilities.ControlPair>();
            // value title
            var cp = new Infrastructure.Utilities.ControlPair();
            var tb = new TextBlock();
            tb.Text = Helpers.LanguageManager.FindResource("DrawingTool_Edit_Value");
            cp.ControlLeft = tb;
            cp.ControlRight = new Infrastructure.Controls.ChartSingleUpDown(this, "YValue", ScaleMinValue, ScaleMaxValue, MoveSpeed);
            ret.Add(cp);
            return ret;
        }

        /// <summary> this returns true because this is a horizontal line that you can put on all symbols</summary>
        /// <returns>returns true</returns>
        public override bool CanPlotOnAllSymbols()
        {
            return true;
        }

        /// <summary> this returns true</summary>
        /// <returns>return true</returns>
        public override bool CanSaveByPercent()
        {
            return true;
        }

        /// <summary> clone this object returning a new one with a white color to start </summary>
        /// <returns>clone this object as new drawing tool </returns>
        public override Primitives.Interfaces.IDrawingTool Clone()
        {
            DrawingHorizontalLine ret = new DrawingHorizontalLine();
            ret.mColor = Colors.White;
            return ret;
        }

        /// <summary> gives us a overview of this object </summary>
        /// <returns>an overview of this object</returns>
        public override string Description()
        {
            return MenuDescription();
        }

        /// <summary> Returns the Icon associated this Drawing Tool</summary>
        /// <returns> Returns the Icon associated this Drawing Tool</returns>
        public override ImageSource Icon()
        {
            try
            {
                return Infrastructure.Helpers.ImageHelper.GetImage("HLine.png");
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary> returns a description of what this drawing tool does </summary>
        public override string MenuDescription()
        {
            return Helpers.LanguageManager.FindResource("DrawingTool_Edit_Description_HorizontalLine");
        }

        public override DrawingToolType ToolType()
        {
            return DrawingToolType.HLine;
        }

        internal bool CanAddAlert()
        {
            // A missing scale counts as having no price plot, so alerts are then refused.
            var PricePlot = mLastScale?.HasPricePlot() ?? false; // Only use Horizontal lines on scales where Prices are ploted.
            var ReturnValue = PricePlot;
            return ReturnValue;
        }

        internal void ShowAlertMenu(MouseEventArgs pos)
        {
        }

        internal void AddAlert(int Freq, DateTime? ExpireDate, string aNote)
        {
        }

        protected override void ColorChanged()
        {
            if (_hLine is not null)
                _hLine.Stroke = new SolidColorBrush(mColor);
        }

        protected override List<FrameworkElement> GetDrawingPlots(Chart owner, ScaleLayer aScale, Rect aRect)
        {
            var ret = new List<FrameworkElement>();
            // A new line is built on every plot call, so ColorChanged and the move step always act
            // on the current one.
            _hLine = new Line()
            {
                Stroke = new SolidColorBrush(mColor),
                StrokeThickness = 1.4d
            };
            MoveDrawingToNewLocations(aRect);
            // A line whose Y is above or below the plot area is not returned at all, so nothing is
            // drawn off-chart.
            if (_hLine.Y1 < 0d || _hLine.Y1 > aRect.Height)
                return ret;
            ret.Add(_hLine);
            return ret;
        }

        /// <summary>move the features displayed by this drawing tool to there new location, the key to moving all the object
      /// is to make the drawing features from the ground up each time the move metholdology is called. </summary>
      /// <param name="aRect">the plot area</param>
        protected override void MoveDrawingToNewLocations(Rect aRect)
        {
            if (_hLine is not null)
            {
                _hLine.X1 = aRect.Left;
                _hLine.Y1 = mLastY1;
                _hLine.X2 = aRect.Right;
                _hLine.Y2 = mLastY1;
            }

            // The selection area follows the same span so hit-testing matches the drawn line.
            if (SelectionArea is not null)
                SelectionArea.SetPosition(aRect.Left, mLastY1, aRect.Right, mLastY1);
        }
    }
}
