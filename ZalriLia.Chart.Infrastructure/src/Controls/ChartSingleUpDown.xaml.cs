/*
 * Edits one float property of any object through a spinner, and optionally a second bool property
 * through a checkbox, reading and writing both by reflection on the property names passed to the
 * constructor. The constructor loads the current values into the controls. After that, spinner and
 * checkbox changes are written straight back to the target, and spinner changes also raise
 * ValueChanged. A guard flag is true only during construction, so the initial loading of the
 * controls is not echoed back to the target. An index other than -1 makes both properties indexed,
 * with that index as their single index argument.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Reflection;
using System.Runtime.CompilerServices;


namespace ZalriLia.Chart.Infrastructure.Controls
{
    public partial class ChartSingleUpDown : UserControl
    {
        #region Fields

        private CheckBox _checkBox;
        private string _checkPropertyName;
        /// <summary>
        /// True while the constructor loads values into the controls; every handler checks it so
        /// those programmatic changes are neither written back nor reported.
        /// </summary>
        private bool _flag;
        /// <summary>
        /// -1 means plain properties; any other value is passed as the single index argument to
        /// both getter and setter.
        /// </summary>
        private Int32 _propertyIndex;
        private string _propertyName;
        private Xceed.Wpf.Toolkit.SingleUpDown _spinner;
        private object _target;
        #endregion

        #region Events

        public event EventHandler ValueChanged;

        #endregion

        #region Constructors

        /// <summary>
        /// Defaults are a range of 1 to 500, a step of 0.1, no index and no checkbox.
        /// </summary>
        public ChartSingleUpDown(object target, string propertyName)
            : this(target, propertyName, 1, 500, 0.1f)
        {
        }

        public ChartSingleUpDown(object target, string propertyName, int minVal, int maxVal, float increment)
            : this(target, propertyName, -1, null, minVal, maxVal, increment)
        {
        }

        public ChartSingleUpDown(object target, string propertyName, int propertyIndex, string checkPropertyName, int minVal, int maxVal, float increment)
        {
            // Bounds arrive as ints and are widened to float; the N0 format shows whole numbers
            // only, so a value of 1.1 reached by one 0.1 step displays as "1" while Value keeps
            // 1.1.
            this._spinner = new Xceed.Wpf.Toolkit.SingleUpDown()
            {
                Maximum = (float)maxVal,
                Minimum = (float)minVal,
                Increment = increment,
                FormatString = "N0",
                Width = 70
            };

            this._spinner.ValueChanged += new RoutedPropertyChangedEventHandler<object>(Spinner_ValueChanged);
            // The spinner goes in grid column 2 and the checkbox, when added, in column 1.
            this._spinner.SetValue(Grid.ColumnProperty, 2);



            this._checkBox = new CheckBox();


            this._checkBox.Checked += new RoutedEventHandler(CheckBox_Checked);
            this._checkBox.Unchecked += new RoutedEventHandler(CheckBox_Unchecked);
            this._propertyIndex = -1;
            this._flag = true;
            this._target = target;
            this._propertyName = propertyName;
            this._checkPropertyName = checkPropertyName;
            this._propertyIndex = propertyIndex;

            // LayoutRoot is created by the loaded markup, so InitializeComponent has to run before
            // the controls are added to it.
            this.InitializeComponent();


            this.LayoutRoot.Children.Add(this._spinner);
            // Setting the spinner here raises Spinner_ValueChanged, which does nothing yet because
            // _flag is still true.
            this.SetSpinnerValue();

            // The checkbox is only added and loaded when a check property name is given; otherwise
            // it is never placed in the layout and its value is never set.
            if (!string.IsNullOrWhiteSpace(checkPropertyName))
            {
                this._checkBox.Margin = new Thickness(4.0, 0.0, 6.0, 0.0);
                this._checkBox.VerticalAlignment = VerticalAlignment.Center;
                this._checkBox.SetValue(Grid.ColumnProperty, 1);
                this.LayoutRoot.Children.Add(this._checkBox);
                this.SetCheckBoxValue();
            }

            // Clearing the flag last turns on write-back for every later user change.
            this._flag = false;
        }
        #endregion
        /// <summary>
        /// Writes a tick back to the check property; CheckBox_Unchecked covers the other direction,
        /// and both are ignored during construction.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (!this._flag)
            {
                this.SetCheckPropertyValue(true);
            }
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (!this._flag)
            {
                this.SetCheckPropertyValue(false);
            }
        }
        #region Methods

        /// <summary>
        /// The getter result is unboxed straight to bool, so the check property must be of type
        /// bool; a null or other type throws InvalidCastException or NullReferenceException.
        /// </summary>
        private void SetCheckBoxValue()
        {
            Type type = this._target.GetType();
            PropertyInfo property = type.GetProperty(this._checkPropertyName);
            object[] index = null;
            if (!(this._propertyIndex == -1))
            {
                object[] objArray2 = new object[] { this._propertyIndex };
                index = objArray2;
            }
            object obj2 = property.GetGetMethod().Invoke(RuntimeHelpers.GetObjectValue(this._target), index);
            bool isChecked = (bool)obj2;
            this._checkBox.IsChecked = isChecked;
        }

        private void SetCheckPropertyValue(bool aVal)
        {
            Type type = this._target.GetType();
            PropertyInfo property = type.GetProperty(this._checkPropertyName);
            // An indexed setter takes the index first and the value last; with index 3 and true
            // the arguments are {3, true}.
            object[] parameters = (this._propertyIndex == -1) ? new object[] { aVal } : new object[] { this._propertyIndex, aVal };
            property.GetSetMethod().Invoke(RuntimeHelpers.GetObjectValue(this._target), parameters);
        }

        /// <summary>
        /// Same pattern as SetCheckPropertyValue, but aVal is boxed as a float, so the setter must
        /// accept a float.
        /// </summary>
        private void SetPropertyValue(float aVal)
        {
            Type type = this._target.GetType();
            PropertyInfo property = type.GetProperty(this._propertyName);
            object[] parameters = (this._propertyIndex == -1) ? new object[] { aVal } : new object[] { this._propertyIndex, aVal };
            property.GetSetMethod().Invoke(RuntimeHelpers.GetObjectValue(this._target), parameters);
        }

        /// <summary>
        /// The unboxing cast needs the property type to be exactly float; a double or int property
        /// throws InvalidCastException.
        /// </summary>
        private void SetSpinnerValue()
        {
            Type type = this._target.GetType();
            PropertyInfo property = type.GetProperty(this._propertyName);
            object[] index = null;
            if (!(this._propertyIndex == -1))
            {
                object[] objArray2 = new object[] { this._propertyIndex };
                index = objArray2;
            }
            object obj2 = property.GetGetMethod().Invoke(RuntimeHelpers.GetObjectValue(this._target), index);
            float num = (float)obj2;


            this._spinner.Value = (float)num;
        }
        #endregion
        private void Spinner_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (!this._flag)
            {
                // A cleared spinner has a null Value; then Minimum is written instead, or 1 if
                // Minimum is also null. The target is updated before listeners are told, so
                // ValueChanged handlers already see the new value.
                this.SetPropertyValue(this._spinner.Value != null ? (float)this._spinner.Value : (this._spinner.Minimum != null ? (float)this._spinner.Minimum : 1));

                this.OnValueChanged();
            }
        }
        #region Events Methods and Handlers

        /// <summary>
        /// Copying the delegate to a local first means an unsubscribe between the null check and
        /// the call cannot leave a null to invoke.
        /// </summary>
        protected virtual void OnValueChanged()
        {
            EventHandler handler = this.ValueChanged;
            if (handler != null)
            {
                handler(this, System.EventArgs.Empty);
            }
        }




        #endregion
    }
}
