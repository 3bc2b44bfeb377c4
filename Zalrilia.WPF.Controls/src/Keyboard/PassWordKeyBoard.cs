/*
 * Attaches an on-screen keyboard popup to a PasswordBox through the TouchScreenKeyboard attached
 * property. Turning the property on subscribes to the box's keyboard-focus events. The first focus
 * builds one popup for that box and caches it in a private attached property, and each later focus
 * reopens the same popup. The keys are non-focusable buttons: letters and digits append their
 * caption to Password, Shift flips the letter captions between cases, and backspace drops the last
 * character. Turning the property off unsubscribes and closes the popup.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace Zalrilia.WPF.Controls.Keyboard
{
    /// <summary>
    /// 密码软键盘：once TouchScreenKeyboard is set on a PasswordBox, a keyboard opens below the box
    /// whenever the box has keyboard focus and closes when it loses it. Its keys type into the box;
    /// the keys do not take focus, so the box keeps it while they are clicked.
    /// </summary>
    public class PassWordKeyBoard : Popup
    {
        /// <summary>
        /// WPF calls the change callback only when the value actually changes, so setting true
        /// twice does not subscribe the handlers twice.
        /// </summary>
        public static readonly DependencyProperty TouchScreenKeyboardProperty =
            DependencyProperty.RegisterAttached("TouchScreenKeyboard", typeof(bool), typeof(PassWordKeyBoard),
                                                new PropertyMetadata(false, OnTouchScreenKeyboardChanged));

        /// <summary>
        /// The popup is stored on the PasswordBox itself, so each box gets its own keyboard.
        /// </summary>
        private static readonly DependencyProperty KeyboardProperty =
            DependencyProperty.RegisterAttached("Keyboard", typeof(PassWordKeyBoard), typeof(PassWordKeyBoard));

        /// <summary>
        /// Each character becomes one key, and each string is one centred row, top to bottom.
        /// Letters start lowercase to match the initial false value of _isUpper.
        /// </summary>
        private static readonly string[] KeyRows = { "1234567890", "qwertyuiop", "asdfghjkl", "zxcvbnm" };

        private readonly PasswordBox _passwordBox;
        /// <summary>
        /// Holds only the keys that pass char.IsLetter, so Shift never touches the digit captions.
        /// </summary>
        private readonly List<System.Windows.Controls.Button> _letterKeys = new List<System.Windows.Controls.Button>();
        private bool _isUpper;

        public static void SetTouchScreenKeyboard(DependencyObject element, bool value)
        {
            element.SetValue(TouchScreenKeyboardProperty, value);
        }

        private static void OnTouchScreenKeyboardChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var passwordBox = d as PasswordBox;
            // Setting the property on any element other than a PasswordBox does nothing.
            if (passwordBox == null)
                return;

            if ((bool)e.NewValue)
            {
                passwordBox.GotKeyboardFocus += PasswordBox_GotKeyboardFocus;
                passwordBox.LostKeyboardFocus += PasswordBox_LostKeyboardFocus;
            }
            else
            {
                passwordBox.GotKeyboardFocus -= PasswordBox_GotKeyboardFocus;
                passwordBox.LostKeyboardFocus -= PasswordBox_LostKeyboardFocus;
                // The handler never reads its event args, so passing null is harmless. This closes
                // a keyboard that is open at that moment, and the popup stays cached on the box.
                PasswordBox_LostKeyboardFocus(passwordBox, null);
            }
        }

        private static void PasswordBox_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var passwordBox = (PasswordBox)sender;
            var keyboard = (PassWordKeyBoard)passwordBox.GetValue(KeyboardProperty);
            if (keyboard == null)
            {
                // The popup is created lazily, once per box, on its first focus.
                keyboard = new PassWordKeyBoard(passwordBox);
                passwordBox.SetValue(KeyboardProperty, keyboard);
            }
            keyboard.IsOpen = true;
        }

        private static void PasswordBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var keyboard = (PassWordKeyBoard)((PasswordBox)sender).GetValue(KeyboardProperty);
            if (keyboard != null)
                keyboard.IsOpen = false;
        }

        private PassWordKeyBoard(PasswordBox passwordBox)
        {
            _passwordBox = passwordBox;
            PlacementTarget = passwordBox;
            Placement = PlacementMode.Bottom;
            // Clicks outside do not close the popup; it closes only on LostKeyboardFocus or the
            // close key.
            StaysOpen = true;

            var rows = new StackPanel { Margin = new Thickness(2) };
            foreach (var keyRow in KeyRows)
            {
                var row = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Center };
                foreach (var c in keyRow)
                {
                    var key = CreateKey(c.ToString(), null);
                    // The handler reads the button's current Content rather than c, so after Shift
                    // the case now shown is typed. For example, after one Shift the "a" key shows
                    // and types "A".
                    key.Click += (sender, e) => Type((string)((System.Windows.Controls.Button)sender).Content);
                    if (char.IsLetter(c))
                        _letterKeys.Add(key);
                    row.Children.Add(key);
                }
                rows.Children.Add(row);
            }

            var commands = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Center };
            commands.Children.Add(CreateKey("Shift", Shift));
            commands.Children.Add(CreateKey("←", Backspace));
            // This only hides the popup, and focus stays in the box. GotKeyboardFocus then does
            // not fire again until the box loses focus and regains it.
            commands.Children.Add(CreateKey("关闭", () => IsOpen = false));
            rows.Children.Add(commands);

            Child = new System.Windows.Controls.Border
            {
                Background = Brushes.WhiteSmoke,
                BorderBrush = Brushes.Gray,
                BorderThickness = new Thickness(1),
                Child = rows
            };
        }

        private static System.Windows.Controls.Button CreateKey(string text, Action action)
        {
            var key = new System.Windows.Controls.Button
            {
                Content = text,
                MinWidth = 26,
                Height = 26,
                Margin = new Thickness(1),
                Focusable = false
            };
            // Command keys pass an action. Character keys pass null and get their typing handler
            // in the constructor instead.
            if (action != null)
                key.Click += (sender, e) => action();
            return key;
        }

        private void Type(string text)
        {
            // The text always goes at the end of the password, wherever the caret is.
            _passwordBox.Password += text;
        }

        private void Backspace()
        {
            var password = _passwordBox.Password;
            // An empty password is left alone. Otherwise "ab12" becomes "ab1".
            if (password.Length > 0)
                _passwordBox.Password = password.Substring(0, password.Length - 1);
        }

        private void Shift()
        {
            _isUpper = !_isUpper;
            foreach (var key in _letterKeys)
            {
                var text = (string)key.Content;
                // Each press toggles every letter key between the invariant upper and lower forms.
                key.Content = _isUpper ? text.ToUpperInvariant() : text.ToLowerInvariant();
            }
        }
    }
}
