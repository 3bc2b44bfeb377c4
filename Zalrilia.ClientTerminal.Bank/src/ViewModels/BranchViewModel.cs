/*
 * Backs a reusable branch-picker window for one SigningBank. Choosing a province loads its cities
 * and picks the first, choosing a city loads that bank's branches in the city, and a search
 * filters the loaded branches by name. BranchList keeps the full loaded list, while BranchSource
 * is the shown and possibly filtered one. OK writes the picked branch into the SigningBank passed
 * in, and OK, Cancel and the close box only hide the window, so the owner can show the same
 * instance again and read SelectBranch afterwards.
 */
using Zalrilia.ClientTerminal.Bank.Views;
using Zalrilia.ClientTerminal.Data.Model.Bank;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Zalrilia.ClientTerminal.Bank.ViewModels
{
    /// <summary>
    /// 新分行窗口
    /// </summary>
    public class BranchViewModel : GalaSoft.MvvmLight.ViewModelBase
    {
        private IBankService _bankService;

        /// <summary>
        /// The same object the caller holds; OkCommand writes the chosen branch into it, and its Id
        /// picks which bank's branches are loaded.
        /// </summary>
        private SigningBank CurrentSigningBank;

        private string _searchText;
        public string SearchText
        {
            get { return _searchText; }
            set
            {
                Set(() => SearchText, ref _searchText, value);
            }
        }



        /// <summary>
        /// Pairs of province id (Key) and province name (Value). The setter raises no change
        /// notification, and the constructor fills it before the caller assigns DataContext.
        /// </summary>
        private List<KeyValuePair<string, string>> _provinceList;
        /// <summary>
        /// 所有的省份
        /// </summary>
        public List<KeyValuePair<string, string>> ProvinceList
        {
            get { return _provinceList; }
            set
            {
                _provinceList = value;
            }
        }

        private string _selectProvinceId;
        /// <summary>
        /// 选中的省份Id
        /// </summary>
        public string SelectProvinceId
        {
            get { return _selectProvinceId; }
            // Setting a province loads its cities and selects the first, which in turn loads that
            // city's branches; CityList must be non-empty, or indexing [0] throws. Example: a
            // province with cities A and B leaves SelectCityName at A and BranchList holding A's
            // branches.
            set
            {
                _selectProvinceId = value;
                CityList = _bankService.GetCitys(value, UserManager.CurrentTradeAccount);
                SelectCityName = CityList[0];
            }
        }

        private List<string> _cityList;
        /// <summary>
        /// 某省份下的所有城市
        /// </summary>
        public List<string> CityList
        {
            get { return _cityList; }
            set
            {
                Set(() => CityList, ref _cityList, value);
            }
        }

        private string _selectCityName;
        /// <summary>
        /// 选中的城市名称
        /// </summary>
        public string SelectCityName
        {
            get { return _selectCityName; }
            // Every assignment reloads the branches for the city, even when the name is unchanged.
            set
            {
                Set(() => SelectCityName, ref _selectCityName, value);
                _selectCityName = value;
                LoadBranchBanks();
            }
        }
        /// <summary>
        /// 分行列表源
        /// </summary>
        private List<Branchs> _branchList;

        /// <summary>
        /// The unfiltered branches from the last load; assigning it also resets the shown
        /// BranchSource to the full list, which drops any search filter.
        /// </summary>
        public List<Branchs> BranchList
        {
            get { return _branchList; }
            set
            {
                _branchList = value;
                BranchSource = value;

            }
        }

        private List<Branchs> _branchSource;

        public List<Branchs> BranchSource
        {
            get { return _branchSource; }
            set
            {
                Set(() => BranchSource, ref _branchSource, value);
            }
        }
        //选中的分行
        private Branchs _selectBranch = new Branchs();

        /// <summary>
        /// Starts as an empty Branchs rather than null, so the owner and ShowBranchBanks can read
        /// FullBankId and BankName before any row is picked.
        /// </summary>
        public Branchs SelectBranch
        {
            get { return _selectBranch; }
            set
            {
                _selectBranch = value;
            }
        }



        #region 构造函数 初始化处理

        /// <summary>
        /// A non-blank ProvinceName or CityName must exist in the loaded lists, since First throws
        /// otherwise. CityName also needs ProvinceName, because only the province setter fills
        /// CityList.
        /// </summary>
        public BranchViewModel(BranchView win_BranchView, SigningBank currentSigningBank, string ProvinceName, string CityName)
        {
            // Closing is turned into hiding, so the window object survives and the owner can show
            // it again.
            win_BranchView.Closing += win_BranchView_Closing;
            CurrentSigningBank = currentSigningBank;
            _bankService = GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.GetInstance<IBankService>();

            ProvinceList = _bankService.GetProvinces(UserManager.CurrentTradeAccount);
            if (!string.IsNullOrWhiteSpace(ProvinceName))
                SelectProvinceId = ProvinceList
                    .Where(x => x.Value == ProvinceName).First().Key;//选定省份
            if (!string.IsNullOrWhiteSpace(CityName))
                SelectCityName = CityList.Where(x => x == CityName).First();


        }
        #endregion



        #region 检索

        public GalaSoft.MvvmLight.Command.RelayCommand SearchCommand
        {
            get
            {
                return new GalaSoft.MvvmLight.Command.RelayCommand(() =>
                {
                    ShowBranchBanks();
                });
            }
        }


        #endregion

        #region 选择项改变
        public GalaSoft.MvvmLight.Command.RelayCommand<IList> SelectionChangeCommand
        {
            get
            {
                return new GalaSoft.MvvmLight.Command.RelayCommand<IList>(dg_Branch =>
                {
                    // Only the first selected row becomes SelectBranch and is flagged IsSelected;
                    // an empty selection keeps the previous SelectBranch.
                    if (dg_Branch != null && dg_Branch.Count > 0)
                    {
                        SelectBranch = dg_Branch[0] as Branchs;
                        SelectBranch.IsSelected = true;
                    }
                });
            }
        }
        #endregion

        #region 加载已签约银行可选的分行
        /// <summary>
        /// The owner also calls this when reopening the window for a signing bank that has no
        /// BranchId yet.
        /// </summary>
        public void LoadBranchBanks()
        {
            // The branches of the signing bank in the chosen city; the setter also shows them.
            BranchList = _bankService.GetBranchBanks(CurrentSigningBank.Id, SelectCityName, UserManager.CurrentTradeAccount);
        }
        #endregion

        #region  每次搜索分行 要选中上次签约的分行
        private void ShowBranchBanks()
        {
            // Any exception is swallowed, for example the one thrown when BranchList is still null
            // because no city was chosen.
            try
            {
                if (string.IsNullOrEmpty(SearchText))
                {
                    BranchSource = BranchList;
                }
                else
                {
                    // Keeps the rows whose BankName contains the trimmed search text, matched
                    // case-sensitively: " East" keeps "East Road Branch" but not "east gate".
                    BranchSource = BranchList.Where(p => p.BankName.Contains(SearchText.Trim())).ToList();

                }
                // After filtering, the row matching the current SelectBranch's FullBankId is
                // flagged as selected again, if it is still shown.
                var branch = BranchSource.FirstOrDefault(c => c.FullBankId == SelectBranch.FullBankId);
                if(null!=branch)
                    branch.IsSelected = true;
            }
            catch (Exception ex)
            {

            }
        }

        #endregion

        #region 确定按钮命令
        public GalaSoft.MvvmLight.Command.RelayCommand<BranchView> OkCommand
        {
            get
            {
                return new GalaSoft.MvvmLight.Command.RelayCommand<BranchView>(win_BranchView =>
                {
                    // Writes into the SigningBank shared with the owner, then hides the window
                    // instead of closing it, so it is kept for reuse.
                    CurrentSigningBank.BranchId = SelectBranch.FullBankId;
                    CurrentSigningBank.BranchBankName = SelectBranch.BankName;//****给出分行名称
                    win_BranchView.Visibility = Visibility.Hidden;
                });
            }
        }

        #endregion
        #region 取消按钮命令
        public GalaSoft.MvvmLight.Command.RelayCommand<BranchView> CancelCommand
        {
            get
            {
                return new GalaSoft.MvvmLight.Command.RelayCommand<BranchView>(win_BranchView =>
                    {
                        // Hides without touching the SigningBank; SelectBranch keeps the row last
                        // picked, and the owner still reads it.
                        win_BranchView.Visibility = Visibility.Hidden;
                    });
            }
        }
        #endregion

        private void win_BranchView_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var view = sender as BranchView;
            view.Visibility = Visibility.Hidden;
            // Cancelling the close keeps the window object alive; hiding it looks to the user like
            // a normal close.
            e.Cancel = true;
        }
    }
}
