/*
 * Lists the placing batches for the current trade account and lets the user apply for the selected
 * one. The constructor and SelectCommand run QueryMethod on a background task through TryStartNew.
 * ApplyCommand opens the application dialog modally, then reruns QueryMethod on the calling thread
 * once the dialog closes. Each query replaces PlacingGoodsList as a whole, so the bound list
 * refreshes through Set's change notification.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.ClientTerminal.Data.Model.Sale;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Sale.Views;
using Zalrilia.PC.Common.Extensions;

namespace Zalrilia.ClientTerminal.Sale.ViewModels
{
    /// <summary>
    /// 配售查询：the placing batches open to the account; the selected one is applied for in the
    /// placing dialog.
    /// </summary>
    public class QueryPlacingViewModel : ViewModelBase
    {
        private readonly ICommonService _commonService;
        private ObservableCollection<PlacingGoods> _placingGoodsList;
        private PlacingGoods _currentPlacingGoods;

        public QueryPlacingViewModel()
        {
            // The service is resolved before the first query starts, because QueryMethod uses it.
            _commonService = SimpleIoc.Default.GetInstance<ICommonService>();
            Task.Factory.TryStartNew(QueryMethod);
        }

        /// <summary>
        /// 配售批次
        /// </summary>
        public ObservableCollection<PlacingGoods> PlacingGoodsList
        {
            get { return _placingGoodsList; }
            set { Set(() => PlacingGoodsList, ref _placingGoodsList, value); }
        }

        /// <summary>
        /// 当前选择的配售批次
        /// </summary>
        public PlacingGoods CurrentPlacingGoods
        {
            get { return _currentPlacingGoods; }
            set { Set(() => CurrentPlacingGoods, ref _currentPlacingGoods, value); }
        }

        /// <summary>
        /// 查询
        /// </summary>
        public RelayCommand SelectCommand
        {
            get { return new RelayCommand(() => Task.Factory.TryStartNew(QueryMethod)); }
        }

        /// <summary>
        /// 配售申购
        /// </summary>
        public RelayCommand ApplyCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // The command does nothing when no batch is selected or the selected batch is
                    // not flagged IsApply.
                    if (CurrentPlacingGoods == null || !CurrentPlacingGoods.IsApply)
                    {
                        return;
                    }
                    var placingApplyBuyView = new PlacingApplyBuyView(CurrentPlacingGoods)
                    {
                        Owner = Application.Current.MainWindow,
                        WindowStartupLocation = WindowStartupLocation.CenterOwner,
                        ShowInTaskbar = false
                    };
                    placingApplyBuyView.ShowDialog();
                    // The list reloads after the dialog closes, whatever its outcome, so it shows
                    // the state after any application.
                    QueryMethod();
                });
            }
        }

        private void QueryMethod()
        {
            // The QuerySpoGoods query takes a single parameter: the login code of the current
            // trade account.
            var param = new List<ParamInfo>()
            {
                new ParamInfo(){Key="logincode",Value= UserManager.CurrentTradeAccount.LoginCode},
            };
            PlacingGoodsList = _commonService.QueryCommon<PlacingGoods>(UserManager.CurrentTradeAccount, "QuerySpoGoods", param).ToObservableCollection();
        }
    }
}
