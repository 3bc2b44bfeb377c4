/*
 * Backs a read-only view of the purchase records for one transfer contract. The constructor copies
 * display fields of the given contract into plain string properties. It then queries the financing
 * contracts tied to that transfer contract on a background task and makes the first one the
 * current record. The class has no commands.
 */
using System;
using GalaSoft.MvvmLight;
using System.Linq.Expressions;
using Zalrilia.ClientTerminal.IBLL;
using GalaSoft.MvvmLight.Ioc;
using System.Threading.Tasks;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Data.Model.FinancingAndInvestment;
using System.Collections.ObjectModel;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.PC.Common.Extensions;

namespace Zalrilia.ClientTerminal.FinancingAndInvestment.ViewModels
{
    public class TransferOutContractBuyRecordsViewModel : ViewModelBase
    {
        #region 服务
        /// <summary>
        /// 融资相关的服务
        /// </summary>
        private IFinancingAndInvestmentService _financingAndInvestmentService = null;
        #endregion

        #region 私有变量
        /// <summary>
        /// 界面忙状态属性
        /// </summary>
        private bool _isBusy;
        /// <summary>
        /// 买入记录数据源
        /// </summary>
        private ObservableCollection<MyInvestmentContract> _buyRecordsSource;
        /// <summary>
        /// 买入记录
        /// </summary>
        private MyInvestmentContract _currentBuyRecord;
        #endregion

        #region 属性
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
                // True while the record query runs; it is cleared at the end of that same
                // delegate.
                Set(() => this.IsBusy, ref _isBusy, value);
            }
        }

        /// <summary>
        /// 买入记录数据源属性
        /// </summary>
        public ObservableCollection<MyInvestmentContract> BuyRecordsSource
        {
            get
            {
                return _buyRecordsSource;
            }
            set
            {
                // Replaced as a whole by the query result, so bindings get one property change
                // rather than per-item collection events.
                Set(() => this.BuyRecordsSource, ref _buyRecordsSource, value);
            }
        }

        /// <summary>
        /// 当前的买入记录属性
        /// </summary>
        public MyInvestmentContract CurrentBuyRecord
        {
            get
            {
                return _currentBuyRecord;
            }
            set
            {
                // Set to the first record returned; it stays null when the query returns none.
                Set(() => this.CurrentBuyRecord, ref _currentBuyRecord, value);
            }
        }

        /// <summary>
        /// 合同转让查询实体属性
        /// </summary>
        private TranferContract _currenTranferContract = new TranferContract();
        /// <summary>
        /// 合同转让查询实体属性
        /// </summary>
        public TranferContract CurrenTranferContract
        {
            get
            {
                return _currenTranferContract;
            }
            set
            {
                // Starts as an empty instance rather than null, so bindings to its members have an
                // object to read.
                Set(() => this.CurrenTranferContract, ref _currenTranferContract, value);
            }
        }
     
        //以下属性在XAML中绑定使用
        /// <summary>
        /// 转让合同编号
        /// </summary>
        public string TransferContractID { get; set; }

        /// <summary>
        /// 合同编号
        /// </summary>
        public string ContractID { get; set; }

        /// <summary>
        /// 成交价
        /// </summary>
        public string TransferPrice { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public string TransferStartDate { get; set; }

        /// <summary>
        /// 份数
        /// </summary>
        public string TransferQTY { get; set; }

        /// <summary>
        /// 转让的状态
        /// </summary>
        public string TransferStatusString { get; set; }
        #endregion

        #region 构造
        /// <summary>
        /// 系统出可调用的构造函数
        /// </summary>
        public TransferOutContractBuyRecordsViewModel(TranferContract tranferContract)
        {
            //服务
            _financingAndInvestmentService = SimpleIoc.Default.GetInstance<IFinancingAndInvestmentService>();

            //XAML绑定
            TransferContractID = tranferContract.TransferContractID.ToString();
            // These auto-properties raise no change notification, so only the values present when
            // a binding first reads them are shown; that is why they are filled here in the
            // constructor.
            ContractID = tranferContract.ContractID.ToString();
            // Numeric values are turned into text with ToString in the current culture, while
            // TransferStatusString and TransferStartDate are copied as they are.
            TransferPrice = tranferContract.TransferPrice.ToString();
            TransferQTY = tranferContract.TransferQTY.ToString();
            TransferStatusString = tranferContract.TransferStatusString;
            TransferStartDate = tranferContract.TransferStartDate;

            // TransferContractID is passed through Convert.ToInt32, so it must convert to an int.
            Task.Factory.TryStartNew(() =>
            {
                IsBusy = true;
                //买入记录Table合同查询
                BuyRecordsSource = _financingAndInvestmentService.QueryFinancingContract(
                     UserManager.CurrentTradeAccount,
                        0, 0,
                        Convert.ToInt32(tranferContract.TransferContractID), 0,
                        true);
                // A null or empty result leaves CurrentBuyRecord unchanged.
                if (BuyRecordsSource != null && BuyRecordsSource.Count > 0)
                {
                    CurrentBuyRecord = BuyRecordsSource[0];
                }
                // TryStartNew gets a single delegate here, so the busy flag is cleared inside the
                // task itself.
                IsBusy = false;
            });
        }
        #endregion
    }
}
