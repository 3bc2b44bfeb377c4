/*
 * Binds a checkbox to a bool property of any object through reflection. SetUp stores the target,
 * the property name and an optional list of control pairs, then copies the current value into the
 * checkbox. After that, each check or uncheck writes the new value back and shows or hides every
 * pair to match. The parameterless constructor leaves the editor unbound, so SetUp must run before
 * the checkbox is toggled.
 */
namespace ZalriLia.Chart.Infrastructure.Controls
{
    using Helpers;
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Windows.Controls;
    using Utilities;

    public partial class BooleanEditor : UserControl
    {
        /// <summary>
        /// Optional; when null, no dependent controls are toggled.
        /// </summary>
        private List<ControlPair> _controlPairs;
        private string _propertyName;
        private object _target;

        #region Public Members

        #region Constructors

        public BooleanEditor()
        {
            this.InitializeComponent();
        }

        public BooleanEditor(object target, string propertyName, string label)
            : this(target, propertyName, label, null)
        {
        }

        public BooleanEditor(object target, string propertyName, string label, List<ControlPair> enableTargets)
        {
            this.InitializeComponent();

            SetUp(target, propertyName, label, enableTargets);
        }

        #endregion Constructors

        #region Properties

        public string Label
        {
            get
            {
                string lResult = this.chkItem.Content.ToString();

                return lResult;
            }
            set
            {
                this.chkItem.Content = value;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// The target must be non-null and have a public bool property named propertyName with both
        /// a getter and a setter, or the reflection calls in Initialize or SetPropertyValue throw.
        /// The fields are assigned before Initialize because it reads them.
        /// </summary>
        public void SetUp(object target, string propertyName, string label, List<ControlPair> enableTargets)
        {
            _controlPairs = enableTargets;
            _target = target;
            _propertyName = propertyName;

            this.Initialize();

            this.chkItem.Content = label;
        }

        #endregion Methods

        #endregion Public Members

        private void chkItem_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            SetPropertyValue(true);

            ShowControlPairs();
        }

        private void chkItem_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            SetPropertyValue(false);

            ShowControlPairs();
        }

        private void Initialize()
        {
            Type lType = _target.GetType();
            PropertyInfo lMethod = lType.GetProperty(_propertyName);
            object lValue = lMethod.GetGetMethod().Invoke(_target, null);
            // The unboxing cast needs the property to hold a bool; a nullable bool that is null,
            // or a value of another type, throws here.
            bool lVisible = (bool)lValue;

            this.chkItem.IsChecked = lVisible;
            ShowControlPairs();
        }

        private void SetPropertyValue(bool aVal)
        {
            Type lType = _target.GetType();
            PropertyInfo lMethod = lType.GetProperty(_propertyName);
            object[] lArgs = new object[] { aVal };

            lMethod.GetSetMethod().Invoke(_target, lArgs);
        }

        private void ShowControlPairs()
        {
            bool lExists = _controlPairs != null;

            if (lExists)
            {
                foreach (ControlPair lControlPair in _controlPairs)
                {
                    // An indeterminate (null) checkbox state counts as unchecked, so every pair is
                    // hidden.
                    lControlPair.SetVisible(this.chkItem.IsChecked ?? false);
                }
            }
        }
    }
}
