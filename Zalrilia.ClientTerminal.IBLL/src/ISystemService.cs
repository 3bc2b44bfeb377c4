/*
 * Declares how the client builds menus, context menus, toolbars and quote list headers. It also
 * declares how the client checks account permissions and which order types each market allows.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment;

namespace Zalrilia.ClientTerminal.IBLL
{
    /// <summary>
    /// 菜单、工具栏、表头与权限
    /// </summary>
    public interface ISystemService
    {
        IEnumerable<SysContextMenuItem> BuildQuoteTradeContextMenuItems(bool isMySelected);

        bool CurrentAccountIsHavePower(TradeTreeMenu tradeTreeMenu, TradeAccount tradeAccount);

        List<int> GetApplicationPowerInts(TradeAccount tradeAccount);

        IEnumerable<SysMenuItem> GetMarketMenuItems();

        List<SysMenuItem> GetQuoteCategoryMenus();

        /// <summary>
        /// isMySelected and isNotComparison are the inputs that decide which chart context menu
        /// items are produced.
        /// </summary>
        IEnumerable<SysContextMenuItem> GetQuoteChartContextMenuItems(bool isMySelected, bool isNotComparison);

        /// <summary>
        /// Takes the same two flags as the context menu call, plus an ICommand supplied by the
        /// caller.
        /// </summary>
        List<SysMenuItem> GetQuoteChartMenuItems(bool isMySelected, bool isNotComparison, ICommand command);

        /// <summary>
        /// isCacheConfig defaults to false when callers omit it.
        /// </summary>
        IEnumerable<QuoteListHeader> GetQuoteListHeaders(QuoteListHeaderType headerType, bool isCacheConfig = false);

        ObservableCollection<SysMenuItem> GetSysMenuItems();

        List<ToolbarGroup> GetToolbarGroups();

        List<ClientParameterConfig> QueryClientParameterConfigs(string LoginCode);

        void ShowMemberCodeSystemNameAndAddress();

        List<SysMenuItem> getFinacingMarkets(ObservableCollection<FinancingAccountModuleInfo> financingAccountModuleInfos);

        /// <summary>
        /// Checks a single ContentOrderType for a single market id.
        /// </summary>
        bool isHaveOrderType(int marketId, ContentOrderType orderType);
    }
}
