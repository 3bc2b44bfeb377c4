/*
 * Loads the sale goods open to the current trade account in the sale market and opens the
 * subscription dialog for the selected item. QueryMethod runs on a background task at
 * construction, and again whenever a bool message arrives on the refresh token. It fetches the
 * strategic investors first, then the goods list, and selects the first item. ApplyBuyCommand
 * passes the selection, the whole list and the cached investors to the dialog.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model.Sale;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Sale.Views;
using Zalrilia.PC.Common.Extensions;

namespace Zalrilia.ClientTerminal.Sale.ViewModels
{
    /// <summary>
    /// 发售商品列表：the goods of the sale market the account may subscribe to; the selected one is
    /// applied for in the subscription dialog.
    /// </summary>
    public class QuerySaleGoodsViewModel : ViewModelBase
    {
        private readonly ISaleService _saleService;
        private ObservableCollection<SaleGoods> _saleGoodsList;
        private SaleGoods _currentSaleGoods;
        /// <summary>
        /// QueryMethod fills this cache, and ApplyBuyCommand only hands it to the dialog. It stays
        /// null until the first query assigns it.
        /// </summary>
        private List<StrategicInvestor> _strategicInvestors;

        public QuerySaleGoodsViewModel()
        {
            _saleService = SimpleIoc.Default.GetInstance<ISaleService>();
            Task.Factory.TryStartNew(QueryMethod);
            // A subscription changes the applied quantities, so the list is loaded again.
            Messenger.Default.Register<bool>(this, MessengerTokens.RefreshSaleListTokens, b => Task.Factory.TryStartNew(QueryMethod));
        }

        /// <summary>
        /// 发售商品
        /// </summary>
        public ObservableCollection<SaleGoods> SaleGoodsList
        {
            get { return _saleGoodsList; }
            set { Set(() => SaleGoodsList, ref _saleGoodsList, value); }
        }

        /// <summary>
        /// 当前选择的发售商品
        /// </summary>
        public SaleGoods CurrentSaleGoods
        {
            get { return _currentSaleGoods; }
            set { Set(() => CurrentSaleGoods, ref _currentSaleGoods, value); }
        }

        /// <summary>
        /// 申购
        /// </summary>
        public RelayCommand ApplyBuyCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    if (CurrentSaleGoods == null)
                    {
                        return;
                    }
                    // No reload follows this dialog. The list is refreshed only through the
                    // registered message.
                    var applyBuyView = new ApplyBuyView(CurrentSaleGoods, SaleGoodsList, _strategicInvestors)
                    {
                        Owner = Application.Current.MainWindow,
                        WindowStartupLocation = WindowStartupLocation.CenterOwner,
                        ShowInTaskbar = false
                    };
                    applyBuyView.ShowDialog();
                });
            }
        }

        private void QueryMethod()
        {
            _strategicInvestors = _saleService.QueryStrategicInvestor(UserManager.CurrentTradeAccount);
            SaleGoodsList = _saleService.QueryAccountSaleGoodsRpt(UserManager.CurrentTradeAccount, "", UserManager.SaleMarkId);
            // A null or empty result leaves CurrentSaleGoods at its previous value. Otherwise the
            // first row is chosen, so each refresh resets the selection to row 0.
            if (SaleGoodsList != null && SaleGoodsList.Count > 0)
            {
                CurrentSaleGoods = SaleGoodsList[0];
            }
        }
    }
}
