/*
 * Drives the goods pickup appointment window. It loads the trader's warehouse receipts and saved
 * addresses on a background task, then lets the user pick a goods class, a warehouse, a quantity
 * and a self-pickup or postal address. It submits a PickGoodsApply after a confirmation dialog.
 * Service calls mostly run on worker tasks started through ThreadExtensions.TryStartNew, while
 * list updates are usually marshalled back through the application dispatcher, with IsBusy toggled
 * around them. Each step depends on the one before: choosing the receive type rebuilds the goods
 * list, choosing a goods class fills the warehouse list, and selecting a warehouse sets the
 * maximum and default quantity.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.ClientTerminal.Common.Data;
using Zalrilia.ClientTerminal.Common.Data.Enums;
using Zalrilia.ClientTerminal.Common.Data.Helper;
using Zalrilia.ClientTerminal.Common.Data.Models;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Delivery;
using Zalrilia.ClientTerminal.DeliveryData.Models;
using Zalrilia.ClientTerminal.DeliveryData.Enums;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Cache;
using Zalrilia.ClientTerminal.Infrastructure.Helpers;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.NewDelivery.Views;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.PC.Common.Extensions;
using Zalrilia.WPF.Controls.Windows;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Zalrilia.ClientTerminal.NewDelivery.ViewModels
{
    public class DeliveryGoodsBespeakViewModel : ViewModelBase
    {
        #region 字段
        /// <summary>
        /// Defaults to the moment the view model is created; ValidatePicking rejects self-pickup
        /// times more than one hour before the current time.
        /// </summary>
        private DateTime _pickGoodsTime = DateTime.Now;
        private decimal _deliveryLots;
        private decimal AfterChangeQuant = 0;
        private decimal Prechangevolume = 0;
        /// <summary>
        /// Set from the cached quote goods parameters in OtherOperation and used by ValidatePicking
        /// as the divisor for AgreeUnit quantities; it keeps its previous value when no parameters
        /// are found.
        /// </summary>
        private decimal _agreeUnit;
        private string _agreeUnitStr;
        /// <summary>
        /// Upper bound for DeliveryLots, computed in the SelectWarehouse setter from the bill count
        /// of the chosen goods class in the chosen warehouse.
        /// </summary>
        private decimal _maxDeliveryLots;
        private bool _addressIsCanDelete;
        private ReceiveMode _receiveMode;
        private ReceiveType _receiveType;
        private ObservableCollection<Address> _selfAddresses;
        /// <summary>
        /// Delivery configurations of the current goods class, refreshed each time OtherOperation
        /// runs with a non-empty goods list.
        /// </summary>
        private List<DeliveryConfig> _deliveryConfigs;

        private WarehouseModel _selectWarehouse;
        private List<WarehouseModel> _warehouseModels;
        private bool _isPostVisible;
        private bool _isAgreeUnitVisible;
        private DeliveryGoodsClass _curdeliveryGoods;
        private DeliveryGoodsClass _curdeliveryGoodsTemp;
        private List<DeliveryGoodsClass> _deliveryGoodses;
        /// <summary>
        /// Warehouse receipts loaded once in the constructor; their goods class codes decide which
        /// goods classes are offered, and their warehouse codes decide which warehouses are offered
        /// for each class.
        /// </summary>
        private ObservableCollection<WarehouseReceiptManagementModel> _applyDetails;
        private Address _postAddress;
        private Address _pickingAddress;
        private Address _currentAddress;
        private bool _isBusy;
        /// <summary>
        /// Both services are resolved from SimpleIoc in the constructor and used for every query
        /// and update in this view model.
        /// </summary>
        private IDeliveryManageService _deliveryManageService;
        private IDeliveryService _deliveryService;
        /// <summary>
        /// Warehouse list per goods class object, filled on first selection by OtherOperation and
        /// only ever added to, so a class's warehouses are built from the service at most once for
        /// this view model's lifetime.
        /// </summary>
        private readonly Dictionary<DeliveryGoodsClass, List<WarehouseModel>> Warehouses = new Dictionary<DeliveryGoodsClass, List<WarehouseModel>>();
        public AccountEntry _currentAccount;
        #endregion

        #region 属性

        /// <summary>
        /// 提货日期
        /// </summary>
        public DateTime PickGoodsTime
        {
            get
            {
                return this._pickGoodsTime;
            }
            set
            {
                base.Set(() => this.PickGoodsTime, ref this._pickGoodsTime, value);
            }
        }

        /// <summary>
        /// 提货手数
        /// </summary>
        public decimal DeliveryLots
        {
            get
            {
                return this._deliveryLots;
            }
            set
            {
                base.Set(() => this.DeliveryLots, ref this._deliveryLots, value);
            }
        }

        /// <summary>
        /// 约定单位
        /// </summary>
        public decimal AgreeUnit
        {
            get
            {
                return this._agreeUnit;
            }
            set
            {
                base.Set(() => this.AgreeUnit, ref this._agreeUnit, value);
            }
        }

        /// <summary>
        /// Display label for the agree unit, written only by OtherOperation.
        /// </summary>
        public string AgreeUnitStr
        {
            get
            {
                return this._agreeUnitStr;
            }
            set
            {
                base.Set(() => this.AgreeUnitStr, ref this._agreeUnitStr, value);
            }
        }

        /// <summary>
        /// 最大提货手数
        /// </summary>
        public decimal MaxDeliveryLots
        {
            get
            {
                return this._maxDeliveryLots;
            }
            set
            {
                base.Set(() => this.MaxDeliveryLots, ref this._maxDeliveryLots, value);
            }
        }

        public bool AddressIsCanDelete
        {
            get
            {
                return this._addressIsCanDelete;
            }
            set
            {
                base.Set(() => this.AddressIsCanDelete, ref this._addressIsCanDelete, value);
            }
        }

        /// <summary>
        /// 提货方式
        /// </summary>
        public ReceiveMode ReceiveMode
        {
            get
            {
                return this._receiveMode;
            }
            set
            {
                base.Set(() => this.ReceiveMode, ref this._receiveMode, value);
                // Post shows the logistics fields and, through IsPostVisible, hides the
                // self-pickup ones.
                this.IsPostVisible = value == ReceiveMode.Post;
                // The saved address list is reloaded for the new mode on a worker task; the task
                // reads _receiveMode, which Set has already updated, and assigns SelfAddresses
                // from that worker thread.
                ThreadExtensions.TryStartNew(Task.Factory, () =>
                {
                    IsBusy = true;
                    this.SelfAddresses = _deliveryManageService.QueryAddresses((int)this._receiveMode).ToObservableCollection();
                    IsBusy = false;
                });
                // Any half-edited address is discarded and the form leaves edit mode, so the next
                // save adds rather than modifies.
                this.CurrentAddress = new Address();
                this.IsModifyAddress = false;
            }
        }

        /// <summary>
        /// 提货类型
        /// </summary>
        public ReceiveType ReceiveType
        {
            get
            {
                return this._receiveType;
            }
            set
            {
                base.Set(() => this.ReceiveType, ref this._receiveType, value);
                // This only toggles visibility; the goods list is rebuilt by the
                // ReceiveTypeSelectionChanged command, not by this setter.
                this.IsAgreeUnitVisible = value == ReceiveType.AgreeUnit;
            }
        }

        /// <summary>
        /// 自提地址
        /// </summary>
        public ObservableCollection<Address> SelfAddresses
        {
            get
            {
                return this._selfAddresses;
            }
            set
            {
                base.Set(() => this.SelfAddresses, ref this._selfAddresses, value);
            }
        }

        /// <summary>
        /// A new dictionary is built on every read, pairing each of the two modes with its
        /// description text from EnumHelper.
        /// </summary>
        public Dictionary<ReceiveMode, string> DicReceiveMode
        {
            get
            {
                var dictionary = new Dictionary<ReceiveMode, string>
                {
                    {ReceiveMode.Post,EnumHelper.Discription(ReceiveMode.Post)},
                    {ReceiveMode.Take_Self,EnumHelper.Discription(ReceiveMode.Take_Self)}

                };
                return dictionary;
            }
        }

        /// <summary>
        /// Built fresh on each read like DicReceiveMode, with one entry for each of the two receive
        /// types.
        /// </summary>
        public Dictionary<ReceiveType, string> DicReceiveType
        {
            get
            {
                var dictionary = new Dictionary<ReceiveType, string>
                {
                    {ReceiveType.CommonReceive,EnumHelper.Discription(ReceiveType.CommonReceive)},
                    {ReceiveType.AgreeUnit,EnumHelper.Discription(ReceiveType.AgreeUnit)}

                };
                return dictionary;
            }
        }

        /// <summary>
        /// 提货仓库
        /// </summary>
        public WarehouseModel SelectWarehouse
        {
            get
            {
                return this._selectWarehouse;
            }
            set
            {
                base.Set(() => this.SelectWarehouse, ref this._selectWarehouse, value);
                // Nothing is computed until both a goods class and a warehouse are present;
                // setting null leaves MaxDeliveryLots and DeliveryLots unchanged.
                if (this._curdeliveryGoods != null && this._selectWarehouse != null)
                {
                    //获取产品配置
                    var deliveryconfig = _deliveryManageService.QueryDeliveryConfig("", this._curdeliveryGoods.GoodsClassCode);
                    // Only the first delivery config of the goods class is used.
                    if (deliveryconfig != null && deliveryconfig.Any() && deliveryconfig.FirstOrDefault() != null)
                    {
                        string goodCode = deliveryconfig.FirstOrDefault().GoodsCode;
                        QuoteGoods quoteGoods = CacheManager.CacheGoodsBaseInfos.Find((QuoteGoods k) => k.GoodsCode == goodCode);
                        // The bid pattern comes from the cached quote goods for the config's goods
                        // code, falling back to the config's own GoodsPattern when that goods is
                        // not in the cache.
                        int bidPattern = quoteGoods == null ? deliveryconfig.FirstOrDefault().GoodsPattern : quoteGoods.BidPattern;
                        // The bill count is queried for this goods class in the selected
                        // warehouse, and only its first row is used.
                        var goodsBillCounts = this._deliveryManageService.QueryGoodsBillCount(this._curdeliveryGoods.GoodsClassCode, int.MinValue, this._selectWarehouse.WarehouseCode);
                        if (goodsBillCounts != null && goodsBillCounts.Count > 0)
                        {
                            // For non-bid goods the maximum is the unfrozen weight, e.g. Weight
                            // 100 and FreezeWeight 30 give 70; for bid pattern 1 it is the frozen
                            // weight less the full-bid pickup freeze, e.g. 30 and 10 give 20.
                            var goodsBillCount = goodsBillCounts.FirstOrDefault();
                            //竞价类品种冻结数量包含行权现货冻结量和全额竞价未完成提货数量
                            if (bidPattern == 1)
                            {
                                MaxDeliveryLots = Convert.ToDecimal(goodsBillCount.FreezeWeight - goodsBillCount.fullbidtakefreeze);
                            }
                            else
                                MaxDeliveryLots = Convert.ToDecimal(goodsBillCount.Weight - goodsBillCount.FreezeWeight);
                        }
                    }
                    // The quantity defaults to the maximum; if no config or bill count row was
                    // found, MaxDeliveryLots keeps its earlier value and the quantity is still
                    // reset to it.
                    this.DeliveryLots = MaxDeliveryLots;
                }
            }
        }

        public List<WarehouseModel> WarehouseModels
        {
            get
            {
                return this._warehouseModels;
            }
            set
            {
                base.Set(() => this.WarehouseModels, ref this._warehouseModels, value);
            }
        }

        /// <summary>
        /// Offers only the Id card type, built fresh on each read.
        /// </summary>
        public Dictionary<CardType, string> CardTypeDic
        {
            get
            {
                var dictionary = new Dictionary<CardType, string>
                {
                    {CardType.Id,EnumHelper.Discription(CardType.Id)},

                };
                return dictionary;
            }
        }

        /// <summary>
        /// 是否显示物流配送信息
        /// </summary>
        public bool IsPostVisible
        {
            get
      {
          return this._isPostVisible;
            }
            set
            {
                base.Set(() => this.IsPostVisible, ref this._isPostVisible, value);
                // IsSelfVisible is computed from _isPostVisible, so its change must be raised here
                // for bindings to update.
                RaisePropertyChanged(() => this.IsSelfVisible);
            }
        }

        public bool IsAgreeUnitVisible
        {
            get
            {
                return this._isAgreeUnitVisible;
            }
            set
            {
                base.Set(() => this.IsAgreeUnitVisible, ref this._isAgreeUnitVisible, value);
            }
        }

        public bool IsSelfVisible
        {
            get
            {
                return !this._isPostVisible;
            }
        }

        /// <summary>
        /// Setting this only stores the value; the agree unit and warehouse list are loaded by
        /// OtherOperation through DeliveryGoodsesSelectionChanged.
        /// </summary>
        public DeliveryGoodsClass CurDeliveryGoods
        {
            get
            {
                return this._curdeliveryGoods;
            }
            set
            {
                base.Set(() => this.CurDeliveryGoods, ref this._curdeliveryGoods, value);
            }
        }

        public DeliveryGoodsClass CurDeliveryGoodsTemp
        {
            get
            {
                return this._curdeliveryGoodsTemp;
            }
            set
            {
                base.Set(() => this.CurDeliveryGoodsTemp, ref this._curdeliveryGoodsTemp, value);
            }
        }
        /// <summary>
        /// 提货品目
        /// </summary>
        public List<DeliveryGoodsClass> DeliveryGoodses
        {
            get
            {
                return this._deliveryGoodses;
            }
            set
            {
                base.Set(() => this.DeliveryGoodses, ref this._deliveryGoodses, value);
            }
        }

        /// <summary>
        /// 物流地址
        /// </summary>
        public Address PostAddress
        {
            get
            {
                return this._postAddress;
            }
            set
            {
                base.Set(() => this.PostAddress, ref this._postAddress, value);
            }
        }

        /// <summary>
        /// 自提地址
        /// </summary>
        public Address PickingAddress
        {
            get
            {
                return this._pickingAddress;
            }
            set
            {
                base.Set(() => this.PickingAddress, ref this._pickingAddress, value);
            }
        }

        /// <summary>
        /// Plain auto-property without change notification; true makes SaveAddressCommand call
        /// ModifyAddress instead of AddAddress.
        /// </summary>
        public bool IsModifyAddress { get; set; }

        public Address CurrentAddress
        {
            get
            {
                return this._currentAddress;
            }
            set
            {
                base.Set(() => this.CurrentAddress, ref this._currentAddress, value);
            }
        }

        /// <summary>
        /// Set from worker tasks as well as the UI thread around service calls.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return this._isBusy;
            }
            set
            {
                base.Set(() => this.IsBusy, ref this._isBusy, value);
            }
        }

        /// <summary>
        /// Filled once in the constructor; its AccountCode becomes the trade code of the pickup
        /// request.
        /// </summary>
        public AccountEntry CurrentAccount
        {
            get { return this._currentAccount; }
            set { this.Set(() => this.CurrentAccount, ref this._currentAccount, value); }
        }

        #endregion

        #region 命令

        public RelayCommand<Address> AddressUpdateCommand
        {
            get
            {
                // A new command instance is built on every read.
                return new RelayCommand<Address>(address =>
                {
                    // Fields are copied into the existing CurrentAddress object rather than
                    // replacing it, so the edit form keeps its bound instance; Number is copied so
                    // a later modify targets the same saved record.
                    this.CurrentAddress.CardNumber = address.CardNumber;
                    this.CurrentAddress.ReceiptPerson = address.ReceiptPerson;
                    this.CurrentAddress.MobileNumber = address.MobileNumber;
                    this.CurrentAddress.Number = address.Number;
                    this.CurrentAddress.CardType = address.CardType;
                    this.CurrentAddress.AddrType = address.AddrType;
                    this.CurrentAddress.FixedPhone = address.FixedPhone;
                    this.CurrentAddress.ReceiptAddress = address.ReceiptAddress;
                    this.CurrentAddress.CardType = address.CardType;
                    this.CurrentAddress.ZipCode = address.ZipCode;
                    // Switches SaveAddressCommand to the modify path.
                    this.IsModifyAddress = true;
                });
            }
        }

        private RelayCommand _receiveTypeSelectionChanged;
        public RelayCommand ReceiveTypeSelectionChanged
        {
            get
            {
                // Created once and cached in the backing field.
                return this._receiveTypeSelectionChanged ?? (this._receiveTypeSelectionChanged = new RelayCommand(() =>
                {
                    // AgreeUnit lists only goods classes tied to bid-pattern goods; the other type
                    // lists every class found in the receipts.
                    if (this.ReceiveType == ReceiveType.AgreeUnit)
                    {
                        ThreadExtensions.TryStartNew(Task.Factory, () =>
                        {
                            IsBusy = true;
                            this.QueryBidGoodsArgues();
                            // IsBusy clears as soon as the query returns, while the list
                            // assignment it queued on the dispatcher may still be pending.
                            IsBusy = false;
                        });
                    }
                    else
                    {
                        ThreadExtensions.TryStartNew(Task.Factory, () =>
                        {
                            IsBusy = true;
                            this.QueryCommonGoods();
                            IsBusy = false;
                        });
                    }
                }));
            }
        }

        private RelayCommand _deliveryGoodsesSelectionChanged;
        public RelayCommand DeliveryGoodsesSelectionChanged
        {
            get
            {
                return this._deliveryGoodsesSelectionChanged ?? (this._deliveryGoodsesSelectionChanged = new RelayCommand(() =>
                {
                    ThreadExtensions.TryStartNew(Task.Factory, () =>
                    {
                        IsBusy = true;
                        // OtherOperation only queues its work on the dispatcher, so the busy flag
                        // here spans just the queueing, and the service calls it makes run later
                        // on the UI thread.
                        this.OtherOperation();
                        IsBusy = false;
                    });
                }));
            }
        }

        public RelayCommand<Address> AddressDeleteCommand
        {
            get
            {
                return new RelayCommand<Address>(address =>
                {
                    // Addresses flagged as in use are refused with a message before any service
                    // call.
                    if (!address.IsCanDelete)
                    {
                        MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_AddrSuccessIsUsed, Zalrilia_Resource.Delivery_UpdateTips);
                        return;
                    }
                    // IsBusy is raised before the task starts and reset by the second delegate
                    // handed to TryStartNew.
                    IsBusy = true;
                    ThreadExtensions.TryStartNew(Task.Factory, () =>
                    {
                        // A result of 0 means success; any other value is passed to ErrorManager
                        // as an error code.
                        int serviceResult = _deliveryManageService.DeleteAddress(address);
                        Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(delegate
                        {
                            if (serviceResult == 0)
                            {
                                // On success the address is removed from the local list instead of
                                // reloading the list from the service.
                                this.SelfAddresses.Remove(address);
                                MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_DeleAddrSuccess, Zalrilia_Resource.Delivery_UpdateTips);
                            }
                            else
                            {
                                ErrorManager.ShowReturnError(serviceResult, Zalrilia_Resource.Delivery_ErrorTips);
                            }
                        }));
                    }, delegate
                    {
                        IsBusy = false;
                    });
                });
            }
        }

        public RelayCommand SaveAddressCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                  
                    // Nothing happens when validation fails; AddressValidate has already shown its
                    // message.
                    if (this.CurrentAddress != null && this.AddressValidate())
                    {
                        IsBusy = true;
                        ThreadExtensions.TryStartNew(Task.Factory, () =>
                        {
                            // The address is stamped with the current receive mode so it is saved
                            // into that mode's list.
                            this.CurrentAddress.TakeDeliveryType = (int)this.ReceiveMode;
                            if (IsModifyAddress)
                            {
                                int oldMum = this.CurrentAddress.Number;
                                int serviceResult = _deliveryManageService.ModifyAddress(this.CurrentAddress);
                                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(delegate
                                {
                                    if (serviceResult == 0)
                                    {
                                        SelfAddresses.FirstOrDefault(item => item.Number == oldMum);
                                        // After a successful modify, the list for the current mode
                                        // is reloaded from the service inside the dispatcher
                                        // callback, on the UI thread, and the form is cleared and
                                        // leaves edit mode.
                                        this.SelfAddresses = _deliveryManageService.QueryAddresses((int)_receiveMode).ToObservableCollection();
                                        this.CurrentAddress = new Address();
                                        MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_ModifyAddrSuccess, Zalrilia_Resource.Delivery_UpdateTips);
                                        this.IsModifyAddress = false;
                                    }
                                    else
                                    {
                                        ErrorManager.ShowReturnError(serviceResult, Zalrilia_Resource.Delivery_ErrorTips);
                                    }
                                }));
                            }
                            else
                            {
                                int serviceResult = _deliveryManageService.AddAddress(this.CurrentAddress);
                                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(delegate
                                {
                                    if (serviceResult == 0)
                                    {
                                        if (this.SelfAddresses == null)
                                        {
                                            this.SelfAddresses = new ObservableCollection<Address>();
                                        }
                                        // After an add, the list is likewise reloaded from the
                                        // service rather than appended, so it shows what the
                                        // service stored.
                                        this.SelfAddresses = _deliveryManageService.QueryAddresses((int)_receiveMode).ToObservableCollection();
                                        this.CurrentAddress = new Address();
                                        MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_NewIncreaAddrSuccess, Zalrilia_Resource.Delivery_UpdateTips);
                                    }
                                    else
                                    {
                                        ErrorManager.ShowReturnError(serviceResult, Zalrilia_Resource.Delivery_ErrorTips);
                                    }
                                }));
                            }
                        }, delegate
                        {
                            IsBusy = false;
                        });
                    }
                });
            }
        }

        public RelayCommand CancelAddressCommand
        {
            get
            {
                // Only leaves edit mode; the fields already copied into CurrentAddress stay as
                // they are.
                return new RelayCommand(()=>{
                
                    this.IsModifyAddress = false;
                });
            }
        }

        public RelayCommand<DeliveryGoodsBespeak> CancelCommand
        {
            get
            {
                return new RelayCommand<DeliveryGoodsBespeak>((DeliveryGoodsBespeak view) =>
                {
                    // Closing without setting DialogResult makes a ShowDialog caller receive
                    // false.
                    view.Close();
                });
            }
        }

        public RelayCommand<DeliveryGoodsBespeak> CommitCommand
        {
            get
            {
                return new RelayCommand<DeliveryGoodsBespeak>((DeliveryGoodsBespeak view) =>
                {
                    // ValidatePicking shows its own message for the first failing check.
                    if (!this.ValidatePicking())
                    {
                        return;
                    }
                    // The request carries the postal address when IsPostVisible is true and the
                    // pickup address otherwise, so only one of the two is sent.
                    PickGoodsApply pickingApply = new PickGoodsApply
                    {
                        DeliveryQty = this.DeliveryLots,
                        GoodsClassCode = this.CurDeliveryGoods.GoodsClassCode,
                        GoodsClassName = this.CurDeliveryGoods.GoodsClassName,
                        PickDateTime = this.PickGoodsTime,
                        ReceiveMode = this.ReceiveMode,
                        ReceiveType = this.ReceiveType,
                        TradeCode = this.CurrentAccount.AccountCode,
                        TraderAddress = this.IsPostVisible ? this.PostAddress : this.PickingAddress,
                        WarehouseCode = this.SelectWarehouse.WarehouseCode,
                        WarehouseName = this.SelectWarehouse.WarehouseName
                    };
                    // The confirmation window shows the request as its DataContext; ShowDialog
                    // returns bool?, so only an explicit true submits.
                    if (new DeliveryGoodsConfirm
                    {
                        DataContext = pickingApply
                    }.ShowDialog() == true)
                    {
                        IsBusy = true;
                        ThreadExtensions.TryStartNew(Task.Factory, () =>
                        {
                            int result = _deliveryManageService.PickingGoodsOrder(pickingApply);
                            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(delegate
                            {
                                if (result == 0)
                                {
                                    MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_TakeGoodsPointmentSuccess, Zalrilia_Resource.Delivery_Tips);
                                    // Setting DialogResult on a window opened with ShowDialog
                                    // closes it and reports true to its opener; on failure the
                                    // window stays open for another try.
                                    view.DialogResult = true;
                                }
                                else
                                {
                                    ErrorManager.ShowReturnError(result, Zalrilia_Resource.Delivery_ErrorTips);
                                }
                            }));
                        }, delegate
                        {
                            IsBusy = false;
                        });
                    }
                });
            }
        }

        #endregion

        #region Constructor
        public DeliveryGoodsBespeakViewModel()
        {
            // Services come from the default SimpleIoc container, which must have them registered
            // before this window is created.
            _deliveryManageService = SimpleIoc.Default.GetInstance<IDeliveryManageService>();
            _deliveryService = SimpleIoc.Default.GetInstance<IDeliveryService>();
            this.CurrentAddress = new Address();

            // The account is fetched synchronously on the constructing thread.
            this.CurrentAccount = _deliveryManageService.GetAccountEntry();
            // The backing fields are written directly so the ReceiveMode and ReceiveType setters,
            // with their address reload and visibility changes, do not run; IsPostVisible and
            // IsAgreeUnitVisible stay false, matching self pickup and common receive.
            this._receiveMode = ReceiveMode.Take_Self;
            this._receiveType = ReceiveType.CommonReceive;
            IsBusy = true;
            ThreadExtensions.TryStartNew(Task.Factory, () =>
            {
                // Receipts are loaded on a worker task; the goods list is built only when at least
                // one receipt exists, so with none DeliveryGoodses stays unset.
                this._applyDetails = _deliveryManageService.getWarehouseReceiptManagement("");
                if (this._applyDetails != null && this._applyDetails.Any())
                {
                    this.QueryCommonGoods();
                }
                // Saved addresses are loaded for self pickup whether or not any receipts exist.
                this.SelfAddresses = _deliveryManageService.QueryAddresses((int)_receiveMode).ToObservableCollection();
            },  ()=>
            {
                IsBusy = false;
            });
        }
        #endregion
        #region 功能函数
        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, each showing its own message.
        /// </summary>
        private bool ValidatePicking()
        {
            if (CurDeliveryGoods == null)
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_ChooseTakeGoods, Zalrilia_Resource.Delivery_Tips);
                return false;
            }
            // The quantity must lie above 0 and at most MaxDeliveryLots: with a maximum of 70,
            // both 0 and 71 are rejected and 70 passes.
            if (DeliveryLots <= 0 || DeliveryLots > MaxDeliveryLots)
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_TakeGoodsNumGreatZreo_LessThanNumPosi, Zalrilia_Resource.Delivery_Tips);
                return false;
            }
            // In AgreeUnit mode the quantity must be a whole multiple of the agreed unit. Example:
            // a unit of 2.5 accepts 10 but rejects 11. An AgreeUnit of 0 is rejected with the same
            // message.
            if (ReceiveType == ReceiveType.AgreeUnit && (AgreeUnit == 0 || DeliveryLots % AgreeUnit != 0))
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.NewDelivery_DeliveryGoodsBespeakViewModel_ReceiveType_OnlyInt, Zalrilia_Resource.Delivery_Tips);
                return false;
            }
            if (SelectWarehouse == null)
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_ChooseTakeGoodsLib, Zalrilia_Resource.Delivery_Tips);
                return false;
            }
            // Which address is required follows IsPostVisible, mirroring the address CommitCommand
            // sends.
            if (IsPostVisible && PostAddress == null)
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_ChooseReceiverAddr, Zalrilia_Resource.Delivery_Tips);
                return false;
            }
            if (!IsPostVisible && PickingAddress == null)
            {
                MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_ChooseTakerGoodsInfo, Zalrilia_Resource.Delivery_Tips);
                return false;
            }
            if (!IsPostVisible)
            {
                // Self-pickup times may be up to one hour in the past: at 10:00, 09:30 passes and
                // 08:59 is rejected. Postal requests skip this check.
                if (PickGoodsTime < DateTime.Now.AddHours(-1))
                {
                    MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_ChooseTakerGoodsTimeGreatNow, Zalrilia_Resource.Delivery_Tips);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Validates CurrentAddress against the rules of the current receive mode and stops at the
        /// first failure with a message. Whitespace-only text counts as empty because each required
        /// field is also checked after Trim.
        /// </summary>
        private bool AddressValidate()
        {
            if (IsPostVisible)
            {
                if (string.IsNullOrEmpty(CurrentAddress.ReceiptPerson) || string.IsNullOrEmpty(CurrentAddress.ReceiptPerson.Trim()))
                {
                    MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_InputReceiver, Zalrilia_Resource.Delivery_Tips);
                    return false;
                }
                if (string.IsNullOrEmpty(CurrentAddress.ReceiptAddress) || string.IsNullOrEmpty(CurrentAddress.ReceiptAddress.Trim()))
                {
                    MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_InputReceiveAddr, Zalrilia_Resource.Delivery_Tips);
                    return false;
                }
                if (string.IsNullOrEmpty(CurrentAddress.MobileNumber) || string.IsNullOrEmpty(CurrentAddress.MobileNumber.Trim()))
                {
                    MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_InputPhoneNum, Zalrilia_Resource.Delivery_Tips);
                    return false;
                }

                // The mobile format is checked only after the number is known to be non-blank; the
                // fixed phone is optional and is checked only when it has non-blank text.
                if (!ValidationHelper.IsMobile(CurrentAddress.MobileNumber))
                {
                    MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_InputGoodPhoneNumber, Zalrilia_Resource.Delivery_Tips);
                    return false;
                }

                if (CurrentAddress.FixedPhone != null && CurrentAddress.FixedPhone.Trim().Length > 0 && !ValidationHelper.IsTelephone(CurrentAddress.FixedPhone.Trim()))
                {
                    MessageBoxHelper.ShowInfo(Zalrilia_Resource.PleaseCheckFixedPhone, Zalrilia_Resource.Delivery_Tips);
                    return false;
                }
                // Length limits count bytes in Encoding.Default, not characters, so a character
                // that takes two bytes counts twice: 25 such characters already reach the 50-byte
                // limit for the receiver name.
                if (Encoding.Default.GetBytes(CurrentAddress.ReceiptPerson).Length > 50)
                {
                    MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_ReceiverLengthOuter, Zalrilia_Resource.Delivery_Tips);
                    return false;
                }
                // The receipt address allows up to 300 bytes, counted the same way.
                if (Encoding.Default.GetBytes(CurrentAddress.ReceiptAddress).Length > 300)
                {
                    MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_ReceiverAddrLenOuter, Zalrilia_Resource.Delivery_Tips);
                    return false;
                }
            }
            else
            {
                // Self pickup requires the taker's name, certificate number and mobile number, but
                // checks no byte lengths and no receipt address.
                if (string.IsNullOrEmpty(CurrentAddress.ReceiptPerson) || string.IsNullOrEmpty(CurrentAddress.ReceiptPerson.Trim()))
                {
                    MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_InputTaker, Zalrilia_Resource.Delivery_Tips);
                    return false;
                }
                if (string.IsNullOrEmpty(CurrentAddress.CardNumber) || string.IsNullOrEmpty(CurrentAddress.CardNumber.Trim()))
                {
                    MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_InputTakerCertificatesCode, Zalrilia_Resource.Delivery_Tips);
                    return false;
                }
                if (string.IsNullOrEmpty(CurrentAddress.MobileNumber) || string.IsNullOrEmpty(CurrentAddress.MobileNumber.Trim()))
                {
                    MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_InputPhoneNum, Zalrilia_Resource.Delivery_Tips);
                    return false;
                }

                if (CurrentAddress.FixedPhone != null && CurrentAddress.FixedPhone.Trim().Length > 0 && !ValidationHelper.IsTelephone(CurrentAddress.FixedPhone.Trim()))
                {
                    MessageBoxHelper.ShowInfo(Zalrilia_Resource.PleaseCheckFixedPhone, Zalrilia_Resource.Delivery_Tips);
                    return false;
                }

                if (!ValidationHelper.IsMobile(CurrentAddress.MobileNumber))
                {
                    MessageBoxHelper.ShowInfo(Zalrilia_Resource.Delivery_InputGoodPhoneNumber, Zalrilia_Resource.Delivery_Tips);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds the goods list for the AgreeUnit type: a receipt goods class is kept only if it
        /// equals the GoodsClassCode of the first delivery config of a cached goods with BidPattern
        /// 1.
        /// </summary>
        private void QueryBidGoodsArgues()
        {
            List<string> list = new List<string>();
            // These are the distinct class codes of all loaded receipts; a null receipt list
            // yields none.
            List<string> codeList = (from detail in this._applyDetails ?? new ObservableCollection<WarehouseReceiptManagementModel>()
                                     select detail.GoodsClassCode).Distinct().ToList<string>();
            List<string> goodscodes = (from x in CacheManager.CacheGoodsBaseInfos
                                       where x.BidPattern == 1
                                       select x.GoodsCode).ToList<string>();
            foreach (string goodCode in goodscodes)
            {
                // One service call is made per bid-pattern goods in the cache, each for the
                // current trade account.
                DeliveryConfig deliveryConfig = _deliveryService.QueryDeliveryConfig(UserManager.CurrentTradeAccount, goodCode).FirstOrDefault<DeliveryConfig>();
                if (deliveryConfig != null)
                {
                    string gcode = deliveryConfig.GoodsClassCode;
                    if (gcode != null)
                    {
                        foreach (string classCode in codeList)
                        {
                            if (gcode == classCode)
                            {
                                list.Add(classCode);
                            }
                        }
                    }
                }
            }
            List<DeliveryGoodsClass> goodses = new List<DeliveryGoodsClass>();
            // Codes are turned into goods class objects from the full class list; codes without a
            // matching class are dropped.
            ObservableCollection<DeliveryGoodsClass> deliveryGoodsClass = _deliveryManageService.getDeliveryGoodsClass("", "", false);
            foreach (string goodsCode in list)
            {
                DeliveryGoodsClass deliveryGoods = deliveryGoodsClass.FirstOrDefault((DeliveryGoodsClass dGoods) => dGoods.GoodsClassCode == goodsCode);
                if (deliveryGoods != null)
                {
                    goodses.Add(deliveryGoods);
                }
            }
            // Results are published on the UI thread, and the first class becomes current, or null
            // when none qualified.
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
            {
                this.DeliveryGoodses = goodses;
                this.CurDeliveryGoods = goodses.FirstOrDefault<DeliveryGoodsClass>();
            }));
        }

        /// <summary>
        /// Builds the goods list for common receive from every distinct goods class code in the
        /// receipts, resolved to class objects the same way as in QueryBidGoodsArgues.
        /// </summary>
        private void QueryCommonGoods()
        {
            List<string> list = (from detail in this._applyDetails ?? new ObservableCollection<WarehouseReceiptManagementModel>()
                                 select detail.GoodsClassCode).Distinct().ToList<string>();
            List<DeliveryGoodsClass> goodses = new List<DeliveryGoodsClass>();
            ObservableCollection<DeliveryGoodsClass> deliveryGoodsClass = _deliveryManageService.getDeliveryGoodsClass("", "", false);
            foreach (string goodsCode in list)
            {
                DeliveryGoodsClass deliveryGoods = deliveryGoodsClass.FirstOrDefault((DeliveryGoodsClass dGoods) => dGoods.GoodsClassCode == goodsCode);
                if (deliveryGoods != null)
                {
                    goodses.Add(deliveryGoods);
                }
            }
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
            {
                this.DeliveryGoodses = goodses;
                this.CurDeliveryGoods = goodses.FirstOrDefault<DeliveryGoodsClass>();
            }));
        }

        /// <summary>
        /// Refreshes the agree unit label and the warehouse list for the current goods class. All
        /// of it, service calls included, runs inside one dispatcher callback on the UI thread.
        /// </summary>
        private void OtherOperation()
        {
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(delegate
            {
                if (this.CurDeliveryGoods != null)
                {
                    if (this.DeliveryGoodses != null && this.DeliveryGoodses.Any<DeliveryGoodsClass>())
                    {
                        // Configs are queried for the current class, and the first config's goods
                        // code locates the cached quote goods that carries the agree unit.
                        this._deliveryConfigs = this._deliveryManageService.QueryDeliveryConfig("", this._curdeliveryGoods.GoodsClassCode);
                        if (this._deliveryConfigs != null && this._deliveryConfigs.Any())
                        {
                            QuoteGoods quoteGoods = CacheManager.CacheGoodsBaseInfos.Find((QuoteGoods k) => k.GoodsCode == this._deliveryConfigs.FirstOrDefault().GoodsCode);
                            if (quoteGoods != null&& quoteGoods.GoodsParameters!=null)
                            {
                                this.AgreeUnit = quoteGoods.GoodsParameters.AgreeUnit;
                            }
                            // F2 formats with two decimals, so an agree unit of 2.5 reads as 2.50;
                            // when no config exists the label is left as it was.
                            this.AgreeUnitStr = string.Format("提货单位 {0}", this.AgreeUnit.ToString("F2"));
                        }
                    }
                    else
                    {
                        // An empty goods list shows a unit of 0 in the label without changing
                        // AgreeUnit.
                        this.AgreeUnitStr = string.Format("提货单位 {0}", 0);
                    }
                    // The warehouses for a class are built once: the full warehouse list from the
                    // service is narrowed to the distinct warehouse codes of that class's
                    // receipts, and codes the service does not know are dropped.
                    if (!this.Warehouses.Keys.Contains(this.CurDeliveryGoods))
                    {
                        List<WarehouseModel> warehouseModels = this._deliveryManageService.QueryWarehouses();
                        List<string> list = (from detail in this._applyDetails
                                             where detail.GoodsClassCode == this.CurDeliveryGoods.GoodsClassCode
                                             select detail.WareHouseCode).Distinct<string>().ToList<string>();
                        List<WarehouseModel> list2 = new List<WarehouseModel>();
                        foreach (string goodsClassCode in list)
                        {
                            WarehouseModel warehouseModel = warehouseModels.FirstOrDefault((WarehouseModel ware) => ware.WarehouseCode == goodsClassCode);
                            if (warehouseModel != null)
                            {
                                list2.Add(warehouseModel);
                            }
                        }
                        this.Warehouses.Add(this.CurDeliveryGoods, list2);
                    }
                    // Choosing the first warehouse runs the SelectWarehouse setter, which computes
                    // MaxDeliveryLots and resets DeliveryLots; an empty list selects null and
                    // leaves both unchanged.
                    this.WarehouseModels = this.Warehouses[this.CurDeliveryGoods];
                    this.SelectWarehouse = ((this.WarehouseModels == null) ? null : this.WarehouseModels.FirstOrDefault<WarehouseModel>());
                }
            }));
        }
        #endregion
    }
}
