/*
 * Builds the client terminal's menus, context menus, quote-list columns and allowed menu ids, and
 * copies a few settings into shared state. Most methods read ApplicationParameter, CacheManager,
 * FavoriteManager and UserManager.CurrentTradeAccount, then return newly built SysMenuItem,
 * SysContextMenuItem or QuoteListHeader lists. Several also write back to the current trade
 * account: SaleMarkets, AccountMarketOrderTypes, LayoutStyle and ColorStyle. getFinacingMarkets
 * has to run before isHaveOrderType can match anything, because it is what fills
 * AccountMarketOrderTypes. GetApplicationPowerInts starts from the configured menu id list and
 * removes ids by account status, financing state, delivery version and the Sale option, which
 * MakeMarketBid also uses to decide whether sale markets appear.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Zalrilia.ClientTerminal.BLL.Utilities;
using Zalrilia.ClientTerminal.Communication;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Cache;
using Zalrilia.ClientTerminal.Infrastructure.EntityHelpers;
using Zalrilia.ClientTerminal.Infrastructure.Users;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.PC.Common.Extensions;
using Dranovan.BusinessManager.DataContract.Request;
using Zalrilia.ClientTerminal.Data.Helper;

namespace Zalrilia.ClientTerminal.BLL
{
    /// <summary>
    /// Implements ISystemService and keeps no fields of its own, so every piece of state it reads
    /// or changes lives in the static managers and the current trade account.
    /// </summary>
    public class SystemServiceYGJ : ISystemService
    {
        #region ISystemService 成员

        /// <summary>
        /// Builds the quote category bar in this order: the first favorite, then the ordinary and
        /// sale markets from GetMarketMenuItems, then the financing markets stored on the account.
        /// An empty favorites list and an empty market cache both give an empty result, not null.
        /// </summary>
        public List<SysMenuItem> GetQuoteCategoryMenus()
        {
            var categoryMenus = new List<SysMenuItem>();

            // BuildFavoriteItem gives null when there are no favorites. In that case no favorite
            // entry is added and the market entries come first.
            var quoteItem = BuildFavoriteItem();
            if (quoteItem != null)
            {
                categoryMenus.Add(quoteItem);
            }

            // This call also resets CurrentTradeAccount.SaleMarkets and rebuilds it, so each call
            // rewrites that list as a side effect.
            var markeItems = GetMarketMenuItems();
            if (markeItems != null && markeItems.Any())
            {
                categoryMenus.AddRange(markeItems);
            }

            //加上配资的市场的到菜单

            List<SysMenuItem> sysMenuItems = UserManager.CurrentTradeAccount.FinacingMarkets;
            // The financing markets are read from the account here, not rebuilt. They only appear
            // once getFinacingMarkets has filled FinacingMarkets elsewhere, and they are left out
            // while the financing role status is AccountRoleStatusCancle.
            if (sysMenuItems != null && sysMenuItems.Count > 0 && UserManager.CurrentTradeAccount.FinancingRoleStatusValue != FinancingRoleStatus.AccountRoleStatusCancle)
            {
                categoryMenus.AddRange(sysMenuItems);
            }
            return categoryMenus;
        }

        /// <summary>
        /// Collects the distinct markets named in the financing parameter rules of every module. It
        /// records each market's OrderTypeRight string for isHaveOrderType and returns one
        /// QuoteFinacing menu item per market. A null or empty collection still replaces
        /// AccountMarketOrderTypes with an empty list and returns an empty list.
        /// </summary>
        public List<SysMenuItem> getFinacingMarkets(ObservableCollection<FinancingAccountModuleInfo> financingAccountModuleInfos)
        {
            // Records which market ids are already taken, so a market named by several rules or
            // modules is added only once.
            List<int> marketsId = new List<int>();

            List<Market> markets = new List<Market>();
            // Each dictionary holds a single entry, market id to OrderTypeRight. isHaveOrderType
            // walks this list and splits the string on commas.
            List<Dictionary<int, string>> dics = new List<Dictionary<int, string>>();//<市场ID，OrderTypeRight>
            List<SysMenuItem> sysMenuItems = new List<SysMenuItem>();

            if (financingAccountModuleInfos != null && financingAccountModuleInfos.Count > 0)
            {
                foreach (var item in financingAccountModuleInfos)
                {
                    if (item.FinancingParameterRule != null && item.FinancingParameterRule.Count > 0)
                    {
                        foreach (var arrayFinancingRule in item.FinancingParameterRule)
                        {
                            // The first rule seen for a market decides its name and order-type
                            // string. Later rules with the same MarketId are skipped, even when
                            // their OrderTypeRight differs.
                            if (!marketsId.Contains(arrayFinancingRule.MarketId))
                            {
                                marketsId.Add(arrayFinancingRule.MarketId);

                                Market market = new Market();
                                market.MarketId = arrayFinancingRule.MarketId;
                                // Every financing market is tagged Epaper whatever type the rule
                                // carries. GetMarketMenuItems skips Epaper markets, which keeps
                                // the two menu sources apart.
                                market.MarketType = Data.Enums.MarketType.Epaper;
                                market.MarketName = arrayFinancingRule.MarketName;
                                markets.Add(market);

                                Dictionary<int, string> dic = new Dictionary<int, string>();
                                dic.Add(arrayFinancingRule.MarketId, arrayFinancingRule.OrderTypeRight);
                                dics.Add(dic);
                            }
                        }
                    }
                }
            }

            // This replaces the account's whole order-type list, so types from an earlier call are
            // lost even when no rules are found now.
            UserManager.CurrentTradeAccount.AccountMarketOrderTypes = dics;

            if (markets != null && markets.Count > 0)
            {
                // Menu order is by MarketId, highest first. For example, ids 3, 7 and 5 become
                // menu entries 7, 5, 3.
                var tmpMarkets = markets.OrderByDescending(k => k.MarketId);//市场根据Id排序（作为页面上的显示顺序）
                foreach (var item in tmpMarkets)
                {
                    // The market id goes into QuoteParameters as a string, for example "7". That
                    // is the only value the menu item carries to identify its market.
                    SysMenuItem menuItem = new SysMenuItem(item.MarketName, MenuCommandType.QuoteFinacing)
                    {
                        QuoteParameters = item.MarketId.ToString()
                    };
                    sysMenuItems.Add(menuItem);
                }
            }
            return sysMenuItems;
        }

        /// <summary>
        /// Returns the same six chart context items every time. Neither flag changes the result.
        /// </summary>
        public IEnumerable<SysContextMenuItem> GetQuoteChartContextMenuItems(bool isMySelected, bool isNotComparison)
        {
            return new List<SysContextMenuItem>
                       {
                           new SysContextMenuItem(ContextMenuNames.ChangeGoods,ContextMenuCommandType.ChangeGoods),
                           new SysContextMenuItem(ContextMenuNames.DataExport,ContextMenuCommandType.DataExport),
                           new SysContextMenuItem(ContextMenuNames.ShowHandicap,ContextMenuCommandType.ShowHandicap),
                           new SysContextMenuItem(ContextMenuNames.SelectIndicator,ContextMenuCommandType.SelectIndicator),
                           new SysContextMenuItem(ContextMenuNames.EditIndicator,ContextMenuCommandType.EditIndicatorParam),
                           new SysContextMenuItem(ContextMenuNames.ClearMainIndicator,ContextMenuCommandType.ClearMainIndicator), 
                       };
        }

        /// <summary>
        /// Builds the chart menu. Every leaf item gets the same command, so the handler has to tell
        /// them apart by MenuCommandType. The cycle and indicator parents get no command and only
        /// group their children.
        /// </summary>
        public List<SysMenuItem> GetQuoteChartMenuItems(bool isMySelected, bool isNotComparison, ICommand command)
        {
            var chartMenus = new List<SysMenuItem>();

            chartMenus.Add(new SysMenuItem(ContextMenuNames.ChangeGoods, MenuCommandType.ChangeGoods) { Command = command });

            var loadMoreDataItem = new SysMenuItem(ContextMenuNames.LoadMoreData, MenuCommandType.LoadMoreData) { Command = command };
            chartMenus.Add(loadMoreDataItem);

            var analysisCycle = new SysMenuItem(ContextMenuNames.SwitchCycle, MenuCommandType.Cycles);
            // Uses the command-taking overload, which puts a time-sharing entry ahead of the
            // 1-minute to yearly cycles.
            analysisCycle.Children = GetAnalysisCycle(command);
            chartMenus.Add(analysisCycle);

            #region 技术指标菜单

            // The parent holds fourteen indicator entries, from MA to WR. Each child carries its
            // own MenuCommandType so a single command can switch on it.
            var indicatorItem = new SysMenuItem(ContextMenuNames.SelectIndicator, MenuCommandType.Indecator);
            indicatorItem.Children = new List<SysMenuItem>()
                                         {
                                             new SysMenuItem(MenuNames.AnalysisIndicator_MA,MenuCommandType.MA){Command = command},
                                             new SysMenuItem(MenuNames.AnalysisIndicator_MA4,MenuCommandType.MA4){Command = command},
                                             new SysMenuItem(MenuNames.AnalysisIndicator_BOLL,MenuCommandType.BOLL){Command = command},
                                             new SysMenuItem(MenuNames.AnalysisIndicator_MACD,MenuCommandType.MACD){Command = command},
                                             new SysMenuItem(MenuNames.AnalysisIndicator_DMI,MenuCommandType.DMI){Command = command},
                                             new SysMenuItem(MenuNames.AnalysisIndicator_OBV,MenuCommandType.OBV){Command = command},
                                             new SysMenuItem(MenuNames.AnalysisIndicator_VOL,MenuCommandType.VOL){Command = command},
                                             new SysMenuItem(MenuNames.AnalysisIndicator_RSI,MenuCommandType.RSI){Command = command},
                                             new SysMenuItem(MenuNames.AnalysisIndicator_KDJ,MenuCommandType.KDJ){Command = command},
                                             new SysMenuItem(MenuNames.AnalysisIndicator_CCI,MenuCommandType.CCI){Command = command},
                                             new SysMenuItem(MenuNames.AnalysisIndicator_BIAS,MenuCommandType.BIAS){Command = command},
                                             new SysMenuItem(MenuNames.AnalysisIndicator_PSY,MenuCommandType.PSY){Command = command},
                                             new SysMenuItem(MenuNames.AnalysisIndicator_MTM,MenuCommandType.MTM){Command = command},
                                             new SysMenuItem(MenuNames.AnalysisIndicator_WR,MenuCommandType.WR){Command = command},
                                         };
            chartMenus.Add(indicatorItem);

            #endregion

            var deleteIndicatorItem = new SysMenuItem(ContextMenuNames.DeleteIndicator, MenuCommandType.RemoveIndecator) { Command = command };
            chartMenus.Add(deleteIndicatorItem);

            return chartMenus;
        }

        /// <summary>
        /// Builds the main menu in a fixed order: System, Quotation, Trading, Help. BuildSystemMenu
        /// runs first and sets the account's layout and color style before any later step reads
        /// them.
        /// </summary>
        public ObservableCollection<SysMenuItem> GetSysMenuItems()
        {
            var menuItems = new List<SysMenuItem>();
            menuItems.AddRange(BuildSystemMenu());
            menuItems.AddRange(BuildQuoteMenus());
            menuItems.AddRange(BuildTradingMenus());
            menuItems.AddRange(BuildHelpMenus());
            // The combined list is turned into an ObservableCollection for binding. Each call
            // builds a new one.
            return menuItems.ToObservableCollection();
        }

        public List<ToolbarGroup> GetToolbarGroups()
        {
            // No toolbar groups are defined, so callers get null rather than an empty list.
            return null;
        }

        /// <summary>
        /// Cycle list without a command: eleven entries from 1 minute to Year, with no time-sharing
        /// entry. Compare the overload that takes a command.
        /// </summary>
        public List<SysMenuItem> GetAnalysisCycle()
        {
            return new List<SysMenuItem>
                       {
                           new SysMenuItem(MenuNames.AnalysisCycle_1M,MenuCommandType.Minute1),
                           new SysMenuItem(MenuNames.AnalysisCycle_5M,MenuCommandType.Minute5),
                           new SysMenuItem(MenuNames.AnalysisCycle_15M,MenuCommandType.Minute15),
                           new SysMenuItem(MenuNames.AnalysisCycle_30M,MenuCommandType.Minute30),
                           new SysMenuItem(MenuNames.AnalysisCycle_60M,MenuCommandType.Minute60),
                           new SysMenuItem(MenuNames.AnalysisCycle_120M,MenuCommandType.Minute120),
                           new SysMenuItem(MenuNames.AnalysisCycle_240M,MenuCommandType.Minute240),
                           new SysMenuItem(MenuNames.AnalysisCycle_Day,MenuCommandType.Day),
                           new SysMenuItem(MenuNames.AnalysisCycle_Week,MenuCommandType.Week),
                           new SysMenuItem(MenuNames.AnalysisCycle_Month,MenuCommandType.Month),
                           new SysMenuItem(MenuNames.AnalysisCycle_Year,MenuCommandType.Year)
                       };
        }

        /// <summary>
        /// Twelve cycle entries, all sharing the given command: time-sharing first, then the same
        /// eleven periods as the parameterless overload.
        /// </summary>
        public List<SysMenuItem> GetAnalysisCycle(ICommand command)
        {
            return new List<SysMenuItem>
                       {
                           new SysMenuItem(MenuNames.AnalysisCycle_TimeSharing,MenuCommandType.TimeSharingChart){Command = command},
                           new SysMenuItem(MenuNames.AnalysisCycle_1M,MenuCommandType.Minute1){Command = command},
                           new SysMenuItem(MenuNames.AnalysisCycle_5M,MenuCommandType.Minute5){Command = command},
                           new SysMenuItem(MenuNames.AnalysisCycle_15M,MenuCommandType.Minute15){Command = command},
                           new SysMenuItem(MenuNames.AnalysisCycle_30M,MenuCommandType.Minute30){Command = command},
                           new SysMenuItem(MenuNames.AnalysisCycle_60M,MenuCommandType.Minute60){Command = command},
                           new SysMenuItem(MenuNames.AnalysisCycle_120M,MenuCommandType.Minute120){Command = command},
                           new SysMenuItem(MenuNames.AnalysisCycle_240M,MenuCommandType.Minute240){Command = command},
                           new SysMenuItem(MenuNames.AnalysisCycle_Day,MenuCommandType.Day){Command = command},
                           new SysMenuItem(MenuNames.AnalysisCycle_Week,MenuCommandType.Week){Command = command},
                           new SysMenuItem(MenuNames.AnalysisCycle_Month,MenuCommandType.Month){Command = command},
                           new SysMenuItem(MenuNames.AnalysisCycle_Year,MenuCommandType.Year){Command = command}
                       };
        }

        /// <summary>
        /// Returns exactly one item. It is "remove from my selected" when the list being shown is
        /// the selected list, and "add to my selected" otherwise.
        /// </summary>
        public IEnumerable<SysContextMenuItem> GetQuoteListContextMenuItems(bool isMySelected)
        {
            var menuItems = new List<SysContextMenuItem>();

            if (isMySelected)
            {
                menuItems.Add(new SysContextMenuItem(ContextMenuNames.RemoveFromMySelected, ContextMenuCommandType.RemoveFromMySelected));
            }
            else
            {
                menuItems.Add(new SysContextMenuItem(ContextMenuNames.AddToMySelected, ContextMenuCommandType.AddToMySelected));
            }
            return menuItems;

        }

        /// <summary>
        /// Both arguments are ignored. Every header type gets the fixed YGJ column set, so nothing
        /// here uses cached column layouts.
        /// </summary>
        public IEnumerable<QuoteListHeader> GetQuoteListHeaders(QuoteListHeaderType headerType, bool isCacheConfig = false)
        {
            return GetYGJHeaders();
        }

        #endregion

        #region Build Menu

        /// <summary>
        /// Only the first favorite group becomes a menu item. Its Id is passed as a string in
        /// QuoteParameters. Both a null and an empty favorites result give null.
        /// </summary>
        private SysMenuItem BuildFavoriteItem()
        {
            var favorites = FavoriteManager.GetMyFavorites();
            if (favorites != null)
            {
                var firstFavorite = favorites.FirstOrDefault();
                if (firstFavorite != null)
                {
                    var quoteItem = new SysMenuItem(firstFavorite.Name, MenuCommandType.QuoteFavorite) { QuoteParameters = firstFavorite.Id.ToString() };
                    return quoteItem;
                }
            }
            return null;
        }

        /// <summary>
        /// Help menu with two fixed children. The parent item has no command of its own.
        /// </summary>
        private IEnumerable<SysMenuItem> BuildHelpMenus()
        {
            return new List<SysMenuItem>
                       {
                           new SysMenuItem(MenuNames.Help)
                               {
                                   Children = new List<SysMenuItem>
                                                  {
                                                      new SysMenuItem(MenuNames.HelpAboutUs,MenuCommandType.AboutUs),
                                                      new SysMenuItem(MenuNames.HelpOfficalWeb,MenuCommandType.OfficalWeb)
                                                  }
                               }
                       };
        }

        /// <summary>
        /// Returns a one-element list, the Quotation parent. Its children repeat the favorite and
        /// market items that GetQuoteCategoryMenus builds for the category bar.
        /// </summary>
        private IEnumerable<SysMenuItem> BuildQuoteMenus()
        {
            var menuItems = new List<SysMenuItem>();
            var quoteItem = new SysMenuItem(MenuNames.Quotation)
                                {
                                    Children = new List<SysMenuItem>()
                                };

            var firstFavorite = BuildFavoriteItem();

            if (firstFavorite != null)
            {
                // Children is set to an empty list above, so it can be appended to without a null
                // check.
                quoteItem.Children.Add(firstFavorite);
            }

            // Calling this again resets SaleMarkets on the account and refills it with the same
            // sale items.
            var markeItems = GetMarketMenuItems();
            if (markeItems != null && markeItems.Any())
            {
                quoteItem.Children.AddRange(markeItems);
            }

            menuItems.Add(quoteItem);
            return menuItems;
        }

        /// <summary>
        /// Turns the cached market details into quote menu items. Sale markets become SaleMarket
        /// items and are also stored on the account. Other non-Epaper markets become QuoteMarket
        /// items that carry their MarketType.
        /// </summary>
        public IEnumerable<SysMenuItem> GetMarketMenuItems()
        {
            var menuItems = new List<SysMenuItem>();
            var markets = CacheManager.CacheMarketDetails;
            // SaleMarkets is reset before the loop, so it holds only the sale markets found in
            // this call.
            UserManager.CurrentTradeAccount.SaleMarkets = new List<SysMenuItem>();
            //当市场为统一值时，记录市场代码
            if (ApplicationParameter.OneMarket.Trim() == "0" && markets != null && markets.Any())
            {
                // When OneMarket is "0" (after Trim), the first cached market is renamed to the
                // configured MarketName. The list from CacheMarketDetails is then cleared and
                // refilled with only that entry, so the cache itself changes. For example, three
                // cached markets shrink to one.
                var market = CacheManager.CacheMarketDetails[0];
                market.MarketName = ApplicationParameter.MarketName;
                markets.Clear();
                markets.Add(market);
            }

            if (markets != null && markets.Any())
            {
                foreach (var market in markets)
                {
                    // Epaper markets never appear here, since financing markets come from
                    // getFinacingMarkets instead. Sale markets show as sale items only when
                    // the sale module is enabled.
                    if ((MarketType)market.MarketType != MarketType.Epaper)
                    {
                        if ((MarketType)market.MarketType == MarketType.MarketType_Sale)
                        {
                            // A sale market is listed only when Sale appears in OptionInitMoudle.
                            // Otherwise it is left out of both the menu and SaleMarkets.
                            if (MakeMarketBid(OptionsInitMoudle.Sale))
                            {
                                // A sale item carries only the market id in QuoteParameters.
                                // Unlike the QuoteMarket branch, it does not set MarkeTypeEnum.
                                var zalriliaItem = new SysMenuItem(market.DisplayName, MenuCommandType.SaleMarket)
                                {
                                    QuoteParameters = market.MarketId.ToString()
                                };
                                UserManager.CurrentTradeAccount.SaleMarkets.Add(zalriliaItem);
                                menuItems.Add(zalriliaItem);
                            }
                        }
                        else
                        {
                            var menuItem = new SysMenuItem(market.DisplayName, MenuCommandType.QuoteMarket)
                            {
                                QuoteParameters = market.MarketId.ToString(),
                                MarkeTypeEnum = market.MarketType
                            };
                            menuItems.Add(menuItem);
                        }
                    }
                }
            }
            return menuItems;
        }

        /// <summary>
        /// Builds the System menu. Before that, it sets the account's layout and color style from
        /// configuration when they are still None, so the checked state of the theme and layout
        /// entries matches what will be applied.
        /// </summary>
        private IEnumerable<SysMenuItem> BuildSystemMenu()
        {
            int styleValue = 1;
            // A null LayoutStyle setting becomes "0" and parses to 0. A value that is not a
            // number, such as "abc", falls back to 1. A number such as "2" is cast to LayoutStyle
            // as it is, with no range check.
            if (!int.TryParse(ApplicationParameter.LayoutStyle ?? "0", out styleValue))
                styleValue = 1;
            // A style already chosen on the account is kept. The configured value is used only
            // while the account's LayoutStyle is None.
            UserManager.CurrentTradeAccount.LayoutStyle = UserManager.CurrentTradeAccount.LayoutStyle == LayoutStyle.None ? (LayoutStyle)styleValue : UserManager.CurrentTradeAccount.LayoutStyle;
            int styleColor;
            // ColorStyle is parsed the same way: null gives 0, a value that is not a number gives
            // 1. It is applied only when the account's ColorStyle is None.
            if (!int.TryParse(ApplicationParameter.ColorStyle ?? "0", out styleColor))
                styleColor = 1;
            UserManager.CurrentTradeAccount.ColorStyle = UserManager.CurrentTradeAccount.ColorStyle == ColorStyle.None ? (ColorStyle)styleColor : UserManager.CurrentTradeAccount.ColorStyle;

            var menuItems = new List<SysMenuItem>();

            var systemMenu = new SysMenuItem(MenuNames.System);
            // The system menu is added to the result before its children are filled. The same
            // object is filled in place, so the returned list still holds the complete menu.
            menuItems.Add(systemMenu);

            systemMenu.Children = new List<SysMenuItem>();

            systemMenu.Children.Add(new SysMenuItem(MenuNames.SystemReconnect, MenuCommandType.Reconnect));

            //系统设置中的在线交易中的修改密码（系统菜单中）
            systemMenu.Children.Add(new SysMenuItem(MenuNames.TradingChangePassword, MenuCommandType.ChangeTradePassword));

            #region 系统菜单中的字体和配色方式

            // Theme parent. IsChecked on each child compares the account's ColorStyle set above,
            // so at most one theme starts checked. None is checked if the style matches none of
            // the three.
            var themes = new SysMenuItem(MenuNames.SystemThemes)
                             {
                                 IsEnabled = true
                             };
            themes.Children = new List<SysMenuItem>
                                  {
                                      new SysMenuItem(MenuNames.SystemSkyBlue,MenuCommandType.SkyBlue)
                                          {
                                              // Each theme child points back to its parent through
                                              // ParentItem and is made checkable.
                                              ParentItem = themes,IsCheckable=true,IsChecked = UserManager.CurrentTradeAccount.ColorStyle == ColorStyle.SkyBlue
                                          },
                                      new SysMenuItem(MenuNames.SystemDarkRed,MenuCommandType.DarkRed)
                                          {
                                              ParentItem = themes,IsCheckable=true,IsChecked = UserManager.CurrentTradeAccount.ColorStyle == ColorStyle.DarkRed
                                          },
                                      new SysMenuItem(MenuNames.SystemCoolBlack,MenuCommandType.CoolBlack)
                                          {
                                              ParentItem = themes,IsCheckable=true,IsChecked = UserManager.CurrentTradeAccount.ColorStyle == ColorStyle.CoolBlack
                                          }
                                  };
            systemMenu.Children.Add(themes);

            #endregion  字体和配色方式

            #region 系统菜单中的排版方式

            //排版方式
            var layout = new SysMenuItem(MenuNames.Layout)
                             {
                                 IsEnabled = true
                             };
            // The two layout children follow the same pattern as the themes. Each is checked from
            // the account's LayoutStyle and linked back to the layout parent.
            layout.Children = new List<SysMenuItem>
                                  {
                                      new SysMenuItem(MenuNames.Vertical,MenuCommandType.Vertical)
                                      {
                                          ParentItem=layout,IsCheckable=true,IsChecked = UserManager.CurrentTradeAccount.LayoutStyle == LayoutStyle.Vertical
                                      },
                                      new SysMenuItem(MenuNames.Horizontal,MenuCommandType.Horizontal)
                                      {
                                          ParentItem=layout,IsCheckable=true,IsChecked = UserManager.CurrentTradeAccount.LayoutStyle == LayoutStyle.Horizontal
                                      }
                                  };

            systemMenu.Children.Add(layout);

            #endregion  系统菜单中的排版方式

            // Logout is added last, so it sits at the bottom of the System menu.
            systemMenu.Children.Add(new SysMenuItem(MenuNames.SystemLogout, MenuCommandType.Logout));
            return menuItems;
        }

        /// <summary>
        /// Trading menu with four fixed order and report entries. Nothing in this method filters
        /// them by permission.
        /// </summary>
        private IEnumerable<SysMenuItem> BuildTradingMenus()
        {
            return new List<SysMenuItem>
                       {
                           new SysMenuItem(MenuNames.Trading)
                               {
                                   IsEnabled = true,
                                   Children = new List<SysMenuItem>
                                                  {
                                                      new SysMenuItem(MenuNames.OrderOpen,MenuCommandType.OrderOpen),
                                                      new SysMenuItem(MenuNames.OrderClose,MenuCommandType.OrderClose),
                                                      new SysMenuItem(MenuNames.OrderCancel,MenuCommandType.OrderCancel),
                                                      new SysMenuItem(MenuNames.ReportQuery,MenuCommandType.ReportQuery)
                                                  }
                               }
                       };
        }

        /// <summary>
        /// Turns the cached quote-head details whose Code equals the given number into column
        /// headers. It returns null when the cache is null or empty, and an empty list when no
        /// entry matches.
        /// </summary>
        private List<QuoteListHeader> GetHeadersFromeCache(int code)
        {
            int index = 1;
            List<QuoteListHeader> quoteListHeaders = new List<QuoteListHeader>();
            List<QuoteHeadDetailDataModel> quoteHeadDetails = CacheManager.CacheQuoteHeadDetails;
            if (quoteHeadDetails == null || !quoteHeadDetails.Any())
            {
                return null;
            }

            var tempDetails = quoteHeadDetails.Where(z => z.Code == code.ToString());
            // Uses the filtered sequence directly if it is already a list. Otherwise it is copied
            // once, so the Where filter is not run twice by Any and foreach.
            var dataSource = tempDetails as IList<QuoteHeadDetailDataModel> ?? tempDetails.ToList();
            if (dataSource.Any())
            {
                foreach (var detail in dataSource)
                {
                    var model = detail.ToQuoteListHeader();
                    if (model != null)
                    {
                        // DefautIndex counts only the details that converted, starting at 1. For
                        // example, three matches where the second converts to null give indices 1
                        // and 2.
                        model.DefautIndex = index++;
                        quoteListHeaders.Add(model);
                    }
                }
            }
            return quoteListHeaders;
        }

        /// <summary>
        /// Fixed column set for the selected-goods list. Each header binds a display property, and
        /// SortProperty names the raw value to sort by when it differs from the displayed text.
        /// </summary>
        private List<QuoteListHeader> GetMySelectedHeaders()
        {
            return new List<QuoteListHeader>
                       {
                           new QuoteListHeader(QuoteHeaderNames.Code,"GoodsCode"){Width = 70},//代码
                           new QuoteListHeader(QuoteHeaderNames.Name,"Name"){ColorProperty="NameColor",Width = 150},//报价表头
                           new QuoteListHeader(QuoteHeaderNames.Date,"DateDisplay")
                           {
                               SortProperty = "Date",
                               Width = 60
                           },//日期
                           new QuoteListHeader(QuoteHeaderNames.CurrentPrice,"CurrentPriceDisplay")
                           {
                               SortProperty = "CurrentPrice",ColorProperty="CurrentPriceColor",Width = 70
                           },//最新价
                           new QuoteListHeader(QuoteHeaderNames.IncreasePercent,"IncreasePercentDisplay")
                           {
                               SortProperty = "IncreasePercent",ColorProperty = "IncreasePercentColor",
                               Width = 70
                           },//涨跌幅
                           new QuoteListHeader(QuoteHeaderNames.TotalTurnover,"TotalTurnoverDisplay")
                           {
                               SortProperty = "TotalTurnover" ,Width = 80
                           },//成交量
                           new QuoteListHeader(QuoteHeaderNames.Open,"OpenDisplay")
                           {
                               ColorProperty = "OpenColor",SortProperty = "Open",Width = 70
                           },//今开
                           new QuoteListHeader(QuoteHeaderNames.High,"HighDisplay")
                           {
                               ColorProperty = "HighColor",SortProperty = "High" ,Width = 70
                           },//最高
                           new QuoteListHeader(QuoteHeaderNames.Low,"LowDisplay")
                           {
                               ColorProperty = "LowColor",SortProperty = "Low" ,Width = 70
                           },//最低
                           new QuoteListHeader(QuoteHeaderNames.LastClose,"LastCloseDisplay"){SortProperty = "LastClose",Width = 70},//昨收
                           new QuoteListHeader(QuoteHeaderNames.IncreaseValue,"IncreaseValue"){ColorProperty="IncreaseValueColor",Width = 70},//涨跌
                           new QuoteListHeader(QuoteHeaderNames.Amplitude,"AmplitudeDisplay"){SortProperty="Amplitude",Width = 70},//振幅
                           new QuoteListHeader(QuoteHeaderNames.Market,"ExchangeName"){Width = 70},//市场
                           new QuoteListHeader(QuoteHeaderNames.Sort,"SortName"){Width = 80},//排序
                       };
        }
        /// <summary>
        /// Fixed column set returned for every quote list. The price, high and low columns set
        /// MinWidth instead of Width, so they can grow, while the other columns have fixed widths.
        /// </summary>
        private List<QuoteListHeader> GetYGJHeaders()
        {
            return new List<QuoteListHeader>
                       {
                           new QuoteListHeader(QuoteHeaderNames.Order,"ShowIndex"){Width = 50},//"报价顺序"
                           new QuoteListHeader(QuoteHeaderNames.Code,"GoodsCode"){Width = 100},//"代码"
                           new QuoteListHeader(QuoteHeaderNames.Name,"Name")
                           {
                               ColorProperty="NameColor",Width = 150
                           },//"商品名称"
                           new QuoteListHeader(QuoteHeaderNames.Date,"DateDisplay"){SortProperty = "Date",Width = 75},//日期
                           new QuoteListHeader(QuoteHeaderNames.BuyPrice,"BidPriceDisplay")
                           {
                               SortProperty = "BidPrice",ColorProperty="BidPriceColor",MinWidth=70
                           },//买入价
                           new QuoteListHeader(QuoteHeaderNames.SellPrice,"AskPriceDisplay")
                           {
                               SortProperty = "AskPrice",ColorProperty="AskPriceColor",MinWidth=70
                           },//卖出价
                           new QuoteListHeader(QuoteHeaderNames.High,"HighDisplay")
                           {
                               ColorProperty = "HighColor",SortProperty = "High",MinWidth=70
                           },//最高
                           new QuoteListHeader(QuoteHeaderNames.Low,"LowDisplay")
                           {
                               ColorProperty = "LowColor",SortProperty = "Low",MinWidth=70
                           },//最低
                           
                           new QuoteListHeader(QuoteHeaderNames.IncreaseValue,"IncreaseValueDisplay"){ColorProperty="IncreaseValueColor",SortProperty="IncreaseValue",Width = 120},//涨跌
                           new QuoteListHeader(QuoteHeaderNames.IncreasePercent,"IncreasePercentDisplay"){SortProperty="IncreasePercent",ColorProperty = "IncreasePercentColor",Width = 120},//涨幅
                           
                       };
        }

        /// <summary>
        /// Quote context menu: market and limit open/close first, then the add-to or
        /// remove-from-selected toggle chosen by isMySelected. That makes five items every time.
        /// </summary>
        public IEnumerable<SysContextMenuItem> BuildQuoteTradeContextMenuItems(bool isMySelected)
        {
            var menuItems = new List<SysContextMenuItem>();
            menuItems.Add(new SysContextMenuItem(ContextMenuNames.MarketOpen, ContextMenuCommandType.MarketOpen));
            menuItems.Add(new SysContextMenuItem(ContextMenuNames.LimitOpen, ContextMenuCommandType.LimitOpen));
            menuItems.Add(new SysContextMenuItem(ContextMenuNames.MarketClose, ContextMenuCommandType.MarketClose));
            menuItems.Add(new SysContextMenuItem(ContextMenuNames.LimitClose, ContextMenuCommandType.LimitClose));
            if (isMySelected)
            {
                menuItems.Add(new SysContextMenuItem(ContextMenuNames.RemoveFromMySelected, ContextMenuCommandType.RemoveFromMySelected));
            }
            else
            {
                menuItems.Add(new SysContextMenuItem(ContextMenuNames.AddToMySelected, ContextMenuCommandType.AddToMySelected));
            }
            return menuItems;
        }

        /// <summary>
        /// Returns a new empty list, so the form chart has no menu items.
        /// </summary>
        public List<SysMenuItem> BuildFormChartMenuItems()
        {
            List<SysMenuItem> menuItems = new List<SysMenuItem>();
            return menuItems;
        }
        /// <summary>
        /// 根据登陆账户与当前登陆账户已经具有菜单算出菜单集合
        /// </summary>
        /// <param name="tradeAccount"></param>
        /// <returns></returns>
        public List<int> GetApplicationPowerInts(TradeAccount tradeAccount)
        {
            // Stays empty when tradeAccount is null. Splitting "" gives one empty entry, so no
            // real id is blocked by account status.
            string memberAndMemberAgentIsExploer = "";
            if (tradeAccount != null)
            {
                // Member accounts and every other account type read separate blocked-id settings
                // for each status. Only the member branch has a Hedging case.
                if (tradeAccount.AccountType == ClientAccountType.MemberTradeAccount)
                {
                    switch (tradeAccount.AccountStatus)
                    {
                        case AccountStatus.InActive:
                            memberAndMemberAgentIsExploer = ApplicationParameter.MemberNoActive;
                            break;
                        case AccountStatus.Normal:
                            memberAndMemberAgentIsExploer = ApplicationParameter.MemberNormal;
                            break;
                        case AccountStatus.Freeze:
                            memberAndMemberAgentIsExploer = ApplicationParameter.MemberFreeze;
                            break;
                        case AccountStatus.Off:
                            memberAndMemberAgentIsExploer = ApplicationParameter.MemberOff;
                            break;
                        case AccountStatus.Restricted:
                            memberAndMemberAgentIsExploer = ApplicationParameter.MemberLimit;
                            break;
                        case AccountStatus.Hedging:
                            memberAndMemberAgentIsExploer = ApplicationParameter.MemberHedging;
                            break;
                        // Any status without its own case, including Hedging for non-member
                        // accounts, uses the Limit setting.
                        default:
                            memberAndMemberAgentIsExploer = ApplicationParameter.MemberLimit;
                            break;
                    }
                }
                else
                {
                    switch (tradeAccount.AccountStatus)
                    {
                        case AccountStatus.InActive:
                            memberAndMemberAgentIsExploer = ApplicationParameter.InvestorNoActive;
                            break;
                        case AccountStatus.Normal:
                            memberAndMemberAgentIsExploer = ApplicationParameter.InvestorNormal;
                            break;
                        case AccountStatus.Freeze:
                            memberAndMemberAgentIsExploer = ApplicationParameter.InvestorFreeze;
                            break;
                        case AccountStatus.Off:
                            memberAndMemberAgentIsExploer = ApplicationParameter.InvestorOff;
                            break;
                        case AccountStatus.Restricted:
                            memberAndMemberAgentIsExploer = ApplicationParameter.InvestorLimit;
                            break;
                        default:
                            memberAndMemberAgentIsExploer = ApplicationParameter.InvestorLimit;
                            break;
                    }
                }
            }
            string applicationTradeMemuPowerList = ApplicationParameter.ShowMenuList;
            // The allowed ids keep their order from ShowMenuList. An id listed twice can stay in
            // twice, because List.Remove below drops only one occurrence per call.
            string[] powerArry = applicationTradeMemuPowerList.Split(',');
            List<int> powerInts = new List<int>();
            string[] memberAndMemberAgentPowerArry = memberAndMemberAgentIsExploer.Split(',');

            if (powerArry.Any())
            {
                foreach (var power in powerArry)
                {
                    // The configured id is trimmed before it is looked up, but the blocked entries
                    // are compared as they are. For example, blocked "2" stops " 2" from
                    // ShowMenuList, while a blocked entry " 2" stops nothing.
                    if (!memberAndMemberAgentPowerArry.Contains(power.Trim()))//判断当前登陆账户状态是否屏蔽了该权限
                    {
                        int powerInt;
                        // int.TryParse accepts leading and trailing spaces, so " 2" parses to 2.
                        // Entries that are not numbers are skipped.
                        if (int.TryParse(power, out powerInt))
                        {
                            // The id is cast to TradeTreeMenu, and its kind from GetKind must be
                            // enabled in ApplicationParameter. Otherwise the id is dropped even
                            // though it passed the status check.
                            TradeTreeMenu tradeTreeMenu = (TradeTreeMenu)powerInt;
                            int kind = tradeTreeMenu.GetKind();
                            KindEnum kindEnum = (KindEnum)(kind);
                            bool kindIsExistence = ApplicationParameter.KindEnumIsExistence(kindEnum);
                            if (kindIsExistence)
                            {
                                powerInts.Add(powerInt);
                            }
                        }
                    }
                }
            }

            #region 判断行情菜单是否显示(字符帅选)

            // These six ids are removed for accounts without financing. For financing accounts
            // only 57 can be removed, and only when the role is SystemRoleFinanceSeller.
            string marketNoVisibilityValue = "55,56,57,58,59,60";
            if (UserManager.CurrentTradeAccount.IsHaveFinacing)
            {
                if (UserManager.CurrentTradeAccount.FinancingRoleValue == FinancingRole.SystemRoleFinanceSeller && powerInts.Contains(57))
                {
                    powerInts.Remove(57);
                }
            }
            else
            {
                string[] marketNoVisibilityArry = marketNoVisibilityValue.Split(',');
                foreach (var item in marketNoVisibilityArry)
                {
                    int err;
                    if (int.TryParse(item, out err))
                    {
                        powerInts.Remove(err);
                    }
                }
            }

            #endregion

            #region 依据实物是否是直归交易（移动菜单）

            var deliveryVersion = UserManager.CurrentTradeAccount.DeliveryVersion;
            // This rule applies only when the account's DeliveryVersion has ParamId 251 and a
            // ParamName equal to "DeliveryVersionClient" ignoring case. Any other parameter leaves
            // the list unchanged.
            if (deliveryVersion != null && deliveryVersion.ParamId == 251 &&
                deliveryVersion.ParamName.ToLower() == "DeliveryVersionClient".ToLower())
            {
                // ParamValue "4" removes the nineteen ids listed below. "3" removes only 53. Any
                // other value removes nothing.
                if (deliveryVersion.ParamValue == "4")
                {
                    List<int> removeModel = new List<int> { 15, 16, 22, 25, 40, 41, 42, 43, 44, 50, 45, 46, 47, 48, 49, 53, 52, 51, 54 };
                    foreach (var item in removeModel)
                    {
                        if (powerInts.Contains(item))
                        {
                            powerInts.Remove(item);
                        }
                    }
                }
                else if (deliveryVersion.ParamValue == "3")
                {
                    var removeModel = new List<int> { 53 };
                    foreach (var item in removeModel)
                    {
                        if (powerInts.Contains(item))
                        {
                            powerInts.Remove(item);
                        }
                    }
                }
            }

            #endregion

            #region 期权功能的去除
            // Ids 61 to 64 stay only when Sale is listed in OptionInitMoudle. This is the
            // same test that decides whether sale markets show in the quote menu.
            if(!MakeMarketBid(OptionsInitMoudle.Sale))
            {
                // The Contains check before Remove changes nothing in the result, because Remove
                // on a missing id just returns false.
                var removeModel = new List<int> { 61,62,63,64 };
                foreach (var item in removeModel)
                {
                    if (powerInts.Contains(item))
                    {
                        powerInts.Remove(item);
                    }
                }
            }
            #endregion




            // The result is a new list on every call. No caching happens here, so each caller pays
            // for the full computation.
            return powerInts;
        }
        /// <summary>
        /// 判断功能菜单是否存在
        /// </summary>
        /// <param name="tradeTreeMenu"></param>
        /// <param name="tradeAccount"></param>
        /// <returns></returns>
        public bool CurrentAccountIsHavePower(TradeTreeMenu tradeTreeMenu, TradeAccount tradeAccount)
        {
            List<int> powerInt = GetApplicationPowerInts(tradeAccount);
            bool ist = powerInt.Contains((int)tradeTreeMenu);
            return ist;
        }
        /// <summary>
        /// 查询客户端配置参数
        /// </summary>
        /// <param name="LoginCode"></param>
        /// <returns></returns>
        public List<ClientParameterConfig> QueryClientParameterConfigs(string LoginCode)
        {
            var proxy = LinkerHelper.GetBizServiceProxy(LoginCode);
            // A null proxy returns null, not an empty list, so callers have to tell this apart
            // from a reply with no rows.
            if (proxy == null) return null;
            List<ClientParameterConfig> list = new List<ClientParameterConfig>();


            // ParamId is int.MinValue and ClientType is 2. These values are sent to the service as
            // they are.
            var req = new QueryParameterConfigRequest
            {
                ParamId = int.MinValue,
                ClientType = 2
            };
            var resp = proxy.QueryParameterConfig(req);
            // A null response is reported as a request timeout. A non-zero ReturnCode throws with
            // the service's own code and description. Both are ZalriliaException.
            if (resp == null)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }

            if (resp.ReturnCode != 0)
            {
                throw new ZalriliaException(resp.ReturnCode, resp.ReturnDesc);
            }


            if (resp.Rsps != null && resp.Rsps.Any())
            {
                // Each response row is copied field by field, keeping ParamId, ParamName and
                // ParamValue in response order.
                for (int i = 0; i < resp.Rsps.Count(); i++)
                {
                    var tmp = resp.Rsps[i];
                    var ClientParaConfig = new ClientParameterConfig();
                    ClientParaConfig.ParamId = tmp.ParamId;
                    ClientParaConfig.ParamName = tmp.ParamName;
                    ClientParaConfig.ParamValue = tmp.ParamValue;
                    list.Add(ClientParaConfig);
                }
            }
            return list;
        }
        /// <summary>
        /// 判断是否存在某一个订单类型
        /// </summary>
        public bool isHaveOrderType(int marketId, ContentOrderType orderType)
        {
            List<Dictionary<int, string>> dictionaryList = UserManager.CurrentTradeAccount.AccountMarketOrderTypes;
            foreach (var dic in dictionaryList)
            {
                if (dic.ContainsKey(marketId))//市场存在
                {
                    string value0 = dic[marketId];
                    string[] values = value0.Split(',');//切割每一个订单类型的值
                    foreach (var item in values)
                    {
                        int tmp;
                        if (int.TryParse(item, out tmp))
                        {
                            if (tmp == (int)orderType)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 设置会员及其会员代码以及公司网址
        /// </summary>
        public void ShowMemberCodeSystemNameAndAddress()
        {
            if (!ApplicationParameter.IsShowMemberCodeSystemNameAndAddress)
            {
                return;
            }
            if (!string.IsNullOrEmpty(ApplicationParameter.MemberCodeSystemNames))
            {
                string tmp = ApplicationParameter.MemberCodeSystemNames;
                // The setting is a comma list of "memberCode:value" pairs, for example
                // "A01:NameA,B02:NameB". A member account with MemberCode "B02" gets "NameB".
                string[] tmpItemAll = tmp.Split(',');
                if (tmpItemAll.Length > 0)
                {
                    foreach (var item in tmpItemAll)
                    {
                        string[] TmpItemThree = item.Split(':');
                        // An entry must split into exactly two parts. Anything else is logged and
                        // skipped, and the loop carries on with the next entry.
                        if (TmpItemThree.Length == 2)
                        {
                            // Only member trade accounts are matched. When the same code appears
                            // more than once, the last matching pair wins.
                            if (TmpItemThree[0] == UserManager.CurrentTradeAccount.MemberCode &&
                                UserManager.CurrentTradeAccount.AccountType == ClientAccountType.MemberTradeAccount)
                            {
                                ApplicationParameter.TradeSystemName = TmpItemThree[1];
                            }
                        }
                        else
                        {
                            // The message is built by concatenation. string.Format only sees the
                            // finished text, so braces inside an entry would make it throw.
                            string errm = string.Format("请确认'" + item + "'是否符合格式");
                            LogManager.WriteLog(typeof(SystemServiceYGJ), "ShowMemberCodeSystemNameAndAddress", errm);
                        }
                    }
                }
            }
            if (!string.IsNullOrEmpty(ApplicationParameter.MemberCodeOfficialAddress))
            {
                string tmp = ApplicationParameter.MemberCodeOfficialAddress;
                // The website setting uses the same "memberCode:value" format. A value that
                // contains its own colon splits into more than two parts, so it is logged and not
                // applied.
                string[] tmpItemAll = tmp.Split(',');
                if (tmpItemAll.Length > 0)
                {
                    foreach (var item in tmpItemAll)
                    {
                        string[] TmpItemThree = item.Split(':');
                        if (TmpItemThree.Length == 2)
                        {
                            if (TmpItemThree[0] == UserManager.CurrentTradeAccount.MemberCode &&
                                UserManager.CurrentTradeAccount.AccountType == ClientAccountType.MemberTradeAccount)
                            {
                                ApplicationParameter.WebSite = TmpItemThree[1];
                            }
                        }
                        else
                        {
                            string errm = string.Format("请确认'" + item + "'是否符合格式");
                            LogManager.WriteLog(typeof(SystemServiceYGJ), "ShowMemberCodeSystemNameAndAddress", errm);
                        }
                    }
                }
            }
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Checks whether the option's numeric value, written as a string, is one of the
        /// comma-separated entries in OptionInitMoudle. Entries are not trimmed, so with a value of
        /// n, "n" and "x,n" match but "x, n" does not.
        /// </summary>
        private bool MakeMarketBid(OptionsInitMoudle options)
        {
            string[] strings = ApplicationParameter.OptionInitMoudle.Split(',');
            if (strings.Contains((int)options + string.Empty))
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
