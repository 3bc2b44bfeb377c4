/*
 * Shows an editable text label as a single-point chart drawing. GetDrawingPlots builds a TextBlock
 * inside a Border once, and places it at the stored point. Mouse handlers on the border let the
 * user drag the label, delete it in erase mode, or pass input back to drawing mode. A right-click
 * menu opens an editor in a Popup or removes the drawing. Text and font size are saved to, and
 * read back from, a "Root" XML element. Chart.LockPainting is set when the left button goes down,
 * and cleared on release, on capture loss, when the editor opens and when the popup closes.
 */
namespace ZalriLia.Chart.WPF.Primitives.Drawing
    {
    using Controls.Editors;
    using Data;
    using Data.EnumTypes;
    using Helpers;
    using Infrastructure.Helpers;
    using Infrastructure.Utilities;
    using Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Xml.Linq;
    using Controls.Utilities;

    public sealed class DrawingText : Drawing1PointBase
        {
        //--FIELDS----------------------------------------------------------

        private Point _position;
        /// <summary>
        /// True once the pointer has moved more than 8 units from the press point during the
        /// current press; it is what tells a drag from a click.
        /// </summary>
        private bool _flag;
        /// <summary>
        /// True from a left press on the border until the release or the loss of mouse capture.
        /// </summary>
        private bool _isMouseDown;
        private string _text;
        private double _fontSize;
        private Border _labelBoder;
        /// <summary>
        /// The chart's drawing tool, saved when the pointer enters the label in drawing mode. While
        /// it is non-null, left clicks on the label are ignored, and MouseLeave restores it and
        /// clears it.
        /// </summary>
        private IDrawingTool _preDrawingTool;
        private Popup _popup;
        //--CTOR--------------------------------------------------

        public DrawingText()
            {
            // A new drawing starts with a placeholder text taken from the language resources, and
            // a 12-point font.
            _text = LanguageManager.FindResource("DrawingTool_Edit_DefaultText");
            _fontSize = 12.0;
            _isMouseDown = false;
            }
        //--PROPERTIES-------------------------------------------------

        public double FontSize
            {
            get
                {
                return _fontSize;
                }
            set
                {
                // The label is updated only when the size really changes, and Label must already
                // exist by then, since it is written without a null check.
                if (!_fontSize.Equals(value))
                    {
                    _fontSize = value;
                    Label.FontSize = _fontSize;
                    }
                }
            }

        public bool IsRemoveClick
            {
            get;
            set;
            }

        public TextBlock Label
            {
            get;
            set;
            }

        public Border LabelBorder
            {
            get
                {
                return _labelBoder;
                }
            set
                {
                // Removing a handler goes by delegate equality (same method, same instance), so
                // these newly made delegates also detach handlers that an earlier assignment
                // added.
                MouseEventHandler move = LabelBoder_MouseMove;
                MouseButtonEventHandler leftUp = LabelBoder_MouseLeftButtonUp;
                MouseEventHandler lostMouseCapture = LabelBoder_LostMouseCapture;
                MouseButtonEventHandler leftDown = LabelBoder_MouseLeftButtonDown;
                MouseEventHandler leave = LabelBoder_MouseLeave;
                MouseEventHandler enter = LabelBoder_MouseEnter;
                MouseButtonEventHandler rightButtonUp = LabelBoder_MouseRightButtonUp;
                // The old border is detached first, so it no longer drives this drawing after the
                // swap.
                if (_labelBoder != null)
                    {
                    _labelBoder.MouseMove -= move;
                    _labelBoder.MouseLeftButtonUp -= leftUp;
                    _labelBoder.LostMouseCapture -= lostMouseCapture;
                    _labelBoder.MouseLeftButtonDown -= leftDown;
                    _labelBoder.MouseRightButtonUp -= rightButtonUp;
                    _labelBoder.MouseLeave -= leave;
                    _labelBoder.MouseEnter -= enter;
                    }
                _labelBoder = value;
                if (_labelBoder != null)
                    {
                    _labelBoder.MouseMove += move;
                    _labelBoder.MouseLeftButtonUp += leftUp;
                    _labelBoder.LostMouseCapture += lostMouseCapture;
                    _labelBoder.MouseLeftButtonDown += leftDown;
                    _labelBoder.MouseRightButtonUp += rightButtonUp;
                    _labelBoder.MouseLeave += leave;
                    _labelBoder.MouseEnter += enter;
                    }
                }
            }

        public Popup Popup
            {
            get
                {
                return _popup;
                }
            set
                {
                // Same detach-then-attach pattern as LabelBorder: only the current popup's Closed
                // event reaches Popup_Closed.
                EventHandler closed = Popup_Closed;
                if (_popup != null)
                    {
                    _popup.Closed -= closed;
                    }
                _popup = value;
                if (_popup != null)
                    {
                    _popup.Closed += closed;
                    }
                }
            }

        public override String RootName
            {
            get
                {
                return "DrawText";
                }
            }

        public String Text
            {
            get
                {
                return _text;
                }
            set
                {
                if (!_text.Equals(value))
                    {
                    _text = value;
                    Label.Text = _text;
                    }
                }
            }

        /// <summary>
        /// The area rectangle last passed to GetDrawingPlots.
        /// </summary>
        internal Rect ScopeRect
            {
            get;
            set;
            }

        //--PUBLIC METHODS--------------------------------------------


        public override string Abbreviation()
            {
            return MenuDescription();
            }


        public override List<ControlPair> AdditionalEditors()
            {
            List<ControlPair> pairs = new List<ControlPair>();
            return pairs;
            }


        public override bool CanPlotOnAllSymbols()
            {
            return false;
            }


        public override bool CanSaveByPercent()
            {
            return true;
            }


        /// <summary>
        /// The clone is a fresh default label in white: it does not copy this instance's text, size
        /// or position.
        /// </summary>
        public override IDrawingTool Clone()
            {
            DrawingText drawingTool = new DrawingText();
            drawingTool.mColor = Colors.White;
            return drawingTool;
            }


        public override string Description()
            {
            return MenuDescription();
            }


        public override ImageSource Icon()
            {
            ImageSource icon = null;
            try
                {
                icon = ImageHelper.GetImage("text.png");
                }
            catch (Exception ex1)
                {
                throw ex1;
                }
            return icon;
            }


        public override String MenuDescription()
            {
            return LanguageManager.FindResource("DrawingTool_Edit_Description_Text");
            }


        public override DrawingToolType ToolType()
            {
            return DrawingToolType.Text;
            }

        //--PROTECTED METHODS-------------------------------------------

        protected override void AddFromInfo(DrawingToolInfo info)
            {
            base.AddFromInfo(info);
            // Attributes are read only when the root element is named "Root"; a missing attribute
            // leaves the current value, such as the constructor default. Value1 is parsed as a
            // single and widened to double.
            XElement paramsElement = XElement.Parse(info.XML);
            if (paramsElement.Name == "Root")
                {
                if (paramsElement.Attribute("StringData1") != null)
                    {
                    _text = paramsElement.Attribute("StringData1").Value;
                    }
                if (paramsElement.Attribute("Value1") != null)
                    {
                    _fontSize = XMLHelp.ParseSingle(paramsElement.Attribute("Value1").Value);
                    }
                }
            }


        protected override void AddToInfo(DrawingToolInfo info)
            {
            base.AddToInfo(info);
            XElement paramsElement = new XElement("Root");
            paramsElement.Add(new XAttribute("StringData1", _text));
            // The font size is stored as a float, so 12.0 round-trips exactly, but values with
            // more precision than a float can hold are rounded.
            paramsElement.Add(new XAttribute("Value1", (float)_fontSize));
            info.XML = paramsElement.ToString();
            }


        protected override void ColorChanged()
            {
            if (Label != null)
                {
                Label.Foreground = new SolidColorBrush(mColor);
                }
            }


        protected override List<FrameworkElement> GetDrawingPlots(Chart owner, ScaleLayer aScale, Rect aRect)
            {
            var list = new List<FrameworkElement>();
            ScopeRect = aRect;
            // The label and its border are created only on the first call and reused on later
            // redraws; colour and text are reapplied each time.
            if (Label == null)
                {
                Label = new TextBlock { Cursor = Cursors.Hand, FontSize = _fontSize };
                }
            Label.Foreground = new SolidColorBrush(mColor);
            Label.Text = _text;

            if (LabelBorder == null)
                {
                // Assigning through the property wires up all the mouse handlers. The transparent
                // brush, unlike a null background, makes the whole padded area hit-testable.
                LabelBorder = new Border
                    {
                    Background = new SolidColorBrush(Colors.Transparent),
                    Child = Label
                    };
                LabelBorder.CornerRadius = new CornerRadius(4.0);
                LabelBorder.Padding = new Thickness(2.0);
                }
            MoveDrawingToNewLocations(aRect);
            list.Add(LabelBorder);
            return list;
            }


        protected override void MoveDrawingToNewLocations(Rect aRect)
            {
            if (LabelBorder != null)
                {
                // The border's top-left corner goes to the stored point, so the text hangs down
                // and to the right of it.
                LabelBorder.SetValue(Canvas.LeftProperty, mLastX1);
                LabelBorder.SetValue(Canvas.TopProperty, mLastY1);
                // While the editor popup is open it follows the label, offset 7.9 to the left of
                // and 6.0 above the label's position within the chart's root panel.
                if (Popup != null)
                    {
                    Point position = GeometryHelper.PositionOfControlInApp(LabelBorder, this.Chart.RootPanel);
                    Popup.HorizontalOffset = position.X - 7.9;
                    Popup.VerticalOffset = position.Y - 6.0;
                    }
                }
            }


        protected override bool ShowDragHandle()
            {
            return false;
            }
        //--PRIVATE METHODS-------------------------------------------

        private void LabelBoder_LostMouseCapture(object sender, MouseEventArgs e)
            {
            // Losing capture ends any press or drag: painting is unlocked, the chart redraws, and
            // both drag flags are reset.
            if (this.Chart != null)
                {
                this.Chart.LockPainting = false;
                Chart.Refresh(false);
                }
            _flag = false;
            _isMouseDown = false;
            }


        private void LabelBoder_MouseEnter(object sender, MouseEventArgs e)
            {
            if (this.Chart == null)
                {
                return;
                }
            // In drawing mode, the label hides the cursor, saves the current tool and switches the
            // pointer to CursorWithData. In other modes it shows an arrow when erasing, a hand
            // otherwise, and a translucent grey highlight.
            if (this.Chart.PointerType == PointerType.Drawing)
                {
                Label.Cursor = Cursors.None;
                _preDrawingTool = this.Chart.CurrentDrawingTool;
                this.Chart.PointerType = PointerType.CursorWithData;
                this.Chart.SetCursorImagePos(true, e);
                }
            else
                {
                Label.Cursor = (this.Chart.PointerType == PointerType.Erase) ? Cursors.Arrow : Cursors.Hand;
                LabelBorder.Background = new SolidColorBrush(Color.FromArgb(100, 120, 120, 120));
                }
            }


        private void LabelBoder_MouseLeave(object sender, MouseEventArgs e)
            {

            // With no saved tool there is only the highlight to remove. Otherwise the saved tool
            // is restored and cleared.
            if (_preDrawingTool == null)
                {
                LabelBorder.Background = new SolidColorBrush(Colors.Transparent);
                return;
                }
            this.Chart.CurrentDrawingTool = _preDrawingTool;
            this.Chart.SetCursorImagePos(true, e);
            _preDrawingTool = null;
            }


        private void LabelBoder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
            {
            if (_preDrawingTool != null)
                {
                return;
                }
            if (Chart != null)
                {
                Chart.LockPainting = true;
                }
            // The press point is taken in the parent's coordinates. It is both the origin for the
            // 8-unit drag threshold and the start point passed to MovePlot.
            _position = e.GetPosition((IInputElement)LabelBorder.Parent);
            _isMouseDown = true;
            _flag = false;
            // Capturing the mouse keeps move and up events coming even when the pointer leaves the
            // border during a drag.
            LabelBorder.CaptureMouse();
            PrepareToMove();
            }


        private void LabelBoder_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
            {
            if (_preDrawingTool != null)
                {
                return;
                }
            if (Chart != null)
                {
                Chart.LockPainting = false;
                }
            // No drag means a click, which deletes the drawing only in erase mode. After a drag,
            // the final position is applied and OwnerSpec is told, so that it serializes the moved
            // tool again.
            if (!_flag)
                {
                if (Chart.PointerType == PointerType.Erase)
                    {
                    this.Delete();
                    }
                }
            else
                {
                MovePlot(e.GetPosition((IInputElement)LabelBorder.Parent));
                if (OwnerSpec != null)
                    {
                    OwnerSpec.ToolChanged(this);
                    }
                _isMouseDown = false;
                if (Chart != null)
                    {
                    Chart.Refresh(false);
                    }
                }
            // Releasing capture also raises LostMouseCapture, which unlocks painting and refreshes
            // the chart once more.
            LabelBorder.ReleaseMouseCapture();
            _isMouseDown = false;
            _flag = false;
            }


        private void LabelBoder_MouseMove(object sender, MouseEventArgs e)
            {
            if ((this.Chart != null) && (this.Chart.PointerType == PointerType.Erase))
                {
                this.Chart.SetCursorImagePos(true, e);
                }
            if (_isMouseDown)
                {
                Point position = e.GetPosition((IInputElement)LabelBorder.Parent);
                double distance = GeometryHelper.DistanceBetweenPoints(_position, position);
                // Example: with a press at (100,50), moving to (105,55) is about 7.07 units away
                // and does nothing; moving to (106,56) is about 8.49 units away and starts the
                // drag. The flag then stays set until release.
                if (distance > 8.0)
                    {
                    _flag = true;
                    }
                if (_flag)
                    {
                    MovePlot(position);
                    }
                }
            }


        private void LabelBoder_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
            {
            ShowPopupMenu(e);
            // Marking the event handled stops the right-button release from bubbling on to the
            // chart.
            e.Handled = true;
            }


        private void MovePlot(Point curPos)
            {
            FrameworkElement panel = LabelBorder.Parent as FrameworkElement;
            if (panel == null)
                {
                return;
                }
            // The allowed area is the parent's width, and its height minus the label's height plus
            // 10, with neither going below 0. Example: a 300×200 panel with a 20-high label gives
            // maxY 190, so (-5,250) is clamped to (0,190).
            float maxY = Math.Max(0f, (float)((panel.ActualHeight - LabelBorder.ActualHeight) + 10.0));

            float maxX = Math.Max(0f, (float)panel.ActualWidth);
            curPos.X = Math.Max(0.0, curPos.X);
            curPos.Y = Math.Max(0.0, curPos.Y);
            curPos.X = Math.Min(curPos.X, maxX);
            curPos.Y = Math.Min(curPos.Y, maxY);
            // The base MovePlot receives the press point, the clamped current point and the limits
            // as a point.
            MovePlot(_position, curPos, new Point(maxX, maxY));
            }


        private void Popup_Closed(object sender, EventArgs e)
            {
            // After Remove was chosen, closing only clears the flag and skips the cleanup below.
            if (IsRemoveClick)
                {
                IsRemoveClick = false;
                return;
                }
            // The editor is detached; a label left empty or blank is deleted; painting is unlocked
            // and a property change is reported. Setting Popup to null also unhooks Closed.
            Popup.Child = null;
            if (String.IsNullOrWhiteSpace(Label.Text))
                {
                this.Delete();
                }
            if (Chart != null)
                {
                Chart.LockPainting = false;
                PropertyChanged();
                }
            Popup = null;
            }


        void RemoveText(object sender, System.EventArgs e)
            {
            this.Delete();
            // The flag is set so that the next Popup_Closed returns early instead of running its
            // cleanup on the removed drawing.
            IsRemoveClick = true;
            }


        void ShowEditor(object sender, System.EventArgs e)
            {
            if (Chart != null)
                {
                // Assigning Popup hooks its Closed event. The editor is given the popup so that it
                // can close it.
                Popup = PopupManager.CreateOverlay(Chart.RootPanel);
                DrawingTextEditor dte = new DrawingTextEditor(this, Popup);
                Popup.Child = dte;
                dte.ShowIt();
                Popup.IsOpen = true;
                // Painting is unlocked and the chart refreshed, since the right-click that led
                // here may follow a left press that locked it.
                Chart.LockPainting = false;
                Chart.Refresh(false);
                }
            }

        private void ShowPopupMenu(MouseEventArgs e)
            {
            // The context menu uses the chart's font size, offers Edit and Remove, and is shown 5
            // units up and left of the pointer.
            PopupMenu menu = new PopupMenu(this.Chart.RootPanel);
            menu.FontSize = GetChartFontSize();
            menu.AddItem(LanguageManager.FindResource("DrawingTool_MenuItem_Edit"), ImageHelper.GetImage("PropertiesHS.png"), new EventHandler(ShowEditor));
            menu.AddSeperator();
            menu.AddItem(LanguageManager.FindResource("DrawingTool_MenuItem_Remove"), ImageHelper.GetImage("DeleteHS.png"), new EventHandler(RemoveText));
            menu.Show(e, new Point(-5, -5));
            }
        }
    }
