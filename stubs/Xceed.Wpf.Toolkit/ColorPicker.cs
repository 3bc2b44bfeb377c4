// Stand-in for the Xceed toolkit's ColorPicker: a drop-down button showing SelectedColor; its popup
// lists the standard colours, the recently picked ones and all named colours (palette mode), or an
// ARGB text field (canvas mode), switched by the PART_ColorModeButton.
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// Picks a colour from lists in the control's template: OnApplyTemplate wires
    /// PART_ColorModeButton to flip ColorMode and the three PART_ colour Selectors to copy a
    /// clicked Color into SelectedColor, clear that list's selection and close the popup. Every
    /// change of SelectedColor, whether set from a list or from code, moves that colour to the
    /// front of RecentColors and raises the bubbling SelectedColorChanged event.
    /// </summary>
    public enum ColorMode
    {
        ColorPalette,
        ColorCanvas
    }

    public class ColorPicker : Control
    {
        public static readonly DependencyProperty SelectedColorProperty = DependencyProperty.Register("SelectedColor", typeof(Color), typeof(ColorPicker),
            new FrameworkPropertyMetadata(Colors.Black, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedColorChanged));
        public static readonly DependencyProperty ColorModeProperty = DependencyProperty.Register("ColorMode", typeof(ColorMode), typeof(ColorPicker), new PropertyMetadata(ColorMode.ColorPalette));
        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register("IsOpen", typeof(bool), typeof(ColorPicker), new PropertyMetadata(false));
        public static readonly DependencyProperty AvailableColorsHeaderProperty = DependencyProperty.Register("AvailableColorsHeader", typeof(string), typeof(ColorPicker), new PropertyMetadata("Available Colors"));
        public static readonly DependencyProperty RecentColorsHeaderProperty = DependencyProperty.Register("RecentColorsHeader", typeof(string), typeof(ColorPicker), new PropertyMetadata("Recent Colors"));
        public static readonly DependencyProperty StandardColorsHeaderProperty = DependencyProperty.Register("StandardColorsHeader", typeof(string), typeof(ColorPicker), new PropertyMetadata("Standard Colors"));
        public static readonly RoutedEvent SelectedColorChangedEvent = EventManager.RegisterRoutedEvent("SelectedColorChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Color>), typeof(ColorPicker));

        private Button _colorModeButton;
        private Selector[] _lists = new Selector[0];

        static ColorPicker()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ColorPicker), new FrameworkPropertyMetadata(typeof(ColorPicker)));
        }

        public ColorPicker()
        {
            StandardColors = new ObservableCollection<Color>(new[] { Colors.Transparent, Colors.White, Colors.Gray, Colors.Black, Colors.Red, Colors.Orange, Colors.Yellow, Colors.Green, Colors.Cyan, Colors.Blue, Colors.Purple, Colors.Brown });
            AvailableColors = new ObservableCollection<Color>(typeof(Colors).GetProperties(BindingFlags.Public | BindingFlags.Static).Select(p => (Color)p.GetValue(null, null)));
            RecentColors = new ObservableCollection<Color>();
        }

        public Color SelectedColor { get { return (Color)GetValue(SelectedColorProperty); } set { SetValue(SelectedColorProperty, value); } }
        public ColorMode ColorMode { get { return (ColorMode)GetValue(ColorModeProperty); } set { SetValue(ColorModeProperty, value); } }
        public bool IsOpen { get { return (bool)GetValue(IsOpenProperty); } set { SetValue(IsOpenProperty, value); } }
        public string AvailableColorsHeader { get { return (string)GetValue(AvailableColorsHeaderProperty); } set { SetValue(AvailableColorsHeaderProperty, value); } }
        public string RecentColorsHeader { get { return (string)GetValue(RecentColorsHeaderProperty); } set { SetValue(RecentColorsHeaderProperty, value); } }
        public string StandardColorsHeader { get { return (string)GetValue(StandardColorsHeaderProperty); } set { SetValue(StandardColorsHeaderProperty, value); } }
        public ObservableCollection<Color> StandardColors { get; private set; }
        public ObservableCollection<Color> AvailableColors { get; private set; }
        public ObservableCollection<Color> RecentColors { get; private set; }

        public event RoutedPropertyChangedEventHandler<Color> SelectedColorChanged
        {
            add { AddHandler(SelectedColorChangedEvent, value); }
            remove { RemoveHandler(SelectedColorChangedEvent, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (_colorModeButton != null)
                _colorModeButton.Click -= ColorModeButton_Click;
            _colorModeButton = GetTemplateChild("PART_ColorModeButton") as Button;
            if (_colorModeButton != null)
                _colorModeButton.Click += ColorModeButton_Click;
            foreach (Selector list in _lists)
                list.SelectionChanged -= ColorList_SelectionChanged;
            _lists = new[] { "PART_StandardColors", "PART_RecentColors", "PART_AvailableColors" }.Select(n => GetTemplateChild(n) as Selector).Where(s => s != null).ToArray();
            foreach (Selector list in _lists)
                list.SelectionChanged += ColorList_SelectionChanged;
        }

        private void ColorModeButton_Click(object sender, RoutedEventArgs e)
        {
            ColorMode = ColorMode == ColorMode.ColorPalette ? ColorMode.ColorCanvas : ColorMode.ColorPalette;
        }

        private void ColorList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var list = (Selector)sender;
            if (list.SelectedItem is Color)
            {
                Color color = (Color)list.SelectedItem;
                list.SelectedItem = null;
                SelectedColor = color;
                IsOpen = false;
            }
        }

        private static void OnSelectedColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var picker = (ColorPicker)d;
            Color color = (Color)e.NewValue;
            picker.RecentColors.Remove(color);
            picker.RecentColors.Insert(0, color);
            picker.RaiseEvent(new RoutedPropertyChangedEventArgs<Color>((Color)e.OldValue, color, SelectedColorChangedEvent));
        }
    }
}
