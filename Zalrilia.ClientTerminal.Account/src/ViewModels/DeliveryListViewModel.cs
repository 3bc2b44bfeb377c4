/*
 * Holds a trade account's delivery details for binding and keeps them refreshed. RegisterMessage
 * does the first load for the current account under IsBusy. It then listens for account-change and
 * order-completion messages, each of which reloads the list on a background task for the account
 * carried in the message. TotalDelivery appends a summary row of summed amounts and charges.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Model.Delivery;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Resources;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.WPF.Controls.Windows;

namespace Zalrilia.ClientTerminal.Account.ViewModels
{
    public class DeliveryListViewModel : RegisterMessageBase
    {
        /// <summary>
        /// 是否忙碌
        /// </summary>
        private bool _isBusy;
        /// <summary>
        /// 是否忙碌
        /// </summary>
        public bool IsBusy { get { return _isBusy; } set { Set(() => IsBusy, ref _isBusy, value); } }

        private ObservableCollection<DeliveryDetail> _deliveryDetailList;

        public ObservableCollection<DeliveryDetail> DeliveryDetailList { get { return _deliveryDetailList; } set { Set(() => DeliveryDetailList, ref _deliveryDetailList, value); } }
        /// <summary>
        /// Does nothing when the list is null or empty. The row is built and added through the UI
        /// dispatcher because the collection is exposed for binding. The sums cover every row
        /// present when the dispatched action runs, so a second call also counts the total row
        /// added by the first. Example: amounts 100 and 50 with charges 2 and 1 give a row of 150
        /// and 3.
        /// </summary>
        public void TotalDelivery()
        {
            if (DeliveryDetailList != null && DeliveryDetailList.Count > 0)
            {
                Application.Current.Dispatcher.BeginInvoke(new Action(()=> {
                    DeliveryDetail deli = new DeliveryDetail()
                    {
                        DeliveryAmount = DeliveryDetailList.Take(DeliveryDetailList.Count).Sum((p) =>
                        {
                            return p.DeliveryAmount;
                        }),
                        DeliveryCharge = DeliveryDetailList.Take(DeliveryDetailList.Count).Sum((p) =>
                        {
                            return p.DeliveryCharge;
                        })
                    };
                    DeliveryDetailList.Add(deli);
                }));
            }
        }

        /// <summary>
        /// 构造
        /// </summary>
        public DeliveryListViewModel()
        {
        }

        /// <summary>
        /// 消息注册
        /// </summary>
        public override void RegisterMessage()
        {
            // IsBusy is raised before the task starts and cleared by the second delegate passed
            // with it.
            IsBusy = true;
            Task.Factory.TryStartNew(() =>
                                     {
                                         try
                                         {
                                             DeliveryDetailList = UserManager.GetDeliveryOrders(UserManager.CurrentTradeAccount, true);
                                         }
                                         catch (Exception e)
                                         {
                                             // The failure is rethrown on the UI thread with only
                                             // its message kept.
                                             Application.Current.Dispatcher.BeginInvoke(new Action(() => { throw new Exception(e.Message); }));
                                         }
                                     }, () =>
                                     {
                                         IsBusy = false;
                                     });


            // Unlike the first load, this handler uses the account from the message and has no
            // catch of its own. The inner task does the fetch; the outer one only starts it.
            Messenger.Default.Register<TradeAccount>(this, MessengerTokens.ChangeTradeAccount, (e) =>
            {
                Task.Factory.TryStartNew(() =>
                {
                    Task.Factory.TryStartNew(() =>
                    {
                        DeliveryDetailList = UserManager.GetDeliveryOrders(e, true);
                    }, () =>
                    {
                        IsBusy = false;
                    });
                });
            });

            // Same reload as for an account change, run when an order completes.
            Messenger.Default.Register<TradeAccount>(this, MessengerTokens.TOKEN_COMPLETE_ORDER, (e) =>
            {
                Task.Factory.TryStartNew(() =>
                {
                    Task.Factory.TryStartNew(() =>
                    {
                        DeliveryDetailList = UserManager.GetDeliveryOrders(e, true);
                    }, () =>
                    {
                        IsBusy = false;
                    });
                });
            });
        }
    }
}
