/*
 * Builds the terminal's menu bar, toolbar, right-click menus and quote-list column sets as plain
 * data objects, which callers bind or display. Exchanges, markets, news categories, favorites and
 * cached header details are read from CacheManager and FavoriteManager on every call; the instance
 * holds no state of its own. GetSysMenuItems joins eight section builders in a fixed order. The
 * quote section and GetQuoteCategoryMenus share BuildFavoriteItem and GetExchangeMenuItems. Market
 * entries made through CreateSysMenuItem get their visibility from a bit-mask check against the
 * user's system mode and the application's function rights. Column headers come from the user's
 * saved settings first, then from the cache or a built-in set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zalrilia.ClientTerminal.BLL.Utilities;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment;
using Zalrilia.ClientTerminal.Data.Model.News;
using Zalrilia.ClientTerminal.Infrastructure;
using Zalrilia.ClientTerminal.Infrastructure.Cache;
using Zalrilia.ClientTerminal.Infrastructure.EntityHelpers;
using Zalrilia.ClientTerminal.Infrastructure.Users;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.ClientTerminal.Common.Data.Helper;

namespace Zalrilia.ClientTerminal.BLL
{
    /// <summary>
    /// Has no fields, so each call rebuilds its result from the caches as they stand at that
    /// moment; cache changes show up on the next call.
    /// </summary>
    public class SystemService : ISystemService
    {
        /// <summary>
        ///     获取行情菜单
        /// </summary>
        /// <returns></returns>
        public List<SysMenuItem> GetQuoteCategoryMenus()
        {
            // The exchange cache is read here for the branch below; GetExchangeMenuItems reads the
            // same cache again on its own.
            var exchanges = CacheManager.CacheExchanges;


            // Resulting order is the favorite entry, then one flat entry per exchange, then one
            // entry per exchange again carrying its market submenu, so every exchange appears
            // twice in this list.
            var sysMenuItems = new List<SysMenuItem>();
            //添加自选
            var myFavorite = BuildFavoriteItem();
            // BuildFavoriteItem returns a non-null item on both of its paths, so this branch is
            // always taken.
            if (myFavorite != null)
            {
                sysMenuItems.Add(myFavorite);
            }
            var menuItems = GetExchangeMenuItems();
            if (menuItems != null && menuItems.Any())
            {
                sysMenuItems.AddRange(menuItems);
            }

            if (exchanges != null && exchanges.Any())
            {
                foreach (var exchange in exchanges)
                {
                    // Unlike GetExchangeMenuItems, this uses ExchangeName with no fallback to
                    // ExchangeCode, and it attaches the exchange's markets as children;
                    // QuoteParameters holds only the exchange id.
                    var sysMenuItem = new SysMenuItem(exchange.ExchangeName, MenuCommandType.OpenQuoteList)
                    {
                        QuoteParameters = exchange.ExchangeId.ToString(),
                        Children = GetMarketMenuItems(exchange.ExchangeId)
                    };
                    sysMenuItems.Add(sysMenuItem);
                }
            }
            return sysMenuItems;
        }

        /// <summary>
        ///     根据交易所Id转换市场
        /// </summary>
        /// <param name="exchangeId"></param>
        /// <returns></returns>
        private List<SysMenuItem> GetMarketMenuItems(int exchangeId)
        {
            var children = new List<SysMenuItem>();

            var markets = CacheManager.CacheMarketDetails;
            // CreateSysMenuItem sets IsVisible from the permission kind of OpenQuoteList, so these
            // entries can be hidden for users whose rights lack that kind. The name is replaced by
            // the command's description only when it is exactly string.Empty.
            var sysMenuItem = CreateSysMenuItem(MenuCommandType.OpenQuoteList,
                Zalrilia_Resource.SystemServiceAllMarket);
            // The "all markets" entry carries the bare exchange id, e.g. "3", while the
            // single-market entries below use the composite form.
            sysMenuItem.QuoteParameters = exchangeId.ToString();
            children.Add(sysMenuItem);
            if (markets != null && markets.Any())
            {
                foreach (var market in markets)
                {
                    // Null entries in the market cache are skipped, as are markets of other
                    // exchanges.
                    if (market != null && market.ExchangeId == exchangeId)
                    {
                        var menuItem = CreateSysMenuItem(MenuCommandType.OpenQuoteList,
                            string.IsNullOrWhiteSpace(market.MarketName) ? market.MarketCode : market.MarketName);
                        // Composite parameter "exchangeId:marketId"; exchange 3 with market 12
                        // gives "3:12". The parameterless GetMarketMenuItems overload uses only
                        // the market id instead.
                        menuItem.QuoteParameters = exchangeId + ":" + market.MarketId;
                        children.Add(menuItem);
                    }
                }
            }
            return children;
        }

        /// <summary>
        /// 构建自选菜单项
        /// </summary>
        /// <returns></returns>
        private SysMenuItem BuildFavoriteItem()
        {
            // Only the first favorite returned here becomes a menu entry; any further favorites
            // are ignored.
            var favorites = FavoriteManager.GetMyFavorites();
            if (favorites != null)
            {
                // An empty favorites list gives null here and falls through to the default entry
                // below.
                var favorite = favorites.FirstOrDefault();
                if (favorite != null)
                {
                    var firstFavorite = new SysMenuItem(favorite.Name, MenuCommandType.OpenMyFavorite)
                    {
                        IsVisible = true,
                        QuoteParameters = favorite.Id.ToString(),
                    };
                    return firstFavorite;
                }
            }
            // When there are no favorites, a default entry with the localized "optional" name and
            // Id 1 is built, so the menu still shows a favorites entry whose QuoteParameters is
            // "1".
            var optionalFavorite = new MyFavorite
            {
                Name = Zalrilia_Resource.SystemServiceOptional,
                Id = 1
            };
            var menuFavorite = new SysMenuItem(optionalFavorite.Name, MenuCommandType.OpenMyFavorite)
            {
                IsVisible = true,
                QuoteParameters = optionalFavorite.Id.ToString(),
            };
            return menuFavorite;
        }

        /// <summary>
        ///     获取菜单列表
        /// </summary>
        /// <returns></returns>


        public ObservableCollection<SysMenuItem> GetSysMenuItems()
        {
            // The order of these calls sets the order of the top-level menus: System, Quotation,
            // Analysis, Trading, Tools, News, Data, Help. Each builder contributes exactly one
            // top-level item.
            var sysMenuItems = new List<SysMenuItem>();


            sysMenuItems.AddRange(BuildSystemMenu());

            // The quotation section holds the favorite and flat exchange entries but no
            // per-exchange market submenus, unlike GetQuoteCategoryMenus.
            sysMenuItems.AddRange(BuildQuoteMenus());

            sysMenuItems.AddRange(BuildAnalysisMenus());

            sysMenuItems.AddRange(BuildTradingMenus());

            sysMenuItems.AddRange(BuildToolsMenus());

            sysMenuItems.AddRange(BuildNewsMenus());

            sysMenuItems.AddRange(BuildDataMenus());

            sysMenuItems.AddRange(BuildHelpMenus());

            // Returned as an ObservableCollection for the caller; the sections themselves are
            // built as a plain List.
            return sysMenuItems.ToObservableCollection();
        }

        /// <summary>
        /// 构建工具条
        /// </summary>
        /// <returns></returns>
        public List<ToolbarGroup> GetToolbarGroups()
        {
            // One group with Order 0 holding twelve buttons, all of type Button and all visible.
            // The first constructor argument is a string key for each button, and the command
            // types match those used in the main menus, e.g. AnalysisCandlestick and AlertSetting.
            return new List<ToolbarGroup>
                   {
                new ToolbarGroup
                {
                    Order = 0,
                    Items = new List<ToolbarItem>
                    {
                        new ToolbarItem("ToolbarBack", MenuNames.Back, MenuCommandType.BackToolBar)
                        {
                            Type = ToolbarButtonType.Button,
                            Visible = true
                        },
                        new ToolbarItem("ToolbarQuote", MenuNames.Quote, MenuCommandType.OpenDefautQuoteList)
                        {
                            Type = ToolbarButtonType.Button,
                            Visible = true
                        },
                        new ToolbarItem("ToolbarCandlestick", MenuNames.AnalysisCandlestick, MenuCommandType.AnalysisCandlestick)
                        {
                            Type = ToolbarButtonType.Button,
                            Visible = true
                        },
                        new ToolbarItem("ToolbarTimeShare", MenuNames.AnalysisTimeSharing, MenuCommandType.AnalysisTimeSharing)
                        {
                            Type = ToolbarButtonType.Button,
                            Visible = true
                        },
                        new ToolbarItem("ToolbarLineChart", MenuNames.AnalysisTik, MenuCommandType.AnalysisTik)
                        {
                            Type = ToolbarButtonType.Button,
                            Visible = true
                        },
                        new ToolbarItem("ToolbarF10", MenuNames.AnalysisF10, MenuCommandType.AnalysisF10)
                        {
                            Type = ToolbarButtonType.Button,
                            Visible = true
                        },
                        new ToolbarItem("ToolbarDrawingTool", MenuNames.ToolsDrawingTool, MenuCommandType.DrawingTool)
                        {
                            Type = ToolbarButtonType.Button,
                            Visible = true
                        },
                        new ToolbarItem("ToolbarRefresh", MenuNames.Refresh, MenuCommandType.ChartRefresh)
                        {
                            Type = ToolbarButtonType.Button,
                            Visible = true
                        },
                        new ToolbarItem("ToolbarZoomIn", MenuNames.ZoomIn, MenuCommandType.ChartZoomIn)
                        {
                            Type = ToolbarButtonType.Button,
                            Visible = true
                        },
                        new ToolbarItem("ToolbarZoomOut", MenuNames.ZoomOut, MenuCommandType.ChartZoomOut)
                        {
                            Type = ToolbarButtonType.Button,
                            Visible = true
                        },
                        new ToolbarItem("ToolbarWaring", MenuNames.ToolsWarning, MenuCommandType.AlertSetting)
                        {
                            Type = ToolbarButtonType.Button,
                            Visible = true
                        },
                        new ToolbarItem("ToolbarPlaceOrder", MenuNames.PlaceOrder, MenuCommandType.PlaceOrder)
                        {
                            Type = ToolbarButtonType.Button,
                            Visible = true
                        }
                    }
                }
            };
        }

        /// <summary>
        /// 构建数据中心
        /// </summary>
        /// <returns></returns>
        private IEnumerable<SysMenuItem> BuildDataMenus()
        {
            // A parent item with no command, holding three data-center entries: summary, single
            // and finance.
            return new List<SysMenuItem>
                   {
                new SysMenuItem(MenuNames.Data)
                {
                    Children = new List<SysMenuItem>
                               {
                        new SysMenuItem(MenuNames.DataSummary,MenuCommandType.OpenDataCenter),
                        new SysMenuItem(MenuNames.DataSingle,MenuCommandType.DataSingle),
                        new SysMenuItem(MenuNames.DataFinance,MenuCommandType.DataFinance)
                    }
                }
            };
        }

        /// <summary>
        /// 创建帮助菜单
        /// </summary>
        /// <returns></returns>
        private IEnumerable<SysMenuItem> BuildHelpMenus()
        {
            // Five fixed help entries under a parent with no command.
            return new List<SysMenuItem>
                   {
                new SysMenuItem(MenuNames.Help)
                {
                    Children = new List<SysMenuItem>
                               {
                        new SysMenuItem(MenuNames.HelpUserGuide,MenuCommandType.HelpUserGuide),
                        new SysMenuItem(MenuNames.HelpEscapeClause,MenuCommandType.HelpEscapeClause),
                        new SysMenuItem(MenuNames.HelpOfficalWeb,MenuCommandType.HelpOfficalWeb),
                        new SysMenuItem(MenuNames.HelpOnlineCS,MenuCommandType.HelpOnlineCS),
                        new SysMenuItem(MenuNames.HelpAboutUs,MenuCommandType.HelpAboutUs)
                    }
                }
            };
        }

        /// <summary>
        /// 创建快讯菜单
        /// </summary>
        /// <returns></returns>
        private IEnumerable<SysMenuItem> BuildNewsMenus()
        {
            // The category cache is read fresh on each call, so the News submenu follows the
            // cache's current contents.
            var categories = CacheManager.CacheNewsCategory;
            // The News parent is created before the cache is checked, so the menu bar always has a
            // News entry even when there are no categories.
            var sysMenu = new List<SysMenuItem>
                          {
                              new SysMenuItem(MenuNames.News)
            };
            // With a null or empty cache the parent is returned without its Children being
            // assigned here.
            if (categories == null || !categories.Any())
            {
                return sysMenu;

            }
            var menuItems = new List<SysMenuItem>();
            foreach (var category in categories)
            {
                // A category is listed only when it is non-null and has both a non-blank ClassCode
                // and a non-blank ClassName; others are skipped silently.
                if (category != null && !string.IsNullOrWhiteSpace(category.ClassCode) && !string.IsNullOrWhiteSpace(category.ClassName))
                {
                    // This uses the two-string constructor, passing the category code in place of
                    // a MenuCommandType.
                    menuItems.Add(new SysMenuItem(category.ClassName, category.ClassCode));
                }
            }
            // Index 0 is safe because sysMenu was created with exactly one item above.
            sysMenu[0].Children = menuItems;
            return sysMenu;
        }

        /// <summary>
        ///     获取行情菜单列表
        /// </summary>
        /// <returns></returns>
        private IEnumerable<SysMenuItem> BuildQuoteMenus()
        {
            var sysMenu = new List<SysMenuItem>();

            // Children is created up front because the entries below are added with Add and
            // AddRange rather than set in an initializer.
            var quotationMenu = new SysMenuItem(MenuNames.Quotation)
            {
                Children = new List<SysMenuItem>()
            };

            //添加自选
            var myFavorite = BuildFavoriteItem();
            if (myFavorite != null)
            {
                quotationMenu.Children.Add(myFavorite);
            }
            var menuItems = GetExchangeMenuItems();
            if (menuItems != null && menuItems.Any())
            {
                quotationMenu.Children.AddRange(menuItems);
            }
            sysMenu.Add(quotationMenu);
            return sysMenu;
        }

        /// <summary>
        ///     获取交易所菜单
        /// </summary>
        /// <returns></returns>
        private IEnumerable<SysMenuItem> GetExchangeMenuItems()
        {
            // Returns an empty list, never null, when the exchange cache is null or empty.
            var children = new List<SysMenuItem>();
            var exchanges = CacheManager.CacheExchanges;
            if (exchanges != null && exchanges.Any())
            {
                foreach (var exchange in exchanges)
                {
                    // A blank or whitespace ExchangeName falls back to ExchangeCode.
                    // QuoteParameters is the exchange id alone, the same form the "all markets"
                    // entry uses.
                    var sysMenuItem = new SysMenuItem(string.IsNullOrWhiteSpace(exchange.ExchangeName) ? exchange.ExchangeCode : exchange.ExchangeName, MenuCommandType.OpenQuoteList)
                    {
                        QuoteParameters = exchange.ExchangeId.ToString()
                    };
                    children.Add(sysMenuItem);
                }
            }
            return children;
        }

        /// <summary>
        ///     创建系统菜单
        /// </summary>
        /// <returns></returns>
        private IEnumerable<SysMenuItem> BuildSystemMenu()
        {
            // Five fixed system commands: reconnect, update check, change password, print and
            // logout.
            return new List<SysMenuItem>
                   {
                new SysMenuItem(MenuNames.System)
                       {
                           Children = new List<SysMenuItem>
                                          {
                                              new SysMenuItem(MenuNames.SystemReconnect,MenuCommandType.Reconnect),
                                              new SysMenuItem(MenuNames.SystemUpdate,MenuCommandType.CheckUpdate),
                                              new SysMenuItem(MenuNames.SystemChangePassword,MenuCommandType.ChangePassword),
                                              new SysMenuItem(MenuNames.SystemPrint,MenuCommandType.Print),
                                              new SysMenuItem(MenuNames.SystemLogout,MenuCommandType.Logout)
                                          }
                       }
            };
        }

        /// <summary>
        ///     创建工具条（投资工具）
        /// </summary>
        /// <returns></returns>
        private IEnumerable<SysMenuItem> BuildToolsMenus()
        {
            // The parent is explicitly enabled and holds seven tool entries.
            return new List<SysMenuItem>
                   {
                       new SysMenuItem(MenuNames.Tools)
                           {
                               IsEnabled = true,
                               Children = new List<SysMenuItem>
                                          {
                                              new SysMenuItem(MenuNames.ToolsToolbar,MenuCommandType.Toolbar)
                                                  {
                                                      // The toolbar and status bar entries are checkable
                                                      // toggles that start checked, so both bars are taken
                                                      // as shown when the menu is first built.
                                                      IsCheckable = true,
                                                      IsChecked = true

                                                  },
                                              new SysMenuItem(MenuNames.ToolsDrawingTool,MenuCommandType.DrawingTool),
                                              new SysMenuItem(MenuNames.ToolsFormulaManager,MenuCommandType.IndicatorFormula),
                                              new SysMenuItem(MenuNames.ToolsStatusbar,MenuCommandType.Statusbar)
                                                  {
                                                      IsCheckable = true,
                                                      IsChecked = true
                                                  },
                                              new SysMenuItem(MenuNames.ToolsCycleSetting,MenuCommandType.ToolsCycle),
                                              new SysMenuItem(MenuNames.ToolsWarning,MenuCommandType.AlertSetting),
                                              new SysMenuItem(MenuNames.ToolsSelectedManager,MenuCommandType.ToolsMySelect)
                                          }
                           }


                   };
        }

        /// <summary>
        ///     创建交易菜单
        ///</summary>
        /// <returns></returns>
        private IEnumerable<SysMenuItem> BuildTradingMenus()
        {
            // Trading commands under an enabled parent. Change password reuses the same
            // ChangePassword command as the System menu.
            return new List<SysMenuItem>
                   {
                       new SysMenuItem(MenuNames.Trading)
                           {
                               IsEnabled = true,
                               Children = new List<SysMenuItem>
                                          {
                                              new SysMenuItem(MenuNames.TradingLogin,MenuCommandType.TradingLoginDialog),
                                              new SysMenuItem(MenuNames.TradingLogout,MenuCommandType.TradingLogout),
                                              new SysMenuItem(MenuNames.MemberTradingLogin,MenuCommandType.MemberTradingLogin),
                                              new SysMenuItem(MenuNames.TradingChangePassword,MenuCommandType.ChangePassword),
                                              new SysMenuItem(MenuNames.TradingLog)
                                                  {
                                                      IsEnabled = true,
                                                      Children=new List<SysMenuItem>()
                                                               {
                                                                   new SysMenuItem(MenuNames.TradingWriteLog,MenuCommandType.WriteTradingLog),
                                                                   new SysMenuItem(MenuNames.QueryTradeLog,MenuCommandType.QueryTradingLog)
                                                               }
                                                  },
                                              new SysMenuItem(MenuNames.TradingSettings,MenuCommandType.TradingSetting)

                                          }
                           }
                   };
        }


        /// <summary>
        ///     创建技术分析菜单
        /// </summary>
        /// <returns></returns>
        private IEnumerable<SysMenuItem> BuildAnalysisMenus()
        {
            // Analysis tree: a chart-type submenu, detail and F10 entries, a submenu of thirteen
            // indicators, the cycle submenu and three multi-chart commands.
            return new List<SysMenuItem>
                   {
                       new SysMenuItem(MenuNames.Analysis)
                           {
                               Children = new List<SysMenuItem>
                                          {
                                              new SysMenuItem(MenuNames.AnalysisChart)
                                                  {
                                                      Children=new List<SysMenuItem>
                                                               {
                                                                    new SysMenuItem(MenuNames.AnalysisCandlestick,MenuCommandType.AnalysisCandlestick),
                                                             new SysMenuItem(MenuNames.AnalysisTimeSharing,MenuCommandType.AnalysisTimeSharing),
                                                             new SysMenuItem(MenuNames.AnalysisTik,MenuCommandType.AnalysisTik)
                                                               }
                                                  },
                                              new SysMenuItem(MenuNames.AnalysisTradeDetail,MenuCommandType.AnalysisTradeDetail),
                                              new SysMenuItem(MenuNames.AnalysisTikDetails,MenuCommandType.AnalysisTikDetails),
                                              new SysMenuItem(MenuNames.AnalysisF10,MenuCommandType.AnalysisF10),
                                              new SysMenuItem(MenuNames.AnalysisIndicator)
                                                  {
                                                      Children=new List<SysMenuItem>
                                                               {
                                                                   new SysMenuItem(MenuNames.AnalysisIndicator_MA,MenuCommandType.Indicator_MA),
                                                                   new SysMenuItem(MenuNames.AnalysisIndicator_BOLL,MenuCommandType.Indicator_BOLL),
                                                                   new SysMenuItem(MenuNames.AnalysisIndicator_MACD,MenuCommandType.Indicator_MACD),
                                                                   new SysMenuItem(MenuNames.AnalysisIndicator_DMI,MenuCommandType.Indicator_DMI),
                                                                   new SysMenuItem(MenuNames.AnalysisIndicator_OBV,MenuCommandType.Indicator_OBV),
                                                                   new SysMenuItem(MenuNames.AnalysisIndicator_VOL,MenuCommandType.Indicator_VOL),
                                                                   new SysMenuItem(MenuNames.AnalysisIndicator_RSI,MenuCommandType.Indicator_RSI),
                                                                   new SysMenuItem(MenuNames.AnalysisIndicator_KDJ,MenuCommandType.Indicator_KDJ),
                                                                   new SysMenuItem(MenuNames.AnalysisIndicator_CCI,MenuCommandType.Indicator_CCI),
                                                                   new SysMenuItem(MenuNames.AnalysisIndicator_BIAS,MenuCommandType.Indicator_BIAS),
                                                                   new SysMenuItem(MenuNames.AnalysisIndicator_PSY,MenuCommandType.Indicator_PSY),
                                                                   new SysMenuItem(MenuNames.AnalysisIndicator_MTM,MenuCommandType.Indicator_MTM),
                                                                   new SysMenuItem(MenuNames.AnalysisIndicator_WR,MenuCommandType.Indicator_WR),
                                                               }
                                                  },
                                              new SysMenuItem(MenuNames.AnalysisCycle)
                                                  {
                                                      Children=GetAnalysisCycle()
                                                  },
                                              new SysMenuItem(MenuNames.Analysis_MultiCycles,MenuCommandType.Analysis_MultiCycles),
                                              new SysMenuItem(MenuNames.Analysis_MultiGoodses,MenuCommandType.Analysis_MultiGoodses),
                                              new SysMenuItem(MenuNames.Analysis_ComparisonGoodes,MenuCommandType.Analysis_ComparisonGoodes)
                                          }
                           }
                   };
        }

        /// <summary>
        ///周期菜单
        /// </summary>
        /// <returns></returns>
        public List<SysMenuItem> GetAnalysisCycle()
        {
            // Eleven chart periods from one minute through one year, in ascending length. Each
            // call returns a new list.
            return new List<SysMenuItem>
                   {
                       new SysMenuItem(MenuNames.AnalysisCycle_1M,MenuCommandType.AnalysisCycle_1M),
                       new SysMenuItem(MenuNames.AnalysisCycle_5M,MenuCommandType.AnalysisCycle_5M),
                       new SysMenuItem(MenuNames.AnalysisCycle_10M,MenuCommandType.AnalysisCycle_10M),
                       new SysMenuItem(MenuNames.AnalysisCycle_15M,MenuCommandType.AnalysisCycle_15M),
                       new SysMenuItem(MenuNames.AnalysisCycle_30M,MenuCommandType.AnalysisCycle_30M),
                       new SysMenuItem(MenuNames.AnalysisCycle_1H,MenuCommandType.AnalysisCycle_1H),
                       new SysMenuItem(MenuNames.AnalysisCycle_4H,MenuCommandType.AnalysisCycle_4H),
                       new SysMenuItem(MenuNames.AnalysisCycle_Day,MenuCommandType.AnalysisCycle_Day),
                       new SysMenuItem(MenuNames.AnalysisCycle_Week,MenuCommandType.AnalysisCycle_Week),
                       new SysMenuItem(MenuNames.AnalysisCycle_Month,MenuCommandType.AnalysisCycle_Month),                      
                       new SysMenuItem(MenuNames.AnalysisCycle_Year,MenuCommandType.AnalysisCycle_Year),
                   };
        }

        /// <summary>
        /// 从缓存中查询表头
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private List<QuoteListHeader> GetHeadersFromeCache(int code)
        {
            // Column defaults are numbered from 1, not 0.
            var index = 1;
            var headers = new List<QuoteListHeader>();
            var cacheQuoteHeads = CacheManager.CacheQuoteHeadDetails;
            // Returns null, not an empty list, when the cache is missing or empty. When the cache
            // has data but no rows match the code, it returns an empty list, so callers see two
            // different "nothing" results.
            if (cacheQuoteHeads == null || !cacheQuoteHeads.Any())
            {
                return null;
            }
            // Code is stored as a string, so the integer is compared through its decimal text; a
            // code of 2 matches rows whose Code is "2".
            var cacheQuoteHeadDetails = cacheQuoteHeads.Where(z => z.Code == code.ToString());
            // Materializes the filter once so that Any and the loop below do not each run the
            // Where over the cache again.
            var quoteHeadDetails = cacheQuoteHeadDetails as IList<QuoteHeadDetailDataModel> ?? cacheQuoteHeadDetails.ToList();
            if (quoteHeadDetails.Any())
            {
                foreach (var detail in quoteHeadDetails)
                {
                    // Rows that convert to null are dropped.
                    var quoteListHeader = detail.ToQuoteListHeader();
                    if (quoteListHeader != null)
                    {
                        // The index advances only for headers that are kept, so numbering stays
                        // gap-free: three rows with the second converting to null give indexes 1
                        // and 2.
                        quoteListHeader.DefautIndex = index++;
                        headers.Add(quoteListHeader);
                    }
                }
            }
            return headers;
        }

        /// <summary>
        /// 获得我的自选
        /// </summary>
        /// <returns></returns>
        private List<QuoteListHeader> GetMySelectedHeaders()
        {
            // Built-in column set for the favorites list. The second argument names the row
            // property shown in the cell.
            return new List<QuoteListHeader>
                   {
                       new QuoteListHeader(QuoteHeaderNames.Code,"GoodsCode")
                           {
                           // Width is set on every column; Code, Name, IncreaseValue, Market and
                           // Sort set no SortProperty.
                           Width = 70
                           },
                       new QuoteListHeader(QuoteHeaderNames.Name,"Name")
                           {
                               ColorProperty = "NameColor",
                               Width = 150
                           },
                       new QuoteListHeader(QuoteHeaderNames.Date,"DateDisplay")
                           {
                           SortProperty = "Date",
                           Width = 60
                           },
                       new QuoteListHeader(QuoteHeaderNames.CurrentPrice,"CurrentPriceDisplay")
                           {
                               SortProperty = "CurrentPrice",
                               ColorProperty = "CurrentPriceColor",
                               Width = 70
                           },
                       new QuoteListHeader(QuoteHeaderNames.IncreasePercent,"IncreasePercentDisplay")
                           {
                               SortProperty = "IncreasePercent",
                               ColorProperty = "IncreasePercentColor",
                               Width = 70
                           },
                       new QuoteListHeader(QuoteHeaderNames.TotalTurnover,"TotalTurnoverDisplay")
                           {
                               SortProperty = "TotalTurnover",
                               Width = 80
                           },
                       new QuoteListHeader(QuoteHeaderNames.Open,"OpenDisplay")
                           {
                               ColorProperty = "OpenColor",
                               SortProperty = "Open",
                               Width = 70
                           },

                       new QuoteListHeader(QuoteHeaderNames.High,"HighDisplay")
                           {
                               ColorProperty = "HighColor",
                               SortProperty = "High",
                               Width = 70,
                           },
                       new QuoteListHeader(QuoteHeaderNames.Low, "LowDisplay")
                           {
                               ColorProperty = "LowColor",
                               SortProperty = "Low",
                               Width = 70
                           },
                       new QuoteListHeader(QuoteHeaderNames.LastClose,"LastCloseDisplay")
                           {
                               SortProperty = "LastClose",
                               Width = 70
                           },
                       new QuoteListHeader(QuoteHeaderNames.IncreaseValue, "IncreaseValue")
                           {
                               ColorProperty = "IncreaseValueColor",
                               Width = 70
                           },
                       new QuoteListHeader(QuoteHeaderNames.Amplitude,"AmplitudeDisplay")
                           {
                               SortProperty = "Amplitude",
                               Width = 70
                           },
                       new QuoteListHeader(QuoteHeaderNames.Market, "ExchangeName")
                           {
                               Width = 70
                           },
                       new QuoteListHeader(QuoteHeaderNames.Sort,"SortName")
                           {
                               Width = 80
                           }
                   };
        }

        /// <summary>
        /// 查询所有图表上下文菜单
        /// </summary>
        /// <returns></returns>

        public IEnumerable<SysContextMenuItem> GetQuoteChartContextMenuItems(bool isMySelected, bool isNotComparison)
        {
            // Items appear in the order they are added: favorites toggle, change goods, comparison
            // toggle, drawing tool submenu, data export and show handicap.
            var contextMenuItems = new List<SysContextMenuItem>();

            // Exactly one of add or remove is offered, chosen by whether the current goods is
            // already among the favorites.
            if (isMySelected)
            {
                contextMenuItems.Add(new SysContextMenuItem(ContextMenuNames.RemoveFromMySelected, ContextMenuCommandType.RemoveFromMySelected));
            }
            else
            {
                contextMenuItems.Add(new SysContextMenuItem(ContextMenuNames.AddToMySelected, ContextMenuCommandType.AddToMySelected));
            }

            contextMenuItems.Add(new SysContextMenuItem(ContextMenuNames.ChangeGoods, ContextMenuCommandType.ChangeGoods));

            // True offers starting a comparison; false offers cancelling the one in progress, so
            // only one of the two commands appears.
            if (isNotComparison)
            {
                contextMenuItems.Add(new SysContextMenuItem(ContextMenuNames.ComparisonGoods, ContextMenuCommandType.ComparisonGoods));
            }
            else
            {
                contextMenuItems.Add(new SysContextMenuItem(ContextMenuNames.CancelComparison, ContextMenuCommandType.CancelComparison));
            }
            // The drawing-tool entry carries five placement children: top, bottom, left, right and
            // hidden.
            contextMenuItems.Add(new SysContextMenuItem(ContextMenuNames.DrawingTool, ContextMenuCommandType.DrawingTool)
            {
                Children = new List<SysContextMenuItem>
                           {
                               new SysContextMenuItem(ContextMenuNames.Top, ContextMenuCommandType.DrawingToolChartTop),
                               new SysContextMenuItem(ContextMenuNames.Bottom, ContextMenuCommandType.DrawingToolChartBottom),
                               new SysContextMenuItem(ContextMenuNames.Left, ContextMenuCommandType.DrawingToolChartLeft),
                               new SysContextMenuItem(ContextMenuNames.Right, ContextMenuCommandType.DrawingToolChartRight),
                               new SysContextMenuItem(ContextMenuNames.Hidden, ContextMenuCommandType.DrawingToolChartHidden),
                           }
            });
            contextMenuItems.Add(new SysContextMenuItem(ContextMenuNames.DataExport, ContextMenuCommandType.DataExport));
            contextMenuItems.Add(new SysContextMenuItem(ContextMenuNames.ShowHandicap, ContextMenuCommandType.ShowHandicap));
            return contextMenuItems;
        }

        /// <summary>
        /// 查询报价上下文菜单
        /// </summary>
        /// <returns></returns>
        public IEnumerable<SysContextMenuItem> GetQuoteListContextMenuItems(bool isMySelected)
        {
            // Three items for the quote list: the favorites toggle, add to alert and edit grid
            // headers.
            var contextMenuItems = new List<SysContextMenuItem>();


            // As in the chart menu, exactly one of add or remove is offered, depending on
            // isMySelected.
            if (isMySelected)
            {
                contextMenuItems.Add(new SysContextMenuItem(ContextMenuNames.RemoveFromMySelected, ContextMenuCommandType.RemoveFromMySelected));
            }
            else
            {
                contextMenuItems.Add(new SysContextMenuItem(ContextMenuNames.AddToMySelected, ContextMenuCommandType.AddToMySelected));
            }

            contextMenuItems.Add(new SysContextMenuItem(ContextMenuNames.AddToAlert, ContextMenuCommandType.AddToAlert));

            contextMenuItems.Add(new SysContextMenuItem(ContextMenuNames.EditDataGridHeader, ContextMenuCommandType.EditDataGridHeader));

            return contextMenuItems;
        }

        /// <summary>
        /// 查询上下文报价表头
        /// </summary>
        /// <param name="headerType"></param>
        /// <param name="isCacheConfig"></param>
        /// <returns></returns>
        public IEnumerable<QuoteListHeader> GetQuoteListHeaders(QuoteListHeaderType headerType, bool isCacheConfig = false)
        {
            // Starts as an empty list, which is what is returned when isCacheConfig is true and
            // the header type matches no case below.
            var headers = new List<QuoteListHeader>();
            // isCacheConfig true skips the user's saved headers and goes straight to the defaults.
            if (!isCacheConfig)
            {
                headers = UserManager.GetQuoteListHeaders(headerType);
                // Saved headers win only when non-empty; null or an empty list falls through to
                // the defaults below.
                if (headers != null && headers.Any())
                {
                    return headers;
                }
            }


            // Header types not listed keep the current value of headers. That is UserManager's
            // null or empty result when isCacheConfig is false, or the empty list when it is true.
            switch (headerType)
            {
                case QuoteListHeaderType.MyStock:
                case QuoteListHeaderType.New:
                case QuoteListHeaderType.Rise:
                case QuoteListHeaderType.Fall:
                    {
                        // The enum's integer value is used as the cache code, and the result may
                        // be null when the header cache is empty.
                        headers = GetHeadersFromeCache((int)headerType);
                        break;
                    }
                case QuoteListHeaderType.MySelect:
                    {
                        // The favorites list never reads the cache; it always uses the built-in
                        // column set.
                        headers = GetMySelectedHeaders();
                        break;
                    }
            }
            return headers;
        }

        /// <summary>
        ///     构建交易上下文菜单
        /// </summary>
        /// <param name="isMySelected"></param>
        /// <returns></returns>
        public IEnumerable<SysContextMenuItem> BuildQuoteTradeContextMenuItems(bool isMySelected)
        {
            var contextMenuItems = new List<SysContextMenuItem>();

            return contextMenuItems;
        }

        /// <summary>
        /// 创建菜单对象
        /// </summary>
        /// <param name="commoandType"></param>
        /// <returns></returns>
        public SysMenuItem CreateSysMenuItem(MenuCommandType commoandType, string MenuName = "")
        {
            // 获取菜单命令的显示名称
            MenuName = MenuName == string.Empty ? EnumHelper.Discription(commoandType) : MenuName;
            // 获取菜单命令的 业务类型
            int kind = EnumHelper.GetKind(commoandType);
            // kind等于0允许做菜单显示的模式; 系统操作权限判断 
            bool isVisible = kind == 0 || CheckUserPower((KindEnum)kind);
            // Visible初始值设为 系统操作权限判断 的返回值
            return new SysMenuItem(MenuName, commoandType)
            {
                IsVisible = isVisible
            };
        }

        /// <summary>
        /// 操作权限判断
        /// </summary>
        /// <param name="function"></param>
        /// <returns></returns>
        private bool CheckUserPower(KindEnum function)
        {
            // TryParse sets accset to 0 when parsing fails, but that branch below does not use
            // accset anyway.
            int accset = 0;
            // The kind of the current system mode is used as a bit mask of the functions that mode
            // allows.
            int systemSettings =
                 EnumHelper.GetKind(UserManager.SystemMode);
            // When the function-rights setting parses as an integer, a function must be allowed by
            // both masks.
            if (int.TryParse(ApplicationParameter.SumFunctionRight, out accset))
            {
                // With rights 6 (binary 110) and mode 3 (binary 011), result is 2. Function 2 then
                // passes, and function 4 fails because the mode lacks that bit.
                int result = accset & systemSettings;
                // Every bit of the function value must be present, so a function combining several
                // bits needs all of them.
                return (result & (int)function) == (int)function;
            }
            else
            {
                // Without parseable rights, only the system mode mask is checked.
                return (systemSettings & (int)function) == (int)function;
            }
        }

        /// <summary>
        /// 获得市场菜单
        /// </summary>
        /// <returns></returns>
        public IEnumerable<SysMenuItem> GetMarketMenuItems()
        {
            // Unlike the exchange-specific overload, this lists every cached market with no
            // exchange filter and no "all markets" entry. It uses DisplayName, passes only
            // MarketId as the parameter, and sets visibility without CreateSysMenuItem's
            // permission check.
            var children = new List<SysMenuItem>();

            var markets = CacheManager.CacheMarketDetails;
            // Returns an empty list when the market cache is null or empty.
            if (markets != null && markets.Any())
            {
                foreach (var market in markets)
                {
                    var menuItem = new SysMenuItem(market.DisplayName, MenuCommandType.OpenQuoteList)
                    {
                        QuoteParameters = market.MarketId.ToString()
                    };
                    children.Add(menuItem);
                }
            }
            return children;
        }
    }
}
