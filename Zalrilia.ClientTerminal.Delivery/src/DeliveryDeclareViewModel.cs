/*
 * Drives a delivery declaration screen: it keeps the held goods whose delivery type includes
 * transfer delivery, lists that goods' undelivered buy positions, manages up to three receiving
 * addresses, and submits a declaration with a computed amount. Two modes, chosen by
 * ApplicationParameter.IsUseStander, differ in how goods are loaded, which positions may be chosen
 * and how price and amount are derived. Service calls run through Task.Factory.TryStartNew with a
 * second delegate that clears IsBusy, and each result is applied back on the UI dispatcher because
 * it updates bound properties. DeliveryValidate must run before the amount is computed, because it
 * rebuilds SelectDeliveryHoldDetail, which both the amount and the submitted order read.
 */
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Delivery;
using Zalrilia.ClientTerminal.Delivery.Views;
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using System.Windows;
using System;
using System.Linq;
using System.Collections.Generic;
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Data.Model.Account;
using System.Collections.ObjectModel;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.WPF.Controls.Windows;

namespace Zalrilia.ClientTerminal.Delivery.ViewModels
{
    /// <summary>
    /// Commands are created afresh on every getter call, so they carry no state of their own; all
    /// shared state lives in the view model's fields below.
    /// </summary>
    public class DeliveryDeclareViewModel : ViewModelBase
    {
        #region 声明变量
                
        private ObservableCollection<OpenOrder> _deliveryOrderList = new ObservableCollection<OpenOrder>();
        private IDeliveryService _deliveryService;
        private IGoodsService _goodsService;
        /// <summary>
        /// Per-goods declaration limits, loaded only by GoodsFilter and only when at least one
        /// goods qualifies; it stays null in the other mode, where no check reads it.
        /// </summary>
        private List<DeliveryConfig> _deliveryConfigs;
        /// <summary>
        /// IsUseStanD and IsUseStand are complements read live from ApplicationParameter on each
        /// access, so a view can bind to either one.
        /// </summary>
        public bool IsUseStanD {
            get {
                return ApplicationParameter.IsUseStander;
            }
        }

        public bool IsUseStand {
            get {
                return !ApplicationParameter.IsUseStander;
            }
        }
        
        private bool _isBusy = false;

        /// <summary>
        /// 加载中
        /// </summary>
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                Set(() => IsBusy, ref _isBusy, value);
            }
        }

        private string _busyContent;

        /// <summary>
        /// 加载提示信息
        /// </summary>
        public string BusyContent
        {
            get { return _busyContent; }
            set
            {
                Set(() => BusyContent, ref _busyContent, value);
            }
        }
        /// <summary>
        /// 交收报单页面开仓单集合
        /// </summary>
        public ObservableCollection<OpenOrder> DeliveryOrderList
        {
            get { return _deliveryOrderList; }
            set
            {
                Set(() => DeliveryOrderList, ref _deliveryOrderList, value);
            }
        }

        private ObservableCollection<DeliveryAddress> _deliveryAddressList;

        /// <summary>
        /// 交收地址集合
        /// </summary>
        public ObservableCollection<DeliveryAddress> DeliveryAddressList
        {
            get { return _deliveryAddressList; }
            set
            {
                Set(() => DeliveryAddressList, ref _deliveryAddressList, value);

                // Loading a non-empty list selects its first address and marks it checked, so a
                // declaration has an address by default after every address query.
                if (value != null && value.Count > 0)
                {
                    SelectAddress = value[0]; 
                    SelectAddress.IsSelected = true;
                }
            }
        }

        private DeliveryAddress _selectAddress;
        /// <summary>
        /// 当前选中的地址
        /// </summary>
        public DeliveryAddress SelectAddress
        {
            get { return _selectAddress; }
            set
            {
                _selectAddress = value;
            }
        }
        /// <summary>
        /// Edit buffer for the add/update form; it is replaced with a new empty instance after
        /// save, cancel or delete, and is never a list item itself.
        /// </summary>
        private DeliveryAddress _currentAddress = new DeliveryAddress();
        /// <summary>
        /// 交收地址实体
        /// </summary>
        public DeliveryAddress CurrentAddress
        {
            get { return _currentAddress; }
            set
            {
                Set(() => CurrentAddress, ref _currentAddress, value);
            }
        }

        private string _toolTipText;

        /// <summary>
        /// 新增或者更新按钮的Tooltip值
        /// </summary>
        public string ToolTipText
        {
            get { return _toolTipText; }
            set
            {
                Set(() => ToolTipText, ref _toolTipText, value);
            }
        }

        private bool _addressStatus;

        /// <summary>
        /// 交收地址的新增状态 true=新增 false=更新
        /// </summary>
        public bool AddressStatus
        {
            get { return _addressStatus; }
            set
            {
                // The tooltip text follows the mode: true shows the add-address text, false the
                // modify-address text.
                _addressStatus = value;
                if (value)
                {
                    ToolTipText = Zalrilia_Resource.Delivery_NewIncreAddr_Incre3Addr;
                }
                else
                {
                    ToolTipText = Zalrilia_Resource.Delivery_ModifyReceiveAddr;
                }
            }
        }

        /// <summary>
        /// Starts as an empty list so the constructor and GoodsFilter can add to it directly;
        /// BindDeliveryInfo may set it to null in the non-standard mode.
        /// </summary>
        private List<QuoteGoods> _quoteGoodsList = new List<QuoteGoods>();
        /// <summary>
        /// 绑定的商品合集
        /// </summary>
        public List<QuoteGoods> QuoteGoodsList
        {
            get { return _quoteGoodsList; }
            set
            {
                Set(() => QuoteGoodsList, ref _quoteGoodsList, value);
            }
        }

        private OpenOrder _selectItem;
        /// <summary>
        /// 选中的开仓单
        /// </summary>
        public OpenOrder SelectItem
        {
            get { return _selectItem; }
            set
            {
                Set(() => SelectItem, ref _selectItem, value);
                // DeliveryLots defaults to the selected order's full lot count, so the binding must
                // be told it changed too.
                _deliveryLots = value != null ? value.Lot : 0;
                RaisePropertyChanged(() => DeliveryLots);
            }
        }

        private QuoteGoods _quoteGoods;
        /// <summary>
        /// 选中的商品
        /// </summary>
        public QuoteGoods QuoteGoods
        {
            get { return _quoteGoods; }
            set
            {
                // Choosing a goods rebuilds the position list and resets DeliveryPrice through
                // BindDeliveryInfo.
                Set(() => QuoteGoods, ref _quoteGoods, value);
                BindDeliveryInfo();
            }
        }

        /// <summary>
        /// In standard mode this is the previous settlement price or the weighted average of the
        /// checked positions; otherwise it comes from QuoteGoods.DeliveryPrice.
        /// </summary>
        private decimal _deliveryPrice;
        /// <summary>
        /// 点击价格的价格
        /// </summary>
        public decimal DeliveryPrice
        {
            get { return _deliveryPrice; }
            set
            {
                Set(() => DeliveryPrice, ref _deliveryPrice, value);
            }
        }

        /// <summary>
        /// Rebuilt from scratch by DeliveryValidate on every save attempt, and handed to the
        /// service as the order's hold detail.
        /// </summary>
        private List<EntrustDeliveryHoldDetail> _selectDeliveryHoldDetail = new List<EntrustDeliveryHoldDetail>();
        /// <summary>
        /// 选中的开仓单
        /// </summary>
        public List<EntrustDeliveryHoldDetail> SelectDeliveryHoldDetail
        {
            get { return _selectDeliveryHoldDetail; }
            set { _selectDeliveryHoldDetail = value; }
        }


        private decimal _deliveryLots;
        /// <summary>
        /// 输入的手数
        /// </summary>
        public decimal DeliveryLots
        {
            // The getter reports the entered quantity, which starts at the selected order's full
            // lot count, or 0 when nothing is selected.
            get {
                return _deliveryLots; 
            }
            set
            {
                Set(() => DeliveryLots, ref _deliveryLots, value); 
            }
        }

        #endregion
        /// <summary>
        /// Starting in add mode also sets the add tooltip through the AddressStatus setter.
        /// </summary>
        public DeliveryDeclareViewModel()
        {
            AddressStatus = true;
            _deliveryService = SimpleIoc.Default.GetInstance<IDeliveryService>();
            _goodsService = SimpleIoc.Default.GetInstance<IGoodsService>();
            // In standard mode the goods are filtered and the first one selected synchronously; in
            // the other mode the same filter runs on a background task that also refreshes prices
            // and loads the declaration limits.
            if (IsUseStanD)
            {
                if (UserManager.HoldGoodses != null && UserManager.HoldGoodses.Count > 0)
                {
                    foreach (QuoteGoods item in UserManager.HoldGoodses)
                    {
                        // A goods qualifies only when it has parameters and its DeliveryType flags
                        // include TransferDelivery; the None check is implied by the flag test but
                        // kept explicit.
                        if (item != null && item.GoodsParameters != null && item.GoodsParameters.DeliveryType != DeliveryType.None && (item.GoodsParameters.DeliveryType & DeliveryType.TransferDelivery) == DeliveryType.TransferDelivery)
                        {
                            QuoteGoodsList.Add(item);
                        }
                    }

                    // Addresses are requested whenever the holdings list is non-empty, even if no
                    // goods qualified.
                    DeliveryAddrQuery();
                    if (QuoteGoodsList.Count > 0)
                    {
                        QuoteGoods = QuoteGoodsList[0];
                    }
                }
            }
            else
            { // 标准合约商品不要缓存 每次都需要重新查询
                // The second delegate only clears IsBusy; the work itself is GoodsFilter.
                Task.Factory.TryStartNew(() => GoodsFilter(), () =>
                {
                    IsBusy = false;
                });
            }
        }
        /// <summary>
        /// 招商平台品种过滤
        /// </summary>
        private void GoodsFilter()
        {
            foreach (QuoteGoods item in UserManager.HoldGoodses)
            {
                if (item != null && item.GoodsParameters != null && item.GoodsParameters.DeliveryType != DeliveryType.None && (item.GoodsParameters.DeliveryType & DeliveryType.TransferDelivery) == DeliveryType.TransferDelivery)
                {
                    QuoteGoodsList.Add(item);
                }
            }
            // Prices are refreshed before the first goods is selected, so BindDeliveryInfo can
            // copy QuoteGoods.DeliveryPrice into DeliveryPrice.
            _goodsService.UpdateDeliveryPrice(QuoteGoodsList, UserManager.CurrentTradeAccount);
            DeliveryAddrQuery();
            if (QuoteGoodsList.Count > 0)
            {
                QuoteGoods = QuoteGoodsList[0];
                _deliveryConfigs = _deliveryService.QueryDeliveryConfig(UserManager.CurrentTradeAccount);//只在交收界面 查请求一次行情 设置品种的申报限制 
            }
        }
        #region Command
        /// <summary>
        /// 选择交收地址变化控制RadioButton是否选中
        /// </summary>
        public RelayCommand<System.Collections.IList> SelectionChangeCommand
        {
            get
            {
                // The argument is the grid's selected items; only the first one becomes the
                // address used for the declaration.
                return new RelayCommand<System.Collections.IList>((System.Collections.IList dg_address) =>
                {
                    if (dg_address != null && dg_address.Count > 0)
                    {
                        SelectAddress = dg_address[0] as DeliveryAddress;
                        SelectAddress.IsSelected = true;
                    }
                });
            }
        }

        /// <summary>
        /// 更新地址命令
        /// </summary>
        public RelayCommand AddressUpdateCommand
        {
            get
            {
                // Switches to update mode and fills the form with a field-by-field copy of the
                // selected address, so edits do not touch the listed item until they are saved.
                return new RelayCommand(() =>
                {
                    if (SelectAddress != null)
                    {
                        AddressStatus = false;
                        CurrentAddress = new DeliveryAddress()
                        {
                            AddrType = SelectAddress.AddrType,
                            FixedPhone = SelectAddress.FixedPhone,
                            IsSelected = SelectAddress.IsSelected,
                            MobileNumber = SelectAddress.MobileNumber,
                            ReceiptAddress = SelectAddress.ReceiptAddress,
                            ReceiptPerson = SelectAddress.ReceiptPerson,
                            ZipCode = SelectAddress.ZipCode
                        };
                    }
                });
            }
        }

        /// <summary>
        /// 删除地址命令
        /// </summary>
        public RelayCommand AddressDeleteCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // The user is asked first; when nothing is selected, a Yes answer does
                    // nothing.
                    if (MessageBoxHelper.ShowQuestion(Zalrilia_Resource.Delivery_IsOrNotDele,Zalrilia_Resource.Delivery_RecriveAddrTips ) == MessageBoxResult.Yes)
                    {
                        if (SelectAddress != null)
                        {
                            IsBusy = true;
                            BusyContent = Zalrilia_Resource.Delivery_SubmitingDeleInfo_Waiting;
                            Task.Factory.TryStartNew(() => SetDeleteDeliveryAddr(), () =>
                            {
                                IsBusy = false;
                            });                            
                        }
                    }                  
                });
            }
        }

        private void SetDeleteDeliveryAddr()
        {
            // Addresses are identified to the service by their AddrType slot, not by a separate
            // key.
            int result = _deliveryService.DeleteDeliveryAddr(SelectAddress.AddrType, UserManager.CurrentTradeAccount);
            // The service call runs off the UI thread, so the bound state is changed through the
            // dispatcher; a result of 0 means success.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                // On success the form returns to add mode with an empty buffer and the list is
                // queried again, which reselects the first remaining address.
                if (result == 0)
                {
                    SelectAddress = null;
                    CurrentAddress = new DeliveryAddress();
                    AddressStatus = true;
                    DeliveryAddrQuery();
                }
                else
                {
                    ErrorManager.ShowReturnError(result,Zalrilia_Resource.Delivery_ErrorTips);
                }
            }));
        }

        /// <summary>
        /// 保存交收地址
        /// </summary>
        public RelayCommand AddressSaveCommand
        {
            get
            {
                // Validation shows its own message and stops here on failure, so no busy indicator
                // is shown for invalid input.
                return new RelayCommand(() =>
                {
                    if (AddressValidate())
                    {
                        IsBusy = true;
                        BusyContent = Zalrilia_Resource.Delivery_SubmitingSaveInfo_Waiting;
                        Task.Factory.TryStartNew(() => SetFirstOrDefault(), () =>
                        {
                            IsBusy = false;
                        });                       
                    }
                });
            }
        }

        private void SetFirstOrDefault()
        {
            int result = -1;
            // In add mode a free AddrType slot from 0 to 2 is picked before the service call,
            // while update mode keeps the slot copied from the selected address.
            if (AddressStatus)
            {
                // The lowest unused slot wins: with addresses of types 0 and 2 present, the new
                // one gets 1; AddressValidate already rejects adding when three addresses exist.
                if (DeliveryAddressList == null || DeliveryAddressList.Count == 0)
                {
                    CurrentAddress.AddrType = 0;
                }
                else if (DeliveryAddressList.FirstOrDefault(m => m.AddrType == 0) == null)
                {
                    CurrentAddress.AddrType = 0;
                }
                else if (DeliveryAddressList.FirstOrDefault(m => m.AddrType == 1) == null)
                {
                    CurrentAddress.AddrType = 1;
                }
                else if (DeliveryAddressList.FirstOrDefault(m => m.AddrType == 2) == null)
                {
                    CurrentAddress.AddrType = 2;
                }
                result = _deliveryService.AddDeliveryAddr(CurrentAddress, UserManager.CurrentTradeAccount);
            }
            else
            {
                result = _deliveryService.ModifyDeliveryAddr(CurrentAddress, UserManager.CurrentTradeAccount);
            }
            // Whatever the result, the form goes back to add mode with an empty buffer; the list
            // is requeried only on success.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                AddressStatus = true;
                CurrentAddress = new DeliveryAddress();
                if (result == 0)
                {
                    DeliveryAddrQuery();
                }
                else
                {
                    ErrorManager.ShowReturnError(result,Zalrilia_Resource.Delivery_ErrorTips);
                }
            }));
        }

        /// <summary>
        /// 取消命令
        /// </summary>
        public RelayCommand AddressCancelCommand
        {
            get
            {
                // Discards the edit buffer and returns to add mode without contacting the service.
                return new RelayCommand(() =>
                {
                    AddressStatus = true;
                    CurrentAddress = new DeliveryAddress();
                });
            }
        }
        /// <summary>
        /// 保存报单信息
        /// </summary>
        public RelayCommand<DeliveryDeclareView> SaveCommand
        {
            get
            {
                return new RelayCommand<DeliveryDeclareView>((win_DeliveryDeclareView) =>
                {
                    // DeliveryValidate also fills SelectDeliveryHoldDetail, which every step below
                    // reads.
                    if (DeliveryValidate())
                    {
                        //计算申报价格   
                        decimal lots = 0;
                        decimal sum = 0;
                        DeclareConfirmView confirmWin = new DeclareConfirmView();
                        confirmWin.txt_Name.Text = QuoteGoods.Name;
                        confirmWin.txt_DeliveryPrice.Text = DeliveryPrice.ToString();
                        // Total lots is the sum of HoldQty over all selected details; for details
                        // of 3 and 2 lots it is 5.
                        lots = SelectDeliveryHoldDetail.Take(SelectDeliveryHoldDetail.Count).Sum(p => p.HoldQty);

                        confirmWin.txt_Lot.Text = lots.ToString();

                        if (IsUseStanD)
                        {                           
                            // Fixed settlement delivery values all lots at the previous settlement
                            // price; otherwise each position is valued at its own holding price.
                            if(QuoteGoods.GoodsParameters.DeliverPriceType == DeliverPriceType.Reckon)//固定结算价交收
                            {
                                // Example: LastSettlement 100, 5 lots, AgreeUnit 10,
                                // DeliverPreRatio 0.2 gives 100 × 5 × 10 × 0.2 = 1000.
                                sum = QuoteGoods.LastSettlement * lots * QuoteGoods.GoodsParameters.AgreeUnit * QuoteGoods.GoodsParameters.DeliverPreRatio;
                            }else
                            {//尺度持平价交收
                                foreach (EntrustDeliveryHoldDetail item in SelectDeliveryHoldDetail)
                                {
                                    // Example: 2 lots held at 100 and 3 at 110 with AgreeUnit 10
                                    // and ratio 0.2 give 400 + 660 = 1060.
                                    sum += item.HoldPrice * item.HoldQty * QuoteGoods.GoodsParameters.AgreeUnit * QuoteGoods.GoodsParameters.DeliverPreRatio;
                                }
                            }
                            sum = Math.Round(sum, 2, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            // This mode uses the single price shown on the screen for every lot.
                            sum = DeliveryPrice * lots * QuoteGoods.GoodsParameters.AgreeUnit * QuoteGoods.GoodsParameters.DeliverPreRatio;
                        }
                        // Amounts are shown rounded to 2 decimals, midpoints away from zero, so
                        // 12.345 displays as 12.35.
                        confirmWin.txt_DeclarePrice.Text =Math.Round(sum,2,MidpointRounding.AwayFromZero).ToString();
                        // The confirmation window gets its own view model built from the chosen
                        // address.
                        confirmWin.DataContext = new DeclareConfirmViewModel(SelectAddress);
                        confirmWin.Owner = win_DeliveryDeclareView;
                        // Only an explicit confirmation submits; closing or cancelling the dialog
                        // returns null or false and nothing is sent.
                        if (confirmWin.ShowDialog() == true)
                        {
                            IsBusy = true;

                            BusyContent = Zalrilia_Resource.Delivery_SubmitingDeliveryInfo_wait;
                            Task.Factory.TryStartNew(() => SetSaveCommand(sum), () =>
                            {
                                IsBusy = false;
                            });                            
                        }
                    }
                });
            }
        }

        private void SetSaveCommand(decimal sum)
        {
            // A declaration is sent as a buy entrust order for the selected goods under the
            // current trade account.
            EntrustOrder order = new EntrustOrder() { TradeCode = UserManager.CurrentTradeAccount.TradeCode, GoodsCode = QuoteGoods.GoodsCode, AccountType = UserManager.CurrentTradeAccount.AccountType, BuyOrSell = Direction.Buy };
            // The address is referred to by its AddrType slot, and the hold detail is the list
            // built by DeliveryValidate, passed as the same instance.
            EntrustDeliveryDetail deliveryDetail = new EntrustDeliveryDetail()
            {
                DeliveryCharge = 0,
                DeliveryAmount = sum,
                DeliveryPrice = DeliveryPrice,
                AddrID = SelectAddress.AddrType,
                HoldDetail = SelectDeliveryHoldDetail
            };
            // Runs on the background task; a return of 0 means accepted, any other value is shown
            // as an error code.
            int result = _deliveryService.EntrustOrder(order, deliveryDetail, UserManager.CurrentTradeAccount);

            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (result == 0)
                {
                    // On success the declaration is logged, confirmed to the user, and the
                    // positions are rebound with data requested from the service.
                    LogManager.WriteDeliveryApplyLog(deliveryDetail, QuoteGoods.GoodsCode);
                    MessageBoxHelper.ShowSuccess(Zalrilia_Resource.Delivery_ApplyInfoSubmit,Zalrilia_Resource.Delivery_DeliveryApplyTips);
                    BindDeliveryInfo(true);
                    //执行订单数据刷新 ，避免同一仓位 暂挂单 可以报
                    Task.Factory.TryStartNew(() =>
                    {
                        // This notifies the account lists (OrderNoticeEvent) so that they refresh order data and the
                        // same position cannot be declared twice while pending.
                        Messenger.Default.Send(UserManager.CurrentTradeAccount.LoginCode, MessengerTokens.OrderNoticeEvent);
                    });
                }
                else
                {
                    ErrorManager.ShowReturnError(result,Zalrilia_Resource.Delivery_ErrorTips);
                }
            }));
        }
        /// <summary>
        /// 取消报单
        /// </summary>
        public RelayCommand<DeliveryDeclareView> CancelCommand
        {
            get
            {
                return new RelayCommand<DeliveryDeclareView>(win_DeliveryDeclareView =>
                {
                    // The view is passed as the command parameter so the command can close it
                    // directly.
                    win_DeliveryDeclareView.Close();
                });
            }
        }
        /// <summary>
        /// 多选交收单
        /// </summary>
        public RelayCommand CheckBoxCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Re-derives DeliveryPrice after a checkbox change.
                    SelectOpenOrder();
                });
            }
        }
        public RelayCommand<OpenOrder> SelectionOpenOrderChangeCommand
        {
            get
            {
                return new RelayCommand<OpenOrder>(openOrder =>
                {
                    // Clicking a row toggles its checkbox, then the price is recomputed the same
                    // way as for a checkbox click.
                    openOrder.IsCheckBox = !openOrder.IsCheckBox;
                    SelectOpenOrder();
                });
            }
        }
        #endregion
        #region private medthod
        /// <summary>
        /// 交收地址校验规则
        /// </summary> 
        private bool AddressValidate()
        {
            // A value of only spaces counts as empty for each required field.
            if (String.IsNullOrEmpty(CurrentAddress.ReceiptPerson) || String.IsNullOrEmpty(CurrentAddress.ReceiptPerson.Trim()))
            {
                MessageBoxHelper.ShowInfo( Zalrilia_Resource.Delivery_InputReceiver,Zalrilia_Resource.Delivery_Tips);
                return false;
            }
            if (String.IsNullOrEmpty(CurrentAddress.ReceiptAddress) || String.IsNullOrEmpty(CurrentAddress.ReceiptAddress.Trim()))
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_InputReceiveAddr ,Zalrilia_Resource.Delivery_Tips);
                return false;
            }
            if (String.IsNullOrEmpty(CurrentAddress.MobileNumber) || String.IsNullOrEmpty(CurrentAddress.MobileNumber.Trim()))
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_InputPhoneNum,Zalrilia_Resource.Delivery_Tips);
                return false;
            }
            // The mobile number must end in nine digits after one of the prefixes listed in the
            // pattern.
            if (!Regex.IsMatch(CurrentAddress.MobileNumber, "^(13|14|15|16|17|18|19|)\\d{9}$"))
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_InputGoodPhoneNumber, Zalrilia_Resource.Delivery_Tips);
                return false;
            }
            // The limit of three addresses applies only to adding; updating an existing one is
            // always allowed past this check.
            if (AddressStatus)
            {
                int result = 3;
                if (DeliveryAddressList != null && DeliveryAddressList.Count >= result)
                {
                    MessageBoxHelper.ShowInfo(string.Format(Zalrilia_Resource.Delivery_OnlyAddRecriveAddr,result), Zalrilia_Resource.Delivery_Tips);
                    return false;
                }
            }
            // Lengths are measured in bytes of the default system encoding, so the limit depends
            // on the characters used; text in a double-byte code page reaches 50 bytes with 25
            // characters.
            if(System.Text.Encoding.Default.GetBytes(CurrentAddress.ReceiptPerson).Length > 50)
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_ReceiverLengthOuter,Zalrilia_Resource.Delivery_Tips);
                return false;
            }
            if (System.Text.Encoding.Default.GetBytes(CurrentAddress.ReceiptAddress).Length > 300)
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_ReceiverAddrLenOuter, Zalrilia_Resource.Delivery_Tips);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 交收报单规则
        /// </summary>
        private bool DeliveryValidate()
        {
            // A receiving address is required in both modes.
            if (SelectAddress == null)
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_ChooseReceiverAddr,Zalrilia_Resource.Delivery_Tips);
                return false;
            }
            // Details from an earlier attempt are dropped first, so a rejected attempt leaves the
            // list empty or partly filled.
            SelectDeliveryHoldDetail.Clear();
            if (IsUseStanD)
            {
                foreach (OpenOrder item in DeliveryOrderList)
                {
                    if (item.IsCheckBox)
                    {
                        // Each checked position is declared with its full lot count; decimal.Parse
                        // throws if a displayed price is not a plain number.
                        SelectDeliveryHoldDetail.Add( new EntrustDeliveryHoldDetail()
                        {
                            HolderID = item.OrderNumber,
                            HoldQty = item.Lot,
                            OpenPrice = decimal.Parse(item.DisplayOpenPrice),
                            HoldPrice = decimal.Parse(item.DisplayHoldingPrice),
                            UsedMargain = item.UsedMargin
                        });
                    }
                }
                if (SelectDeliveryHoldDetail.Count <= 0)
                {
                    MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_ChooseDeliveryApplyGoods,Zalrilia_Resource.Delivery_Tips);
                    return false;
                }
            } else
            {
                // The non-standard mode declares one position, with a lot count typed by the user.
                if (SelectItem == null)
                {
                    MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_InputGoodPhoneNumber,Zalrilia_Resource.Delivery_Tips);
                    return false;
                }
                // The entered quantity may not exceed the held lot count.
                if (SelectItem.Lot < DeliveryLots)
                {
                    MessageBoxHelper.ShowInfo(Zalrilia_Resource.DeliveryDeclareViewModel_SettleQuantityShouldLessHoldQuantity,Zalrilia_Resource.Delivery_Tips);
                    return false;
                }
                // A null config list means GoodsFilter never loaded the limits, for example when
                // no goods qualified.
                if (_deliveryConfigs == null)
                {
                    MessageBoxHelper.ShowInfo(Zalrilia_Resource.DeliveryDeclareViewModel_QueryConfigWrong,Zalrilia_Resource.Delivery_Tips);
                    return false;
                }
                DeliveryConfig config = _deliveryConfigs.FirstOrDefault(item => item.GoodsCode == SelectItem.GoodsCode);
                if (config == null)
                {
                    MessageBoxHelper.ShowInfo(Zalrilia_Resource.DeliveryDeclareViewModel_QuerySettleParameterWrong,Zalrilia_Resource.Delivery_Tips);
                    return false;
                }
                // Example: with MinDeliveryNum 10 and ChangeUnit 5, 15 lots pass both checks, 8
                // fails this one and 12 fails the multiple test below.
                if (DeliveryLots < (decimal)config.MinDeliveryNum)
                {
                    MessageBoxHelper.ShowInfo(string.Format(Zalrilia_Resource.DeliveryDeclareViewModel_SettleQuantityShouldBiggerThanMinUnit,config.MinDeliveryNum),Zalrilia_Resource.Delivery_Tips);
                    return false;
                }
                // ChangeUnit is checked for zero before the modulo below, which would otherwise
                // throw a divide-by-zero exception.
                if (config.ChangeUnit == 0)
                {
                    MessageBoxHelper.ShowInfo(Zalrilia_Resource.DeliveryDeclareViewModel_WrongChangeUnit,Zalrilia_Resource.Delivery_Tips);
                    return false;
                }
                if (DeliveryLots % (decimal)config.ChangeUnit != 0)
                {
                    MessageBoxHelper.ShowInfo(Zalrilia_Resource.DeliveryDeclareViewModel_InputWrongSettleQuantity,Zalrilia_Resource.Delivery_Tips);
                    return false;
                }

                // Unlike the standard mode, the detail carries the entered lot count and the
                // position's settlement member.
                SelectDeliveryHoldDetail.Add(new EntrustDeliveryHoldDetail()
                {
                    HolderID = SelectItem.OrderNumber,
                    HoldQty = DeliveryLots,
                    OpenPrice = decimal.Parse(SelectItem.DisplayOpenPrice),
                    HoldPrice = decimal.Parse(SelectItem.DisplayHoldingPrice),
                    UsedMargain = SelectItem.UsedMargin,
                    SpecMenAccount = SelectItem.SettlementMember
                });
            }
            return true;
        }
        // 查询交收地址
        private void DeliveryAddrQuery()
        {
            // The busy flag is cleared by the second delegate; the list itself arrives later
            // through the dispatcher.
            IsBusy = true;
            BusyContent = Zalrilia_Resource.Delivery_QueryingReceiveAddr_Wait;
            Task.Factory.TryStartNew(() => SetTryStartNew(),
            () =>
            {
                IsBusy = false;
            });
        }

        private void SetTryStartNew()
        {
            ObservableCollection<DeliveryAddress> rseult =  _deliveryService.QueryDeliveryAddr(UserManager.CurrentTradeAccount);
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                // Assigning through the property selects the first address of the new list.
                DeliveryAddressList = rseult;
            }));
        }
        /// <summary>
        /// 绑定交收信息
        /// </summary>
        private void BindDeliveryInfo(bool getFromService =false)
        {
            // The existing collection is emptied in place first, so in standard mode the grid
            // keeps the same collection instance.
            if (DeliveryOrderList != null && DeliveryOrderList.Count > 0)
            {
                DeliveryOrderList.Clear();
            }
            if (IsUseStanD)
            {//标准合约
                if (QuoteGoods != null)
                {
                    ObservableCollection<OpenOrder> orders = UserManager.GetOpenOrders(UserManager.CurrentTradeAccount,getFromService);
                    foreach (var item in orders)
                    {
                        // Only undelivered buy positions of the selected goods are offered, each
                        // shown unchecked.
                        if (item.GoodsCode == QuoteGoods.GoodsCode && item.HoldStatus == HoldStatus.NODELIVERY && item.OpenDirection == Direction.Buy)
                        {
                            item.IsCheckBox = false;
                            DeliveryOrderList.Add(item);
                        }
                    }
                    // A fixed settlement price is known in advance; for balance price delivery it
                    // starts at 0 and is set by SelectOpenOrder as positions are checked.
                    if (QuoteGoods.GoodsParameters.DeliverPriceType == DeliverPriceType.Reckon)
                    {
                        DeliveryPrice = QuoteGoods.LastSettlement;//设置固定价格=昨结算
                    }
                    else
                    {//尺度持平价交收
                        DeliveryPrice = 0;
                    }
                }
            }
            else
            {
                // The price is reset before the goods is examined, so it remains 0 when there are
                // no orders or the goods is dropped.
                DeliveryPrice = 0;
                if (QuoteGoods != null)
                {
                    ObservableCollection<OpenOrder> orders = UserManager.GetOpenOrders(UserManager.CurrentTradeAccount, getFromService);
                    // With no open orders at all, the goods list is cleared so that no goods row
                    // and no quantity box stay bound.
                    if(orders.Count <= 0 )
                    {
                        QuoteGoodsList = null;//清空商品 datagrid没有选中行-> 交收数量 文本框 没有绑定->交收数量不显示
                    }
                    else
                    {
                        // A goods no longer in the holdings is removed and the first remaining
                        // goods is selected, which runs this method again for that goods.
                        if (!UserManager.HoldGoodses.Contains(QuoteGoods))
                        {
                            if (QuoteGoodsList.Remove(QuoteGoods))
                            {
                                // Set treats the same reference as unchanged, so passing through
                                // null makes the binding see a new list.
                                List<QuoteGoods> qgList = QuoteGoodsList;//(publish) 第一次行情没到 成功订阅行情不刷新 解决 拷贝集合 释放资源 重新开辟内存
                                QuoteGoodsList = null;
                                QuoteGoodsList = qgList;
                                if (QuoteGoodsList.Count > 0)
                                {
                                    QuoteGoods = QuoteGoodsList[0];
                                }
                            }
                        }
                        else
                        {
                            // This mode builds a new collection and replaces DeliveryOrderList
                            // instead of filling the old one.
                            ObservableCollection<OpenOrder> osCollection = new ObservableCollection<OpenOrder>();
                            foreach (var item in orders)
                            {
                                if (item.GoodsCode == QuoteGoods.GoodsCode && item.HoldStatus == HoldStatus.NODELIVERY && item.OpenDirection == Direction.Buy)
                                {
                                    item.IsCheckBox = false;
                                    osCollection.Add(item);
                                }
                            }
                            DeliveryOrderList = osCollection;
                            DeliveryPrice = QuoteGoods.DeliveryPrice;
                        }
                    }
                }
            }
        }
        private void SelectOpenOrder()
        {//只有尺度持平交收情况才考虑多选
            // Only balance price delivery derives the price from the checked positions; for fixed
            // settlement delivery the price set by BindDeliveryInfo stays.
            if (QuoteGoods.GoodsParameters.DeliverPriceType == DeliverPriceType.StandardBalancePrice)
            {
                decimal sum1=0,sum2=0;
                foreach (OpenOrder item in DeliveryOrderList)
                {
                    if (item.IsCheckBox)
                    {
                        // sum1 accumulates lots times holding price and sum2 the lots, giving a
                        // lot-weighted average.
                        sum1 += item.Lot * item.HoldingPrice; 
                        sum2 += item.Lot;
                    }
                }
                // Nothing checked leaves both sums at 0 and the price at 0 instead of dividing by
                // zero.
                if (IsUseStanD)
                {
                    if (sum1 == 0 && sum2 == 0)
                    {
                        DeliveryPrice = 0;
                    }else
                    {
                        // Example: 2 lots at 100 and 3 at 110 give 530 / 5 = 106, rounded to the
                        // goods' HqExchFigures decimals.
                        DeliveryPrice = Math.Round(sum1 / sum2, QuoteGoods.GoodsParameters.HqExchFigures); 
                    }
                }else
                {
                    // The non-standard mode ignores the checked positions and uses the goods' own
                    // delivery price.
                    DeliveryPrice = QuoteGoods.DeliveryPrice;
                }
            }
        }
        #endregion

    }
}
