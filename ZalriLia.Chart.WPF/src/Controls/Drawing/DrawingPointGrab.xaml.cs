/*
 * Implements a draggable handle for one point of a drawing tool. Setup binds it to an
 * IDrawingTool, a point index and the chart, ShowPointGrab places it on that point, and a
 * left-button drag writes the clamped pointer position back into the tool at that index. While
 * dragging, the chart's LockPainting is held true and the mouse is captured. Button up, or loss of
 * capture, clears _flag, unlocks painting and refreshes the chart. In Pan mode hover and clicks
 * are ignored, and in Erase mode a click deletes the whole tool.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using ZalriLia.Chart.Data;
using ZalriLia.Chart.WPF.Primitives.Interfaces;

namespace ZalriLia.Chart.WPF.Controls.Drawing
{
    public partial class DrawingPointGrab : UserControl
    {
        /// <summary>
        /// The chart, the tool and the index of the point this grab edits all come from Setup.
        /// </summary>
        Chart _chart;
        IDrawingTool _drawingTool;
        /// <summary>
        /// _flag marks an active drag and _isMouseEnter a hover; UpdateStroke highlights while
        /// either holds.
        /// </summary>
        bool _flag;
        bool _isMouseEnter;
        int _pointIndex;

        public DrawingPointGrab()
        {
            MouseEnter -= theBorder_MouseEnter;
            MouseEnter += theBorder_MouseEnter;
            LostMouseCapture -= DrawingPointGrab_LostMouseCapture;
            LostMouseCapture += DrawingPointGrab_LostMouseCapture;
            MouseLeave -= theBorder_MouseLeave;
            MouseLeave += theBorder_MouseLeave;
            MouseLeftButtonDown -= theBorder_MouseLeftButtonDown;
            MouseLeftButtonDown += theBorder_MouseLeftButtonDown;
            MouseLeftButtonUp -= theBorder_MouseLeftButtonUp;
            MouseLeftButtonUp += theBorder_MouseLeftButtonUp;
            MouseMove -= theBorder_MouseMove;
            MouseMove += theBorder_MouseMove;

            _isMouseEnter = false;
            _flag = false;

            InitializeComponent();
        }

        /// <summary>
        /// Sets the resting look: arrows hidden, a transparent border, and a dot stroke at alpha
        /// 150 that is white on a dark chart and black on a light one.
        /// </summary>
        public void Setup(IDrawingTool tool, int pointIndex, Chart chart)
        {
            Cursor = Cursors.Hand;
            _drawingTool = tool;
            _pointIndex = pointIndex;
            _chart = chart;

            Arrows.Visibility = Visibility.Hidden;

            LayoutRoot.BorderBrush = new SolidColorBrush(Colors.Transparent);

            if(_chart.IsDarkBackground)
                dot.Stroke = new SolidColorBrush(Color.FromArgb(150, 255, 255, 255));
            else
                dot.Stroke = new SolidColorBrush(Color.FromArgb(150, 0, 0, 0));
        }

        #region Methods 
        /// <summary>
        /// Reads the tool's point at _pointIndex through its indexer and places the grab there.
        /// </summary>
        internal void ShowPointGrab()
        {
            var p = _drawingTool[_pointIndex];
            ShowPointGrab(p.X, p.Y);           
        }

        /// <summary>
        /// The highlighted state shows the arrows and makes the dot fully opaque, and one brush is
        /// applied to L1 through L4: yellow on a dark chart, blue on a light one. Otherwise the dot
        /// drops back to alpha 150 and the arrows are hidden.
        /// </summary>
        private void UpdateStroke()
        {
            if (_isMouseEnter == true || _flag == true)
            {
                Arrows.Visibility = Visibility.Visible;

                if (_chart.IsDarkBackground)
                {
                    dot.Stroke = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                    L1.Stroke = new SolidColorBrush(Colors.Yellow);
                }
                else
                {
                    dot.Stroke = new SolidColorBrush(Color.FromArgb(255, 0, 0, 0));
                    L1.Stroke = new SolidColorBrush(Colors.Blue);
                }
                L2.Stroke = L1.Stroke;
                L3.Stroke = L1.Stroke;
                L4.Stroke = L1.Stroke;
            }
            else
            {
                dot.Stroke = _chart.IsDarkBackground ? new SolidColorBrush(Color.FromArgb(150, 255, 255, 255)) : new SolidColorBrush(Color.FromArgb(150, 0, 0, 0));
                Arrows.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Returns the third ancestor up the Parent chain, or null if any link is missing or is not
        /// a FrameworkElement. Both positioning and clamping measure against it.
        /// </summary>
        FrameworkElement GetPaintAreaCanvas()
        {
            var localParent = Parent as FrameworkElement;

            if (localParent == null)
                return null;

            var priceCanvasArea = localParent.Parent as FrameworkElement;

            if (priceCanvasArea == null)
                return null;

            var paintAreaCanvas = priceCanvasArea.Parent as FrameworkElement;

            return paintAreaCanvas;
        }


        /// <summary>
        /// Clamps the pointer into the ancestor's area, with the height reduced by 6 and both sizes
        /// floored at 0, then moves the grab. With ActualWidth 500, a pointer at X 530 becomes 500
        /// and one at X -8 becomes 0.
        /// </summary>
        void UpdatePosition(MouseEventArgs e)
        {
            var canvas = GetPaintAreaCanvas();

            if (canvas == null)
                return;

            var localPointInControl = e.GetPosition(canvas);

            var width = (float)canvas.ActualWidth;
            width = width < 0 ? 0 : width;

            var height = canvas.ActualHeight - 6;            
            height = height < 0 ? 0 : height;
            
            localPointInControl.X = localPointInControl.X < 0.0 ? 0.0 : localPointInControl.X;
            localPointInControl.Y = localPointInControl.Y < 0.0 ? 0.0 : localPointInControl.Y;
            localPointInControl.X = localPointInControl.X > width ? width : localPointInControl.X;
            localPointInControl.Y = localPointInControl.Y > height ? height : localPointInControl.Y;

            ShowPointGrab(localPointInControl.X, localPointInControl.Y);

            // The tool receives the clamped point, not the raw pointer position.
            _drawingTool[_pointIndex] = localPointInControl;
        }

        /// <summary>
        /// Runs whenever capture goes away. A drag that is still flagged is ended like a button up,
        /// but without a final position or a ToolChanged call.
        /// </summary>
        void DrawingPointGrab_LostMouseCapture(object sender, MouseEventArgs e)
        {
            if (_flag == true)
            {
                _flag = false;
                _chart.LockPainting = false;
                _chart.Refresh(false);
                UpdateStroke();
            }
        }

        /// <summary>
        /// Pan mode gets no hover highlight.
        /// </summary>
        void theBorder_MouseEnter(object sender, MouseEventArgs e)
        {
            if (_chart.PointerType == Data.EnumTypes.PointerType.Pan)
                return;

            _isMouseEnter = true;
            UpdateStroke();
        }

        void theBorder_MouseLeave(object sender, MouseEventArgs e)
        {
            _isMouseEnter = false;
            UpdateStroke();
        }

        /// <summary>
        /// Pan mode ignores the click entirely, and Erase mode deletes the tool without starting a
        /// drag. Otherwise painting is locked and the mouse captured, so moves off the grab still
        /// arrive. The first position is applied before _flag is set.
        /// </summary>
        void theBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (_chart.PointerType != Data.EnumTypes.PointerType.Pan)
            {
                if (_chart.PointerType == Data.EnumTypes.PointerType.Erase)
                {
                    _drawingTool.Delete();
                    return;
                }
                _chart.LockPainting = true;
                CaptureMouse();
                UpdatePosition(e);
                _flag = true;
                UpdateStroke();
            }
        }

        /// <summary>
        /// Finishes only a drag that started here: capture is released, the final position stored
        /// and OwnerSpec notified when present, then painting is unlocked and the chart refreshed.
        /// </summary>
        void theBorder_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_flag == true)
            {
                ReleaseMouseCapture();
                UpdatePosition(e);
                if (_drawingTool.OwnerSpec != null)
                    _drawingTool.OwnerSpec.ToolChanged(_drawingTool);
                _flag = false;
                _chart.LockPainting = false;
                _chart.Refresh(false);
                UpdateStroke();
            }
        }

        /// <summary>
        /// Erase mode keeps the chart's cursor image under the pointer; while dragging, every move
        /// rewrites the point.
        /// </summary>
        void theBorder_MouseMove(object sender, MouseEventArgs e)
        {
            if(_chart != null && _chart.PointerType == Data.EnumTypes.PointerType.Erase)
                _chart.SetCursorImagePos(true, e);

            if (_flag == true)
                UpdatePosition(e);
        }

        /// <summary>
        /// Offsets by 7 so the point sits 7 px in from the grab's top-left corner, so aX 100 gives
        /// Left 93. The grab is collapsed once the point is more than 10 px outside the ancestor:
        /// with ActualWidth 500, aX 511 collapses and aX 510 stays visible. Without the ancestor,
        /// only the position is set.
        /// </summary>
        void ShowPointGrab(double aX, double aY)
        {                
            SetValue(Canvas.LeftProperty, aX - 7);
            SetValue(Canvas.TopProperty, aY - 7);

            var theGreatGrandParent = GetPaintAreaCanvas();

            if(theGreatGrandParent == null)
                return;
            
            bool flag = true;
            if (aX - 10 > theGreatGrandParent.ActualWidth)
                flag = false;
            else if (aX + 10 < 0)
                flag = false;
            else if (aY - 10 > theGreatGrandParent.ActualHeight)
                flag = false;
            else if (aY + 10 < 0)
                flag = false;

            Visibility = flag ? Visibility.Visible : Visibility.Collapsed;

        }
        #endregion           
    }
}
