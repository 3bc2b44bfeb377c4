/*
 * Shows the completed orders of the goods selected in the quote list. A selection message stores
 * the goods code and queries with isUpdated false. An order-complete message queries again with
 * isUpdated true, and that flag is passed through to UserManager.GetComplateOrders. Each query
 * replaces CompleteOrders with a new filtered collection instead of editing the old one, so
 * bindings get a property change.
 */
using System.Collections.ObjectModel;
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.PC.Common.Extensions;

namespace Zalrilia.ClientTerminal.UI2014.ViewModels
{
    /// <summary>
    /// 行情列表选中商品的当日成交；选中商品变化或订单成交时刷新
    /// </summary>
    public class GoodsCompleteOrderViewModel : ViewModelBase
    {
        private string _goodsCode;
        private ObservableCollection<CompleteOrder> _completeOrders = new ObservableCollection<CompleteOrder>();

        public GoodsCompleteOrderViewModel()
        {
            Messenger.Default.Register<QuoteGoods>(this, MessengerTokens.QuoteSelectedChanged, goods =>
            {
                // A null selection leaves the previous goods code and list untouched.
                if (goods == null)
                    return;
                _goodsCode = goods.GoodsCode;
                Query(false);
            });
            Messenger.Default.Register<OrderCompleteArg>(this, MessengerTokens.OrderComplete, arg => Query(true));
        }

        public ObservableCollection<CompleteOrder> CompleteOrders
        {
            get { return _completeOrders; }
            set { Set(() => CompleteOrders, ref _completeOrders, value); }
        }

        private void Query(bool isUpdated)
        {
            // With no trade account, or before any goods has been selected, order-complete
            // messages do nothing.
            if (UserManager.CurrentTradeAccount == null || string.IsNullOrEmpty(_goodsCode))
                return;
            var orders = UserManager.GetComplateOrders(UserManager.CurrentTradeAccount, isUpdated);
            // A null result clears the list; otherwise only orders whose GoodsCode exactly equals
            // the stored code are kept.
            CompleteOrders = orders == null
                ? new ObservableCollection<CompleteOrder>()
                : orders.Where(z => z.GoodsCode == _goodsCode).ToObservableCollection();
        }
    }
}
