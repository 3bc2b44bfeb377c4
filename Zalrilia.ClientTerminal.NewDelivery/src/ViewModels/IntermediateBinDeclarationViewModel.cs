/*
 * Lets the user file an intermediate-bin declaration for one goods item in a dialog. The
 * constructor resolves the delivery service and calls Query, which loads the goods list and
 * selects its first entry. Selecting goods sums its receipt quantities in the background and sets
 * the default declare number, its upper bound and the direction. SaveCommand checks these values,
 * sends an insert request, and reports the outcome on the UI thread. CancelCommand only sets the
 * view's DialogResult to false.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.ClientTerminal.DeliveryData.Enums;
using Zalrilia.ClientTerminal.DeliveryData.Models;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.NewDelivery.Views;
using Zalrilia.WPF.Controls.Windows;
using Zalrilia.PC.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Zalrilia.ClientTerminal.Common.Data.Helper;
using Helper = Zalrilia.ClientTerminal.Common.Data.Helper;

namespace Zalrilia.ClientTerminal.NewDelivery.ViewModels
{
    /// <summary>
    /// 仓单中转仓申报 ViewModel
    /// </summary>
    public class IntermediateBinDeclarationViewModel : ViewModelBase
    {

        #region 变量定义

        /// <summary>
        /// Comes from the SimpleIoc default container in the constructor; every query and save goes
        /// through it.
        /// </summary>
        IDeliveryManageService _deliveryManageService;

        #endregion

        #region 构造函数

        public IntermediateBinDeclarationViewModel()
        {
            // This must be resolved before Query runs, because Query and the CurrentGoods setter
            // both use it.
            _deliveryManageService = SimpleIoc.Default.GetInstance<IDeliveryManageService>();

            Query();
        }
        #endregion

        #region 成员属性

        private bool _IsBusy;

        /// <summary>
        /// Set to true before each background task; the second delegate passed to TryStartNew sets
        /// it back to false.
        /// </summary>
        public bool IsBusy
        {
            get { return _IsBusy; }
            set { Set(() => IsBusy, ref _IsBusy, value); }

        }

        private List<DeliveryQuote> _GoodsList;

        public List<DeliveryQuote> GoodsList
        {
            get { return _GoodsList; }
            set { Set(() => GoodsList, ref _GoodsList, value); }
        }

        private DeliveryQuote _CurrentGoods;

        /// <summary>
        /// The Set result is ignored, so every assignment starts a new quantity lookup, even when
        /// the same goods is assigned again.
        /// </summary>
        public DeliveryQuote CurrentGoods
        {
            get { return _CurrentGoods; }
            set 
            { 
                Set(() => CurrentGoods, ref _CurrentGoods, value);
                IsBusy = true;
                Task.Factory.TryStartNew(() =>
                {
                    decimal sum_Quantifiable = 0m;
                    
                    // The goods code and Int32.MinValue are passed to the service unchanged.
                    var warehouseReceiptManagements = _deliveryManageService.getWarehouseReceiptManagement(CurrentGoods.GoodsCode, Int32.MinValue);
                    if (warehouseReceiptManagements.Count() > 0)
                    {
                        // The records are grouped by GoodsCode, and only the first group's
                        // Quantifiable values are summed. For example, records of 30 and -10 for
                        // one code give a sum of 20.
                        sum_Quantifiable = warehouseReceiptManagements
                            .GroupBy(x => x.GoodsCode)
                            .Select(x => new WarehouseReceiptManagementModel {Quantifiable = x.Sum(y=>y.Quantifiable),StorageCode = x.First().StorageCode,GoodsCode = x.First().GoodsCode,Goods = x.First().Goods })
                            .First().Quantifiable;
                    }

                    // The sign is dropped, so a sum of -15 gives a DeclareNumber and
                    // MaxDeclareNumber of 15. The sign only decides the direction below.
                    DeclareNumber = Math.Abs(sum_Quantifiable);
                    MaxDeclareNumber = Math.Abs(sum_Quantifiable);

                    // A positive sum selects the item whose Description matches the sell-out
                    // resource. Zero or a negative sum selects buy-in. With no records the sum
                    // stays 0, so the direction is buy-in and the number is 0, which Save rejects.
                    if (sum_Quantifiable > 0)
                    {
                        CurrentDeclareDirection = DeclareDirectionItems.Where(x=>x.Description == Resources.Zalrilia_Resource.Delivery_SellOut).First();
                    }
                    else
                    {
                        CurrentDeclareDirection = DeclareDirectionItems.Where(x => x.Description == Resources.Zalrilia_Resource.Delivery_BuyIn).First();
                    }

                }, () =>
                {
                    IsBusy = false;
                });
            }
        }

        /// <summary>
        /// A new list is built from the DeclareDirection enum on every read, with "2" passed
        /// unchanged to EnumHelper.
        /// </summary>
        public List<Helper.DropDataTemplate> DeclareDirectionItems
        {
            get
            {
                return EnumHelper.EnumToDictionary_Resource(typeof(DeclareDirection), "2");
            }
        }

        private Helper.DropDataTemplate _CurrentDeclareDirection;

        public Helper.DropDataTemplate CurrentDeclareDirection
        {
            get { return _CurrentDeclareDirection; }
            set { Set(() => CurrentDeclareDirection, ref _CurrentDeclareDirection, value); }
        }

        private decimal _DeclareNumber;

        public decimal DeclareNumber
        {
            get { return _DeclareNumber; }
            set { Set(() => DeclareNumber, ref _DeclareNumber, value); }
        }

        private decimal _MaxDeclareNumber;

        /// <summary>
        /// This is the upper bound Save checks DeclareNumber against. Only the CurrentGoods setter
        /// sets it.
        /// </summary>
        public decimal MaxDeclareNumber
        {
            get { return _MaxDeclareNumber; }
            set { Set(() => MaxDeclareNumber, ref _MaxDeclareNumber, value); }
        }
        #endregion

        #region 方法

        /// <summary>
        /// Runs from the constructor. Choosing the first goods makes the CurrentGoods setter start
        /// its own quantity lookup.
        /// </summary>
        public void Query()
        {
            IsBusy = true;
            Task.Factory.TryStartNew(() =>
            {
                GoodsList = _deliveryManageService.QueryDeliveryQuote();
                // With an empty list, CurrentGoods stays unset, and Save stops at its first check.
                if (GoodsList.Count() > 0)
                {
                    CurrentGoods = GoodsList.First();
                }

            }, () =>
                {
                    IsBusy = false;
                });
        }

        #endregion

        #region 保存

        /// <summary>
        /// Each read of this property creates a new RelayCommand. The parameter is the dialog view
        /// that receives DialogResult.
        /// </summary>
        public RelayCommand<IntermediateBinDeclarationView> SaveCommand
        {
            get
            {
                return new RelayCommand<IntermediateBinDeclarationView>(win_DeclareStorageAppointmentView =>
                {

                    #region 输入判断

                    // The checks run in order, and the first failure shows one message and returns
                    // without sending a request.
                    if (CurrentGoods == null)
                    {
                        MessageBoxHelper.ShowInfo(null, Resources.Zalrilia_Resource.Delivery_ChooseGoodsName, Resources.Zalrilia_Resource.Delivery_Tips);
                        return;
                    }
                    if (CurrentDeclareDirection == null)
                    {
                        MessageBoxHelper.ShowInfo(null, Resources.Zalrilia_Resource.Delivery_ChooseGoodsDeclareDriction, Resources.Zalrilia_Resource.Delivery_Tips);
                        return;
                    }

                    // The accepted range is greater than 0 and up to MaxDeclareNumber. With a
                    // maximum of 20, both 0 and 25 are rejected, and the message is formatted with
                    // 20.
                    if (DeclareNumber <= 0 || DeclareNumber > MaxDeclareNumber)
                    {
                        MessageBoxHelper.ShowInfo(null, string.Format(Resources.Zalrilia_Resource.Delivery_ChooseCorrectDeclareNum, MaxDeclareNumber), Resources.Zalrilia_Resource.Delivery_Tips);
                        return;
                    }

                    #endregion

                    IsBusy = true;
                    Task.Factory.TryStartNew(() =>
                    {
                        // The request carries the goods code, the selected direction's Value and
                        // the number, and it is sent as an insert.
                        int result = _deliveryManageService.OperationIntermediateBinQuery(new IntermediateBinQueryModel(){ 
                                                                                                            GoodsCode = CurrentGoods.GoodsCode,
                                                                                                            DeclarationDirection = CurrentDeclareDirection.Value,
                                                                                                            DeclarationNumber = DeclareNumber
                                                                                                        }, 
                                                                                                        OperationType.Insert);

                        // The service call runs off the UI thread, so the message boxes and the
                        // DialogResult change are queued to the application dispatcher.
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            // A result of 0 means success. Any other code goes to ErrorManager,
                            // and the dialog stays open so the user can try again.
                            if (result == 0)
                            {
                                MessageBoxHelper.ShowSuccess(Resources.Zalrilia_Resource.Delivery_DeclareSuccess, Resources.Zalrilia_Resource.Delivery_Tips, false);
                                win_DeclareStorageAppointmentView.DialogResult = true;
                            }
                            else
                            {
                                ErrorManager.ShowReturnError(result, Resources.Zalrilia_Resource.Delivery_ErrorTips, false);
                            }
                        }));
                        

                    }, () =>
                    {
                        IsBusy = false;
                    }

                    );
                });
            }

        }

        #endregion

        #region 取消

        public RelayCommand<IntermediateBinDeclarationView> CancelCommand
        {
            get
            {
                return new RelayCommand<IntermediateBinDeclarationView>(win_DeclareStorageAppointmentView =>
                {
                    // Sets the result to false without asking the service for anything.
                    win_DeclareStorageAppointmentView.DialogResult = false;
                });
            }
        }

        #endregion
    }
}
