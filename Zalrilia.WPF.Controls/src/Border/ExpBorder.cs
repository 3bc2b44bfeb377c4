/*
 * Flashes a border's background. Each real change of IsVauleChange paints ChangeBrush and restarts
 * one DispatcherTimer per instance; the timer's tick stops it and clears the local Background. A
 * change of IsBorderThickness writes BorderThickness directly.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;

namespace Zalrilia.WPF.Controls.Border
{
    /// <summary>
    /// 闪烁边框：every change of IsVauleChange (the bound value toggles it on each update) lights the
    /// background with ChangeBrush for a moment. IsBorderThickness draws only the bottom and right
    /// border lines (grid cell lines).
    /// </summary>
    public class ExpBorder : System.Windows.Controls.Border
    {
        /// <summary>
        /// Counted from the latest change.
        /// </summary>
        private static readonly TimeSpan FlashTime = TimeSpan.FromMilliseconds(500);

        public static readonly DependencyProperty IsBorderThicknessProperty =
            DependencyProperty.Register("IsBorderThickness", typeof(bool), typeof(ExpBorder),
                                        new PropertyMetadata(false, OnIsBorderThicknessChanged));

        /// <summary>
        /// WPF runs the callback only when the value actually changes, so a binding must flip it on
        /// each update; writing the same value again gives no flash.
        /// </summary>
        public static readonly DependencyProperty IsVauleChangeProperty =
            DependencyProperty.Register("IsVauleChange", typeof(bool), typeof(ExpBorder),
                                        new PropertyMetadata(false, OnIsVauleChangeChanged));

        public static readonly DependencyProperty ChangeBrushProperty =
            DependencyProperty.Register("ChangeBrush", typeof(Brush), typeof(ExpBorder));

        private DispatcherTimer _timer;

        public bool IsBorderThickness
        {
            get { return (bool)GetValue(IsBorderThicknessProperty); }
            set { SetValue(IsBorderThicknessProperty, value); }
        }

        public bool IsVauleChange
        {
            get { return (bool)GetValue(IsVauleChangeProperty); }
            set { SetValue(IsVauleChangeProperty, value); }
        }

        public Brush ChangeBrush
        {
            get { return (Brush)GetValue(ChangeBrushProperty); }
            set { SetValue(ChangeBrushProperty, value); }
        }

        /// <summary>
        /// Thickness(0, 0, 1, 1) sets only right and bottom to one unit. Switching it off writes
        /// zero over any BorderThickness set elsewhere.
        /// </summary>
        private static void OnIsBorderThicknessChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ExpBorder)d).BorderThickness = (bool)e.NewValue ? new Thickness(0, 0, 1, 1) : new Thickness(0);
        }

        private static void OnIsVauleChangeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ExpBorder)d).Flash();
        }

        private void Flash()
        {
            if (_timer == null)
            {
                // Built lazily, once per border, on the dispatcher of the thread running the
                // change callback.
                _timer = new DispatcherTimer { Interval = FlashTime };
                _timer.Tick += (sender, e) =>
                {
                    _timer.Stop();
                    // Clearing the local value lets Background fall back to its style or default
                    // value; a Background set locally on this border is lost after the first
                    // flash.
                    ClearValue(BackgroundProperty);
                };
            }

            // A new change while lit starts the time again.
            _timer.Stop();
            // A null ChangeBrush leaves no background for the lit time.
            Background = ChangeBrush;
            _timer.Start();
        }
    }
}
