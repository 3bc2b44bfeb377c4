/*
 * Routes the client's MVVM Light Messenger traffic to the main Home page. Register subscribes a
 * set of static handlers, each keyed by a MessengerTokens token and using the Home instance as
 * recipient, and Cleanup removes them together by unregistering that recipient. Handlers open
 * dialogs or owned windows, swap the content of the Home page's MainPanel or AccountPanel, or
 * reload a trade account's cached data through UserManager in a task and then send follow-up
 * messages such as TOKEN_COMPLETE_ORDER. Several handlers send tokens that other handlers here
 * receive, such as trade menu items forwarding to ShowView, OpenFundApplayWindow or the bank
 * tokens, so Register must have run before those paths work. Pop-up windows meant to exist once
 * are cached in Application.Current.Properties under string keys and reused on later messages.
 */
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using Zalrilia.ClientTerminal.Account.ViewModels;
using Zalrilia.ClientTerminal.Account.Views;
using Zalrilia.ClientTerminal.Analysis.Views;
using Zalrilia.ClientTerminal.BLL.Utilities;
using Zalrilia.ClientTerminal.Bank.ViewModels;
using Zalrilia.ClientTerminal.Bank.Views;
using Zalrilia.ClientTerminal.Communication;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Helper;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Delivery.Views;
using Zalrilia.ClientTerminal.FinancingAndInvestment.Views;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Enums;
using Zalrilia.ClientTerminal.Infrastructure.Interfaces;
using Zalrilia.ClientTerminal.Infrastructure.MessengerArgs;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.NewDelivery.Views;
using Zalrilia.ClientTerminal.Quote.Views;
using Zalrilia.ClientTerminal.Report.Views;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.ClientTerminal.Sale.Views;
using Zalrilia.ClientTerminal.Trade.ViewModels;
using Zalrilia.ClientTerminal.Trade.Views;
using Zalrilia.ClientTerminal.UI2014.Views;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.WPF.Controls.Windows;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Zalrilia.ClientTerminal.UI2014.Utilities
{
    /// <summary>
    /// Holds only static state. The handlers that touch the Home page's panels or tab buttons
    /// return early while _homePage is still null, so messages that arrive before Register are
    /// ignored by them.
    /// </summary>
    public class MessageRegister
    {
        /// <summary>
        /// Set by Register. Handlers read it to reach MainPanel, AccountPanel and the tab radio
        /// buttons, and it is the single recipient that Cleanup unregisters.
        /// </summary>
        private static Home _homePage;

        #region 注册消息信息
        private static MessageInfoView _messageInfoView;
        private static MessageInfoViewModel _messageInfoModel;

        /// <summary>
        /// Every subscription passes homePage as recipient, so one Unregister call in Cleanup
        /// removes them all. Several handlers share a payload type, such as TradeAccount or string,
        /// and are told apart only by their token, so a sender must use the exact token to reach
        /// the intended handler.
        /// </summary>
        public static void Register(Home homePage)
        {
            // Stored first, so that any handler fired by a message sent during or after
            // registration finds the page.
            _homePage = homePage;
            Messenger.Default.Register<OpenQuoteChartWindowArg>(homePage, MessengerTokens.OpenQuoteChartWindow, WindowHelper.OpenQuoteChartWindow);
            Messenger.Default.Register<OpenWindowArg>(homePage, MessengerTokens.OpenWindow, WindowHelper.OpenWindow);
            Messenger.Default.Register<AddContentPageArgs>(homePage, MessengerTokens.AddContentPage, AddContentPage);
            // The TradeAccount sent on LoginOut is the account to log out. UserOfflineNotice sends
            // on this same token before restarting the application.
            Messenger.Default.Register<TradeAccount>(homePage, MessengerTokens.LoginOut, TradeAccountLogout);

            Messenger.Default.Register<UpateChartCycleTypeArgs>(homePage, MessengerTokens.UpateChartCycleType, UpateChartCycleType);//周期切换
            // The string payload is ignored; any string on UpdateQuoteSubscribe just runs the
            // quote subscription again.
            Messenger.Default.Register<string>(homePage, MessengerTokens.UpdateQuoteSubscribe, s => QuoteSubscribeHelper.QuoteSubscribe());
            // OrderNoticeEvent is registered twice with different payload types. The Messenger
            // matches on message type, so a dealt-order notice object reaches the detailed
            // OrderNotice overload and a bare login-code string reaches the reload-only overload
            // on the next line.
            Messenger.Default.Register<Dranovan.BusinessManager.DataContract.Notice.OrderDealedNotice>(homePage, MessengerTokens.OrderNoticeEvent, OrderNotice);
            Messenger.Default.Register<string>(homePage, MessengerTokens.OrderNoticeEvent, OrderNotice);
            // Two tokens lead to UserOfflineNotice; the AccountOffliker registration further down
            // expects the same dictionary payload.
            Messenger.Default.Register<Dictionary<string, int>>(homePage, MessengerTokens.UserOfflineNoticeToken, UserOfflineNotice);
            Messenger.Default.Register<Announcement>(homePage, MessengerTokens.PublishSystemMessage, MessageNotice);
            // These TradeAccount tokens each open one bank, report, settings or delivery dialog.
            // TradeFuncManage sends the current account on the three bank tokens when the matching
            // menu item is chosen.
            Messenger.Default.Register<TradeAccount>(homePage, MessengerTokens.ShowEnterCashWelcomeView, BankSignMessage);
            Messenger.Default.Register<TradeAccount>(homePage, MessengerTokens.ShowCancleBankSign, BankBrokenSign);
            Messenger.Default.Register<TradeAccount>(homePage, MessengerTokens.ShowBankInfoChangeView, ChanageBankMessage);
            Messenger.Default.Register<TradeAccount>(homePage, MessengerTokens.ShowQueryReport, AccountReportQuety);
            Messenger.Default.Register<TradeAccount>(homePage, MessengerTokens.ShowPrameterSetView, TraderingParamSet);
            Messenger.Default.Register<TradeAccount>(homePage, MessengerTokens.DeliveryNotification, DeliveryMessage);
           
            Messenger.Default.Register<OrderType>(homePage, MessengerTokens.ShowOpenOrderView, OpenMessage);
            // The true argument asks the Messenger to deliver derived messages too, so payloads
            // whose runtime type derives from OrderBase still reach CloseMessage, which then tests
            // for HoldingSummary and OpenOrder.
            Messenger.Default.Register<OrderBase>(homePage, MessengerTokens.ShowCloseOrderView, true, CloseMessage);
            // Same derived-message delivery as the close registration above, for the limit close
            // window.
            Messenger.Default.Register<OrderBase>(homePage, MessengerTokens.CloseLimitCmdMessage, true, LimitCloseMessage);
            Messenger.Default.Register<string>(homePage, MessengerTokens.RefreshQuotes, RefreshQuoteList);
            // The FundsApplyType payload picks deposit or withdraw; TradeFuncManage sends Deposit
            // or Withdraw on this token for the fund menu items.
            Messenger.Default.Register<FundsApplyType>(homePage, MessengerTokens.OpenFundApplayWindow, WindowHelper.ShowAmountManager);
            Messenger.Default.Register<WindowItem>(homePage, MessengerTokens.AddToBackList, BackManager.AddToBackList);
            // The goods payload is ignored; any message on this token shows the same warning
            // dialog.
            Messenger.Default.Register<QuoteGoods>(homePage, MessengerTokens.MarketIsNotOpen, e => WindowHelper.OpenWarningDialog());
            // Every OrderComplete message is logged, including the short one OrderNotice sends
            // when ApplicationParameter.UpdateOrderFlag is off.
            Messenger.Default.Register<OrderCompleteArg>(homePage, MessengerTokens.OrderComplete, LogManager.WriteOrderCompleteLog);//打出完成日志
            Messenger.Default.Register<string>(homePage, MessengerTokens.RerunApplication, s => WindowHelper.RerunApplication());//重启App
            Messenger.Default.Register<RiskControl>(homePage, MessengerTokens.RiskControl, RiskControl);//风控通知
            // UserOfflineNotice itself sends a TradeAccount on AccountOffliker for credit
            // accounts. That payload is not a dictionary, so it does not re-enter this
            // registration.
            Messenger.Default.Register<Dictionary<string, int>>(homePage, MessengerTokens.AccountOffliker, UserOfflineNotice);//账户离线
            Messenger.Default.Register<AccountMessage>(homePage, MessengerTokens.RaiseChange, AccountRaiseChange);//配资账户盈亏变化时
            // Entry point for trade menu choices. RiskControl also sends TradeTreeMenu.RiskNotice
            // on this token.
            Messenger.Default.Register<TradeTreeMenu>(homePage, MessengerTokens.GetTradeFunction, TradeFuncManage);
            // The quote tab and Trading -> Cancel bring the quote list back into the main panel.
            Messenger.Default.Register<TradeTreeMenu>(homePage, MessengerTokens.WindowLayoutTraadeTreeMenuSetMessengerToken, e => { if (e == TradeTreeMenu.QuoteQuery || e == TradeTreeMenu.CancelOrder) WindowHelper.OpenDefaultQuoteListView(false); });
            // Lets other components move the Home page to a tab by window type.
            Messenger.Default.Register<WindowType>(homePage, MessengerTokens.FocusControl, ActiveHomeTab);

            // The payload is the list of goods codes whose market has opened.
            Messenger.Default.Register<string[]>(homePage, MessengerTokens.Market_OpenToken, MarketOpenNotice);
            // Views sent on ShowView replace the whole MainPanel content; TradeFuncManage uses
            // this for most query screens.
            Messenger.Default.Register<FrameworkElement>(homePage, MessengerTokens.ShowView, ShowView);
        }
        #endregion

        /// <summary>
        /// Only three window types map to a tab button. Any other value, and any call before
        /// Register, returns without changing the selected tab.
        /// </summary>
        public static void ActiveHomeTab(WindowType windowType)
        {
            if (_homePage == null)
            { return; }
            switch (windowType)
            {
                default:
                    return;
                case WindowType.QuoteListView:
                    _homePage.QuoteRadioButton.IsChecked = true;
                    break;
                case WindowType.QuoteChartView:
                    _homePage.CandelstickRadioButton.IsChecked = true;
                    break;
                case WindowType.QueryFinacing:
                    _homePage.FinacingButton.IsChecked = true;
                    break;
             }
           
        }
        /// <summary>
        /// Set the first time UserOfflineNotice reaches its generic error branch. After that, every
        /// later notice of that kind returns before showing a prompt, so only the first one shows
        /// the error and leads on to logout and restart.
        /// </summary>
        private static bool isLock = false;
        /// <summary>
        /// Removes every subscription Register made, because all of them used _homePage as
        /// recipient. Before Register has run there is nothing to remove, so it returns.
        /// </summary>
        public static void Cleanup()
        {
            if (_homePage == null)
            { return; }
            Messenger.Default.Unregister(_homePage);
        }

        /// <summary>
        /// Maps a trade menu item to one of three actions. It shows a modal dialog owned by the
        /// main window, builds a view and sends it on ShowView so it replaces MainPanel, or
        /// forwards to another token handled in this class. Menu items without a case, and the
        /// grouped items that only break, do nothing.
        /// </summary>
        private static void TradeFuncManage(TradeTreeMenu tradeTreeMenu)
        {
            FrameworkElement frameworkElement;
             
                switch (tradeTreeMenu)
                {
                    default:
                        return;
                    case TradeTreeMenu.DeliveryAplly:
                        // BeginInvoke queues the dialog on the UI dispatcher, so this case works
                        // when the message comes from a background thread and the handler returns
                        // at once.
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            DeliveryApplyWarning apply = new DeliveryApplyWarning
                            {
                                Owner = Application.Current.MainWindow,
                                WindowStartupLocation = WindowStartupLocation.CenterOwner
                            };
                            bool? r = apply.ShowDialog();
                            // ShowDialog returns a nullable bool. Only an explicit true reloads
                            // the current account's open orders in a task; false, or null when the
                            // window is just closed, does nothing.
                            if (r.HasValue && r.Value)
                            {
                                Task.Factory.TryStartNew(() =>
                                    {
                                        UserManager.GetOpenOrders(UserManager.CurrentTradeAccount, true);
                                    });
                            }
                        }));
                        break;
                    case TradeTreeMenu.DeliveryApllyQuery:
                        DeliveryQueryView deliveryQueryView = new DeliveryQueryView();
                        // Goes through the ShowView token rather than touching MainPanel here, so
                        // the null check and panel swap stay in one place.
                        Messenger.Default.Send<FrameworkElement>(deliveryQueryView, MessengerTokens.ShowView);
                         break;
                    case TradeTreeMenu.PickingGoodsApply:
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            DeliveryGoodsBespeak deliveryGoods = new DeliveryGoodsBespeak
                            {
                                Owner = Application.Current.MainWindow,
                                WindowStartupLocation = WindowStartupLocation.CenterOwner
                            };
                            deliveryGoods.ShowDialog();
                        }));
                        break;
                    case TradeTreeMenu.PickingGoodsQuery:
                        DeliveryGoodsQueryView deliveryGoodsQueryView = new DeliveryGoodsQueryView();
                        Messenger.Default.Send<FrameworkElement>(deliveryGoodsQueryView, MessengerTokens.ShowView);
                        break;
                    case TradeTreeMenu.DeliveryQuoteQuery:
                        DeliveryGoodsQuoteView deliveryGoodsQuoteView = new DeliveryGoodsQuoteView();
                        Messenger.Default.Send<FrameworkElement>(deliveryGoodsQuoteView, MessengerTokens.ShowView);
                        break;
                    // Unlike the dispatcher-queued dialogs, this case builds the window on the
                    // calling thread, so the GetTradeFunction message has to be sent from the UI
                    // thread.
                    case TradeTreeMenu.DeclareStorageAppointment://优质/商品现货出入库
                        DeclareStorageAppointmentView deQualityGoodsView = new DeclareStorageAppointmentView
                        {
                            Owner = Application.Current.MainWindow,
                            WindowStartupLocation = WindowStartupLocation.CenterOwner
                        };
                        deQualityGoodsView.ShowDialog();
                        break;
                    // Also built on the calling thread, with the same UI-thread precondition as
                    // the storage appointment dialog.
                    case TradeTreeMenu.IntermediateBinDeclaration://中立仓指定提货申报
                        IntermediateBinDeclarationView interDeclarationView = new IntermediateBinDeclarationView
                        {
                            Owner = Application.Current.MainWindow,
                            WindowStartupLocation = WindowStartupLocation.CenterOwner
                        };
                        interDeclarationView.ShowDialog();
                        break;
                    case TradeTreeMenu.WarehouseReceiptTransfer://仓单过户申报
                        // Queued on the UI dispatcher like the delivery apply dialog, so it can be
                        // requested from any thread.
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            WarehouseReceiptTransferView whsApplyView = new WarehouseReceiptTransferView
                            {
                                Owner = Application.Current.MainWindow,
                                WindowStartupLocation = WindowStartupLocation.CenterOwner
                            };
                            whsApplyView.ShowDialog();
                        }));
                        break;
                    case TradeTreeMenu.IntermediateBinQuery:
                        // frameworkElement is reused by every case that sends a view; each of
                        // these cases assigns a new view before sending.
                        frameworkElement = new IntermediateBinQueryView();
                        Messenger.Default.Send(frameworkElement, MessengerTokens.ShowView);
                        break;
                    case TradeTreeMenu.StorageManagement:
                        frameworkElement = new StorageManagementView();
                        Messenger.Default.Send(frameworkElement, MessengerTokens.ShowView);
                        break;
                    case TradeTreeMenu.WarehouseReceiptManagement:
                        frameworkElement = new WarehouseReceiptManagementView();
                        Messenger.Default.Send(frameworkElement, MessengerTokens.ShowView);
                        break;
                    case TradeTreeMenu.WarehouseReceiptTransferee:
                        frameworkElement = new WarehouseReceiptTransfereeView();
                        Messenger.Default.Send(frameworkElement, MessengerTokens.ShowView);
                        break;
                    case TradeTreeMenu.WarehouseReceiptTransferQuery:
                        frameworkElement = new WarehouseReceiptTransferQuery();
                        Messenger.Default.Send(frameworkElement, MessengerTokens.ShowView);
                        break;
                    case TradeTreeMenu.WarehouseReceiptTransferDetail:
                        frameworkElement = new WarehouseReceiptTransferDetail();
                        Messenger.Default.Send(frameworkElement, MessengerTokens.ShowView);
                        break;
                    case TradeTreeMenu.QueryPlacing:
                        frameworkElement = new QueryPlacingView();
                        Messenger.Default.Send(frameworkElement, MessengerTokens.ShowView);
                        break;
                    // These items are accepted without opening anything; choosing them leaves the
                    // current view unchanged.
                    case TradeTreeMenu.SunQuery:
                    case TradeTreeMenu.SunGoldIn:
                    case TradeTreeMenu.SunGoldOut:
                    case TradeTreeMenu.SumDataQuery:
                    case TradeTreeMenu.RiskControlIndex:
                    case TradeTreeMenu.WarnInfoQuery:
                    case TradeTreeMenu.MaintainMarginQuey:
                        break;
                    case TradeTreeMenu.PlacingOrder:
                        frameworkElement = new PlacingOrderView();
                        Messenger.Default.Send(frameworkElement, MessengerTokens.ShowView);
                        break;
                    case TradeTreeMenu.QueryInvestment:
                        // Runs before the view is created and sent, so the financing market is
                        // already current when the view reads its rights.
                        SetFinacingMarket();
                        frameworkElement = new QueryInvestmentView();
                        Messenger.Default.Send(frameworkElement, MessengerTokens.ShowView);
                        break;
                    case TradeTreeMenu.MyFinancingProject:
                        SetFinacingMarket();
                        frameworkElement = new MyFinancingProjectView();
                        Messenger.Default.Send(frameworkElement, MessengerTokens.ShowView);
                        break;
                    case TradeTreeMenu.MyInvestmentContract:
                        SetFinacingMarket();
                        frameworkElement = new MyInvestmentContractView();
                        Messenger.Default.Send(frameworkElement, MessengerTokens.ShowView);
                        break;
                    case TradeTreeMenu.QueryTransferContract:
                        SetFinacingMarket();
                        frameworkElement = new QueryTransferOutContractView();
                        Messenger.Default.Send(frameworkElement, MessengerTokens.ShowView);
                        break;
                    case TradeTreeMenu.QueryDealPurchase:
                        frameworkElement = new QueryDealPurchaseView();
                        Messenger.Default.Send(frameworkElement, MessengerTokens.ShowView);
                        break;
                    case TradeTreeMenu.AmountInApply:
                        // Forwarded to the OpenFundApplayWindow handler,
                        // WindowHelper.ShowAmountManager, with Deposit; the withdraw case below
                        // passes Withdraw.
                        Messenger.Default.Send(FundsApplyType.Deposit, MessengerTokens.OpenFundApplayWindow);
                        break;
                    case TradeTreeMenu.AmountOutApply:
                        Messenger.Default.Send(FundsApplyType.Withdraw, MessengerTokens.OpenFundApplayWindow);
                        break;
                    case TradeTreeMenu.BankSign:
                        // Forwarded to BankSignMessage through its token with the current account
                        // as payload.
                        Messenger.Default.Send(UserManager.CurrentTradeAccount, MessengerTokens.ShowEnterCashWelcomeView);
                        break;
                    case TradeTreeMenu.BankBreak:
                    // BankBreak and BreakSign both open the same bank termination dialog.
                    case TradeTreeMenu.BreakSign:
                        Messenger.Default.Send(UserManager.CurrentTradeAccount, MessengerTokens.ShowCancleBankSign);
                        break;
                    case TradeTreeMenu.BankUpdate:
                        Messenger.Default.Send(UserManager.CurrentTradeAccount, MessengerTokens.ShowBankInfoChangeView);
                        break;
                }
        }

        /// <summary>
        /// The financing screens read their rights from the current market: it becomes the financing market, as the
        /// financing market's own entry sets it (WindowHelper, MenuCommandType.QuoteFinacing). Without one it stays.
        /// </summary>
        private static void SetFinacingMarket()
        {
            // The null-conditional operator and FirstOrDefault both give null when the account has
            // no financing market list or an empty one; in that case the current market is left as
            // it was.
            var marketItem = UserManager.CurrentTradeAccount.FinacingMarkets?.FirstOrDefault();
            if (marketItem != null)
            {
                // QuoteParameters holds the market id as text; for example "12" makes market 12
                // current. int.Parse throws a FormatException on non-numeric text, which this
                // method does not catch.
                UserManager.CurrentMarketId = int.Parse(marketItem.QuoteParameters);
            }
        }

        /// <summary>
        /// Renews the quote subscription first and then asks the goods service to update the day
        /// quotes of the goods whose market has just opened.
        /// </summary>
        private static void MarketOpenNotice(string[] goodsCodes)
        { 
            QuoteSubscribeHelper.QuoteSubscribe();
            // IGoodsService is resolved from the SimpleIoc default container on each call rather
            // than kept in a field.
            IGoodsService service = SimpleIoc.Default.GetInstance<IGoodsService>();
            service.MarketOpenUpdateDayQuote(goodsCodes);
        }

        /// <summary>
        /// The string payload is ignored. Only a quote list window that WindowHelper can currently
        /// find is refreshed; without one the message has no effect.
        /// </summary>
        private static void RefreshQuoteList(string arg)
        {
            QuoteListView quotelistViewForm = WindowHelper.GetWindow<QuoteListView>(WindowType.QuoteListView);
            if (quotelistViewForm != null)
            {
                quotelistViewForm.RefreshDataGrid();
            }
        }

        #region 新窗口功能码管理

        /// <summary>
        /// Trade function views arrive on ShowView and replace the content of the main panel.
        /// </summary>
        private static void ShowView(FrameworkElement view)
        {
            // A null view is ignored, so the panel is never cleared without a replacement; the
            // panel holds at most the one view shown last.
            if (_homePage == null || view == null)
            { return; }
            _homePage.MainPanel.Children.Clear();
            _homePage.MainPanel.Children.Add(view);
        }

        /// <summary>
        /// Shows a content page only when the item has a non-blank Title and WindowKey and the
        /// content is a UIElement; anything else is dropped silently.
        /// </summary>
        private static void AddContentPage(AddContentPageArgs arg)
        {
            if (_homePage == null)
            { return; }
            if (arg == null || arg.WindowItem == null || string.IsNullOrWhiteSpace(arg.WindowItem.Title) ||
                string.IsNullOrWhiteSpace(arg.WindowItem.WindowKey) || arg.ContentWindow == null) { return; }
            var content = arg.ContentWindow as UIElement;
            if (content == null)
            { return; }
            // Account pages go to AccountPanel and leave the left tab alone; all other pages
            // replace MainPanel and then update the left tab to match the new content.
            if (arg.WindowItem is Infrastructure.Interfaces.AccountWindowItem)
            {
                _homePage.AccountPanel.Children.Clear();
                _homePage.AccountPanel.Children.Add(content);
            }
            else
            {
                _homePage.MainPanel.Children.Clear();
                _homePage.MainPanel.Children.Add(content);
                _homePage.UpdateLeftTab(content);
            }
        }
        #endregion
        #region 注销交易账户

        /// <summary>
        /// Logs out the account in the message, which need not be the current one, and only when
        /// some account is current. Afterwards the first remaining account becomes current; when
        /// none remain, CurrentTradeAccount is left as it was.
        /// </summary>
        private static void TradeAccountLogout(TradeAccount arg)
        {
            if (_homePage == null)
            { return; }
            if (UserManager.CurrentTradeAccount != null)
            {
                UserManager.TradeAccountLogout(arg);
                if (UserManager.TradeAccounts.Count == 0)
                { 
                    return;
                }
                UserManager.CurrentTradeAccount = UserManager.TradeAccounts[0];
            }
        }

        #endregion
        #region 历史行情分析
        private static void UpateChartCycleType(UpateChartCycleTypeArgs arg)
        {
        }


        #endregion
        #region 资金不足

        private static void MoneyNotice(string loginCode)
        {
            if (string.IsNullOrWhiteSpace(loginCode))
            { return; }
            TradeAccount tradeAccount =
                UserManager.TradeAccounts.FirstOrDefault(z => z.LoginCode == loginCode);
        }

        #endregion
        #region 订单通知

        /// <summary>
        /// 订单类型统一
        /// </summary>
        private static int OrderTypeEnumToInt(Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum orderTypeEnum)
        {
            // Reduces a server order type to 0 or 1 as listed case by case below; OrderNotice
            // reads 0 as Buy and 1 as Sell. Types not listed return -1. For example StopLossSell
            // gives 1 and so Sell.
            int type = -1;
            switch (orderTypeEnum)
            {
                case Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.Buy:
                    type = 0;
                    break;
                case Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.Sell:
                    type = 1;
                    break;
                case Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.BuyOpenFromFund:
                    type = 0;
                    break;
                case Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.SellOpenFromSteel:
                    type = 1;
                    break;
                case Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.BuyOpenFromSteel:
                    type = 0;
                    break;
                case Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.SellOpenFromFund:
                    type = 1;
                    break;
                case Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.SteelSellOpen:
                    type = 0;
                    break;
                case Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.SteelBuyOpen:
                    type = 1;
                    break;
                case Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.OpenAppraisalFundBuyLimit:
                    type = 0;
                    break;
                case Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.OpenAppraisalFundSellLimit:
                    type = 1;
                    break;
                case Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.EntrustAccountLimitCloseBuy:
                    type = 0;
                    break;
                case Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.EntrustAccountLimitCloseSell:
                    type = 1;
                    break;
                case Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.CoolBackBuy:
                    type = 0;
                    break;
                case Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.CoolBackSell:
                    type = 1;
                    break;
                case Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.CreditOpenLimitBuy:
                    type = 0;
                    break;
                case Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.CreditOpenLimitSell:
                    type = 1;
                    break;
                case Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.StopLossBuy:
                    type = 0;
                    break;
                case Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.StopLossSell:
                    type = 1;
                    break;
                case Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.StopProfitBuy:
                    type = 0;
                    break;
                case Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.StopProfitSell:
                    type = 1;
                    break;
                     }
            return type;
        }

        /// <summary>
        /// 订单通知 -> 成交通知
        /// </summary>
        /// <param name="dealedNotice"></param>
        private static void OrderNotice(Dranovan.BusinessManager.DataContract.Notice.OrderDealedNotice dealedNotice)
        {
            // A null notice is ignored.
            if (dealedNotice != null)
            {
                // Starts at the enum's zero value and stays there when the mapping returns -1, for
                // example for an order type missing from the table.
                OrderCompleteType type = 0;
                // The raw numeric OrderType is cast to the server enum and mapped; the mapping
                // runs again for the else branch.
                if (OrderTypeEnumToInt((Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum)dealedNotice.OrderType) == 0)
                {
                    type = OrderCompleteType.Buy;
                }
                else if (OrderTypeEnumToInt((Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum)dealedNotice.OrderType) == 1)
                {
                    type = OrderCompleteType.Sell;
                }
                // UpdateOrderFlag picks the update path. When true, a full OrderCompleteArg is
                // built and handed to the OrderCompleteArg overload. When false, a short
                // OrderComplete message is sent, which LogManager logs, and the account's whole
                // cache is reloaded.
                if (ApplicationParameter.UpdateOrderFlag)
                {
                    // Direction, EntrustOrderType and OrderStatus are plain casts of the notice's
                    // numeric values, so their numeric values have to line up with the notice's.
                    // Amounts and charges go through Convert.ToDecimal.
                    OrderCompleteArg completeArg = new OrderCompleteArg()
                    {
                        AccountCode = dealedNotice.AccountCode,
                        ActiveQty = dealedNotice.ActiveQuantity,
                        Amount = dealedNotice.Amount,
                        Direction = (Direction)dealedNotice.BuyOrSell,
                        GoodsCode = dealedNotice.GoodsCode,
                        OrderType = (EntrustOrderType)dealedNotice.OrderType,
                        OperatorCode = dealedNotice.OperatorCode,
                        EntrustQty = Convert.ToDecimal(dealedNotice.EntrustQty),
                        SpecialAccount = dealedNotice.SpecialAccount,
                        SecEntrustId = dealedNotice.SecEntrustId,
                        OrderId = dealedNotice.OrderId,
                        TradeID = dealedNotice.TradeID,
                        TradeCharge = Convert.ToDecimal(dealedNotice.TradeCharge),
                        TradePrice = Convert.ToDecimal(dealedNotice.TradePrice),
                        TradeTime = dealedNotice.TradeTime,
                        TradeQuantity = dealedNotice.TradeQuantity,
                        OrderStatus = (OrderStatus)dealedNotice.OrderStatus,
                        UsedMargin = Convert.ToDecimal(dealedNotice.UsedMargin),
                        WareHouseCharge = Convert.ToDecimal(dealedNotice.WareHouseCharge),
                        OrderCompleteType = type
                    };
                    // 冲抵信息
                    completeArg.CloseInfos = new List<TradeCloseInfos>();
                    // CloseInfos is always a list, empty when the notice has no close records, so
                    // code reading the arg can iterate it without a null check.
                    TradeCloseInfos closeInfos;
                    if (dealedNotice.CloseInfos != null && dealedNotice.CloseInfos.Any())
                    {
                        foreach (var item in dealedNotice.CloseInfos)
                        {
                            closeInfos = new TradeCloseInfos()
                            {
                                ClosedOrderID = item.ClosedOrderID,
                                ClosePL = Convert.ToDecimal(item.ClosePL),
                                ClosedQty = Convert.ToDecimal(item.ClosedQty),
                                RlsUsedMargin = Convert.ToDecimal(item.RlsUsedMargin),
                                TradeAmount = Convert.ToDecimal(item.TradeAmount),
                                TradeCharge = Convert.ToDecimal(item.TradeCharge),
                                WareHouseCharge = Convert.ToDecimal(item.WareHouseCharge)
                            };
                            completeArg.CloseInfos.Add(closeInfos);
                        }
                    }
                    // Overload resolution picks OrderNotice(OrderCompleteArg) because completeArg
                    // has that type.
                    OrderNotice(completeArg);
                }
                else
                {

                    // Only the completion type, order id, traded quantity and amount are filled
                    // in; the other fields keep their defaults.
                    Messenger.Default.Send<OrderCompleteArg>(new OrderCompleteArg()
                   {
                       OrderCompleteType = type,
                       OrderId = dealedNotice.OrderId,
                       TradeQuantity = dealedNotice.TradeQuantity,
                       Amount = dealedNotice.Amount
                   }, MessengerTokens.OrderComplete);//订单完成消息发送

                    // Looks up the account named in the notice by its trade code.
                    TradeAccount tradeAccount =
                 UserManager.TradeAccounts.FirstOrDefault(z => z.TradeCode == dealedNotice.AccountCode);
                    // Notices for an account not logged in on this client stop here, after the
                    // OrderComplete message has already been sent.
                    if (tradeAccount == null)
                    { return; }
                    Task.Factory.TryStartNew(() =>
                    {
                        // The reload runs inside the task, so the Messenger thread is not held
                        // while the cache refreshes.
                        UserManager.InitializeTradeCacheData(tradeAccount);
                        // The current account is checked again after the reload, because the user
                        // may switch accounts while the background task runs. The account lists and
                        // funds only refresh for the account that was reloaded.
                        if (UserManager.CurrentTradeAccount.LoginCode == tradeAccount.LoginCode)
                        {
                            Messenger.Default.Send(tradeAccount, MessengerTokens.TOKEN_COMPLETE_ORDER);
                        }
                    });
                }

            }
        }

        /// <summary>
        /// Matches the account by LoginCode, while the other overloads match TradeCode against the
        /// notice's AccountCode. A blank code or an unknown account does nothing.
        /// </summary>
        private static void OrderNotice(string loginCode)
        {
            if (string.IsNullOrWhiteSpace(loginCode))
            { return; }
            TradeAccount tradeAccount =
                UserManager.TradeAccounts.FirstOrDefault(z => z.LoginCode == loginCode);
            if (tradeAccount == null)
            { return; }
            Task.Factory.TryStartNew(() =>
            {
                UserManager.InitializeTradeCacheData(tradeAccount);
                // Same re-check as in the dealt-order path: TOKEN_COMPLETE_ORDER goes out only if
                // the reloaded account is still current when the reload finishes.
                if (UserManager.CurrentTradeAccount.LoginCode == tradeAccount.LoginCode)
                {
                    Messenger.Default.Send(tradeAccount, MessengerTokens.TOKEN_COMPLETE_ORDER);
                }
            });
        }

        /// <summary>
        /// The branch depends on the type of the current account, not of the matched one. Investor
        /// trade accounts have their orders patched from the notice; every other type reloads the
        /// matched account's cache and, if it is still current, sends TOKEN_COMPLETE_ORDER.
        /// </summary>
        private static void OrderNotice(OrderCompleteArg completeArg)
        {
            // completeArg is not null-checked here; its caller always builds one before calling.
            TradeAccount tradeAccount =
                UserManager.TradeAccounts.FirstOrDefault(z => z.TradeCode == completeArg.AccountCode);
            if (tradeAccount == null)
            { return; }
            Task.Factory.TryStartNew(() =>
            {
                if (UserManager.CurrentTradeAccount.AccountType == ClientAccountType.InvestorTradeAccount)
                {
                    UserManager.UpdateOrdersFromNotice(completeArg);
                }
                else
                {
                    UserManager.InitializeTradeCacheData(tradeAccount);
                    if (UserManager.CurrentTradeAccount.LoginCode == tradeAccount.LoginCode)
                    {
                        Messenger.Default.Send(tradeAccount, MessengerTokens.TOKEN_COMPLETE_ORDER);
                    }
                }
            }); 
        }

        #endregion

        #region 用户下线通知

        /// <summary>
        /// 用户被下线通知
        /// </summary>
        /// <param name="dicloginError"></param>
        private static void UserOfflineNotice(Dictionary<string, int> dicloginError)
        {
            // The dictionary maps a login code to an error code. A null or empty dictionary is
            // ignored.
            if (dicloginError == null || !dicloginError.Any())
            { return; }
            // Only the first key the dictionary enumerates is handled; any further entries are
            // ignored.
            var loginCode = dicloginError.Keys.ToList()[0];
            if (string.IsNullOrWhiteSpace(loginCode))
            { return; }
            
            var tradeAccount =
                UserManager.TradeAccounts.FirstOrDefault(z => z.LoginCode == loginCode);
            if (tradeAccount == null)
            { return; }
            // Credit accounts also announce themselves on AccountOffliker with a TradeAccount
            // payload before the error handling below.
            if (tradeAccount.AccountType == ClientAccountType.CreditAccount)
            {
                Messenger.Default.Send(tradeAccount, MessengerTokens.AccountOffliker);
            }
            // The error handling runs on the UI dispatcher because it shows prompts and ends in a
            // logout and restart.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                #region 提示
               
                // For a login error, IsReturnLogin is sent as false before the prompt, and then
                // control falls through to logout and restart.
                if (dicloginError[loginCode] == (int)ExceptionManager.UserLoginError)
                {
                    Messenger.Default.Send(false, MessengerTokens.IsReturnLogin);
                    ErrorManager.ShowReturnError(ExceptionManager.UserLoginError, Zalrilia_Resource.UI2014_LoginTips,false);
                }
                else
                {

                    // This code disconnects the account's proxy and sends LogoutToken without a
                    // prompt, and returns before the logout-and-restart at the end.
                    if (ExceptionManager.UnLoginError == dicloginError[loginCode])
                    {
                        BizServiceProxy proxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
                        proxy.DisConnect();
                        Messenger.Default.Send(tradeAccount, MessengerTokens.LogoutToken);
                        return;
                    }

                    // Same as the branch above but shows the error prompt first; it too returns
                    // before the restart.
                    if (ExceptionManager.UnLoginError2 == dicloginError[loginCode])
                    {
                        ErrorManager.ShowReturnError(dicloginError[loginCode], Zalrilia_Resource.UI2014_LoginTips, false);
                        BizServiceProxy proxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
                        proxy.DisConnect();
                        Messenger.Default.Send(tradeAccount, MessengerTokens.LogoutToken);
                        return;
                    }
                    
                    // Only the first generic error gets past this guard; see isLock.
                    if (isLock)
                    { return; }
                    isLock = true;
                    ErrorManager.ShowReturnError(dicloginError[loginCode], Zalrilia_Resource.UI2014_LoginTips, false);
                   
                }
                // Reached by the login-error branch and the first generic error. Send is
                // synchronous, so TradeAccountLogout handles LoginOut before the application
                // restarts.
                Messenger.Default.Send(tradeAccount, MessengerTokens.LoginOut); //用户退出
                WindowHelper.RerunApplication(); //销毁然后重启
                #endregion

            }));
        }


        #endregion


        #region 公告通知

        private static List<UserInfo> userList = new List<UserInfo>();

        private static string TradeAccount = string.Empty;

        /// <summary>
        /// Shared across calls: the user info chosen by the last pop-up announcement, also
        /// published as UserManager.CurrentUser.
        /// </summary>
        private static UserInfo currentUser = new UserInfo();

        /// <summary>
        /// Recomputed on every pop-up announcement from the user's opt-out setting, then possibly
        /// turned back on by the logout-time rule.
        /// </summary>
        private static bool showNoticeWindow = true;


        /// <summary>
        /// Runs in a task and fetches the current account's announcement and notice lists on every
        /// call. SendType true shows the unread items of both lists in batch windows. Otherwise
        /// only the one announcement is shown, routed by MsgType to the bulletin or risk window.
        /// Window work is queued on the UI dispatcher.
        /// </summary>
        public static void MessageNotice(Announcement announcement)
        {
            Task.Factory.TryStartNew(() =>
            {
                //公告消息
                    ObservableCollection<Announcement> announcementList = new ObservableCollection<Announcement>(UserManager.GetMessageAnnouncementOrders(UserManager.CurrentTradeAccount, false));
                    ObservableCollection<Announcement> announcementNTFList = new ObservableCollection<Announcement>(UserManager.GetMessageNoticeOrders(UserManager.CurrentTradeAccount, false));

                    // Pop-up announcements take the batch path and return from it, so the
                    // single-item path after it does not run for them.
                    if (announcement.SendType == true)//弹框公告
                    {
                        List<UserInfo> tradeAccounts = UserManager.GetTradeAccounts();

                        //有交易账号
                        if (tradeAccounts != null && tradeAccounts.Count > 0)
                        {
                            // The first user info passing the filter becomes currentUser; when
                            // none pass, the one from the previous call is kept.
                            List<UserInfo> userinfos = tradeAccounts.FindAll(k => k.UserName != TradeAccount);
                            if (userinfos != null && userinfos.Count > 0)
                            {
                                currentUser = userinfos[0];
                            }
                        }
                        UserManager.CurrentUser = currentUser;
                        //根据配资账户查询配资账户设置的信息
                        if (currentUser.ShowNoticeWindow == false)
                        {
                            if (DateTime.Compare(currentUser.CheckedTime.Date, DateTime.Now.Date) == 0)
                            {
                                showNoticeWindow = false;
                            }
                            else
                            {
                                showNoticeWindow = true;

                            }
                        }
                        else
                        {
                            showNoticeWindow = true;
                        }
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            //未读公告弹出
                            if (announcementList != null)
                            {
                                // Unread items (ReadStatus 0) published within the last calendar
                                // month; an item published five weeks ago is left out.
                                List<Announcement> noticeMessages =
                                announcementList.Where(item => item.ReadStatus == 0 && item.PublishDate > DateTime.Now.AddMonths(-1)).ToList();

                                //判断打开权限页面是否显示系统公告
                                if (!showNoticeWindow)
                                {
                                    // Even with the window suppressed, it is shown again when the
                                    // user logged out today and some unread item was published
                                    // less than three minutes before the logout or any time after
                                    // it. With a logout at 10:00, an item from 09:58 gives 10:01,
                                    // which is later, so it shows; one from 09:56 gives 09:59 and
                                    // does not.
                                    if (currentUser.LogoutTime.Date == DateTime.Now.Date)
                                    {
                                        //筛选已读取的消息，并判断是否小于退出时间3分钟以内,如果筛选出来了存在在退出时间以内的消息则依然弹出
                                        var retulstMessage = noticeMessages.Where(item => item.PublishDate.AddMinutes(3) > currentUser.LogoutTime);
                                        if (retulstMessage.Any())
                                        {
                                            showNoticeWindow = true;
                                        }
                                    }
                                }
                                if (noticeMessages.Count > 0)
                                {
                                    // The window is cached under this key so later announcements
                                    // refresh it instead of opening a second one.
                                    if (Application.Current.Properties["SystemAnnouncementView"] == null)
                                    {

                                        if (showNoticeWindow)
                                        {
                                            SystemAnnouncementView systemAnnouncementView = new SystemAnnouncementView(noticeMessages.ToObservableCollection()) { Owner = Application.Current.MainWindow, WindowStartupLocation = WindowStartupLocation.CenterOwner };
                                            Application.Current.Properties["SystemAnnouncementView"] = systemAnnouncementView;
                                            systemAnnouncementView.Show();
                                        }

                                    }
                                    else//多次登陆的情况下如果已经登陆了刷新
                                    {
                                        if (showNoticeWindow)
                                        {
                                            // The cached window gets the new unread list and is
                                            // shown again through its Shows method, after being
                                            // re-owned by the current main window.
                                            SystemAnnouncementView systemAnnouncementView = Application.Current.Properties["SystemAnnouncementView"] as SystemAnnouncementView;
                                            if (systemAnnouncementView != null)
                                            {
                                                systemAnnouncementView.Owner = Application.Current.MainWindow;
                                                SystemAnnouncementViewModel systemAnnouncementViewModel = systemAnnouncementView.DataContext as SystemAnnouncementViewModel;
                                                systemAnnouncementViewModel.AnnouncementMessages = noticeMessages.ToObservableCollection();
                                                systemAnnouncementView.Shows();
                                            }
                                        }

                                    }
                                }
                            }
                            //未读信息弹出
                            if (announcementNTFList != null)
                            {
                                // Same unread and one-month filter for the notice list; this list
                                // ignores the opt-out setting and always pops up when non-empty.
                                List<Announcement> riskMessages =
                                    announcementNTFList.Where(item => item.ReadStatus == 0 && item.PublishDate > DateTime.Now.AddMonths(-1)).ToList();
                                if (riskMessages.Count > 0)
                                {
                                    if (Application.Current.Properties["RiskControlNoticeView"] == null)
                                    {
                                        RiskControlNoticeView riskControlNoticeView = new RiskControlNoticeView(riskMessages.ToObservableCollection()) { Owner = Application.Current.MainWindow, WindowStartupLocation = WindowStartupLocation.CenterOwner };
                                        Application.Current.Properties["RiskControlNoticeView"] = riskControlNoticeView;
                                        riskControlNoticeView.Show();
                                    }
                                    else
                                    {
                                        RiskControlNoticeView riskControlNoticeView = Application.Current.Properties["RiskControlNoticeView"] as RiskControlNoticeView;
                                        if (riskControlNoticeView != null)
                                        {
                                            riskControlNoticeView.Owner = Application.Current.MainWindow;
                                            RiskControlNoticeViewModel riskControlNoticeViewModel = riskControlNoticeView.DataContext as RiskControlNoticeViewModel;
                                            riskControlNoticeViewModel.RiskMessages = riskMessages.ToObservableCollection();
                                            riskControlNoticeView.Shows();
                                        }
                                    }
                                }
                            }
                        }));
                        // Ends the task so the single-item path below does not also handle a
                        // pop-up announcement.
                        return;
                    }

                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // A bulletin is added to the cached announcement window when that window has
                    // non-zero Opacity. When it has zero Opacity, or none is cached, the bulletin
                    // goes to the separate notice window through ShowNotice.
                    if (announcement.MsgType == Data.Enums.MsgTypeEnum.Bulletin)//公告通知
                    {
                        if (Application.Current.Properties["SystemAnnouncementView"] == null)
                        {
                            ShowNotice(announcement);
                        }
                        else
                        {
                            SystemAnnouncementView systemAnnouncementView = Application.Current.Properties["SystemAnnouncementView"] as SystemAnnouncementView;
                            if (systemAnnouncementView != null)
                            {
                                // Zero Opacity is read as hidden, so the new item is not inserted
                                // into a window the user cannot see.
                                if (systemAnnouncementView.Opacity != 0)
                                {
                                    systemAnnouncementView.Owner = Application.Current.MainWindow;

                                    SystemAnnouncementViewModel systemAnnouncementViewModel = systemAnnouncementView.DataContext as SystemAnnouncementViewModel;
                                    systemAnnouncementViewModel.InsertNewAnnoucemetn(announcement);
                                    systemAnnouncementView.Shows();
                                }
                                else
                                {
                                    ShowNotice(announcement);
                                }
                            }
                        }
                    }
                    else if (announcement.MsgType == Data.Enums.MsgTypeEnum.RiskControlMessage)//风控通知
                    {
                        // Risk messages follow the same rule: insert into a visible cached risk
                        // notice window, otherwise show the single risk window through ShowRisk.
                        if (Application.Current.Properties["RiskControlNoticeView"] == null)
                        {
                            ShowRisk(announcement);
                        }
                        else
                        {
                            RiskControlNoticeView riskControlNoticeView = Application.Current.Properties["RiskControlNoticeView"] as RiskControlNoticeView;
                            if (riskControlNoticeView != null)
                            {
                                if (riskControlNoticeView.Opacity != 0)
                                {
                                    riskControlNoticeView.Owner = Application.Current.MainWindow;

                                    RiskControlNoticeViewModel riskControlNoticeViewModel = riskControlNoticeView.DataContext as RiskControlNoticeViewModel;
                                    riskControlNoticeViewModel.InsertNewRisk(announcement);
                                    riskControlNoticeView.Shows();
                                }
                                else
                                {
                                    ShowRisk(announcement);
                                }
                            }
                        }

                    }
                }));
            }, () =>
            {
            });
        }

        private static ObservableCollection<Announcement> GetUnReadMessages(ObservableCollection<Announcement> announcementList)
        {
            ObservableCollection<Announcement> unReadMessages = new ObservableCollection<Announcement>();
            if (announcementList != null)
            {
                foreach (Announcement item in announcementList)
                {
                    if (item.ReadStatus == 0)
                    {
                        unReadMessages.Add(item);
                    }
                }
            }
            return unReadMessages;
        }

        /// <summary>
        /// 消息弹出框
        /// </summary>
        /// <param name="announcement"></param>
        private static void ShowMessage(Announcement announcement)
        {


            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (announcement != null)
                {
                    if (_messageInfoView == null && _messageInfoModel == null)
                    {
                        _messageInfoView = new MessageInfoView() { Owner = Application.Current.MainWindow, WindowStartupLocation = WindowStartupLocation.CenterOwner };
                        _messageInfoModel = new MessageInfoViewModel();
                        _messageInfoModel.MessageOrders = new ObservableCollection<Announcement>();

                        _messageInfoView.DataContext = _messageInfoModel;

                        _messageInfoModel.MsgTypeEnum = announcement.MsgType;

                        _messageInfoModel.MessageOrders.Add(announcement);
                        _messageInfoModel.CurrentAnnouncement = announcement;
                        bool? result = _messageInfoView.ShowDialog();
                        if (result == true)
                        {
                            _messageInfoView = null;
                            _messageInfoModel = null;
                        }
                    }
                    else
                    {
                        _messageInfoModel.MsgTypeEnum = announcement.MsgType;

                        _messageInfoModel.MessageOrders.Add(announcement);
                        _messageInfoModel.CurrentAnnouncement = announcement;

                    }
                }
            }));

        }

        #endregion

        #region 业务消息预留

        /// <summary>
        /// 开仓申报
        /// </summary>
        private static void OpenMessage(OrderType orderType)
        {
            // The goods come from the quote list's selection when that window exists, otherwise
            // from the chart window's current goods. If the list exists with nothing selected, the
            // chart is not consulted and the handler returns.
            ISystemService systemService = SimpleIoc.Default.GetInstance<ISystemService>();

            bool isHavePower = false;

            QuoteListView quotelistViewForm = WindowHelper.GetWindow<QuoteListView>(WindowType.QuoteListView);
            QuoteGoods goods = null;
            if (quotelistViewForm != null)
            {
                goods = quotelistViewForm.SelectedQuoteGoods;
            }
            else
            {
                QuoteChartView quotelistChartViewForm = WindowHelper.GetWindow<QuoteChartView>(WindowType.QuoteChartView);
                if (quotelistChartViewForm != null)
                {
                    goods = quotelistChartViewForm.CurrentGoods;
                }
            }
            if (goods == null)
            {
                return;
            }
            //现货摘牌
            if (goods.BidPattern == (int)Data.Enums.BreedInType.Spot && UserManager.CurrentTradeAccount.AccountType == ClientAccountType.CreditAccount)
            {
                isHavePower = true;
            }
            else
            {
                isHavePower = systemService.CurrentAccountIsHavePower(TradeTreeMenu.Open,UserManager.CurrentTradeAccount);
            }
            if (!isHavePower)
            {
                // The refusal text is built from the account status description placed between the
                // two resource strings.
                MessageBoxHelper.ShowInfo(string.Format(Zalrilia_Resource.Register_ThisAccount + 
                    EnumHelper.Discription(UserManager.CurrentTradeAccount.AccountStatus) + Zalrilia_Resource.Register_NoOpen),
                    Zalrilia_Resource.Open_MessageBox_Title);
                return;
            }
            // For spot goods the requested order type is replaced by OpenPick before the window
            // opens.
            if (isHavePower && goods.BidPattern == (int)Data.Enums.BreedInType.Spot)
            {
                orderType = OrderType.OpenPick;
            }
            // DispatcherHelper.RunAsync runs the window on the UI thread, which needs
            // DispatcherHelper to have been initialized at startup.
            DispatcherHelper.RunAsync(() =>
            {
                OpenOrderWindow OpenOrder = new OpenOrderWindow(goods, orderType)
                {
                    Owner = Application.Current.MainWindow,
                    WindowStartupLocation = WindowStartupLocation.CenterOwner
                };
                OpenOrder.ShowDialog();
            });
        }

        /// <summary>
        /// 平仓申报
        /// </summary>
        private static void CloseMessage(OrderBase register)
        {
            // Uses the goods on the message, or the focused goods when it carries none. Nothing
            // opens unless IsMarketEnable finds the goods among the account's holdings.
            ISystemService systemService = SimpleIoc.Default.GetInstance<ISystemService>();
            QuoteGoods goods = register.QuoteGoods == null ? WindowHelper.GetFocusGoods() : register.QuoteGoods;
            if (goods == null)
            {
                return;
            }
            if (!IsMarketEnable(goods))
            {
                return;
            }
            bool isHavePower = false;
            // Credit accounts on matching-mode goods skip the permission query; all others ask
            // ISystemService about closing.
            if (UserManager.CurrentTradeAccount.AccountType == ClientAccountType.CreditAccount
                && goods.GoodsParameters.TradeMode == Data.Enums.TradeModeType.MatchingMode)
            {
                isHavePower = true;
            }
            else
            {
               isHavePower = systemService.CurrentAccountIsHavePower(TradeTreeMenu.Close,
                   UserManager.CurrentTradeAccount);
            }
            if (!isHavePower)
            {
                MessageBoxHelper.ShowInfo(string.Format(Zalrilia_Resource.Register_ThisAccount +
                   EnumHelper.Discription(UserManager.CurrentTradeAccount.AccountStatus) + Zalrilia_Resource.Register_NotClose), Zalrilia_Resource.CloseTips_Title);
                return;
            }
            DispatcherHelper.RunAsync(() =>
            {
                // The window is created before the view model is chosen; branches that return
                // early leave it unshown.
                CoolBackCloseWindow closeOrderWindow = new CoolBackCloseWindow() { Owner = Application.Current.MainWindow };
                CloseOrderViewModel closeOrderViewModel;
                // Tested in this order: a holding summary with goods, then a single open order,
                // then a credit account in matching mode using the first cached open order for the
                // goods, and finally a goods-level close.
                if (register is HoldingSummary)
                {
                    if (register.QuoteGoods == null)
                    { return; }
                    closeOrderViewModel = new CloseOrderViewModel(register as HoldingSummary, OrderType.MakeMarket);
                }
                //现货平仓，都是独立平仓，所以参数必须传单个持仓
                else if (register is OpenOrder)
                {
                    OpenOrder order = register as OpenOrder;
                    closeOrderViewModel = new CloseOrderViewModel(order, OrderType.MakeMarket);
                }
                else if (goods.GoodsParameters.TradeMode == Data.Enums.TradeModeType.MatchingMode && UserManager.CurrentTradeAccount.AccountType == ClientAccountType.CreditAccount)
                {
                    // Takes the first cached open order for these goods; when there is none the
                    // window is not shown.
                    ObservableCollection<OpenOrder> openOrders = UserManager.CacheOpenOrders(UserManager.CurrentTradeAccount);
                    OpenOrder openOrder = openOrders.FirstOrDefault(k => k.GoodsCode == goods.GoodsCode);
                    if (openOrder == null) { return; }
                    closeOrderViewModel = new CloseOrderViewModel(openOrder, OrderType.MakeMarket);

                }
                else
                {
                    closeOrderViewModel = new CloseOrderViewModel(true, goods, OrderType.MakeMarket);
                }
                


                closeOrderWindow.DataContext = closeOrderViewModel;
                closeOrderWindow.ShowDialog();
            });
        }

        /// <summary>
        /// 限价平仓申报
        /// </summary>
        /// <param name="register"></param>
        private static void LimitCloseMessage(OrderBase register)
        {
            // Same goods lookup, holding check and permission rule as CloseMessage, but the window
            // opens for stop-loss/stop-profit closing.
            ISystemService systemService = SimpleIoc.Default.GetInstance<ISystemService>();
            QuoteGoods goods = register.QuoteGoods == null ? WindowHelper.GetFocusGoods() : register.QuoteGoods;
            if (goods == null)
            {
                return;
            }
            if (!IsMarketEnable(goods))
            {
                return;
            }
            bool isHavePower = false;
            if (goods.GoodsParameters.TradeMode == Data.Enums.TradeModeType.MatchingMode
                && UserManager.CurrentTradeAccount.AccountType == ClientAccountType.CreditAccount)
            {
                isHavePower = true;
            }
            else
            {
                isHavePower = systemService.CurrentAccountIsHavePower(TradeTreeMenu.Close, UserManager.CurrentTradeAccount);
            }
            if (!isHavePower)
            {
                MessageBoxHelper.ShowInfo(string.Format(Zalrilia_Resource.Register_ThisAccount +
                   EnumHelper.Discription(UserManager.CurrentTradeAccount.AccountStatus) + Zalrilia_Resource.Register_NotClose), Zalrilia_Resource.CloseTips_Title);
                return;
            }
            DispatcherHelper.RunAsync(() =>
            {
                CoolBackCloseWindow closeOrderWindow = new CoolBackCloseWindow() { Owner = Application.Current.MainWindow };
                #region
                CloseOrderViewModel closeOrderViewModel;
                // Here a single open order is tested before a holding summary, the reverse of
                // CloseMessage.
                if (register is OpenOrder)
                {
                    closeOrderViewModel = new CloseOrderViewModel(register as OpenOrder, OrderType.StopLossProfitClose);
                }
                else if (register is HoldingSummary)
                {
                    if (register.QuoteGoods == null)
                    { return; }
                    closeOrderViewModel = new CloseOrderViewModel(register as HoldingSummary, OrderType.StopLossProfitClose);
                }
                else if (goods.GoodsParameters.TradeMode == Data.Enums.TradeModeType.MatchingMode
                    && UserManager.CurrentTradeAccount.AccountType == ClientAccountType.CreditAccount)//撮合模式行情界面做限制
                {
                    ObservableCollection<OpenOrder> openOrders = UserManager.CacheOpenOrders(UserManager.CurrentTradeAccount);
                    OpenOrder openOrder = openOrders.FirstOrDefault(k => k.GoodsCode == goods.GoodsCode);
                    if (openOrder == null) { return; }
                    // Unlike the other branches here, this one passes MakeMarket instead
                    // of StopLossProfitClose, so in this mode a limit close request opens a
                    // market close.
                    closeOrderViewModel = new CloseOrderViewModel(openOrder, OrderType.MakeMarket);
                }
                else
                {
                    closeOrderViewModel = new CloseOrderViewModel(true, goods, OrderType.StopLossProfitClose);
                }
                #endregion


                closeOrderWindow.DataContext = closeOrderViewModel;
                closeOrderWindow.ShowDialog();
            });
        }

        /// <summary>
        /// 当前账户是否持有该商品
        /// </summary>
        /// <param name="goods"></param>
        private static bool IsMarketEnable(QuoteGoods goods)
        {
            // The holdings source depends on the account and goods. Investor trade accounts use
            // the cached holding summaries, matching-mode spot goods use the cached open orders,
            // and everything else uses the account's MemberPositions. A missing list counts as not
            // held.
            if (UserManager.CurrentTradeAccount.AccountType == ClientAccountType.InvestorTradeAccount)
            {
                ObservableCollection<HoldingSummary> holdingSummaries = UserManager.CacheHoldingSummaries(UserManager.CurrentTradeAccount);
                if (holdingSummaries == null)
                { return false; }
                // True when any entry has the same goods code; for example a summary for the same
                // code as the goods gives true.
                return holdingSummaries.Where(order => order.GoodsCode == goods.GoodsCode).Any();
            }
            if (goods.GoodsParameters.TradeMode == Data.Enums.TradeModeType.MatchingMode
                && goods.BidPattern == (int)Data.Enums.BreedInType.Spot)
            {
                ObservableCollection<OpenOrder> openOrders = UserManager.CacheOpenOrders(UserManager.CurrentTradeAccount);
                if (openOrders == null)
                { return false; }
                return openOrders.Where(order => order.GoodsCode == goods.GoodsCode).Any();
            }
            List<MemberPosition> memberPositions = UserManager.CurrentTradeAccount.MemberPositions;
            if (memberPositions == null)
            { return false; }
            return memberPositions.Where(order => order.GoodsCode == goods.GoodsCode).Any();
        }

        /// <summary>
        /// 交易商交割成功接收
        /// </summary>
        /// <param name="account"></param>
        private static void DeliveryMessage(TradeAccount account)
        {
            // The account payload is not read; the handler only opens the delivery declaration
            // dialog on the UI dispatcher.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                DeliveryDeclareView view = new DeliveryDeclareView { Owner = Application.Current.MainWindow };
                view.ShowDialog();
            }));
        }

        /// <summary>
        /// 交易账户报表
        /// </summary>
        /// <param name="tradeAccount"></param>
        private static void AccountReportQuety(TradeAccount tradeAccount)
        {
            // The account payload is not read; the report dialog is opened on the UI thread.
            DispatcherHelper.RunAsync(() =>
            {
                AccountInfoReportView view = new AccountInfoReportView { Owner = Application.Current.MainWindow };
                view.ShowDialog();
            });
        }

        /// <summary>
        /// 交易账户出金账号设置
        /// </summary>
        /// <param name="tradeAccount"></param>
        private static void TraderingParamSet(TradeAccount tradeAccount)
        {
            // The account payload is not read; the parameter settings dialog is opened on the UI
            // thread.
            DispatcherHelper.RunAsync(() =>
            {
                ParameterSettingView view = new ParameterSettingView { Owner = Application.Current.MainWindow };
                view.ShowDialog();
            });
        }

        /// <summary>
        /// 资金变更通知弹出界面
        /// </summary>
        /// <param name="tradeAccount"></param>
        private static void ChanageBankMessage(TradeAccount tradeAccount)
        {
            DispatcherHelper.RunAsync(() =>
            {
                BankUpdateView bank = new BankUpdateView()
                {
                    Owner = Application.Current.MainWindow
                };
                // The view model gets the view itself, and is then set as the view's DataContext
                // before the dialog opens.
                BankUpdateViewModel bankviewModel = new BankUpdateViewModel(bank);
                bank.DataContext = bankviewModel;
                bank.ShowDialog();
            });
        }

        /// <summary>
        /// 解约账号成功接收
        /// </summary>
        /// <param name="tradeAccount"></param>
        private static void BankBrokenSign(TradeAccount tradeAccount)
        {
            DispatcherHelper.RunAsync(() =>
            {
                BankTerminationView bank = new BankTerminationView()
                {
                    Owner = Application.Current.MainWindow
                };
                // Same wiring as the bank update dialog: the view model is built with the view and
                // set as its DataContext.
                BankTerminationViewModel bankviewModel = new BankTerminationViewModel(bank);
                bank.DataContext = bankviewModel;
                bank.ShowDialog();
            });
        }

        /// <summary>
        /// 资金通签约
        /// </summary>
        /// <param name="tradeAccount"></param>
        private static void BankSignMessage(TradeAccount tradeAccount)
        {
            // The signing dialog is shown with no DataContext set here.
            DispatcherHelper.RunAsync(() =>
            {
                BankSigningView bankView = new BankSigningView()
                {
                    Owner = Application.Current.MainWindow,

                };

                bankView.ShowDialog();
            });
        }

        #region UI2014

        /// <summary>
        /// 风控更新提示
        /// </summary>
        /// <param name="riskControl"></param> 
        private static void RiskControl(RiskControl riskControl)
        {
            // Runs on the UI thread. If no risk notice window is cached, or the cached one has
            // zero Opacity, the risk control window is shown. If a visible one is cached,
            // RiskNotice is sent on GetTradeFunction, which TradeFuncManage's default branch
            // ignores. A cached entry of another type shows nothing.
            DispatcherHelper.RunAsync(() =>
            {
                if (Application.Current.Properties["RiskControlNoticeView"] == null)
                {
                    ShowRiskControl(riskControl);
                }
                else
                {
                    RiskControlNoticeView riskControlNoticeView = Application.Current.Properties["RiskControlNoticeView"] as RiskControlNoticeView;
                    if (riskControlNoticeView != null)
                    {
                        if (riskControlNoticeView.Opacity != 0)
                        {
                            Messenger.Default.Send(TradeTreeMenu.RiskNotice, MessengerTokens.GetTradeFunction);
                        }
                        else
                        {
                            ShowRiskControl(riskControl);
                        }
                    }
                }
                // Account status is copied and announced on AccountStautsChange only when it
                // differs, so repeated identical notices cause no status broadcast.
                if (riskControl.AccountStatus != UserManager.CurrentTradeAccount.AccountStatus)
                {
                    UserManager.CurrentTradeAccount.AccountStatus = riskControl.AccountStatus;
                    Messenger.Default.Send(riskControl.AccountStatus, MessengerTokens.AccountStautsChange);
                }
            });

        }
        /// <summary>
        /// Keeps one RiskControlView under the RiskControlView key; later calls re-own it, swap in
        /// the new data and show it again through Shows. Its callers run it inside RunAsync, so it
        /// is on the UI thread.
        /// </summary>
        private static void ShowRiskControl(RiskControl riskControl)
        {
            if (Application.Current.Properties["RiskControlView"] == null)
            {

                RiskControlView riskControlView = new RiskControlView() { Owner = Application.Current.MainWindow };
                riskControlView.DataContext = riskControl;
                Application.Current.Properties["RiskControlView"] = riskControlView;
                riskControlView.Show();

            }
            else
            {
                RiskControlView riskControlView = Application.Current.Properties["RiskControlView"] as RiskControlView;
                if (riskControlView != null)
                {
                    riskControlView.Owner = Application.Current.MainWindow;
                    riskControlView.DataContext = riskControl;
                    riskControlView.Shows();
                }
            }
        }

        #endregion


        /// <summary>
        /// The view model is built on the calling thread and the window work is queued to the UI
        /// thread. One NoticeView is cached and reused, with SetWindow called before each show.
        /// </summary>
        private static void ShowNotice(Announcement notice)
        {
            NoticeViewModel noticeViewModel = new NoticeViewModel(notice);
            DispatcherHelper.RunAsync(() =>
            {
                if (Application.Current.Properties["NoticeView"] == null)
                {

                    NoticeView noticeView = new NoticeView() { Owner = Application.Current.MainWindow };
                    noticeView.DataContext = noticeViewModel;
                    Application.Current.Properties["NoticeView"] = noticeView;
                    noticeView.SetWindow();
                    noticeView.Show();
                }
                else
                {
                    NoticeView noticeView = Application.Current.Properties["NoticeView"] as NoticeView;
                    if (noticeView != null)
                    {
                        noticeView.Owner = Application.Current.MainWindow;
                        noticeView.DataContext = noticeViewModel;
                        noticeView.SetWindow();
                        noticeView.Shows();
                    }
                }

            });
        }
        /// <summary>
        /// Same single cached window pattern as ShowNotice, under the RiskView key, for single risk
        /// messages.
        /// </summary>
        private static void ShowRisk(Announcement riskMessage)
        {
            RiskViewModel riskViewModel = new RiskViewModel(riskMessage);
            DispatcherHelper.RunAsync(() =>
            {
                if (Application.Current.Properties["RiskView"] == null)
                {
                    RiskView riskView = new RiskView() { Owner = Application.Current.MainWindow };
                    riskView.DataContext = riskViewModel;
                    Application.Current.Properties["RiskView"] = riskView;
                    riskView.SetWindow();
                    riskView.Show();
                }
                else
                {
                    RiskView riskView = Application.Current.Properties["RiskView"] as RiskView;
                    if (riskView != null)
                    {
                        riskView.Owner = Application.Current.MainWindow;
                        riskView.DataContext = riskViewModel;
                        riskView.SetWindow();
                        riskView.Shows();
                    }
                }

            });
        }
        #endregion

        #region 配额账户盈亏发生改变
        /// <summary>
        /// 配资账户盈亏发生改变
        /// </summary>
        /// <param name="account"></param>
        private static void AccountRaiseChange(AccountMessage account)
        {
            // Status is compared with the current account and copied and announced only when it
            // changed, the same rule RiskControl uses.
            if (account.AccountStatus != UserManager.CurrentTradeAccount.AccountStatus)
            {
                UserManager.CurrentTradeAccount.AccountStatus = account.AccountStatus;
                Messenger.Default.Send(account.AccountStatus, MessengerTokens.AccountStautsChange);
            }
            if (account.RiskRateID != UserManager.CurrentTradeAccount.RiskRateId)
            {
                // A change in risk rate id makes ILoginService fetch the current account's risk
                // rate in a task.
                Task.Factory.TryStartNew(() =>
                {
                    ILoginService service = SimpleIoc.Default.GetInstance<ILoginService>();
                    // The current account is checked again inside the task, since it can be
                    // cleared before the task runs.
                    if (UserManager.CurrentTradeAccount != null) { service.AccountRiskRate(UserManager.CurrentTradeAccount); }
                }, () =>
                {
                });
            }
        }
        #endregion
    }
}
