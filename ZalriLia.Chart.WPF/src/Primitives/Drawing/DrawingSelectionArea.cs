/*
 * Gives a chart drawing a wide, invisible hit line for hovering, dragging, erasing and a context
 * menu. A left press captures the mouse, locks chart painting, records the press point and calls
 * PrepareToMove. Beyond 8 pixels, each move drags the tool through MovePlot, with the pointer
 * clamped to the parent area. A left release finishes the drag, notifies OwnerSpec and refreshes,
 * or deletes the tool after a plain click in erase mode. A right release opens an edit/remove
 * popup, and hovering in drawing mode switches the chart to the cursor pointer until the mouse
 * leaves.
 */
#region { - Using Statements - }

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using ZalriLia.Chart.WPF.Helpers;

using ZalriLia.Chart.WPF.Primitives.Interfaces;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Infrastructure.Helpers;
using ZalriLia.Chart.WPF.Controls.Utilities;
using System.Windows.Input;
using System.Windows.Media.Effects;

#endregion

namespace ZalriLia.Chart.WPF.Primitives.Drawing
{
                /// <summary>
                /// Holds no visuals besides SelectionLine, which GetControls hands out for
                /// placement and SetPosition aligns with the drawing.
                /// </summary>
                public class DrawingSelectionArea
                {
                                #region { - Private Fields - }

                                private Chart _chart;
                                /// <summary>
                                /// The drawing this area acts for. With a null tool, a press still
                                /// captures the mouse and locks painting, but clicks, drags and
                                /// right clicks do nothing to any tool.
                                /// </summary>
                                private IDrawingTool _drawingTool;

                                #region - Selection - 
                                private Line _selectionLine;
                                /// <summary>
                                /// _isMouseLeftDown marks a press on this line that is still in
                                /// progress. _isMove becomes true once that press has moved more
                                /// than 8 pixels and stays true until release or capture loss.
                                /// </summary>
                                private bool _isMouseLeftDown;
                                private bool _isMove;
                                /// <summary>
                                /// The press position in the parent's coordinates. Every MovePlot
                                /// call receives it, so the tool sees the total offset since the
                                /// press rather than the step since the last move.
                                /// </summary>
                                private Point _parentPosition;
                                #endregion

                                /// <summary>
                                /// The drawing tool the chart had selected when hovering switched
                                /// it out of drawing mode. MouseLeave puts it back and clears this
                                /// field.
                                /// </summary>
                                private IDrawingTool _preDrawingTool;
                                #endregion

                                #region { - Constructor - }

                                public DrawingSelectionArea(IDrawingTool aTool, ZalriLia.Chart.WPF.Chart theChart)
                                {
                                                _isMouseLeftDown = false;

                                                _drawingTool = aTool;
                                                _chart = theChart;

                                                // A transparent brush, unlike a null one, still
                                                // takes hits in WPF, so the 14-pixel round-capped
                                                // stroke forms a wide invisible target around the
                                                // drawing.
                                                SelectionLine = new Line()
                                                {
                                                                Stroke = new SolidColorBrush(Colors.Transparent),
                                                                StrokeThickness = 14,
                                                                IsHitTestVisible = true,
                                                                StrokeStartLineCap = PenLineCap.Round,
                                                                StrokeEndLineCap = PenLineCap.Round,
                                                                Cursor = Cursors.Hand
                                                };
                                }

                                #endregion

                                #region { - Properties - }
                                /// <summary>
                                /// Moving the seven handlers from the old line to the new one stops
                                /// a replaced line from still driving this area. It also keeps any
                                /// line from being subscribed twice.
                                /// </summary>
                                public virtual Line SelectionLine
                                {
                                                get { return _selectionLine; }
                                                set
                                                {
                                                                if (_selectionLine != null)
                                                                {
                                                                                _selectionLine.MouseLeftButtonDown -= SelectionLine_MouseLeftButtonDown;
                                                                                _selectionLine.MouseLeave -= SelectionLine_MouseLeave;
                                                                                _selectionLine.MouseMove -= SelectionLine_MouseOver;
                                                                                _selectionLine.MouseEnter -= SelectionLine_MouseEnter;
                                                                                _selectionLine.LostMouseCapture -= SelectionLine_LostMouseCapture;
                                                                                _selectionLine.MouseLeftButtonUp -= SelectionLine_MouseLeftButtonUp;
                                                                                _selectionLine.MouseRightButtonUp -= SelectionLine_MouseRightButtonUp;
                                                                }

                                                                _selectionLine = value;


                                                                if (_selectionLine != null)
                                                                {
                                                                                _selectionLine.MouseLeftButtonDown += SelectionLine_MouseLeftButtonDown;
                                                                                _selectionLine.MouseLeave += SelectionLine_MouseLeave;
                                                                                _selectionLine.MouseMove += SelectionLine_MouseOver;
                                                                                _selectionLine.MouseEnter += SelectionLine_MouseEnter;
                                                                                _selectionLine.LostMouseCapture += SelectionLine_LostMouseCapture;
                                                                                _selectionLine.MouseLeftButtonUp += SelectionLine_MouseLeftButtonUp;
                                                                                _selectionLine.MouseRightButtonUp += SelectionLine_MouseRightButtonUp;
                                                                }
                                                }
                                }

                                #endregion

                                #region { - Methods - }

                                #region { - Public - }
                                public List<FrameworkElement> GetControls()
                                {
                                                List<FrameworkElement> result = new List<FrameworkElement>();

                                                result.Add(SelectionLine);

                                                return result;
                                }

                                /// <summary>
                                /// The coordinates are in the parent panel's space, the same space
                                /// in which the mouse handlers read positions.
                                /// </summary>
                                public void SetPosition(double aX1, double aY1, double aX2, double aY2)
                                {
                                                SelectionLine.X1 = aX1;
                                                SelectionLine.Y1 = aY1;
                                                SelectionLine.X2 = aX2;
                                                SelectionLine.Y2 = aY2;
                                } 
                                #endregion

                                #region { - Context Menu - }

                                /// <summary>
                                /// Called by the Edit menu item; the cast requires the menu to pass
                                /// the mouse event arguments through.
                                /// </summary>
                                private void ShowToolEdit(object sender, EventArgs e)
                                {
                                                _drawingTool.ShowEditor((MouseEventArgs)e);
                                }

                                private void Remove(object sender, EventArgs e)
                                {
                                                _drawingTool.Delete();
                                }
                                #endregion

                                #region { - Handling Events - }

                                #region { - Selection - }

                                /// <summary>
                                /// Clamps the pointer to the parent's area before moving the tool,
                                /// with the usable height reduced by 6 pixels. For a 600 × 400
                                /// parent, a pointer at (-10, 420) becomes (0, 394) and MovePlot
                                /// receives the size (600, 394). The line must sit in a
                                /// FrameworkElement parent for the cast and the sizes to work.
                                /// </summary>
                                private void MoveToolTo(Point curPos)
                                {
                                                // Only to avoid changing bottom to over parent area
                                                if (_drawingTool != null)
                                                {
                                                                var aParent = (FrameworkElement)SelectionLine.Parent;
                                                                float height = (float)(aParent.ActualHeight - 6);
                                                                float width = (float)aParent.ActualWidth;

                                                                // Keeps a parent shorter than 6 pixels, or one not
                                                                // yet measured, from producing a negative bound.
                                                                height = Math.Max(0, height);
                                                                width = Math.Max(0, width);

                                                                curPos.X = Math.Max(0, curPos.X);
                                                                curPos.Y = Math.Max(0, curPos.Y);
                                                                curPos.X = Math.Min(curPos.X, (double)width);
                                                                curPos.Y = Math.Min(curPos.Y, (double)height);

                                                                _drawingTool.MovePlot(_parentPosition, curPos, new Point(width, height));


                                                }
                                }


                                /// <summary>
                                /// Raised when capture is released at button-up and also when
                                /// capture is taken away, so the press state and the painting lock
                                /// are reset here in both cases. A drag cut short this way skips
                                /// the final MoveToolTo and the OwnerSpec notification done at
                                /// button-up.
                                /// </summary>
                                private void SelectionLine_LostMouseCapture(object sender, MouseEventArgs e)
                                {
                                                _chart.LockPainting = false;

                                                _isMouseLeftDown = false;
                                                _isMove = false;

                                                _chart.Refresh(false);
                                }

                                /// <summary>
                                /// Shows no highlight while the chart is in drawing mode. Otherwise
                                /// a half-transparent gray stroke marks the hover, with the arrow
                                /// cursor in erase mode and the hand cursor in other modes.
                                /// </summary>
                                private void SelectionLine_MouseEnter(object sender, MouseEventArgs e)
                                {
                                                if (this._chart.PointerType != PointerType.Drawing)
                                                {
                                                                SelectionLine.Stroke = new SolidColorBrush(Color.FromArgb(125, 125, 125, 125));
                                                                SelectionLine.Cursor = (this._chart.PointerType != PointerType.Erase) ? Cursors.Hand : Cursors.Arrow;
                                                }
                                }

                                /// <summary>
                                /// Hides the highlight. If hovering had switched the chart out of
                                /// drawing mode, it also restores the remembered drawing tool and
                                /// updates the cursor image.
                                /// </summary>
                                private void SelectionLine_MouseLeave(object sender, MouseEventArgs e)
                                {
                                                SelectionLine.Stroke = new SolidColorBrush(Colors.Transparent);

                                                if (_preDrawingTool != null)
                                                {
                                                                _chart.CurrentDrawingTool = _preDrawingTool;
                                                                _chart.SetCursorImagePos(true, e);
                                                                _preDrawingTool = null;
                                                }


                                }

                                /// <summary>
                                /// Painting stays locked from here until a left release, a right
                                /// release or capture loss. Capturing the mouse keeps move and up
                                /// events coming to this line even when the pointer leaves its
                                /// narrow stroke during a drag.
                                /// </summary>
                                private void SelectionLine_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
                                {
                                                _chart.LockPainting = true;
                                                _parentPosition = e.GetPosition((UIElement)SelectionLine.Parent);
                                                _isMouseLeftDown = true;
                                                _isMove = false;

                                                SelectionLine.CaptureMouse();

                                                if (_drawingTool != null)
                                                {
                                                                _drawingTool.PrepareToMove();
                                                }
                                }


                                /// <summary>
                                /// A release without a drag matters only in erase mode, where it
                                /// deletes the tool. After a drag, the last position is applied,
                                /// the owner is told the tool changed and the chart repaints. In
                                /// every case capture is released and both flags are cleared.
                                /// </summary>
                                private void SelectionLine_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
                                {
                                                _chart.LockPainting = false;

                                                if (_drawingTool != null && !_isMove)
                                                {
                                                                if (_chart.PointerType == PointerType.Erase)
                                                                {
                                                                                _drawingTool.Delete();
                                                                }


                                                }
                                                else if (_drawingTool != null)
                                                {
                                                                // Here the move finished

                                                                MoveToolTo(e.GetPosition((UIElement)SelectionLine.Parent));

                                                                if (_drawingTool.OwnerSpec != null)
                                                                {
                                                                                _drawingTool.OwnerSpec.ToolChanged(_drawingTool);
                                                                }

                                                                _isMouseLeftDown = false;
                                                                _chart.Refresh(false);
                                                }


                                                // Releasing capture also raises LostMouseCapture,
                                                // which repeats the unlock and the refresh.
                                                SelectionLine.ReleaseMouseCapture();

                                                _isMouseLeftDown = false;
                                                _isMove = false;
                                }

                                /// <summary>
                                /// Runs on each mouse move over the line, and on every move while
                                /// the line holds capture. In erase mode it keeps the eraser cursor
                                /// image at the pointer; during a press it decides whether the
                                /// press has turned into a drag.
                                /// </summary>
                                private void SelectionLine_MouseOver(object sender, MouseEventArgs e)
                                {
                                                if (_chart != null && _chart.PointerType == PointerType.Erase)
                                                {
                                                                _chart.SetCursorImagePos(true, e);
                                                }

                                                if (_chart != null && _chart.PointerType == PointerType.Drawing)
                                                {
                                                                // This branch is taken only on the first move in
                                                                // drawing mode, because the pointer type switches to
                                                                // Cursor right after. As a result, later moves do
                                                                // not overwrite _preDrawingTool.
                                                                _preDrawingTool = _chart.CurrentDrawingTool;
                                                                _chart.PointerType = PointerType.Cursor;
                                                                _chart.SetCursorImagePos(true, e);
                                                }


                                                if (_isMouseLeftDown)
                                                {
                                                                Point aCurPos = e.GetPosition((UIElement)SelectionLine.Parent);
                                                                // The 8-pixel threshold keeps a plain click with
                                                                // slight jitter from moving the tool. For example, a
                                                                // pointer 5 pixels from the press point does
                                                                // nothing, while one 9 pixels away starts the drag.
                                                                float deltaMove = GeometryHelper.DistanceBetweenPoints(_parentPosition, aCurPos);

                                                                if (deltaMove > 8) _isMove = true;
                                                                if (_isMove)
                                                                {
                                                                                MoveToolTo(aCurPos);
                                                                }


                                                }
                                }

                                /// <summary>
                                /// Opens the edit/remove popup; marking the event handled stops it
                                /// from bubbling up to parent elements.
                                /// </summary>
                                private void SelectionLine_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
                                {
                                                _chart.LockPainting = false;

                                                if (_drawingTool == null) return;
                                                ShowPopupMenu(e);
                                                e.Handled = true;
                                }

                                #endregion

                                #region { - PopupMenu - }

                                /// <summary>
                                /// Edit opens the tool's editor and Remove deletes the tool. The
                                /// menu uses the chart font size that the tool reports.
                                /// </summary>
                                private void ShowPopupMenu(MouseEventArgs e)
                                {
                                                var aMenu = new PopupMenu(_chart.RootPanel);
                                                aMenu.FontSize = _drawingTool.GetChartFontSize();
                                                aMenu.AddItem(LanguageManager.FindResource("DrawingTool_MenuItem_Edit"), ImageHelper.GetImage("PropertiesHS.png"), ShowToolEdit);
                                                aMenu.AddSeperator();
                                                aMenu.AddItem(LanguageManager.FindResource("DrawingTool_MenuItem_Remove"), ImageHelper.GetImage("DeleteHS.png"), Remove);

                                                aMenu.Show(e, new Point(-5, -5));
                                }

                                private void ShowContextMenu(MouseEventArgs e)
                                {
                                                ContextMenu aContextMenu = new ContextMenu();

                                                aContextMenu.Items.Add(MenuItemHelper.CreateMenuItem(LanguageManager.FindResource("DrawingTool_MenuItem_Edit"), ImageHelper.GetImage("PropertiesHS.png"), ShowToolEdit));
                                                aContextMenu.Items.Add(new Separator());
                                                aContextMenu.Items.Add(MenuItemHelper.CreateMenuItem(LanguageManager.FindResource("DrawingTool_MenuItem_Remove"), ImageHelper.GetImage("DeleteHS.png"), Remove));

                                                _selectionLine.ContextMenu = aContextMenu;
                                                _selectionLine.ContextMenu.IsOpen = true;
                                }
                                #endregion

                                #endregion


                                #endregion
                }
}
