/*
 * Shows a thin grab line over a chart drawing tool and turns mouse input on it into drag, erase
 * and menu actions. Call Setup before mouse events arrive, because most handlers read the chart
 * without a null check. A left press locks chart painting, records the press point and captures
 * the mouse. Moves more than 8 units from that point drag the tool through MovePlot. Releasing
 * either ends the drag and notifies the tool's OwnerSpec, or, for a plain click with the Erase
 * pointer, deletes the tool. Coordinates are taken relative to the line's parent and clamped to
 * the paint area found three parents up.
 */
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Infrastructure.Helpers;
using ZalriLia.Chart.WPF.Helpers;
using ZalriLia.Chart.WPF.Primitives.Drawing;
using ZalriLia.Chart.WPF.Primitives.Interfaces;
using ZalriLia.Chart.WPF.Controls.Utilities;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace ZalriLia.Chart.WPF.Controls.Drawing
{
    /// <summary>
    /// Interaction logic for DrawingSelectionGrab.xaml
    /// </summary>
    public partial class DrawingSelectionGrab : UserControl
    {
        private Chart _chart;
        private IDrawingTool _drawingTool;
        private bool _flag1;
        private bool _flag2;
        private bool _isMouseEnter;
        /// <summary>
        /// Press point recorded on left button down; it stays fixed for the whole drag and is
        /// passed as the start point on every MovePlot call.
        /// </summary>
        private Point _position;

        public DrawingSelectionGrab()
        {
            _isMouseEnter = false;
            _flag1 = false;
            InitializeComponent();
            // The hand cursor is set from the start, and UpdateSelectionLine later changes it to
            // suit the chart's pointer type.
            mSelectionLine.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Both end points are clamped into the paint area before they are applied, so the line
        /// never reaches outside the visible canvas.
        /// </summary>
        public void SetPosition(Point p1, Point p2)
        {
            Point point = AdjustPointByPaintArea(p1);
            Point point2 = AdjustPointByPaintArea(p2);
            mSelectionLine.X1 = point.X;
            mSelectionLine.Y1 = point.Y;
            mSelectionLine.X2 = point2.X;
            mSelectionLine.Y2 = point2.Y;
        }

        public void Setup(IDrawingTool aTool, Chart theChart)
        {
            _drawingTool = aTool;
            _chart = theChart;
        }

        /// <summary>
        /// Clamps X to 0..width and Y to 0..(height - 6) of the paint-area canvas. For example, on
        /// a 400x300 canvas, (-3, 298) becomes (0, 294). If no canvas is found, the point comes
        /// back unchanged.
        /// </summary>
        internal Point AdjustPointByPaintArea(Point point)
        {
            var result = new Point(point.X, point.Y);

            var canvas = GetPaintAreaCanvas();
            if (canvas == null)
            {
                return result;
            }

            double w = canvas.ActualWidth;
            double h = canvas.ActualHeight - 6;

            result.X = result.X < 0 ? 0 : result.X;
            result.Y = result.Y < 0 ? 0 : result.Y;
            result.X = result.X > w ? w : result.X;
            result.Y = result.Y > h ? h : result.Y;

            return result;
        }

        private void ShowContextMenu()
        {
            var contextMenu = new ContextMenu();
            contextMenu.Items.Add(MenuItemHelper.CreateMenuItem(
                LanguageManager.FindResource("DrawingTool_MenuItem_Edit"), ImageHelper.GetImage("PropertiesHS.png"), ShowToolEdit));

            var isTrendLine = _drawingTool is DrawingTrendLine;
            if (isTrendLine)
            {
                contextMenu.Items.Add(MenuItemHelper.CreateMenuItem(
                    LanguageManager.FindResource("DrawingTool_MenuItem_CreateParallelLine"), null, CreateParallel));
            }

            contextMenu.Items.Add(new Separator());
            contextMenu.Items.Add(MenuItemHelper.CreateMenuItem(
                LanguageManager.FindResource("DrawingTool_MenuItem_Remove"), ImageHelper.GetImage("DeleteHS.png"), RemoveTool));

            this.ContextMenu = contextMenu;
            this.ContextMenu.IsOpen = true;
        }

        /// <summary>
        /// Items are added in this order: Edit, then Create Parallel Line for trend lines only,
        /// then a separator, then Remove. The menu is hosted on the chart's root panel and uses the
        /// tool's chart font size.
        /// </summary>
        private void ShowPopupMenu(MouseEventArgs e)
        {
            var popupMenu = new PopupMenu(this._chart.RootPanel);
            popupMenu.FontSize = this._drawingTool.GetChartFontSize();

            popupMenu.AddItem(LanguageManager.FindResource("DrawingTool_MenuItem_Edit"),
                              ImageHelper.GetImage("PropertiesHS.png"), ShowToolEdit);

            var isTrendLine = _drawingTool is DrawingTrendLine;
            if (isTrendLine)
            {
                popupMenu.AddItem(LanguageManager.FindResource("DrawingTool_MenuItem_CreateParallelLine"), null, CreateParallel);
            }

            popupMenu.AddSeperator();
            popupMenu.AddItem(LanguageManager.FindResource("DrawingTool_MenuItem_Remove"),
                              ImageHelper.GetImage("DeleteHS.png"), RemoveTool);

            var position = new Point(-5, -5);
            popupMenu.Show(e, position);
        }

        /// <summary>
        /// The type is checked again here, so this stays a no-op for any tool that is not a trend
        /// line.
        /// </summary>
        private void CreateParallel(object sender, EventArgs e)
        {
            var trendLine = _drawingTool as DrawingTrendLine;
            if (trendLine == null)
            {
                return;
            }

            trendLine.CreateParallel();
        }

        /// <summary>
        /// Walks the logical Parent chain three levels up and returns that ancestor as the paint
        /// area. It returns null as soon as any level is missing or is not a FrameworkElement.
        /// </summary>
        private FrameworkElement GetPaintAreaCanvas()
        {
            var parent1 = this.Parent as FrameworkElement;
            if (parent1 == null)
            {
                return null;
            }

            var parent2 = parent1.Parent as FrameworkElement;
            if (parent2 == null)
            {
                return null;
            }

            var parent3 = parent2.Parent as FrameworkElement;
            return parent3;
        }

        /// <summary>
        /// The tool always gets the original press point and the clamped current point. When the
        /// paint area is known, it also gets its size, with the same 6-unit height reduction as the
        /// clamp.
        /// </summary>
        private void MovePlot(Point curPos)
        {
            if (_drawingTool == null)
            {
                return;
            }

            Point adjustedPoint = AdjustPointByPaintArea(curPos);

            var paintCanvas = GetPaintAreaCanvas();
            if (paintCanvas != null)
            {
                var paintSize = new Point(paintCanvas.ActualWidth, paintCanvas.ActualHeight - 6);
                _drawingTool.MovePlot(_position, adjustedPoint, paintSize);
                return;
            }

            _drawingTool.MovePlot(_position, adjustedPoint);
        }

        /// <summary>
        /// WPF raises this event both when capture is taken away and when ReleaseMouseCapture runs
        /// in the button-up handler. Either way, painting is unlocked, the pressed state is cleared
        /// and the chart is refreshed.
        /// </summary>
        private void mSelectionLine_LostMouseCapture(object sender, MouseEventArgs e)
        {
            _chart.LockPainting = false;
            _flag1 = false;
            _chart.Refresh(false);
            UpdateSelectionLine();
        }

        /// <summary>
        /// With the Locked pointer the line is not highlighted and hides the cursor, so it gives no
        /// sign that it can be grabbed.
        /// </summary>
        private void mSelectionLine_MouseEnter(object sender, MouseEventArgs e)
        {
            if (_chart.PointerType != PointerType.Locked)
            {
                _isMouseEnter = true;
                UpdateSelectionLine();
            }
            else
            {
                mSelectionLine.Cursor = Cursors.None;
            }
        }

        private void mSelectionLine_MouseLeave(object sender, MouseEventArgs e)
        {
            _isMouseEnter = false;
            UpdateSelectionLine();
        }

        /// <summary>
        /// Nothing happens with the Locked pointer. Otherwise _flag2 is reset so that a new press
        /// starts as a click until the mouse moves past the threshold. Capturing the mouse keeps
        /// move and up events coming even after the pointer leaves the thin line.
        /// </summary>
        private void mSelectionLine_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var isAlreadyLocked = _chart.PointerType == PointerType.Locked;
            if (!isAlreadyLocked)
            {
                _chart.LockPainting = true;
                _position = e.GetPosition((IInputElement)mSelectionLine.Parent);
                _flag1 = true;
                _flag2 = false;
                mSelectionLine.CaptureMouse();

                if (_drawingTool != null)
                {
                    _drawingTool.PrepareToMove();
                }
            }
        }

        private void mSelectionLine_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _chart.LockPainting = false;
            // _flag2 still false means the mouse never moved more than 8 units, so the release
            // counts as a click. Only the Erase pointer acts on a click, by deleting the tool.
            var isActiveTool = _drawingTool != null && !_flag2;
            if (isActiveTool)
            {
                var isSoftDeleteOption = _chart.PointerType == PointerType.Erase;
                if (isSoftDeleteOption)
                {
                    _drawingTool.Delete();
                }
            }
            else if (_drawingTool != null)
            {
                // After a drag, the tool is moved once more to the exact release point before the
                // owner is told that it changed.
                MovePlot(e.GetPosition((IInputElement)mSelectionLine.Parent));
                if (_drawingTool.OwnerSpec != null)
                {
                    _drawingTool.OwnerSpec.ToolChanged(_drawingTool);
                }

                _flag1 = false;
            }

            // Releasing capture also raises LostMouseCapture, which refreshes the chart.
            mSelectionLine.ReleaseMouseCapture();
            _flag1 = false;
            _flag2 = false;
            UpdateSelectionLine();
        }

        private void mSelectionLine_MouseMove(object sender, MouseEventArgs e)
        {
            if (_chart != null && _chart.PointerType == PointerType.Erase)
            {
                _chart.SetCursorImagePos(true, e);
            }

            if (_flag1)
            {
                Point point = e.GetPosition((IInputElement)mSelectionLine.Parent);
                // Once the distance has passed 8, _flag2 stays true until release. For example,
                // pressing at (100,100) and moving to (105,104), a distance of about 6.4, does not
                // move the tool, while moving on to (110,100), a distance of 10, starts the drag.
                // From then on every move is applied, even after the pointer comes back near the
                // start.
                float num = GeometryHelper.DistanceBetweenPoints(_position, point);
                if (num > 8f)
                {
                    _flag2 = true;
                }
                if (_flag2)
                {
                    MovePlot(point);
                }
            }
        }

        private void mSelectionLine_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            _chart.LockPainting = false;

            if (_drawingTool == null)
            {
                return;
            }

            ShowPopupMenu(e);
            // Marking the event handled stops it from bubbling to ancestor elements that might
            // open their own menus.
            e.Handled = true;
        }

        private void RemoveTool(object sender, EventArgs e)
        {
            _drawingTool.Delete();
        }

        private void ShowToolEdit(object sender, EventArgs e)
        {
            _drawingTool.ShowEditor((MouseEventArgs)e);
        }

        /// <summary>
        /// The line is shown in semi-transparent gray while it is hovered or pressed. Otherwise it
        /// gets a transparent brush rather than no brush, which keeps it hit-testable in WPF so
        /// that it can still receive MouseEnter.
        /// </summary>
        private void UpdateSelectionLine()
        {
            if (_isMouseEnter || _flag1)
            {
                mSelectionLine.Stroke = new SolidColorBrush(Color.FromArgb(125, 125, 125, 125));
                switch (_chart.PointerType)
                {
                    case (PointerType.Erase):
                        mSelectionLine.Cursor = Cursors.Arrow;
                        break;
                    case (PointerType.Locked):
                        mSelectionLine.Cursor = Cursors.None;
                        break;
                    default:
                        mSelectionLine.Cursor = Cursors.Hand;
                        break;
                }
            }
            else
            {
                mSelectionLine.Stroke = new SolidColorBrush(Colors.Transparent);
            }
        }
    }
}
