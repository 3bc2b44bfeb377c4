/*
 * Window whose XAML bindings read from the quote goods item passed to the constructor and set as
 * its data context.
 */
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Infrastructure.Windows;

namespace Zalrilia.ClientTerminal.Analysis.Views.PriceCard
{
    public partial class PriceCardDiskMakeMatch2 : UnloadCleanWindow
    {
        public PriceCardDiskMakeMatch2(QuoteGoods goods)
        {
            InitializeComponent();
            this.DataContext = goods;
        }
    }
}
