/*
 * Makes MvvmLight's SimpleIoc container the CommonServiceLocator provider, registers services,
 * view models and the Home view in it, and exposes them as properties for bindings. Initialize
 * must run before any property, WindowHelper.GetWindow or GetFocusGoods resolves anything.
 * Registration only records types. SimpleIoc builds each object on first request, filling
 * constructor parameters from other registrations, and then keeps returning that same instance. So
 * every getter here returns one shared object per type, not a new one.
 */
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.ClientTerminal.Account.ViewModels;
using Zalrilia.ClientTerminal.Account.ViewModels.MemberViewModel;
using Zalrilia.ClientTerminal.Bank.ViewModels;
using Zalrilia.ClientTerminal.Bank.Views;
using Zalrilia.ClientTerminal.BLL;
using Zalrilia.ClientTerminal.FinancingAndInvestment.ViewModels;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.NewDelivery.ViewModels;
using Zalrilia.ClientTerminal.Sale.ViewModels;
using Zalrilia.ClientTerminal.UI2014.ViewModels;
using Zalrilia.ClientTerminal.UI2014.Views;

namespace Zalrilia.ClientTerminal.UI2014
{
    /// <summary>
    /// This class contains static references to all the view models in the
    /// application and provides an entry point for the bindings.
    /// </summary>
    public class ViewModelLocator
    {
        public static void Initialize()
        {
            // Set first because every getter below goes through ServiceLocator.Current. That
            // resolves against SimpleIoc.Default only once this provider is installed.
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);
            // Register calls create nothing, so the order of these three steps does not matter for
            // constructor dependencies. What counts is that each type is registered before it is
            // first requested.
            RegisterServices();
            RegisterViewModels();
            RegisterView();
        }

        /// <summary>
        /// Registers the view.
        /// </summary>
        private static void RegisterView()
        {
            // Registered as a concrete type, so HomeView, HomeVeiw and WindowHelper's SimpleIoc
            // lookups all get the same Home instance.
            SimpleIoc.Default.Register<Home>();
        }

        /// <summary>
        /// Registers the services.
        /// </summary>
        private static void RegisterServices()
        {
            // Each interface maps to one implementation, and ISystemService is served by
            // SystemServiceYGJ. Anything that resolves an interface, including view model
            // constructors, gets the shared implementation instance.
            SimpleIoc.Default.Register<ILoginService, LoginService>();
            SimpleIoc.Default.Register<IGoodsService, GoodsService>();
            SimpleIoc.Default.Register<IOrderService, OrderService>();
            SimpleIoc.Default.Register<ISystemService, SystemServiceYGJ>();
            SimpleIoc.Default.Register<IFavoriteService, FavoriteService>();
            SimpleIoc.Default.Register<IBankService, BankService>();
            SimpleIoc.Default.Register<IBasicDataService, BasicDataService>();
            SimpleIoc.Default.Register<IWarningService, WarningService>();
            SimpleIoc.Default.Register<IQuoteDataService, QuoteDataService>();
            SimpleIoc.Default.Register<IReportService, ReportService>();
            SimpleIoc.Default.Register<INewsService, NewsService>();
            SimpleIoc.Default.Register<IAnnouncementService, AnnouncementService>();
            SimpleIoc.Default.Register<IDeliveryService, DeliveryService>();
            SimpleIoc.Default.Register<IDeliveryManageService, DeliveryManageService>();
            SimpleIoc.Default.Register<IFinancingAndInvestmentService, FinancingAndInvestmentService>();
            SimpleIoc.Default.Register<ISaleService, SaleService>();
            SimpleIoc.Default.Register<ICommonService, CommonService>();
        }

        /// <summary>
        /// Registers the view models.
        /// </summary>
        private static void RegisterViewModels()
        {
            // Concrete registrations. Each view model is created on first access, through a
            // property below or a direct container lookup.
            SimpleIoc.Default.Register<HomeViewModel>();
            SimpleIoc.Default.Register<LimitOrderListViewModel>();
            SimpleIoc.Default.Register<CloseOrderListViewModel>();
            SimpleIoc.Default.Register<HoldingDetailListViewModel>();
            SimpleIoc.Default.Register<HoldingSummaryListViewModel>();
            SimpleIoc.Default.Register<AccountInfoListViewModel>();
            SimpleIoc.Default.Register<TradeHeaderViewModel>();
            SimpleIoc.Default.Register<AccountManagerViewModel>();
            SimpleIoc.Default.Register<StatusBarViewModel>();
            SimpleIoc.Default.Register<MessageViewModel>();
            SimpleIoc.Default.Register<CompleteOrderViewModel>();
            SimpleIoc.Default.Register<MemberAccountViewModel>();
            SimpleIoc.Default.Register<MemberositionViewModel>();
            SimpleIoc.Default.Register<GoodsCompleteOrderViewModel>();
            SimpleIoc.Default.Register<DeliveryListViewModel>();
            SimpleIoc.Default.Register<StorageManagementViewModel>();
            SimpleIoc.Default.Register<DeliveryQueryViewModels>();
            SimpleIoc.Default.Register<DeliveryRealQuoteViewModels>();
            SimpleIoc.Default.Register<PickingGoodsQueryViewModel>();
            SimpleIoc.Default.Register<DeliveryGoodsBespeakViewModel>();
            SimpleIoc.Default.Register<QueryInvestmentViewModel>();
            SimpleIoc.Default.Register<QueryDealPurchaseViewModel>();
            // The bank view models take their window; the windows are registered so that the
            // BankSigningViewModel and BankTerminationViewModel properties can resolve them.
            SimpleIoc.Default.Register<BankSigningView>();
            SimpleIoc.Default.Register<BankSigningViewModel>();
            SimpleIoc.Default.Register<BankTerminationView>();
            SimpleIoc.Default.Register<BankTerminationViewModel>();
        }

        /// <summary>
        /// Static, so code such as WindowHelper.GetWindow can reach the Home view without a locator
        /// instance.
        /// </summary>
        public static Home HomeView
        {
            get { return ServiceLocator.Current.GetInstance<Home>(); }
        }
        /// <summary>
        /// Instance properties serve XAML bindings on a locator instance. Home here returns
        /// HomeViewModel, while HomeVeiw returns the Home view itself, the same object as HomeView.
        /// </summary>
        public  HomeViewModel Home
        {
            get { return ServiceLocator.Current.GetInstance<HomeViewModel>(); }
        }
        public Home HomeVeiw
        {
            get { return ServiceLocator.Current.GetInstance<Home>(); }
        }

        /// <summary>
        /// No field caches the result. Each read asks the container again, which returns the
        /// instance it built on the first request.
        /// </summary>
        public LimitOrderListViewModel LimitOrder
        {
            get { return ServiceLocator.Current.GetInstance<LimitOrderListViewModel>(); }
        }

        public CloseOrderListViewModel CloseOrderList
        {
            get { return ServiceLocator.Current.GetInstance<CloseOrderListViewModel>(); }
        }

        public StorageManagementViewModel StorageManagementViewModel
        {
            get { return ServiceLocator.Current.GetInstance<StorageManagementViewModel>(); }
        }
        public DeliveryListViewModel DeliveryList
        {
            get { return ServiceLocator.Current.GetInstance<DeliveryListViewModel>(); }
        }

        public HoldingSummaryListViewModel HoldingSummary
        {
            get { return ServiceLocator.Current.GetInstance<HoldingSummaryListViewModel>(); }
        }

        /// <summary>
        /// HoldingReport returns HoldingDetailListViewModel; bindings use the property name, not
        /// the type name.
        /// </summary>
        public HoldingDetailListViewModel HoldingReport
        {
            get { return ServiceLocator.Current.GetInstance<HoldingDetailListViewModel>(); }
        }

        public CompleteOrderViewModel CompleteOrders
        {
            get { return ServiceLocator.Current.GetInstance<CompleteOrderViewModel>(); }
        }

        /// <summary>
        /// WindowHelper.GetWindow looks for the Message window type in Home's account panel, not
        /// the main panel.
        /// </summary>
        public MessageViewModel Message
        {
            get { return ServiceLocator.Current.GetInstance<MessageViewModel>(); }
        }

        public AccountInfoListViewModel AccountInfo
        {
            get { return ServiceLocator.Current.GetInstance<AccountInfoListViewModel>(); }
        }

        public TradeHeaderViewModel TradeHeader
        {
            get { return ServiceLocator.Current.GetInstance<TradeHeaderViewModel>(); }
        }

        public AccountManagerViewModel AccountManager
        {
            get { return ServiceLocator.Current.GetInstance<AccountManagerViewModel>(); }
        }

        public QueryInvestmentViewModel QueryInvestmentViewModel
        {
            get { return ServiceLocator.Current.GetInstance<QueryInvestmentViewModel>(); }
        }

        public GoodsCompleteOrderViewModel GoodsCompleteOrder
        {
            get { return ServiceLocator.Current.GetInstance<GoodsCompleteOrderViewModel>(); }
        }

        public StatusBarViewModel StatusBar
        {
            get { return ServiceLocator.Current.GetInstance<StatusBarViewModel>(); }
        }

        public BankTerminationViewModel BankTerminationViewModel
        {
            get { return ServiceLocator.Current.GetInstance<BankTerminationViewModel>(); }
        }

        public BankSigningViewModel  BankSigningViewModel
        {
            get { return ServiceLocator.Current.GetInstance<BankSigningViewModel >(); }
        }

        /// <summary>
        /// Returns MemberositionViewModel under the name MemberPosition, which is the name bindings
        /// must use.
        /// </summary>
        public MemberositionViewModel MemberPosition
        {
            get { return ServiceLocator.Current.GetInstance<MemberositionViewModel>(); }
        }
        public MemberAccountViewModel MemberAccount
        {
            get { return ServiceLocator.Current.GetInstance<MemberAccountViewModel>(); }
        }

        public DeliveryRealQuoteViewModels DeliveryRealQuote
        {
            get { return ServiceLocator.Current.GetInstance<DeliveryRealQuoteViewModels>(); }
        }

        public DeliveryQueryViewModels  DeliveryQuery
        {
            get { return ServiceLocator.Current.GetInstance<DeliveryQueryViewModels>(); }
        }

        public PickingGoodsQueryViewModel  PickingGoodsQuery
        {
            get { return ServiceLocator.Current.GetInstance<PickingGoodsQueryViewModel >(); }
        }

        /// <summary>
        /// Like every getter here, this cannot resolve anything before Initialize has installed the
        /// provider and registered the type.
        /// </summary>
        public QueryDealPurchaseViewModel QueryDealPurchase
        {
            get { return ServiceLocator.Current.GetInstance<QueryDealPurchaseViewModel>(); }    
        }
       

        /// <summary>
        /// Cleans up this instance.
        /// </summary>
        public static void Cleanup()
        {
        }
    }
}
