/*
 * Backs a dialog for buying shares of a transfer contract: it loads the contract, checks the typed
 * share count, shows the money needed and then submits a buy order. The constructor takes
 * TransferPrice from the contract it is given and starts a background query. The first result of
 * that query replaces both the contract model and the price. Every assignment to BuyNum normalises
 * the text, rewrites BuyNumErrorText and sets BuyTotalMoney. The buy command relies on Validate,
 * which only reads that error text, before it builds the order; after a successful order the view
 * closes and two messenger tokens are sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight;
using System.Linq.Expressions;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.PC.Common.Extensions;
using System.Threading.Tasks;
using Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.ClientTerminal.FinancingAndInvestment.Views;
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.WPF.Controls.Windows;
using Zalrilia.ClientTerminal.Data.Model;
using System.Windows;

namespace Zalrilia.ClientTerminal.FinancingAndInvestment.ViewModels
{
    public class TransferContractBuyViewModel : ViewModelBase
    {
        #region 服务
        /// <summary>
        /// 融资相关的服务
        /// </summary>
        private IFinancingAndInvestmentService _financingAndInvestmentService = null;
        /// <summary>
        /// Submits the order built by TransferContractBuyCommand. Both services are fetched from
        /// the SimpleIoc container in the constructor, so they must be registered before this view
        /// model is created.
        /// </summary>
        private IOrderService _orderService = null;
        #endregion

        #region 属性

        #region 错误信息提示
        /// <summary>
        /// 买入份数错误提示
        /// </summary>
        private string _BuyNumErrorText;
        /// <summary>
        /// 买入份数错误信息提示属性
        /// </summary>
        public string BuyNumErrorText
        {
            get
            {
                return _BuyNumErrorText;
            }
            set
            {
                // A null or empty value means the last BuyNum passed every check; any other text
                // makes Validate block the purchase.
                Set(() => this.BuyNumErrorText, ref _BuyNumErrorText, value);
            }
        }
        #endregion

        #region 查询
        /// <summary>
        /// 查询的合同成交价属性
        /// </summary>
        private decimal _transferPrice;
        /// <summary>
        /// 查询的合同成交价属性
        /// </summary>
        public decimal TransferPrice
        {
            get 
            { 
                return _transferPrice;
            }
            set
            {
                // Assigned first from the constructor argument and again from the queried
                // contract. BuyNum multiplies by it, and the BuyTotalMoney getter reads it on
                // every access.
                Set(() => this.TransferPrice, ref _transferPrice, value);
            }
        }

        /// <summary>
        /// 查询的商品转让合同实体对象
        /// </summary>
        private TranferContract _tranferContractModel;
        /// <summary>
        ///查询的商品转让合同实体对象
        /// </summary>
        public TranferContract TranferContractModel 
        {
            get 
            { 
                return _tranferContractModel; 
            }
            set
            {
                // Stays null until the background query returns at least one contract. While it is
                // null, BuyNum skips the remaining-quantity check and the buy command sends no
                // order.
                Set(() => this.TranferContractModel, ref _tranferContractModel, value);
            }
        }
        #endregion

        #region 操作
        /// <summary>
        /// 买入份数属性
        /// </summary>
        private string _buyNum = "1";
        /// <summary>
        /// 买入份数属性
        /// </summary>
        public string BuyNum 
        {
            get 
            { 
                // The initial "1" is written straight to the field, so no check runs for it and
                // BuyNumErrorText stays null until the value is assigned.
                return _buyNum; 
            }
            set
            {
                // Set raises the change notification with the raw text. The trimming below writes
                // the field directly, so the stored value changes without a second notification.
                Set(() => this.BuyNum, ref _buyNum, value);
                if (!string.IsNullOrEmpty(_buyNum))
                {
                    _buyNum = _buyNum.Trim();
                    // Inner spaces are removed as well, so " 1 2 " is stored as "12".
                    if (BuyNum.IndexOf(" ") > -1)
                    {
                        _buyNum = _buyNum.Replace(" ", "");
                    }
                }
                else
                {
                    _buyNum = "";
                }
                //公共验证
                decimal parsedNum;
                // The checks run in order and the first match sets the message: empty text, then
                // text that is not a positive decimal, then more shares than the loaded contract
                // has left. For example, with RemainQTY 10, "12" parses to 12 > 10 and the message
                // is filled with 10, while "0" or "abc" get the greater-than-zero message.
                if (string.IsNullOrEmpty(_buyNum))
                {
                    BuyNumErrorText = Zalrilia_Resource.BuyNumIsNotNull;
                }
                else if (!decimal.TryParse(_buyNum, out parsedNum) || parsedNum <= 0)
                {
                    BuyNumErrorText = Zalrilia_Resource.Finace_ContractBuyCopiesSureBig0;
                }
                else if (TranferContractModel != null && parsedNum > Convert.ToDecimal(TranferContractModel.RemainQTY)) //剩余份数判断
                {
                    BuyNumErrorText = string.Format(Zalrilia_Resource.Finace_ContractBuyCopiesNotBigRemineCopies,
                        TranferContractModel.RemainQTY.ToString()
                        );
                }
                else
                {
                    BuyNumErrorText = "";
                }

                // The total is worked out whenever the text parses, whatever message was set
                // above, and is rounded to two places: 3 × 12.3456 = 37.0368 gives 37.04.
                // Unparsable text gives 0.
                if (string.IsNullOrEmpty(_buyNum) || !decimal.TryParse(_buyNum, out parsedNum))
                {
                    BuyTotalMoney = decimal.Parse("0.00");
                }
                else
                {
                    BuyTotalMoney = decimal.Parse(
                      (parsedNum * TransferPrice).ToString("0.00"));
                }
            }
        }

        /// <summary>
        /// 买入所需资金属性
        /// </summary>
        private decimal _buyTotalMoney;
        /// <summary>
        /// 买入所需资金属性
        /// </summary>
        public decimal BuyTotalMoney 
        {
            get 
            {
                // The getter recomputes the total on every read and stores it in the backing field.
                // The total therefore follows the current TransferPrice even if the price arrived
                // after BuyNum was set.
                decimal parsedNum;
                if (string.IsNullOrEmpty(_buyNum) || !decimal.TryParse(_buyNum, out parsedNum))
                {
                    _buyTotalMoney = decimal.Parse("0.00");
                }
                else
                {
                    _buyTotalMoney = parsedNum * TransferPrice;
                }
                // Formatting with "0.00" and parsing back rounds the product to two decimal
                // places, the same rounding the BuyNum setter uses.
                _buyTotalMoney = decimal.Parse(_buyTotalMoney.ToString("0.00"));
                return _buyTotalMoney; 
            }
            set
            {
                // The BuyNum setter assigns this so that Set raises a change notification and
                // bindings read the getter again. That read then replaces the stored value.
                Set(() => this.BuyTotalMoney, ref _buyTotalMoney, value);
            }
        }
        #endregion

        /// <summary>
        /// 查询商品转让合同
        /// </summary>
        private List<Data.Model.FinancingAndInvestment.TranferContract> _tranferContractList;
        /// <summary>
        /// 查询商品转让合同
        /// </summary>
        public List<Data.Model.FinancingAndInvestment.TranferContract> TranferContractList 
        {
            get 
            { 
                return _tranferContractList; 
            }
            set
            {
                // Holds the raw query result; only its first element becomes TranferContractModel.
                Set(() => this.TranferContractList, ref _tranferContractList, value);
            }
        }

        /// <summary>
        /// 界面处于忙状态属性
        /// </summary>
        private bool _isBusy;
        /// <summary>
        /// 界面处于忙状态属性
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
        /// 构造
        /// </summary>
        public TransferContractBuyViewModel(TranferContract tranferContract)
        {
            //服务
            _financingAndInvestmentService = SimpleIoc.Default.GetInstance<IFinancingAndInvestmentService>();
            _orderService = SimpleIoc.Default.GetInstance<IOrderService>(); 

            //数据初始化
            TransferPrice = Convert.ToDecimal(tranferContract.TransferPrice);

            // Queries the contract again with the current trade account, the current market, the
            // transferring status and this contract's TransferContractID. The second delegate
            // clears IsBusy.
            Task.Factory.TryStartNew(() =>
            {
                IsBusy = true;
                //商品转让合同查询
                TranferContractList = _financingAndInvestmentService.QueryFinancingTransferShowingContracts(
                    UserManager.CurrentTradeAccount, "", "",
                    (FinancingProjectStatus)(-1), 0, 0, 0, 0,
                    DateTime.Now.ToString(), DateTime.Now.ToString(), DateTime.Now.ToString(), DateTime.Now.ToString(),

                    0, UserManager.CurrentMarketId,
                    TransferContractStatus.FinanceContract_TransferStatus_Transfering, tranferContract.TransferContractID,
                    true).ToList();

                if (TranferContractList != null && TranferContractList.Count > 0)
                {
                    // Only the first match is used. If the query returns nothing, the model stays
                    // null and the price from the constructor argument remains.
                    TranferContractModel = TranferContractList[0];
                    TransferPrice = Convert.ToDecimal(TranferContractModel.TransferPrice);
                }
            }, () =>
            {
                IsBusy = false;
            });
        }

        #endregion

        #region 命令

        /// <summary>
        /// 购买命令
        /// </summary>
        public RelayCommand<TransferContractBuyView> TransferContractBuyCommand
        {
            get
            {
                // A new command is built on each read. It has no CanExecute, so Validate is the
                // only guard before the order.
                return new RelayCommand<TransferContractBuyView>(view =>
                {
                    if (Validate())
                    {
                        Task.Factory.TryStartNew(() =>
                        {
                            IsBusy = true;
                            // A null contract skips the order entirely. IsBusy is cleared on
                            // the UI thread when the task ends on any path.
                            if (TranferContractModel != null)
                            {
                                // EntrustQuantity converts BuyNum again, and it has already passed
                                // the setter's checks when Validate lets the command through.
                                EntrustOrder entrustOrderModel = new EntrustOrder()
                                {
                                    OrderType = OrderType.FinancingBuy,
                                    RelationTicket = TranferContractModel.TransferContractID,
                                    TradeCode = UserManager.CurrentTradeAccount.TradeCode,
                                    GoodId = TranferContractModel.GoodsID,
                                    EntrustQuantity = Convert.ToDecimal(BuyNum)

                                };



                                // A return code of 0 means success; any other value is passed to
                                // ErrorManager for display.
                                int returnCode = _orderService.EntrustOrder(entrustOrderModel, UserManager.CurrentTradeAccount.LoginCode);

                                IsBusy = false;

                                // The message boxes and the window's DialogResult are UI objects,
                                // so the outcome is handled through the application dispatcher.
                                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    if (returnCode != 0)
                                    {
                                        ErrorManager.ShowReturnError(returnCode, Zalrilia_Resource.MessageBox_Error_Title);
                                    }
                                    else
                                    {
                                        MessageBoxHelper.ShowInfo(Zalrilia_Resource.Finace_ContractBuySuccess, Zalrilia_Resource.Finace_OperatingTip);
                                        // The dialog closes with DialogResult false on success as
                                        // well, so a caller cannot tell a purchase from a cancel
                                        // by the result alone.
                                        view.DialogResult = false;
                                        // Broadcasts true on two messenger tokens so that
                                        // registered listeners can react to the completed
                                        // purchase.
                                        GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(true, MessengerTokens.InitMyInvestmentContractsViewModel);
                                        GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(true, MessengerTokens.QueryTransferContract);
                                    }
                                }));
                            }
                        }, () =>
                        {
                            IsBusy = false;
                        });
                       
                    }
                });
            }
        }

        /// <summary>
        /// 取消命令
        /// </summary>
        public RelayCommand<TransferContractBuyView> CancleCommand
        {
            get
            {
                return new RelayCommand<TransferContractBuyView>(view =>
                {
                    // Closes the dialog without sending any order. WPF accepts DialogResult only
                    // on a window opened with ShowDialog.
                    view.DialogResult = false;
                });
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// 公共验证
        /// </summary>
        /// <returns></returns>
        private bool Validate()
        {
            // Reads only the message the BuyNum setter computed and does not check the value
            // again; a null or empty message passes.
            if (!string.IsNullOrEmpty(BuyNumErrorText))
            {
                MessageBoxHelper.ShowInfo(
                    BuyNumErrorText,
                    Zalrilia_Resource.Finace_OperatingTip);
                return false;
            }

            return true;
        }
        #endregion
    }
}
