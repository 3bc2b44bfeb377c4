/*
 * Builds a row of period buttons inside stackMain from a chart's CycleItems, captions each through
 * QuikTimeSpanConverter, and dims every button except the one whose CycleType matches the active
 * period. The constructor and UpdateButtons both clear the panel, rebuild it through
 * InitializeButtons and then apply the highlight with UpdateButtonStatus. UpdateCyleType forwards
 * a user's choice to ChangeTimeSpan subscribers and moves the highlight.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.WPF.Converter;

namespace ZalriLia.Chart.WPF.Controls.QuickTimeSpan
{
    public partial class TimeSpanPicker
    {
        /// <summary>
        /// Subscribers receive the CycleType chosen through UpdateCyleType.
        /// </summary>
        public delegate void TimeSpanChangedEventHandler(CycleType cycleType);
        public event TimeSpanChangedEventHandler ChangeTimeSpan;
        public TimeSpanPicker(Chart chart)
        {
            this.InitializeComponent();
            InitializeButtons(chart);
            if (chart != null)
            {
                this.UpdateButtonStatus(chart.CycleType);
            }
        }
        internal void AddCustomButton(string text, TimeSpan timeSpan)
        {
            // Every custom button carries CycleType.Custom, so when Custom is the active type
            // UpdateButtonStatus lights all of them together.
            var btn = new TimeSpanButton(text, CycleType.Custom, this);
            this.stackMain.Children.Add(btn);
        }
        internal void InsertCycleTypeBtton(string text, CycleType cycleType, int index)
        {
            var btn = new TimeSpanButton(text, cycleType, this);
            // In InitializeButtons the panel has just been cleared and index runs 0, 1, 2..., so
            // each insert lands at the end and the buttons keep the order of CycleItems.
            this.stackMain.Children.Insert(index, btn);
        }
        internal void UpdateCyleType(CycleType cycleType)
        {
            // With no subscriber, nothing happens at all: the event is not raised and the
            // highlight is not moved.
            if (ChangeTimeSpan != null)
            {
                ChangeTimeSpan(cycleType);
                this.UpdateButtonStatus(cycleType);
            }
        }
        internal void UpdateButtonStatus(CycleType cycleType)
        {
            // An empty or missing panel has nothing to mark, so return early.
            if (this.stackMain == null ||
                this.stackMain.Children == null ||
                this.stackMain.Children.Count == 0) { return; }
            foreach (var item in this.stackMain.Children)
            {
                var btn = item as TimeSpanButton;
                if (btn != null)
                {
                    // Example: with buttons Minute, Minute5 and Day and an active type of Minute5,
                    // the opacities become 0.5, 1 and 0.5. Children that are not TimeSpanButton
                    // are left untouched.
                    if (btn.CycleType == cycleType)
                    {
                        btn.Opacity = 1;
                    }
                    else
                    {
                        btn.Opacity = 0.5;
                    }
                }
            }
        }

        private void InitializeButtons(Chart chart)
        {
            this.stackMain.Children.Clear();
            // White text only when a chart is given and reports a dark background; a null chart
            // gets black.
            this.Foreground = chart != null && chart.IsDarkBackground ? new SolidColorBrush(Colors.White) : new SolidColorBrush(Colors.Black);
            if (chart != null && chart.CycleItems != null)
            {
                var itemCount = chart.CycleItems.Count();
                for (int i = 0; i < itemCount; i++)
                {
                    // The converter returns an empty label for None and for any type it does not
                    // list.
                    var text = (string)new QuikTimeSpanConverter().Convert(chart.CycleItems[i], typeof(string), null, null);
                    this.InsertCycleTypeBtton(text, chart.CycleItems[i], i);
                }
            }

            return;
        }

        internal void UpdateButtons(Chart chart)
        {
            stackMain.Children.Clear();
            InitializeButtons(chart);
            // Re-applies the highlight so the rebuilt buttons match the chart's current CycleType.
            UpdateButtonStatus(chart.CycleType);
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }
    }
}
