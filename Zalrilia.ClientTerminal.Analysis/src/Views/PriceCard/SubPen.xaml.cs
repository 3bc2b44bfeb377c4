/*
 * Hosts a SubPenViewModel for one quote goods item and keeps the view model's rows sized to the
 * window: the constructor and every SizeChanged pass the current ActualHeight to
 * UpdateDisplaySource. The constructor sets the data context before Goods and the first update, so
 * UpdateSource finds the view model. A double-click handled by lbx_MouseDoubleClick passes Goods
 * to the MouseDoubleClick delegate unless it was made with the right button.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Zalrilia.ClientTerminal.Analysis.ViewModels;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Analysis;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Infrastructure.Windows;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.IBLL;

namespace Zalrilia.ClientTerminal.Analysis.Views.PriceCard
{
    /// <summary>
    /// 分价表详细
    /// </summary>
    public partial class SubPen : UnloadCleanWindow
    {
        public delegate void MouseDoubleClickDelegate(QuoteGoods goods);

        /// <summary>
        /// Public delegate field, null until someone assigns it, which lbx_MouseDoubleClick checks
        /// before calling.
        /// </summary>
        public MouseDoubleClickDelegate MouseDoubleClick;

        public SubPen(SubPenViewModel subPenViewmodel, QuoteGoods goods)
        {
            InitializeComponent();
            this.DataContext = subPenViewmodel;
            this.SizeChanged += new SizeChangedEventHandler(SubPen_SizeChanged);
            this.Goods = goods;
            // Runs before layout, so ActualHeight is still 0 here; the SizeChanged handler repeats
            // the update once the window has a real height.
            UpdateSource();
        }

        void SubPen_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (this.DataContext is SubPenViewModel viewModel)
            {
                viewModel.UpdateDisplaySource(ActualHeight);
            }
        }

        void UpdateSource()
        {
            if (this.DataContext is SubPenViewModel viewModel)
            {
                viewModel.UpdateDisplaySource(ActualHeight);
            }
        }

        public QuoteGoods Goods { get; set; }

        private void lbx_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Right)
            {
                return;
            }

            if (MouseDoubleClick != null)
            {
                MouseDoubleClick(this.Goods);
            }
        }

        private void UIElement_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }
    }
}
