// Stand-in for the Xceed toolkit's numeric up-downs (DecimalUpDown, DoubleUpDown, SingleUpDown):
// a TextBox holding a nullable Value kept within Minimum..Maximum; Up/Down keys and the mouse wheel
// step it by Increment, typed text is parsed on Enter or when focus leaves.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// A WPF text box standing in for the toolkit's decimal, double and single up-downs: the
    /// nullable Value is clamped to Minimum..Maximum whenever it or either bound changes, and each
    /// change rewrites the text with FormatString and raises ValueChanged. Typed text becomes Value
    /// only on Enter, on focus loss or before a step, and blank text sets it to null. Up/Down keys,
    /// or the wheel while focused, add or subtract Increment. Unlike the toolkit, whose up-downs
    /// are templated controls with spinner buttons, this stub derives from TextBox and has no
    /// buttons.
    /// </summary>
    public abstract class NumericUpDown<T> : TextBox where T : struct, IComparable<T>, IFormattable
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(T?), typeof(NumericUpDown<T>),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged, CoerceValue));
        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(T?), typeof(NumericUpDown<T>), new PropertyMetadata(null, OnRangeChanged));
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(T?), typeof(NumericUpDown<T>), new PropertyMetadata(null, OnRangeChanged));
        public static readonly DependencyProperty IncrementProperty = DependencyProperty.Register("Increment", typeof(T?), typeof(NumericUpDown<T>), new PropertyMetadata(null));
        public static readonly DependencyProperty FormatStringProperty = DependencyProperty.Register("FormatString", typeof(string), typeof(NumericUpDown<T>), new PropertyMetadata(string.Empty, (d, e) => ((NumericUpDown<T>)d).SyncText()));
        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent("ValueChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<object>), typeof(NumericUpDown<T>));

        public T? Value { get { return (T?)GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }
        public T? Minimum { get { return (T?)GetValue(MinimumProperty); } set { SetValue(MinimumProperty, value); } }
        public T? Maximum { get { return (T?)GetValue(MaximumProperty); } set { SetValue(MaximumProperty, value); } }
        public T? Increment { get { return (T?)GetValue(IncrementProperty); } set { SetValue(IncrementProperty, value); } }
        public string FormatString { get { return (string)GetValue(FormatStringProperty); } set { SetValue(FormatStringProperty, value); } }

        public event RoutedPropertyChangedEventHandler<object> ValueChanged
        {
            add { AddHandler(ValueChangedEvent, value); }
            remove { RemoveHandler(ValueChangedEvent, value); }
        }

        protected abstract T Add(T value, T increment);
        protected abstract T Subtract(T value, T increment);
        protected abstract bool TryParse(string text, out T value);

        private static object CoerceValue(DependencyObject d, object value)
        {
            var upDown = (NumericUpDown<T>)d;
            if (value == null)
                return null;
            T v = (T)value;
            if (upDown.Minimum.HasValue && v.CompareTo(upDown.Minimum.Value) < 0)
                v = upDown.Minimum.Value;
            if (upDown.Maximum.HasValue && v.CompareTo(upDown.Maximum.Value) > 0)
                v = upDown.Maximum.Value;
            return v;
        }

        private static void OnRangeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            d.CoerceValue(ValueProperty);
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var upDown = (NumericUpDown<T>)d;
            upDown.SyncText();
            upDown.RaiseEvent(new RoutedPropertyChangedEventArgs<object>(e.OldValue, e.NewValue, ValueChangedEvent));
        }

        private void SyncText()
        {
            Text = Value.HasValue ? Value.Value.ToString(FormatString, CultureInfo.CurrentCulture) : string.Empty;
        }

        private void CommitText()
        {
            T parsed;
            if (string.IsNullOrWhiteSpace(Text))
                Value = null;
            else if (TryParse(Text, out parsed))
                Value = parsed;
            SyncText();
        }

        private void Step(bool up)
        {
            CommitText();
            T increment = Increment ?? default(T);
            T start = Value ?? Minimum ?? default(T);
            Value = up ? Add(start, increment) : Subtract(start, increment);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            if (e.Handled || IsReadOnly)
                return;
            if (e.Key == Key.Up || e.Key == Key.Down)
            {
                Step(e.Key == Key.Up);
                e.Handled = true;
            }
            else if (e.Key == Key.Enter)
            {
                CommitText();
            }
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!e.Handled && IsKeyboardFocusWithin && !IsReadOnly)
            {
                Step(e.Delta > 0);
                e.Handled = true;
            }
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            CommitText();
            base.OnLostKeyboardFocus(e);
        }
    }

    public class DecimalUpDown : NumericUpDown<decimal>
    {
        public DecimalUpDown() { Increment = 1m; }
        protected override decimal Add(decimal value, decimal increment) { return value + increment; }
        protected override decimal Subtract(decimal value, decimal increment) { return value - increment; }
        protected override bool TryParse(string text, out decimal value) { return decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out value); }
    }

    public class DoubleUpDown : NumericUpDown<double>
    {
        public DoubleUpDown() { Increment = 1d; }
        protected override double Add(double value, double increment) { return value + increment; }
        protected override double Subtract(double value, double increment) { return value - increment; }
        protected override bool TryParse(string text, out double value) { return double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out value); }
    }

    public class SingleUpDown : NumericUpDown<float>
    {
        public SingleUpDown() { Increment = 1f; }
        protected override float Add(float value, float increment) { return value + increment; }
        protected override float Subtract(float value, float increment) { return value - increment; }
        protected override bool TryParse(string text, out float value) { return float.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out value); }
    }
}
