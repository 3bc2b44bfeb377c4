/*
 * A WPF user control that edits a colour, and optionally an opacity and a visibility flag, on any
 * target object. It reaches those values through properties named by strings and read or written
 * by reflection. SetUp stores the target and names, loads current values into the controls and
 * hides any control whose name is blank. It then clears _isSetUp, so only later user edits in the
 * control event handlers are written back to the target.
 */
#pragma warning disable 1591

namespace ZalriLia.Chart.WPF.Controls.Editors
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Reflection;
    using ZalriLia.Chart.Data;

    public partial class ColorOpacityEditor : UserControl
    {
        /// <summary>
        /// Starts true at construction and is cleared only at the end of SetUp; while true, all
        /// four change handlers ignore events, so filling the controls never writes back to the
        /// target.
        /// </summary>
        private bool _isSetUp;
        private string _colorPropertyString;
        private string _opactityPropertyString;
        private object _target;
        private string _visiblePropertyString;

        public ColorOpacityEditor()
        {
            _target = null;
            _isSetUp = true;
            this.InitializeComponent();
        }

        public ColorOpacityEditor(object target, 
                                  string aColorProp, 
                                  string aOpactityProp, 
                                  string aVisibleProp)
        {
            _target = null;
            _isSetUp = true;
            this.InitializeComponent();
            // SetUp has to follow InitializeComponent because it sets the named XAML controls,
            // which exist only after the markup is loaded.
            this.SetUp(target, 
                       aColorProp, 
                       aOpactityProp, 
                       aVisibleProp);
        }

        /// <summary>
        /// Edits the colour only; the opacity up-down and the visible check box stay hidden.
        /// </summary>
        public ColorOpacityEditor(object target, string aColorProp)
            : this(target, aColorProp, null, null)
        {
        }

        /// <summary>
        /// Each access looks up the property by name on the target's runtime type and invokes its
        /// getter or setter, so the named property needs a public get and set and must hold a Color
        /// for the unboxing cast.
        /// </summary>
        private System.Windows.Media.Color ColorProp
        {
            get
            {
                Type ty = _target.GetType();
                System.Reflection.PropertyInfo pi = ty.GetProperty(this._colorPropertyString);
                object obj = pi.GetGetMethod().Invoke(_target, null);
                return (Color)obj;
            }
            set
            {
                Type ty = _target.GetType();
                System.Reflection.PropertyInfo pi = ty.GetProperty(this._colorPropertyString);
                object[] param = new object[]{ value };
                pi.GetSetMethod().Invoke(_target, param);
            }

        }

        /// <summary>
        /// Works the same way as ColorProp, but the named property must hold a double.
        /// </summary>
        private double OpacityProp
        {
            get
            {
                Type ty = _target.GetType();
                System.Reflection.PropertyInfo pi = ty.GetProperty(this._opactityPropertyString);
                object obj = pi.GetGetMethod().Invoke(_target, null);
                return (double)obj;
            }
            set
            {
                Type ty = _target.GetType();
                System.Reflection.PropertyInfo pi = ty.GetProperty(this._opactityPropertyString);
                object[] param = new object[] { value };
                pi.GetSetMethod().Invoke(_target, param); 
            }
        }

        /// <summary>
        /// Works the same way as ColorProp, but the named property must hold a bool.
        /// </summary>
        private bool VisibleProp
        {
            get 
            {
                Type ty = _target.GetType();
                System.Reflection.PropertyInfo pi = ty.GetProperty(this._visiblePropertyString);
                object obj = pi.GetGetMethod().Invoke(_target, null);
                return (bool)obj;
            }

            set
            {
                Type ty = _target.GetType();
                System.Reflection.PropertyInfo pi = ty.GetProperty(this._visiblePropertyString);
                object[] param = new object[] { value };
                pi.GetSetMethod().Invoke(_target, param);
            }
        }

        public void SetUp(object target,
                          string aColorProp,
                          string aOpactityProp,
                          string aVisibleProp)
        {
            _target = target;
            _colorPropertyString = aColorProp;
            _opactityPropertyString = aOpactityProp;
            _visiblePropertyString = aVisibleProp;

            // A null, empty or whitespace-only name collapses the up-down and skips reading the
            // target, so no opacity property is needed.
            if (!string.IsNullOrWhiteSpace(aOpactityProp)) 
            {
                this.OpacityDoubleUpDown.Value = this.OpacityProp;
                this.OpacityDoubleUpDown.Visibility =System.Windows.Visibility.Visible;
            }
            else
            {
                this.OpacityDoubleUpDown.Visibility = System.Windows.Visibility.Collapsed;
            }
            // The colour is read unconditionally, so aColorProp must always name a readable Color
            // property.
            this.ColorPick.SelectedColor = this.ColorProp;
            if (!string.IsNullOrWhiteSpace(aVisibleProp)) 
            {
                this.checkVisible.Visibility =System.Windows.Visibility.Visible;
                this.checkVisible.IsChecked = this.VisibleProp;
            }
            else
            {
                this.checkVisible.Visibility = System.Windows.Visibility.Collapsed;
            }
            // Clearing the flag only now keeps the change events raised by the Value,
            // SelectedColor and IsChecked assignments above from being pushed back to the target.
            _isSetUp = false;
        }

        /// <summary>
        /// Together with checkVisible_Unchecked this mirrors the box onto the named bool property;
        /// an indeterminate state raises neither event.
        /// </summary>
        private void checkVisible_Checked(object sender, RoutedEventArgs e)
        {
            if (!_isSetUp)
            {
                this.VisibleProp = true;
            }
        }

        private void checkVisible_Unchecked(object sender, RoutedEventArgs e)
        {
            if (!_isSetUp)
            {
                this.VisibleProp = false;
            }
        }

        private void ColorPick_SelectedColorChanged(object sender, RoutedPropertyChangedEventArgs<System.Windows.Media.Color> e)
        {
            if (!_isSetUp)
            {
                this.ColorProp = e.NewValue;
            }
        }

        private void OpacityDoubleUpDown_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (!_isSetUp)
            {
                // An empty up-down has a null Value, which is written as 0; for example, clearing
                // the text sets the target's opacity to 0.
                this.OpacityProp = (this.OpacityDoubleUpDown.Value == null) ? 0 : this.OpacityDoubleUpDown.Value.Value;
            }
        }
    }
}
#pragma warning restore 1591
