#region

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Xml.Linq;
using ZalriLia.Chart.Data;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.Infrastructure.Controls;
using ZalriLia.Chart.Infrastructure.Helpers;
using ZalriLia.Chart.Infrastructure.Utilities;
using ZalriLia.Chart.WPF.Controls.Utilities;
using ZalriLia.Chart.WPF.Helpers;
using ZalriLia.Chart.WPF.Primitives.Interfaces;

#endregion

namespace ZalriLia.Chart.WPF.Primitives.Drawing
{

	/// <summary>
	/// Class used to create an Arrow drawing
	/// </summary>
	public class DrawingArrow : Drawing1PointBase
	{
		#region Construction

		/// <summary>
		/// Constructor
		/// </summary>
		public DrawingArrow()
		{
			// Zero keeps the arrow pointing straight up, since the polygon's tip is at (8,0) and
			// rotation is applied from there.
			mAngle = 0;

			//Create our polyline list
			_ploylineList = new List<Polyline>();

			mAngleGrabMouseDown = false;
			mAngleGrabMouseEnter = false;

			mArrowMouseDown = false;
		}

		#endregion

		#region Properties

		/// <summary>
		/// A property of type float that represents the angle of this drawing.
		/// </summary>
		public float Angle
		{
			get { return (float) mAngle; }
			set
			{
				// The comparison uses the raw incoming value, before wrapping and snapping, so a
				// value that snaps to the current angle still raises PropertyChanged.
				if (!mAngle.Equals(value))
				{
					// Only one wrap step is applied, so the range is brought into 0..360 only for
					// inputs between -360 and 720. For example, 370 becomes 10, which then snaps
					// to 0.
					if (value > 360)
					{
						value = value - 360;
					}

					// For example, -5 becomes 355, which is within 10 of 360 and so snaps to 0.
					if (value < 0)
					{
						value = value + 360;
					}

					// Snap to the nearest right angle when within 10 degrees of it
					if (Math.Abs(value - 0) < 10)
						mAngle = 0;
					else if (Math.Abs(value - 360) < 10)
						mAngle = 0;
					else if (Math.Abs(value - 90) < 10)
						mAngle = 90;
					else if (Math.Abs(value - 180) < 10)
						mAngle = 180;
					else if (Math.Abs(value - 270) < 10)
						mAngle = 270;
					else
						mAngle = value;

					// Raised after mAngle is stored, so listeners such as the angle editor read
					// the snapped value.
					PropertyChanged();
				}
			}
		}

		/// <summary>
		/// A property of type ellipse that represents the angle grab of this drawing.
		/// </summary>
		public virtual Ellipse AngleGrab
		{
			get
			{
				// Return to caller
				return mAngleGrab;
			}

			// Old handlers are detached before new ones are attached. Assigning the same ellipse
			// twice therefore leaves one set of handlers, not two.
			set
			{
				// Detach old
				if (mAngleGrab != null)
				{
					mAngleGrab.MouseMove -= AngleGrab_MouseMove;
					mAngleGrab.MouseLeftButtonUp -= AngleGrab_MouseLeftButtonUp;
					mAngleGrab.MouseLeftButtonDown -= AngleGrab_MouseLeftButtonDown;
					mAngleGrab.MouseLeave -= AngleGrab_MouseLeave;
					mAngleGrab.MouseEnter -= AngleGrab_MouseEnter;
					mAngleGrab.LostMouseCapture -= AngleGrab_LostMouseCapture;
				}

				// Save new value
				mAngleGrab = value;

				// Attach new
				if (mAngleGrab != null)
				{
					mAngleGrab.MouseMove += AngleGrab_MouseMove;
					mAngleGrab.MouseLeftButtonUp += AngleGrab_MouseLeftButtonUp;
					mAngleGrab.MouseLeftButtonDown += AngleGrab_MouseLeftButtonDown;
					mAngleGrab.MouseLeave += AngleGrab_MouseLeave;
					mAngleGrab.MouseEnter += AngleGrab_MouseEnter;
					mAngleGrab.LostMouseCapture += AngleGrab_LostMouseCapture;
				}
			}
		}

		/// <summary>
		/// A property of type polygon that represents the arrow shape of this drawing.
		/// </summary>
		public virtual Polygon Arrow
		{
			get
			{
				// Return to caller
				return mArrow;
			}

			// The same detach-then-attach rule as AngleGrab applies, so replacing the polygon
			// never leaves handlers on the discarded one.
			set
			{
				// Detach old
				if (mArrow != null)
				{
					mArrow.MouseLeave -= Arrow_MouseLeave;
					mArrow.MouseEnter -= Arrow_MouseEnter;
					mArrow.MouseMove -= Arrow_MouseMove;
					mArrow.MouseLeftButtonUp -= Arrow_MouseLeftButtonUp;
					mArrow.LostMouseCapture -= Arrow_LostMouseCapture;
					mArrow.MouseLeftButtonDown -= Arrow_MouseLeftButtonDown;
					mArrow.MouseRightButtonUp -= Arrow_MouseRightButtonUp;
				}

				// Save new value
				mArrow = value;

				// Attach new
				if (mArrow != null)
				{
					mArrow.MouseLeave += Arrow_MouseLeave;
					mArrow.MouseEnter += Arrow_MouseEnter;
					mArrow.MouseMove += Arrow_MouseMove;
					mArrow.MouseLeftButtonUp += Arrow_MouseLeftButtonUp;
					mArrow.LostMouseCapture += Arrow_LostMouseCapture;
					mArrow.MouseLeftButtonDown += Arrow_MouseLeftButtonDown;
					mArrow.MouseRightButtonUp += Arrow_MouseRightButtonUp;
				}
			}
		}

		public override string RootName
		{
			get { return "DrawArrow"; }
		}

		#endregion

		#region overrides of Drawing1PointBase

		/// <summary>
		/// Returns the abbreviation for this drawing.
		/// </summary>
		/// <returns></returns>
		public override string Abbreviation()
		{
			return MenuDescription();
		}

		/// <summary>
		/// Additional editors is a way for the drawing to add any new controls to the basic editor.
		/// </summary>
		/// <returns></returns>
		public override List<ControlPair> AdditionalEditors()
		{
			var controlPairs = new List<ControlPair>();

			var pair = new ControlPair();
            pair.ControlLeft = new TextBlock {Text = LanguageManager.FindResource("DrawingTool_Edit_Angle") };

			// The editor binds to the property by the name "Angle". Renaming the property breaks
			// the editor silently. The range is 0..360 in steps of 5, and the setter still snaps.
			pair.ControlRight = new ChartSingleUpDown(this, "Angle", 0, 360, 5);
			controlPairs.Add(pair);

			return controlPairs;
		}

		public override bool CanPlotOnAllSymbols()
		{
			return false;
		}

		/// <summary>
		/// Used as a flag to tell the owner this drawing doesn't save by percentage
		/// </summary>
		/// <returns></returns>
		public override bool CanSaveByPercent()
		{
			return false;
		}

		/// <summary>
		/// Returns a copy of this drawing.
		/// </summary>
		/// <returns></returns>
		public override IDrawingTool Clone()
		{
			// Only the colour is set on the copy. Its angle starts at 0 and its visuals are built
			// on first plot.
			var result = new DrawingArrow();
			result.mColor = ColorHelper.Red; // Store in drawing tool
			return result;
		}

		/// <summary>
		/// Returns the description for this drawing.
		/// </summary>
		/// <returns></returns>
		public override string Description()
		{
			// use menu as they are the same
			return MenuDescription();
		}

		/// <summary>
		/// Returns an imagesource that represents this drawing.
		/// </summary>
		/// <returns></returns>
		public override ImageSource Icon()
		{
			try
			{
				// On any load failure the drawing has no icon and returns null, rather than
				// throwing.
				ImageSource result = ImageHelper.GetImage("arrow_up_blue.png");
                return result;
            }
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Returns the description for this drawing yet shorted.
		/// </summary>
		/// <returns></returns>
		public override string MenuDescription()
		{
			return LanguageManager.FindResource("DrawingTool_Edit_Description_Arrow");
		}

		/// <summary>
		/// Returns the enum type for this drawing.
		/// </summary>
		/// <returns></returns>
		public override DrawingToolType ToolType()
		{
			return DrawingToolType.Arrow;
		}

		/// <summary>
		/// Adds the info object to create this drawing.
		/// </summary>
		/// <param name="info"></param>
		protected override void AddFromInfo(DrawingToolInfo info)
		{
			base.AddFromInfo(info);

			try
			{
				// Layout info uses a "Root" element with a "Value1" attribute, while AddFromXml
				// reads "ANG". Both writers must stay in step with these readers.
				var xml = XElement.Parse(info.XML);

				if (xml.Name == "Root")
				{
					if (xml.Attribute("Value1") != null)
					{
						// Assigned straight to the field, so a loaded angle is neither wrapped,
						// snapped nor announced through PropertyChanged. A parse failure leaves
						// the previous angle.
						mAngle = XMLHelp.ParseDouble(xml.Attribute("Value1").Value);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Adds the xml to create this drawing.
		/// </summary>
		/// <param name="xml"></param>
		protected override void AddFromXml(XElement xml)
		{
			if (xml.Attribute("ANG") != null)
			{
				// Same direct assignment as AddFromInfo. If the attribute is missing, the angle
				// keeps its current value.
				mAngle = XMLHelp.ParseDouble(xml.Attribute("ANG").Value);
			}
		}

		/// <summary>
		/// Adds this drawing to the info object.
		/// </summary>
		/// <param name="info"></param>
		protected override void AddToInfo(DrawingToolInfo info)
		{
			base.AddToInfo(info);

			XElement root = new XElement("Root");

			root.Add(new XAttribute("Value1", XMLHelp.NumToString(mAngle)));

			info.XML = root.ToString();
		}

		/// <summary>
		/// Stores the XML properties of this drawing.
		/// </summary>
		/// <param name="xml"></param>
        /// <param name="args"></param>
		protected override void AddToXml(XElement xml, List<object> args)
		{
			xml.Add(new XAttribute("ANG", XMLHelp.NumToString(mAngle)));
		}

		/// <summary>
		/// Color has changed, this member is called so the drawing can manage the new color change.
		/// </summary>
		protected override void ColorChanged()
		{
			if (Arrow != null)
			{
				// When the visuals are not built yet, this does nothing. GetDrawingPlots applies
				// mColor when it creates the polygon.
				Arrow.Fill = new SolidColorBrush(mColor);
				PropertyChanged();
			}
		}

		/// <summary>
		/// Gets a list of nodes that represent the visual for this drawing.
		/// </summary>
		/// <param name="aScale"></param>
		/// <param name="aRect"></param>
		/// <returns></returns>
		protected override List<FrameworkElement> GetDrawingPlots(Chart owner, ScaleLayer aScale, Rect aRect)
		{
			var result = new List<FrameworkElement>();

			// Visuals are built once and then reused on every later plot. Assigning Arrow here
			// also hooks its mouse events through the setter.
			if (Arrow == null)
			{
				// This builds and ties up events. 
				Arrow = new Polygon();
				Arrow.Fill = new SolidColorBrush(mColor);

				// This is an upward arrow about 16 wide and 16 tall, with its tip at (8,0) and its
				// shaft running from x 5 to 11.
				Arrow.Points.Add(new Point(8, 0));
				Arrow.Points.Add(new Point(15, 9));
				Arrow.Points.Add(new Point(11, 9));
				Arrow.Points.Add(new Point(11, 16));
				Arrow.Points.Add(new Point(5, 16));
				Arrow.Points.Add(new Point(5, 9));
				Arrow.Points.Add(new Point(1, 9));

				Arrow.Cursor = Cursors.Hand;

				// CenterY is left at 0, so the arrow rotates about its tip (8,0) rather than its
				// middle.
				mRotateTransform = new RotateTransform() { CenterX = 8 };
				Arrow.RenderTransform = mRotateTransform;

				BuildCanvas();

				// The handle starts hidden and only shows on hover or while rotating.
				UpdatePloylines(Colors.Transparent);
			}

			MoveDrawingToNewLocations(aRect);

			// Add polyline
			result.Add(_canvas);
			result.Add(Arrow);

			return result;
		}

		/// <summary>
		/// Moves the visual to the new location on the chart as specified by the coordinates of the drawing.
		/// </summary>
		/// <param name="aRect"></param>
		protected override void MoveDrawingToNewLocations(Rect aRect)
		{
			if (Arrow != null)
			{
				// Both transforms get the same angle so the handle turns together with the arrow.
				mRotateTransform.Angle = mAngle;
				_canvasRotateTransform.Angle = mAngle;

				// The 7.5 offset puts the tip (x 8) at mLastX1 + 0.5, roughly on the anchor point.
				Arrow.SetValue(Canvas.LeftProperty, (double)(mLastX1 - 7.5));
				Arrow.SetValue(Canvas.TopProperty, (double)mLastY1);

				// The canvas pivot is at x 10, so Left = X - 9.5 puts it at X + 0.5. That is the
				// same screen point as the arrow's pivot, so both rotate about one spot.
				_canvas.SetValue(Canvas.LeftProperty, (double)(mLastX1 - 2 - 7.5));
				_canvas.SetValue(Canvas.TopProperty, (double)(mLastY1));	
				
				Point arrowCenterPoint = new Point(mLastX1, mLastY1);
				GeometryHelper.PointFromAngleAndDistance(arrowCenterPoint, mAngle, 22);
            }

			// Move selection area to middle of drawing
			if (SelectionArea != null)
			{
				SelectionArea.SetPosition(mLastX1, mLastY1, mLastX1, mLastY1);
			}
		}
		#endregion

		#region Overrides

		protected override bool ShowDragHandle()
		{
			return false;
		}

		#endregion

		#region Events

		/// <summary>
		/// Handles the event that is raised when the mouse cursor leaves the boundaries of an element for which lost mouse capture was enabled.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AngleGrab_LostMouseCapture(object sender, MouseEventArgs e)
		{
			// This also covers capture lost by other means than a button release, so painting is
			// never left locked.
			mAngleGrabMouseDown = false;
			Chart.LockPainting = false;
			Chart.Refresh(false);

			// If the pointer is still over the handle, the highlight stays.
			if (!mAngleGrabMouseEnter)
				UpdatePloylines(Colors.Transparent);
		}

		/// <summary>
		/// Helper function used to turn on hightlight on mouse enter
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AngleGrab_MouseEnter(object sender, MouseEventArgs e)
		{
            // While the chart is in add-arrow mode, hovering an existing arrow swaps to the plain
            // pointer and remembers the tool. The matching MouseLeave restores it.
            if (Chart != null && Chart.PointerType == PointerType.Drawing)
            {
                mPreDrawingTool = Chart.CurrentDrawingTool;
                Chart.PointerType = PointerType.Cursor;
                Chart.SetCursorImagePos(true, e);
                return;
            }

			UpdatePloylines(Chart.IsDarkBackground ? Colors.Cyan : ColorHelper.DarkBlue);
			mAngleGrabMouseEnter = true;
		}

		/// <summary>
		/// Helper function used to turn off hightlight on mouse leave
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AngleGrab_MouseLeave(object sender, MouseEventArgs e)
		{
            // This undoes the pointer swap made on enter and skips the normal unhighlight.
            if (mPreDrawingTool != null)
            {
                Chart.CurrentDrawingTool = mPreDrawingTool;
                Chart.SetCursorImagePos(true, e);
                mPreDrawingTool = null;
                return;
            }

			mAngleGrabMouseEnter = false;

			// If user has down down don't clear indicator
			if (!mAngleGrabMouseDown)
				UpdatePloylines(Colors.Transparent);
		}

		/// <summary>
		/// Handle an event that is raised when a pressed the left mouse button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AngleGrab_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// Capture the mouse to make sure the knob stays dragged
			if (AngleGrab.CaptureMouse())
			{
				mAngleGrabMouseDown = true;
				Chart.LockPainting = true;
			}
		}

		/// <summary>
		/// Handles an event that is raised when a released the left mouse button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AngleGrab_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			mAngleGrabMouseDown = false;
			AngleGrab.ReleaseMouseCapture();
			Chart.LockPainting = false;
			Chart.Refresh(false);
		}

		private void AngleGrab_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				if (mAngleGrabMouseDown)
				{
					Point nilPoint = new Point();
					// The reference point is 8 px to the right of the anchor. The angle is
					// measured from it to the pointer, in the arrow's parent coordinates.
					nilPoint.X = mLastX1 + 8;
					nilPoint.Y = mLastY1;

					// Goes through the property so the wrapping and snapping also apply while
					// dragging.
					Angle = (float) GeometryHelper.AngleFromPoints(nilPoint, e.GetPosition((UIElement) Arrow.Parent));

					MoveDrawingToNewLocations(mLastRect);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Handles the LostMouseCapture event of the arrow.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Input.MouseEventArgs"/> instance containing the event data.</param>
		private void Arrow_LostMouseCapture(object sender, MouseEventArgs e)
		{
			Chart.LockPainting = false;
			mArrowMouseDown = false;
			mArrowMove = false;
			Chart.Refresh(false);
		}

		/// <summary>
		/// Handles the MouseEnter event of the arrow.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Input.MouseEventArgs"/> instance containing the event data.</param>
		private void Arrow_MouseEnter(object sender, MouseEventArgs e)
		{
            if (Chart != null && Chart.PointerType == PointerType.Drawing)
            {
                mPreDrawingTool = Chart.CurrentDrawingTool;
                Chart.PointerType = PointerType.Cursor;
                Chart.SetCursorImagePos(true, e);
                return;
            }

			Arrow.Stroke = Chart.IsDarkBackground ? new SolidColorBrush(Colors.White) : new SolidColorBrush(Colors.Black);
			UpdatePloylines(Colors.Gray);
		}

		/// <summary>
		/// Handles the MouseLeave event of the arrow.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Input.MouseEventArgs"/> instance containing the event data.</param>
		private void Arrow_MouseLeave(object sender, MouseEventArgs e)
		{
            if (mPreDrawingTool != null)
            {
                Chart.CurrentDrawingTool = mPreDrawingTool;
                Chart.SetCursorImagePos(true, e);
                mPreDrawingTool = null;
                return;
            }

			Arrow.Stroke = null;
			UpdatePloylines(Colors.Transparent);
		}

		/// <summary>
		/// Handles the MouseLeftButtonDown event of the arrow.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Input.MouseEventArgs"/> instance containing the event data.</param>
		private void Arrow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			Chart.LockPainting = true;
			mPosition = e.GetPosition((UIElement) Arrow.Parent);
			// The panel offset is added here and in every later position read. mPosition and the
			// current point must be in the same space for the distance test and MovePlot.
			mPosition.X += Chart.GetChartPanelOffset();
			mArrowMouseDown = true;
			mArrowMove = false;

			// Capture keeps move and up events coming to the arrow even when the pointer leaves
			// the shape during a drag.
			Arrow.CaptureMouse();

			PrepareToMove();
		}

		/// <summary>
		/// Handles the MouseLeftButtonUp event of the arrow.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Input.MouseEventArgs"/> instance containing the event data.</param>
		private void Arrow_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			Chart.LockPainting = false;

			// Stop moving event
			if (!mArrowMove)
			{
				// remove myself
				if (Chart.PointerType == PointerType.Erase)
					Delete();
			}
			else
			{
				var currentPosition = e.GetPosition((UIElement) Arrow.Parent);
				currentPosition.X += Chart.GetChartPanelOffset();
				MoveArrow(currentPosition);
				OwnerSpec.ToolChanged(this);
				mArrowMouseDown = false;
				Chart.Refresh(false);
			}

			Arrow.ReleaseMouseCapture();
			mArrowMouseDown = false;
			mArrowMove = false;
		}

		/// <summary>
		/// Show popup menu.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Arrow_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
		{
			ShowPopupMenu(e);
			// Marked handled so the chart does not also react to the same right-click.
			e.Handled = true;
		}

		/// <summary>
		/// Handles the MouseMove event of the arrow.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Input.MouseEventArgs"/> instance containing the event data.</param>
		private void Arrow_MouseMove(object sender, MouseEventArgs e)
		{
            if (Chart != null && Chart.PointerType == PointerType.Erase)
            {
                Chart.SetCursorImagePos(true, e);
            }

			if (mArrowMouseDown)
			{
				var currentPosition = e.GetPosition((UIElement) Arrow.Parent);
				currentPosition.X += Chart.GetChartPanelOffset();

				var distance = GeometryHelper.DistanceBetweenPoints(mPosition, currentPosition);

				// This is an 8 px dead zone, so small jitter during a click is not treated as a
				// drag, and a delete click still works.
				if (distance > 8)
					mArrowMove = true;

				if (mArrowMove)
					MoveArrow(currentPosition);
			}
		}

		#endregion

		#region Private Methods

        private void BuildCanvas()
        {
            _canvas = new Canvas();

            // CenterX 10 is the middle of the 20-wide handle, lined up with the arrow's pivot
            // through the offsets in MoveDrawingToNewLocations.
            _canvasRotateTransform = new RotateTransform() { CenterX = 10 };
            _canvas.RenderTransform = _canvasRotateTransform;

            var ploy = new Polyline();


            // This is the curved stroke of the rotation hint. It uses Stroke only, so
            // UpdatePloylines recolours its stroke.
            ploy.Points.Add(new Point(1, 20));
            ploy.Points.Add(new Point(5, 22));
            ploy.Points.Add(new Point(10, 23));
            ploy.Points.Add(new Point(15, 22));
            ploy.Points.Add(new Point(19, 20));
            ploy.Stroke = new SolidColorBrush(Colors.White);
            ploy.StrokeThickness = 2;
            ploy.StrokeStartLineCap = PenLineCap.Triangle;
            ploy.StrokeEndLineCap = PenLineCap.Triangle;
            // The hint shapes ignore hits so clicks fall through to the AngleGrab ellipse below
            // them in the canvas.
            ploy.IsHitTestVisible = false;

            _canvas.Children.Add(ploy);
            _ploylineList.Add(ploy);


            ploy = new Polyline();
            ploy.Points.Add(new Point(0, 20));
            ploy.Points.Add(new Point(5, 17));
            ploy.Points.Add(new Point(2, 25));
            ploy.Points.Add(new Point(0, 20));
            // These arrowheads use Fill only. UpdatePloylines recolours whichever brush is already
            // set.
            ploy.Fill = new SolidColorBrush(Colors.White);
            ploy.IsHitTestVisible = false;

            _canvas.Children.Add(ploy);
            _ploylineList.Add(ploy);


            ploy = new Polyline();
            ploy.Points.Add(new Point(20, 20));
            ploy.Points.Add(new Point(15, 17));
            ploy.Points.Add(new Point(18, 25));
            ploy.Points.Add(new Point(20, 20));
            ploy.Fill = new SolidColorBrush(Colors.White);
            ploy.IsHitTestVisible = false;

            _canvas.Children.Add(ploy);
            _ploylineList.Add(ploy);

            // This builds and ties up events. 
            AngleGrab = new Ellipse { Width = 20, Height = 10 };
            AngleGrab.SetValue(Canvas.TopProperty, (double)15);

            AngleGrab.Stroke = null;
            // The ellipse is filled with a transparent brush rather than left without a fill,
            // because WPF does not hit-test shapes with a null fill. This keeps the invisible
            // handle clickable.
            AngleGrab.Fill = new SolidColorBrush(Colors.Transparent);

            _canvas.Children.Add(AngleGrab);

        }

		/// <summary>
		/// Move arrow to new position.
		/// </summary>
		/// <param name="curPos">Position to move to.</param>
		private void MoveArrow(Point curPos)
		{
			// Check Position
			FrameworkElement panel = (FrameworkElement) Arrow.Parent;
			// The arrow is kept 6 px above the panel bottom. If the panel is shorter than that,
			// the limit becomes 0.
			float maxHeight = (float) (panel.ActualHeight - 6);
			if (maxHeight < 0)
				maxHeight = 0;

			float maxWidth = (float) panel.ActualWidth;
			if (maxWidth < 0)
				maxWidth = 0;

			if (curPos.X < 0)
				curPos.X = 0;

			if (curPos.Y < 0)
				curPos.Y = 0;

			if (curPos.X > maxWidth)
				curPos.X = maxWidth;

			if (curPos.Y > maxHeight)
				curPos.Y = maxHeight;

			// This moves relative to the press point, so MovePlot receives the drag delta from
			// mPosition.
			MovePlot(mPosition, curPos);
		}

		private void RemoveArrow(object sender, EventArgs e)
		{
			// remove myself
			Delete();
		}

		private void ShowEditor(object sender, EventArgs e)
		{
			// This relies on the menu passing the originating mouse arguments. Any other EventArgs
			// type would fail the cast.
			ShowEditor((MouseEventArgs) e);
		}

		/// <summary>
		/// Shows the context popup menu
		/// </summary>
		/// <param name="e"></param>
		private void ShowPopupMenu(MouseEventArgs e)
		{
			// New Menus
			var menu = new PopupMenu(Chart.RootPanel);
			menu.FontSize = GetChartFontSize();
			menu.AddItem(LanguageManager.FindResource("DrawingTool_MenuItem_Edit"),
				ImageHelper.GetImage("PropertiesHS.png"), ShowEditor);
			menu.AddSeperator();
			menu.AddItem(LanguageManager.FindResource("DrawingTool_MenuItem_Remove"), ImageHelper.GetImage("DeleteHS.png"),
				RemoveArrow);

			menu.Show(e, new Point(-5, -5));
		}

		private void ShowContextMenu(MouseEventArgs e)
		{
			ContextMenu menu = new ContextMenu();

			menu.Items.Add(MenuItemHelper.CreateMenuItem(LanguageManager.FindResource("DrawingTool_MenuItem_Edit"),
				ImageHelper.GetImage("PropertiesHS.png"), ShowEditor));
			menu.Items.Add(new Separator());
			menu.Items.Add(MenuItemHelper.CreateMenuItem(LanguageManager.FindResource("DrawingTool_MenuItem_Remove"),
				ImageHelper.GetImage("DeleteHS.png"), RemoveArrow));

			_canvas.ContextMenu = menu;
			_canvas.ContextMenu.IsOpen = true;
		}

		private void UpdatePloylines(Color aColor)
		{
			// Before BuildCanvas runs the list is empty, so calls made earlier do nothing.
			if ((_ploylineList == null) || (_ploylineList.Count == 0))
				return;

			foreach (Polyline polyline in _ploylineList)
			{
				// A brush is replaced only where one is already set. This keeps stroke-only and
				// fill-only shapes in the same style.
				if (polyline.Fill != null)
					polyline.Fill = new SolidColorBrush(aColor);

				if (polyline.Stroke != null)
					polyline.Stroke = new SolidColorBrush(aColor);
			}
		}

		#endregion

		#region Private Properties

		private double mAngle;

		/// <summary>
		/// Gets or sets the angle grab of this instance.
		/// </summary>
		/// <value>The angle grab.</value>
		private Ellipse mAngleGrab;

		private bool mAngleGrabMouseDown;

		private bool mAngleGrabMouseEnter;

		/// <summary>
		/// Gets or sets the polygon arrow of this instance.
		/// </summary>
		/// <value>The polygon arrow.</value>
		private Polygon mArrow;

		private bool mArrowMouseDown;

		private bool mArrowMove;

		private Canvas _canvas;
		private RotateTransform _canvasRotateTransform;

		private List<Polyline> _ploylineList;

		/// <summary>
		/// Gets or sets the object's position.
		/// </summary>
		/// <value>The object's position.</value>
		private Point mPosition;

		private ZalriLia.Chart.WPF.Primitives.Interfaces.IDrawingTool mPreDrawingTool;

		private RotateTransform mRotateTransform;

		#endregion
	}
}
