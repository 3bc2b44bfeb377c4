/*
 * Lists the current account's own transfer contracts. The query always uses the account's login
 * code and FinancingProjectStatus.Sell, and the user can narrow it by product name and a numeric
 * contract number. The list is loaded once in the background from the constructor and reloaded by
 * the query and refresh commands or by a Messenger message. Each load replaces TranferContractList
 * and selects its first row. Cancel and buy-record windows open for the selected row.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using CommonServiceLocator;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Extensions;
using Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment;
using Zalrilia.ClientTerminal.FinancingAndInvestment.Views;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Helpers;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.WPF.Controls.Windows;
using Zalrilia.PC.Common.Extensions;

namespace Zalrilia.ClientTerminal.FinancingAndInvestment.ViewModels
{
    /// <summary>
    /// 用户转让合约查询ViewModel
    /// </summary>
    public class QueryTransferOutContractViewModel : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// 理财相关接口
        /// </summary>
        private IFinancingAndInvestmentService investmentService;



        /// <summary>
        /// 处理状态成交,部分成交,已撤,瞬时
        /// </summary>
        private TransferOutContractDealStatus _currentTransferOutContractDealStatus;

        //合约代码
        private string _contractNo;

        //产品名称
        private string _productName;

        //转让合约集合
        private ObservableCollection<TranferContract> _tranferContractList;

        //转让合约集合的当前DataGrid选择项
        private TranferContract _tranferContractCurrentDataGridItem;

        //是否正在加载数据
        private bool _transferContractIsBusy;
        #endregion

        #region Constructors
        /// <summary>
        /// 构造函数
        /// </summary>
        public QueryTransferOutContractViewModel()
        {
            // Only the investment service is resolved, because this screen makes no system or
            // order calls.
            investmentService = ServiceLocator.Current.GetInstance<IFinancingAndInvestmentService>();
            // First load in the background: the busy flag is raised, the list is fetched, and then
            // the flag is cleared by the second delegate given to TryStartNew.
            Task.Factory.TryStartNew(() =>
            {
                TransferContractIsBusy = true;
                TransferSelectMethod();
                if (TranferContractList != null && TranferContractList.Count > 0)
                {
                    TranferContractCurrentDataGridItem = TranferContractList[0];
                }
            },() =>
                {
                    TransferContractIsBusy = false;
                });
            // Any bool sent on TransferOutContractRegisterToken reloads the list through
            // RefrashMethod.
            Messenger.Default.Register<bool>(this, MessengerTokens.TransferOutContractRegisterToken, RefrashMethod);
        }
        #endregion

        #region Properties
        /// <summary>
        /// 处理状态集合
        /// </summary>
        public Dictionary<TransferOutContractDealStatus, string> TransferOutContractDealStatusDictionary
        {
            // Rebuilt from the enum on every read through EnumExtensions.ToDictionary.
            get { return EnumExtensions.ToDictionary<TransferOutContractDealStatus>(); }
        }

        /// <summary>
       /// 处理状态成交,部分成交,已撤,瞬时
       /// </summary>
        public TransferOutContractDealStatus CurrentTransferOutContractDealStatus
        {
            get { return _currentTransferOutContractDealStatus; }
            set { Set(() => CurrentTransferOutContractDealStatus, ref _currentTransferOutContractDealStatus, value); }
        }

        //合约代码
        public string ContractNo
        {
            get
            {
                // Blank text reads as null and leaves the field as it is; TransferSelectMethod
                // treats null as no contract filter.
                if (string.IsNullOrEmpty(_contractNo))
                {
                    return null;
                }
                if (_contractNo.Contains(" "))
                {
                    // When the text holds an ordinary space, every full-width space is turned into
                    // an ordinary one, and the field is overwritten.
                    _contractNo = _contractNo.Replace("　", " ");
                }
                return _contractNo;

            }
            set { Set(() => ContractNo, ref _contractNo, value); }
        }

        //产品名称
        public string ProductName
        {
            get { return _productName; }
            set { Set(() => ProductName, ref _productName, value); }
        }

        /// <summary>
        /// 转让合约集合
        /// </summary>
        public ObservableCollection<TranferContract> TranferContractList
        {
            get { return _tranferContractList; }
            set { Set(() => TranferContractList, ref _tranferContractList, value); }
        }

        /// <summary>
        /// 转让合约集合的当前DataGrid选择项
        /// </summary>
        public TranferContract TranferContractCurrentDataGridItem
        {
            get { return _tranferContractCurrentDataGridItem; }
            set { Set(() => TranferContractCurrentDataGridItem, ref _tranferContractCurrentDataGridItem, value); }
        }

        /// <summary>
        /// 是否正在加载数据
        /// </summary>
        public bool TransferContractIsBusy
        {
            get { return _transferContractIsBusy; }
            set { Set(() => TransferContractIsBusy, ref _transferContractIsBusy, value); }
        }
        #endregion

        #region Comands
        /// <summary>
        /// 获取转让合约的命令
        /// </summary>
        public RelayCommand QueryCommand
        {
            get
            {
                // Runs the query on a task without touching the busy flag. A null or empty result
                // shows the data-not-found alert, and a non-empty result has its first row
                // selected.
                return new RelayCommand(() =>
                    {
                        Task.Factory.TryStartNew(() =>
                        {
                            TransferSelectMethod();
                            if (TranferContractList != null && TranferContractList.Count > 0)
                            {
                                TranferContractCurrentDataGridItem = TranferContractList[0];
                            }else
                            {
                                AlertBoxHelper.ShowDataNotFound();
                            }
                        });
                    });
            }
        }

        /// <summary>
        /// 重置的命令
        /// </summary>
        public RelayCommand ResetCommand
        {
            get
            {
                return new RelayCommand(() =>
                {

                    // Clears both filters on a task but does not reload the list. ContractNo is
                    // set to an empty string, which its getter reads back as null.
                    Task.Factory.TryStartNew(() =>
                    {
                        ProductName = string.Empty;
                        ContractNo = string.Empty;
                    });
                });
            }
        }

        /// <summary>
        /// 取消的命令
        /// </summary>
        public RelayCommand CancleContractOrderCommand
        {
            get
            {
                return new RelayCommand(() =>
                    {

                        // Opens a modal cancel window for the selected row, centered on the main
                        // window and kept out of the taskbar.
                        var transferContractCancleWindown = new TransferContractCancleView(TranferContractCurrentDataGridItem);
                        transferContractCancleWindown.Owner = Application.Current.MainWindow;
                        transferContractCancleWindown.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        transferContractCancleWindown.ShowInTaskbar = false;
                        transferContractCancleWindown.ShowDialog();
                    });
            }
        }

        /// <summary>
        /// 点击刷新
        /// </summary>
        public RelayCommand RefrashCommand
        {
            get
            {
                return new RelayCommand(() =>
                    {
                        // Reloads directly on the calling thread, with no task, no busy flag and
                        // no empty-result alert.
                        TransferSelectMethod();
                    });
            }
        }

        /// <summary>
        /// 买入记录命令
        /// </summary>
        public RelayCommand BuyRecordsCommand
        {
            get
            {
                return new RelayCommand(() =>
                    {
                        // Opens the buy-records window for the selected row, with the same owner
                        // and placement as the cancel window.
                        var transferOutContractBuyRecordsWindown = new TransferOutContractBuyRecordsView(TranferContractCurrentDataGridItem);
                        transferOutContractBuyRecordsWindown.Owner = Application.Current.MainWindow;
                        transferOutContractBuyRecordsWindown.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        transferOutContractBuyRecordsWindown.ShowInTaskbar = false;
                        transferOutContractBuyRecordsWindown.ShowDialog();
                    });
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// 当前查询数据方法
        /// </summary>
        private void TransferSelectMethod()
        {
            //转让中状态
            int contractNo = 0;
            // A contract number that is not an integer, such as "A12", empties the list without
            // calling the service. A blank number leaves contractNo at 0.
            if (!string.IsNullOrEmpty(ContractNo) && !int.TryParse(ContractNo, out contractNo))
            {
                TranferContractList = new ObservableCollection<TranferContract>();
                return;
            }
            // Fixed filters: the account's login code, Sell status, zero term and rate bounds, no
            // dates, -1, all transfer statuses and true as the last argument. Only ProductName and
            // contractNo vary.
            TranferContractList = investmentService.QueryFinancingTransferShowingContracts(UserManager.CurrentTradeAccount, UserManager.CurrentTradeAccount.LoginCode, ProductName, FinancingProjectStatus.Sell, 0, 0, 0, 0, "", "", "", "", -1, UserManager.CurrentMarketId, TransferContractStatus.All,contractNo,true);
            // Selects the first row so the cancel and buy-record commands have a contract to act
            // on.
            if (TranferContractList != null && TranferContractList.Count > 0)
            {
                TranferContractCurrentDataGridItem = TranferContractList[0];
            }
        }

        /// <summary>
        /// 添加查询数据刷新的方法
        /// </summary>
        /// <param name="obj"></param>
        private void RefrashMethod(bool obj)
        {
            // The bool payload is ignored, and the list is reloaded on whichever thread delivers
            // the message.
            TransferSelectMethod();
        }
        #endregion
    }
}
