/*
 * Builds a two-level tree with one expanded group node per title and, under it, one leaf per menu
 * value. Each leaf is labelled from resources and tagged with its value. Selecting a leaf, or
 * clicking once on the leaf that is already selected, sends that value on the GetTradeFunction
 * token. Group nodes carry no tag and send nothing. Titles and Groups are paired by index, so both
 * arrays must keep the same length and order.
 */
using System.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Resources;

namespace Zalrilia.ClientTerminal.UI2014.Controls.TreeMenu
{
    /// <summary>
    /// 交易树：交收、资金、融资、发售的功能；选中或再次点击功能时发送 GetTradeFunction，由 MessageRegister.TradeFuncManage 打开
    /// </summary>
    public class TradeFunctionTree : TreeView
    {
        /// <summary>
        /// Indexed in step with Groups; a Groups row with no matching title here would make
        /// Titles[i] throw in the constructor.
        /// </summary>
        private static readonly string[] Titles = { "交收", "资金", "融资", "发售" };

        private static readonly TradeTreeMenu[][] Groups =
        {
            new[]
            {
                TradeTreeMenu.DeliveryAplly, TradeTreeMenu.DeliveryApllyQuery, TradeTreeMenu.PickingGoodsApply, TradeTreeMenu.PickingGoodsQuery,
                TradeTreeMenu.DeliveryQuoteQuery, TradeTreeMenu.DeclareStorageAppointment, TradeTreeMenu.IntermediateBinDeclaration,
                TradeTreeMenu.IntermediateBinQuery, TradeTreeMenu.WarehouseReceiptTransfer, TradeTreeMenu.StorageManagement,
                TradeTreeMenu.WarehouseReceiptManagement, TradeTreeMenu.WarehouseReceiptTransferee, TradeTreeMenu.WarehouseReceiptTransferQuery,
                TradeTreeMenu.WarehouseReceiptTransferDetail
            },
            new[] { TradeTreeMenu.AmountInApply, TradeTreeMenu.AmountOutApply, TradeTreeMenu.BankSign, TradeTreeMenu.BankBreak, TradeTreeMenu.BankUpdate },
            new[] { TradeTreeMenu.QueryInvestment, TradeTreeMenu.MyFinancingProject, TradeTreeMenu.MyInvestmentContract, TradeTreeMenu.QueryTransferContract },
            new[] { TradeTreeMenu.QueryDealPurchase, TradeTreeMenu.QueryPlacing, TradeTreeMenu.PlacingOrder }
        };

        public TradeFunctionTree()
        {
            for (int i = 0; i < Groups.Length; i++)
            {
                var group = new TreeViewItem { Header = Titles[i], IsExpanded = true };
                foreach (TradeTreeMenu menu in Groups[i])
                {
                    // The resource key is "TradeTreeMenu_" plus the enum name, for example
                    // TradeTreeMenu_BankSign; when that entry is missing, the bare enum name is
                    // shown.
                    var item = new TreeViewItem { Header = Zalrilia_Resource.ResourceManager.GetString("TradeTreeMenu_" + menu) ?? menu.ToString(), Tag = menu };
                    // 再次点击已选中的功能不改变选中项，也照样发送（双击只算一次）
                    item.PreviewMouseLeftButtonDown += (s, e) => { if (item.IsSelected && e.ClickCount == 1) Messenger.Default.Send(menu, MessengerTokens.GetTradeFunction); };
                    group.Items.Add(item);
                }
                Items.Add(group);
            }
            // Also fires when a group node is selected; the Tag check filters those out because
            // only leaves hold a TradeTreeMenu.
            SelectedItemChanged += (s, e) =>
            {
                var item = e.NewValue as TreeViewItem;
                if (item != null && item.Tag is TradeTreeMenu)
                {
                    Messenger.Default.Send((TradeTreeMenu)item.Tag, MessengerTokens.GetTradeFunction);
                }
            };
        }
    }
}
