/*
 * Backs a dialog that withdraws a transfer contract. The constructor queries the contract in the
 * background and keeps the first result. CancleCommand then submits a transfer-cancel order for
 * that contract's whole remaining quantity, so there is no quantity input and no validation step.
 * On success the view closes and a messenger token is broadcast; CancleButtonCommand only closes
 * the dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight;
using System.Linq.Expressions;
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.ClientTerminal.FinancingAndInvestment.Views;
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment;
using Zalrilia.ClientTerminal.Data.Model;
using System.Threading.Tasks;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.WPF.Controls.Windows;
using Zalrilia.ClientTerminal.Resources;
using System.Windows;
using Zalrilia.PC.Common.Extensions;

namespace Zalrilia.ClientTerminal.FinancingAndInvestment.ViewModels
{
    public class TransferContractCancleViewModel : ViewModelBase
    {
        #region 服务
        /// <summary>
        /// 融资相关的服务
        /// </summary>
        private IFinancingAndInvestmentService _financingAndInvestmentService = null;
        /// <summary>
        /// Submits the cancel order. Like the financing service, it comes from the SimpleIoc
        /// container and must be registered before construction.
        /// </summary>
        private IOrderService _orderService = null;
        #endregion

        #region 属性
        /// <summary>
        /// 查询商品转让合同实体对象属性
        /// </summary>
        private TranferContract _tranferContractModel;
        /// <summary>
        /// 查询商品转让合同实体对象属性
        /// </summary>
        public TranferContract TranferContractModel
        {
            get
            {
                return _tranferContractModel;
            }
            set
            {
                // Null until the background query returns a contract; CancleCommand sends nothing
                // while it is null.
                Set(() => this.TranferContractModel, ref _tranferContractModel, value);
            }
        }

        /// <summary>
        /// 查询商品转让合同属性
        /// </summary>
        private List<TranferContract> _tranferContractList;
        /// <summary>
        /// 查询商品转让合同属性
        /// </summary>
        public List<TranferContract> TranferContractList
        {
            get
            {
                return _tranferContractList;
            }
            set
            {
                Set(() => this.TranferContractList, ref _tranferContractList, value);
            }
        }

        /// <summary>
        /// 界面忙状态属性
        /// </summary>
        private bool _isBusy;
        /// <summary>
        /// 界面忙状态属性
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }
            set
            {
                Set(() => this.IsBusy, ref _isBusy, value);
            }
        }
        #endregion

        #region 构造
        /// <summary>
        /// 系统出可调用的构造函数
        /// </summary>
        public TransferContractCancleViewModel(TranferContract tranferContract)
        {
            //服务
            _financingAndInvestmentService = SimpleIoc.Default.GetInstance<IFinancingAndInvestmentService>();
            _orderService = SimpleIoc.Default.GetInstance<IOrderService>();

            //查询投资合同
            Task.Factory.TryStartNew(() =>
            {
                IsBusy = true;
                // Uses the same query as the buy dialog: current trade account, current market,
                // transferring status and this contract's TransferContractID. Only the first
                // result is kept.
                TranferContractList = _financingAndInvestmentService.QueryFinancingTransferShowingContracts(
                  UserManager.CurrentTradeAccount, "", "",
                  (FinancingProjectStatus)(-1), 0, 0, 0, 0,
                  DateTime.Now.ToString(), DateTime.Now.ToString(), DateTime.Now.ToString(), DateTime.Now.ToString(),

                  0, UserManager.CurrentMarketId,
                  TransferContractStatus.FinanceContract_TransferStatus_Transfering, tranferContract.TransferContractID,
                  true).ToList();

                if (TranferContractList != null && TranferContractList.Count > 0)
                {
                    TranferContractModel = TranferContractList[0];
                }
            }, () =>
            {
                IsBusy = false;
            });
        }
        #endregion

        #region 命令
        /// <summary>
        /// 撤销命令
        /// </summary>
        public RelayCommand<TransferContractCancleView> CancleCommand
        {
            get
            {
                // Here CancleCommand submits the order and CancleButtonCommand closes the dialog,
                // which is the reverse of the buy dialog's naming. There is no CanExecute and no
                // confirmation before the order is sent.
                return new RelayCommand<TransferContractCancleView>(view =>
                {
                    Task.Factory.TryStartNew(() =>
                    {
                        IsBusy = true;
                        if (TranferContractModel != null)
                        {
                            // EntrustQuantity is RemainQTY, so whatever quantity the query
                            // reported as remaining is withdrawn in one order.
                            EntrustOrder entrustOrderModel = new EntrustOrder()
                            {
                                OrderType = OrderType.FinancingTransferCancel,
                                RelationTicket = TranferContractModel.TransferContractID,
                                TradeCode = UserManager.CurrentTradeAccount.TradeCode,
                                GoodId = TranferContractModel.GoodsID,
                                EntrustQuantity = Convert.ToDecimal(TranferContractModel.RemainQTY)
                            };

                            // A return code of 0 means success; other codes go to ErrorManager.
                            int result = _orderService.EntrustOrder(entrustOrderModel, UserManager.CurrentTradeAccount.LoginCode);
                            // IsBusy is reset here, and again on the UI thread when the task
                            // ends on any path; an exception is raised there.
                            IsBusy = false;

                            // Message boxes and DialogResult are UI objects, so the result is
                            // handled through the application dispatcher.
                            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                if (result != 0)
                                {
                                    ErrorManager.ShowReturnError(result, Zalrilia_Resource.MessageBox_Error_Title);
                                }
                                else
                                {
                                    MessageBoxHelper.ShowInfo(Zalrilia_Resource.Finace_CancleSuccess, Zalrilia_Resource.Finace_OperatingTip);
                                    view.DialogResult = false;
                                    // Closes with DialogResult false even on success. This token
                                    // broadcast is how registered listeners learn that the
                                    // withdrawal went through.
                                    GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(true, MessengerTokens.TransferOutContractRegisterToken);
                                }
                            }));
                        }
                    }, () =>
                    {
                        IsBusy = false;
                    });
                });
            }
        }

        /// <summary>
        /// 关闭命令
        /// </summary>
        public RelayCommand<TransferContractCancleView> CancleButtonCommand
        {
            get
            {
                return new RelayCommand<TransferContractCancleView>(view =>
                {
                    // Only closes the dialog. WPF rejects DialogResult unless the view was shown
                    // with ShowDialog.
                    view.DialogResult = false;
                });
            }
        }
        #endregion
    }
}
