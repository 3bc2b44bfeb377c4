/*
 * Acts as the account panel's view model. Most page view models are fetched from SimpleIoc on each
 * property read, DeliveryQuote is created lazily, and two MessageViewModels are made in the
 * constructor. CurrentContent tracks the visible page: on each switch the old page unregisters its
 * messages and the new one registers, so only the shown page listens and loads. SendCloseParamer
 * and CurrentGoods read the holding pages. The commands send the current trade account through
 * Messenger under different tokens.
 */
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Account.ViewModels.MemberViewModel;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;

namespace Zalrilia.ClientTerminal.Account.ViewModels
{
    /// <summary>
    /// 账户面板：持仓、委托、成交、资金流水、会员、交收、公告消息各页；只有当前页注册消息并加载数据
    /// </summary>
    public class AccountManagerViewModel : ViewModelBase
    {
        public AccountManagerViewModel(IAnnouncementService announcementService)
        {
            // Both message lists share the same announcement service and differ only in the
            // message type they are set to.
            Announcements = new MessageViewModel(announcementService) { MsgTypeEnum = MsgTypeEnum.Bulletin };
            Messages = new MessageViewModel(announcementService) { MsgTypeEnum = MsgTypeEnum.MSG };
        }

        /// <summary>
        /// 当前账户的功能权限
        /// </summary>
        public List<int> PowerList { get; set; }

        /// <summary>
        /// SendCloseParamer compares CurrentContent with these getters by reference. That
        /// comparison only matches if the container hands back the same instance the view assigned
        /// to CurrentContent.
        /// </summary>
        public TradeHeaderViewModel TradeHeader { get { return SimpleIoc.Default.GetInstance<TradeHeaderViewModel>(); } }
        public HoldingSummaryListViewModel HoldingSummary { get { return SimpleIoc.Default.GetInstance<HoldingSummaryListViewModel>(); } }
        public HoldingDetailListViewModel HoldingDetail { get { return SimpleIoc.Default.GetInstance<HoldingDetailListViewModel>(); } }
        public LimitOrderListViewModel LimitOrder { get { return SimpleIoc.Default.GetInstance<LimitOrderListViewModel>(); } }
        public CloseOrderListViewModel CloseOrderList { get { return SimpleIoc.Default.GetInstance<CloseOrderListViewModel>(); } }
        public CompleteOrderViewModel CompleteOrders { get { return SimpleIoc.Default.GetInstance<CompleteOrderViewModel>(); } }
        public MemberAccountViewModel MemberAccount { get { return SimpleIoc.Default.GetInstance<MemberAccountViewModel>(); } }
        public MemberositionViewModel MemberPosition { get { return SimpleIoc.Default.GetInstance<MemberositionViewModel>(); } }
        public DeliveryListViewModel DeliveryList { get { return SimpleIoc.Default.GetInstance<DeliveryListViewModel>(); } }

        private DeliveryQuoteViewModel _deliveryQuote;
        /// <summary>
        /// This page is created on first read and kept for this view model's lifetime, outside the
        /// container.
        /// </summary>
        public DeliveryQuoteViewModel DeliveryQuote { get { return _deliveryQuote ?? (_deliveryQuote = new DeliveryQuoteViewModel()); } }

        public MessageViewModel Announcements { get; private set; }
        public MessageViewModel Messages { get; private set; }

        private RegisterMessageBase _currentContent;
        /// <summary>
        /// 当前页：切换时前一页取消消息注册，新页注册消息（并加载数据）
        /// </summary>
        public RegisterMessageBase CurrentContent
        {
            get { return _currentContent; }
            set
            {
                // Setting the same page again returns here, so RegisterMessage is not run twice on
                // one page.
                if (_currentContent == value)
                    return;
                // The old page unregisters before the new value is stored. Without this it would
                // keep reacting to messages while hidden.
                if (_currentContent != null)
                    _currentContent.UnRegisterMessage();
                Set(() => CurrentContent, ref _currentContent, value);
                // Registration follows the assignment. OperateLogViewModel, for example, runs its
                // query inside RegisterMessage, so showing a page loads its data.
                if (_currentContent != null)
                    _currentContent.RegisterMessage();
            }
        }

        /// <summary>
        /// 平仓参数：持仓明细页时为所选持仓，否则为所选持仓汇总
        /// </summary>
        public OrderBase SendCloseParamer()
        {
            // Any other page, and a null CurrentContent, fall through to the holding summary
            // selection.
            if (CurrentContent == HoldingDetail)
                return HoldingDetail.CurrentHoldingDetailItem;
            return HoldingSummary.CurrentHoldingSummaryItem;
        }

        /// <summary>
        /// 刷新当前页
        /// </summary>
        public void RefrashCurrentContent()
        {
            // With no page selected, nothing is refreshed.
            if (CurrentContent != null)
                CurrentContent.RefreshContent();
        }

        /// <summary>
        /// 持仓商品（行情订阅用）
        /// </summary>
        public IEnumerable<QuoteGoods> CurrentGoods()
        {
            // Before the summaries are loaded the result is empty, not null. Afterwards it is a
            // list copy of each summary's QuoteGoods.
            if (HoldingSummary.HoldingSummaries == null)
                return Enumerable.Empty<QuoteGoods>();
            return HoldingSummary.HoldingSummaries.Select(z => z.QuoteGoods).ToList();
        }

        /// <summary>
        /// 报表查询
        /// </summary>
        public RelayCommand QueryReportCommand
        {
            // The receivers of these tokens live outside this class. This command only sends the
            // current trade account.
            get { return new RelayCommand(() => Messenger.Default.Send(UserManager.CurrentTradeAccount, MessengerTokens.ShowQueryReport)); }
        }

        /// <summary>
        /// 参数设置
        /// </summary>
        public RelayCommand ParameterSetCommand
        {
            get { return new RelayCommand(() => Messenger.Default.Send(UserManager.CurrentTradeAccount, MessengerTokens.ShowPrameterSetView)); }
        }

        /// <summary>
        /// 交收申报
        /// </summary>
        public RelayCommand DeliveryDeclareCommand
        {
            get { return new RelayCommand(() => Messenger.Default.Send(UserManager.CurrentTradeAccount, MessengerTokens.DeliveryNotification)); }
        }
    }
}
