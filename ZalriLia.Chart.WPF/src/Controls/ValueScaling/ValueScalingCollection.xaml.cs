/*
 * Holds a stack of value scale elements and shows either all of them or only the one chosen by
 * SelectedIndexXml. Adding or removing an element decides whether the switch control appears,
 * which happens only with more than one element, and then reapplies visibility. Clicking the right
 * border steps to the next element. Stepping past the last element makes the index out of range,
 * so RefreshScale resets it to -1 and shows all elements again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZalriLia.Chart.WPF.Primitives;

namespace ZalriLia.Chart.WPF.Controls.ValueScaling
{
    public partial class ValueScaleDisplayCollection
    {
        /// <summary>
        /// Makes DoPending run RefreshScale only on its first call.
        /// </summary>
        private bool _doPending;

        public ValueScaleDisplayCollection()
        {
            // -1 means no single element is selected, so all are shown.
            SelectedIndexXml = -1;
            _doPending = false;
            InitializeComponent();
            borderControls.Visibility = Visibility.Collapsed;
        }

        public int SelectedIndexXml { get; set; }

        //always returns null
        public Object AddScale(FrameworkElement aScale)
        {
            // The element is added without checking whether it is already in the stack.
            stackMain.Children.Add(aScale);
            DetermineVisible();
            return null;
        }

        //returns nothing
        public Object DoPending()
        {
            if (!_doPending)
            {
                _doPending = true;
                RefreshScale();
            }

            Object returnObject = null;
            return returnObject;
        }

        //returnsnull
        public Object RemoveScale(FrameworkElement aScale)
        {
            // Removing an element that is not in the stack changes nothing.
            if (stackMain.Children.Contains(aScale))
            {
                stackMain.Children.Remove(aScale);
                DetermineVisible();
            }
            Object returnObject = null;
            return returnObject;
        }

        internal FrameworkElement GetMainElement()
        {
            FrameworkElement returnValue;
            // The switch border is returned only while the switch control is shown; otherwise the
            // result is null.
            if (borderControls.Visibility == Visibility.Visible)
            {
                returnValue = borderRight;
            }
            else
            {
                returnValue = null;
            }
            return returnValue;
        }

        internal void RefreshScale()
        {
            // For example, with three children and index 1 only the second child is visible; with
            // index 3 the else branch sets -1 and all three are shown.
            if (SelectedIndexXml >= 0 && SelectedIndexXml < stackMain.Children.Count)
            {
                int i = 0;
                foreach (UIElement x in stackMain.Children)
                {
                    if (i == SelectedIndexXml)
                    {
                        x.Visibility = Visibility.Visible;
                    }
                    else x.Visibility = Visibility.Collapsed;
                    i += 1;
                }
            }
            else
            {
                SelectedIndexXml = -1;
                foreach (UIElement x in stackMain.Children)
                {
                    x.Visibility = Visibility.Visible;
                }
            }
        }

        private void borderControls_MouseEnter(object sender, MouseEventArgs e)
        {
            // The switch control is fully opaque while hovered and half transparent otherwise.
            borderRight.Opacity = 1;
        }

        private void borderControls_MouseLeave(object sender, MouseEventArgs e)
        {
            borderRight.Opacity = .5;
        }

        private void borderRight_MouseEnter(object sender, MouseEventArgs e)
        {
        }

        private void borderRight_MouseLeave(object sender, MouseEventArgs e)
        {
        }

        private void borderRight_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ShowNextScale();
        }

        private void DetermineVisible()
        {
            if (stackMain.Children.Count > 1)
            {
                borderControls.Visibility = Visibility.Visible;
            }
            else
            {
                borderControls.Visibility = Visibility.Collapsed;
                // With one child, index 0 shows that child. With none, RefreshScale below finds 0
                // out of range and resets the index to -1.
                SelectedIndexXml = 0;
            }
            RefreshScale();
        }

        private void ShowNextScale()
        {
            // The cycle runs -1, 0, 1 and so on up to the last index, then back to -1, where all
            // elements are shown.
            SelectedIndexXml += 1;
            RefreshScale();
        }
    }
}
