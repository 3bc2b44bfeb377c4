/*
 * Renders plain line segments as lightweight DrawingVisual children of a bare UIElement instead of
 * Shape controls. Each DrawingLine call records one stroke into a new visual and appends it to a
 * VisualCollection owned by this element. The VisualChildrenCount and GetVisualChild overrides
 * expose that collection to the WPF render pass, so lines build up until ClearDrawing empties it.
 */
#region { - Using Statements - }

using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using ZalriLia.Chart.WPF.Helpers;
using ZalriLia.Chart.Data;
using ZalriLia.Chart.WPF.Controls;
using ZalriLia.Chart.WPF.Controls.Drawing;
using ZalriLia.Chart.Infrastructure.Helpers;

#endregion

namespace ZalriLia.Chart.WPF.Primitives.Drawing
{
                public class DrawingHost : UIElement
                {
                                #region { - Private Fields - }

                                /// <summary>
                                /// The collection is created with this element as its parent, so
                                /// adding or removing visuals also links or unlinks them as visual
                                /// children of the host.
                                /// </summary>
                                private VisualCollection _children;

                                #endregion

                                #region constructor
                                public DrawingHost()
                                {
                                                _children = new VisualCollection(this);
                                }

                                #endregion

                                #region properties
                                /// <summary>
                                /// WPF reads this count together with GetVisualChild to walk the
                                /// children for rendering and hit testing, so it must stay in step
                                /// with _children.
                                /// </summary>
                                protected override int VisualChildrenCount
                                {
                                                get
                                                {
                                                                return _children.Count;
                                                }
                                }
                                #endregion

                                #region methods
                                /// <summary>
                                /// Valid indexes run from 0 to Count - 1; any other index throws
                                /// instead of handing null to the visual tree.
                                /// </summary>
                                protected override Visual GetVisualChild(int index)
                                {
                                                if (index < 0 || index >= _children.Count)
                                                {
                                                                throw new ArgumentOutOfRangeException();
                                                }

                                                return _children[index];
                                }

                                public void ClearDrawing()
                                {
                                                // Emptying the collection detaches every line visual
                                                // at once and leaves the host with nothing to
                                                // render.
                                                _children.Clear();
                                                if (_children != null)
                                                {
                                                                foreach(Visual visual in _children)
                                                                {
                                                                                this.RemoveVisualChild(visual);
                                                                }
                                                }
                                }

                                /// <summary>
                                /// Each call adds one more visual, and earlier lines stay until
                                /// ClearDrawing. The points are in this host's own coordinate
                                /// space, since the visual has no transform.
                                /// </summary>
                                public void DrawingLine(Brush penBrush, double thickness, Point point1, Point point2 )
                                {
                                                DrawingVisual drawingVisual = new DrawingVisual();

                                                DrawingContext drawingContext = drawingVisual.RenderOpen();
                                                drawingContext.DrawLine(new Pen(penBrush, thickness), point1, point2);
                                                // Closing the context commits the recorded line into
                                                // the visual; nothing appears until this runs.
                                                drawingContext.Close();

                                                _children.Add(drawingVisual);
                                }

                                #endregion

                }
}
