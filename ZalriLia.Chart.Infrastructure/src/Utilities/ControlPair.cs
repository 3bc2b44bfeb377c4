/*
 * Holds two optional elements, exposed as left and right, whose visibility is switched together
 * through SetVisible.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace ZalriLia.Chart.Infrastructure.Utilities
{
    public class ControlPair
    {
        private UIElement _controlLeft;
        private UIElement _controlRight;
        #region Constructor

        #endregion

        #region Public members

        public UIElement ControlLeft
        {
            get
            {
                return _controlLeft;
            }
            set
            {
                _controlLeft = value;
            }
        }

        public UIElement ControlRight
        {
            get
            {
                return _controlRight;
            }
            set
            {
                _controlRight = value;
            }
        }

        /// <summary>
        /// true makes both Visible and false makes them Hidden, which keeps their layout space
        /// rather than collapsing it; an unset side is skipped, so a pair with one or no elements
        /// is allowed.
        /// </summary>
        public void SetVisible(Boolean val)
        {
            if (ControlLeft != null)
            {
                ControlLeft.Visibility = val == false ? Visibility.Hidden : Visibility.Visible;
            }

            if (ControlRight != null)
            {
                ControlRight.Visibility = val == false ? Visibility.Hidden : Visibility.Visible;
            }
        }

        #endregion

        #region Private members

        #endregion
    }
}
