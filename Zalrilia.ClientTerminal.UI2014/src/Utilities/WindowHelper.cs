/*
 * Opens and finds the terminal's content views inside the Home window, then sends MvvmLight
 * messages so that the home toggle, trade tree, favourites tree and focus follow the change.
 * OpenWindow routes menu commands to OpenQuoteListWindow, and OpenQuoteChartWindow uses GetWindow
 * to check for an existing chart. GetFocusGoods reads the selection of the quote list hosted as
 * the main panel's first child. State shared across calls is kept in two places: UserManager's
 * market ids, which are set before a list view is built, and the static _goods remembered between
 * focus lookups. RerunApplication starts a fresh copy of the program and ends this one.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Zalrilia.ClientTerminal.Analysis.Utilities;
using Zalrilia.ClientTerminal.Analysis.Views;
using Zalrilia.ClientTerminal.Bank.Views;
using Zalrilia.ClientTerminal.BLL.Utilities;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Cache;
using Zalrilia.ClientTerminal.Infrastructure.Enums;
using Zalrilia.ClientTerminal.Infrastructure.Interfaces;
using Zalrilia.ClientTerminal.Infrastructure.MessengerArgs;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Infrastructure.Windows;
using Zalrilia.ClientTerminal.Quote.Views;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.ClientTerminal.UI2014.Views;
using Zalrilia.WPF.Controls.Windows;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;

namespace Zalrilia.ClientTerminal.UI2014.Utilities
{
    /// <summary>
    /// Tools to open window which will be ok with page model
    /// </summary>
    public class WindowHelper
    {
        /// <summary>
        /// Passed as the only command-line argument to the relaunched process in RerunApplication.
        /// </summary>
        public const string restratCommand = "restart";

        public static void OpenWindow(OpenWindowArg arg)
        {
            // Each listed case calls OpenQuoteListWindow with the arg's own fields, except
            // QuoteFinacing, which opens as TransferMarket. A command type not listed falls
            // through the switch and opens nothing.
            switch (arg.Type)
            {
                case MenuCommandType.QuoteOption:
                case MenuCommandType.QuoteFavorite:
                    OpenQuoteListWindow(
                        arg.Title,
                        arg.Type,
                        arg.AdditionalInfo,
                        arg.CreateNew);
                    break;
                case MenuCommandType.TradeMarket:
                    OpenQuoteListWindow(
                        arg.Title,
                        arg.Type,
                        arg.AdditionalInfo,
                        arg.CreateNew);
                    break;
                case MenuCommandType.QuoteMarket:
                    OpenQuoteListWindow(
                        arg.Title,
                        arg.Type,
                        arg.AdditionalInfo,
                        arg.CreateNew);
                    break;
                case MenuCommandType.SaleMarket:
                    OpenQuoteListWindow(
                        arg.Title,
                        arg.Type,
                        arg.AdditionalInfo,
                        arg.CreateNew);
                    break;
                case MenuCommandType.QuoteFinacing:
                    // A financing market (SystemServiceYGJ.getFinacingMarkets) opens as its transfer market,
                    // and its screens read their rights from it.
                    UserManager.CurrentMarketId = int.Parse(arg.AdditionalInfo);
                    OpenQuoteListWindow(
                        arg.Title,
                        MenuCommandType.TransferMarket,
                        arg.AdditionalInfo,
                        arg.CreateNew);
                    break;
                case MenuCommandType.GoodsTreasureMarket:
                case MenuCommandType.TransferMarket:
                case MenuCommandType.QuoteRecommend:
                    OpenQuoteListWindow(
                        arg.Title,
                        arg.Type,
                        arg.AdditionalInfo,
                        arg.CreateNew);
                    break;
            }
        }

        public static void OpenNewsWindow(string categoryCode, string newsId = "")
        {
        }

        /// <summary>
        /// 打开行情K线图
        /// </summary>
        /// <param name="arg"></param>
        public static void OpenQuoteChartWindow(OpenQuoteChartWindowArg arg)
        {
            if (arg == null || arg.Goods == null)
            {
                return;
            }

            // GetWindow checks only the main panel's first child and casts it. A QuoteChartView or
            // quote list sitting there gives null here, the same as an empty panel.
            FormChartView window = GetWindow<FormChartView>(WindowType.QuoteChartView);

            // When a FormChartView is already shown and CreateNew is false, nothing is built and
            // control goes straight to the messages below.
            if (arg.CreateNew || window == null)
            {
                var quoteChartWindowItem = AnalysisWindowHelper.CreateQuoteChartWindowItem(arg.Goods, arg.CycleType);

                // A QuotationProxy of 1 selects FormChartView; every other value selects
                // QuoteChartView, built from the same window item.
                if (ApplicationParameter.QuotationProxy == 1)
                {
                    FormChartView formChart = new FormChartView(quoteChartWindowItem);
                    formChart.ShowWindow();
                }
                else
                {
                    QuoteChartView quoteChart = new QuoteChartView(quoteChartWindowItem);
                    quoteChart.ShowWindow();
                }

            }

            // These messages are sent whether or not a view was created. The home toggle is
            // checked here, while OpenQuoteListWindow sends false instead.
            Messenger.Default.Send(true, MessengerTokens.IsHomeChecked);
            //通知tradetree显示行情菜单的行情列表
            Messenger.Default.Send(TradeTreeMenu.QuoteList, MessengerTokens.ShowTradeTreeMenu);
            Messenger.Default.Send(WindowType.QuoteChartView, MessengerTokens.FocusControl);

        }

        /// <summary>
        /// Get current focus goods
        /// </summary>
        /// <returns></returns>
        private static QuoteGoods _goods = CacheManager.CacheGoodsBaseInfos.FirstOrDefault();
        /// <summary>
        /// Returns null when there is no Home or its main panel is empty. If the first child is a
        /// QuoteListView, its selected goods replace _goods, or its first goods when nothing is
        /// selected. Otherwise the earlier _goods is returned. Example: goods A was selected, then
        /// a chart replaced the list in the main panel; the call still returns A.
        /// </summary>
        public static QuoteGoods GetFocusGoods()
        {
            Home home = SimpleIoc.Default.GetInstance<Home>();
            if (home == null || home.MainPanel == null || home.MainPanel.Children.Count == 0)
            {
                return null;
            }

            var quoteListView = home.MainPanel.Children[0] as QuoteListView;
            if (quoteListView != null)
            {
                var selectQuoteGoods = quoteListView.SelectedQuoteGoods;
                if (selectQuoteGoods != null)
                {
                    _goods = selectQuoteGoods;
                }
                else
                {
                    _goods = quoteListView.FirstQuoteGoods;
                }
            }

            return _goods;
        }
        /// <summary>
        /// Always builds and shows a new QuoteListView, then informs the rest of the UI in this
        /// order: favourites tree entry, home toggle off, focus for some types, trade tree
        /// selection.
        /// </summary>
        public static void OpenQuoteListWindow(string title, MenuCommandType type, string additionalInfo, bool createNew = false)
        {
            string windowTitle = title;
            var windowItem = new WindowItemWithCommandType(WindowType.QuoteListView, windowTitle, type, additionalInfo);
            //设置当前的市场id
            if (type == MenuCommandType.SaleMarket)
                UserManager.SaleMarkId = int.Parse(additionalInfo);
            else if (type == MenuCommandType.QuoteMarket)
                UserManager.CurrentMarketId = int.Parse(additionalInfo);
            QuoteListView window = new QuoteListView(windowItem, type);
            window.ShowWindow();

            // additionalInfo goes along as QuoteParameters, so the favourites entry carries the
            // same parameter the view was opened with.
            Messenger.Default.Send<SysMenuItem>(new SysMenuItem(windowTitle, type) { QuoteParameters = additionalInfo }, MessengerTokens.InsertFavTreeItem);

            Messenger.Default.Send<bool>(false, MessengerTokens.IsHomeChecked);

            // Only three types move focus: QuoteOption goes to the quote list, QuoteMarket to the
            // Market window type, and QuoteHotGoods to the chart view.
            if (type == MenuCommandType.QuoteOption)
            {
                //将主窗体设到顶部
                Messenger.Default.Send<WindowType>(WindowType.QuoteListView, MessengerTokens.FocusControl);
            }
            else if (type == MenuCommandType.QuoteMarket)
            {
                //将主窗体设到顶部
                Messenger.Default.Send<WindowType>(WindowType.Market, MessengerTokens.FocusControl);
            }
            else if (type == MenuCommandType.QuoteHotGoods)
            {
                Messenger.Default.Send<WindowType>(WindowType.QuoteChartView, MessengerTokens.FocusControl);
            }

            //通知tradetree, 选中菜单项
            Messenger.Default.Send(type, MessengerTokens.ShowRelativeMenu);
        }

        public static void ShowAmountManager(FundsApplyType applyType)
        {
            // Without a logged-in trade account the user gets a login prompt and no dialog.
            if (UserManager.CurrentTradeAccount == null)
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.UI2014_PleaseLogin, Zalrilia_Resource.UI2014_LoginTips);
                return;
            }

            // The dialog is queued on the UI dispatcher held by MvvmLight's DispatcherHelper, so
            // this method returns before the modal dialog, owned by the main window, is closed.
            DispatcherHelper.RunAsync(() =>
            {
                AmountManagerView window = new AmountManagerView(applyType);
                window.Owner = Application.Current.MainWindow;
                window.ShowDialog();
            });
        }

        public static void OpenDefaultQuoteListView(bool createNew)
        {
            // With no cached market details the favourites list opens. Otherwise the first cached
            // market decides: a Quote market opens as SaleMarket, which also sets
            // UserManager.SaleMarkId, and any other type opens as QuoteOption with the market id
            // as text.
            IGoodsService goodsService = SimpleIoc.Default.GetInstance<IGoodsService>();
            var marketInfo = CacheManager.CacheMarketDetails;
            if (marketInfo == null || !marketInfo.Any())
            {
                OpenQuoteListWindow(MenuNames.QuotationFavorite, MenuCommandType.QuoteFavorite,
                    string.Empty, createNew);
                return;
            }

            var firstMarket = marketInfo.FirstOrDefault();
            if (firstMarket.MarketType == MarketType.Quote)
            {
                OpenQuoteListWindow(firstMarket.DisplayName, MenuCommandType.SaleMarket,
                    firstMarket.MarketId.ToString(),
                    createNew);
                Messenger.Default.Send<MenuCommandType>(MenuCommandType.SaleMarket, MessengerTokens.ShowRelativeMenu);
            }
            else
            {
                OpenQuoteListWindow(firstMarket.DisplayName, MenuCommandType.QuoteOption,
                firstMarket.MarketId.ToString(),
                createNew);
            }
        }

        /// <summary>
        /// 仅仅显示内容视图中的窗口
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="windowType"></param>
        /// <returns></returns>
        public static T GetWindow<T>(WindowType windowType) where T : UserControl
        {
            // windowType only picks the panel: Message and AccountManagerView look in the account
            // panel, and every other type looks in the main panel. Only the first child is
            // checked. null is returned when Home is missing, the panel is empty or that child is
            // not a T.
            var home = ViewModelLocator.HomeView;
            if (home == null) return default(T);
            if (windowType == WindowType.Message || windowType == WindowType.AccountManagerView)//查看是否在右侧收放栏打开
            {
                if (home.AccountPanel.Children.Count == 0) return default(T);
                return home.AccountPanel.Children[0] as T;
            }
            if (home.MainPanel.Children.Count == 0) return default(T);
            return home.MainPanel.Children[0] as T;
        }

        public static T GetWindow<T>(WindowType windowType, Home home) where T : UserControl
        {
            // Same lookup as the overload above, but on a Home the caller passes instead of
            // ViewModelLocator.HomeView.
            if (home == null) return default(T);
            if (windowType == WindowType.Message || windowType == WindowType.AccountManagerView)//查看是否在右侧收放栏打开
            {
                if (home.AccountPanel.Children.Count == 0) return default(T);
                return home.AccountPanel.Children[0] as T;
            }
            if (home.MainPanel.Children.Count == 0) return default(T);
            return home.MainPanel.Children[0] as T;
        }

        public static void OpenWarningDialog()
        {
        }

        public static void OpenPlaceOrderDialog()
        {
            // Without a logged-in trade account this returns without any prompt, unlike
            // ShowAmountManager.
            if (UserManager.CurrentTradeAccount == null)
            {
                return;
            }
            Messenger.Default.Send(OrderType.CreateByMarket, MessengerTokens.ShowOpenOrderView);
        }

        /// <summary>
        /// 程序重启
        /// </summary>
        public static void RerunApplication()
        {
            // Starts a new process from the entry assembly's file with restratCommand as its
            // argument. It then ends this process with exit code 0 through Environment.Exit, which
            // skips normal WPF shutdown. When Application.Current is null, this process keeps
            // running alongside the new one.
            Assembly objAssembly = Assembly.GetEntryAssembly();
            Process.Start(objAssembly.Location, restratCommand);
            if (Application.Current != null)
            {
                Environment.Exit(0);
            }
        }
    }
}
