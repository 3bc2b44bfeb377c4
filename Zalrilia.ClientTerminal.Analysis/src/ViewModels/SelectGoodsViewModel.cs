/*
 * A goods-picker dialog: on construction it loads the exchange list and the goods of the first
 * exchange returned. FilterCommand reloads the goods for the exchange the user picks, OKCommand
 * closes the dialog with true only when the view's list box has a selection, and CancelCommand
 * closes it with false. Each command property builds a new RelayCommand on every get.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.ClientTerminal.Analysis.Views;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.WPF.Controls.Windows;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Zalrilia.ClientTerminal.BLL.Utilities;

namespace Zalrilia.ClientTerminal.Analysis.ViewModels
{
    /// <summary>
    /// 选择商品视图
    /// </summary>
    public class SelectGoodsViewModel : ViewModelBase
    {
        private Dictionary<int, string> _exchanges;
        private ObservableCollection<QuoteGoods> _goodsList;
        private IGoodsService _goodsService;
        private QuoteGoods _selectGoods;

        public SelectGoodsViewModel()
        {
            // The goods service is resolved from SimpleIoc, so it must be registered before the
            // dialog opens.
            _goodsService = SimpleIoc.Default.GetInstance<IGoodsService>();
            ExchangeList = _goodsService.GetExchanges();

            // With no exchanges, GoodsList stays null until FilterCommand runs.
            if (ExchangeList != null && ExchangeList.Any())
            {
                // Takes the first entry the dictionary enumerates; its key is the exchange id used
                // to load the initial goods.
                KeyValuePair<int, string> exchanageId = ExchangeList.FirstOrDefault();
                int exchangeKey = exchanageId.Key;

                GoodsList = _goodsService.GetGoodsInfoListByExchangeId(exchangeKey);
            }
        }

        /// <summary>
        /// 交易所列表
        /// </summary>
        public Dictionary<int, string> ExchangeList
        {
            get { return _exchanges; }
            set { Set(() => ExchangeList, ref _exchanges, value); }
        }

        /// <summary>
        /// 商品列表
        /// </summary>
        public ObservableCollection<QuoteGoods> GoodsList
        {
            get { return _goodsList; }
            set { Set(() => GoodsList, ref _goodsList, value); }
        }

        public QuoteGoods SelectGoods
        {
            get { return _selectGoods; }
            set { Set(() => SelectGoods, ref _selectGoods, value); }
        }

        public RelayCommand<Views.SelectGoodsView> CancelCommand
        {
            get
            {
                return new RelayCommand<Views.SelectGoodsView>(
                (view) =>
                {
                    // Setting DialogResult closes the dialog shown modally and reports false to
                    // the caller.
                    view.DialogResult = false;
                });
            }
        }

        public RelayCommand<KeyValuePair<int, string>> FilterCommand
        {
            get
            {
                return new RelayCommand<KeyValuePair<int, string>>(
                (pair) =>
                {
 
                    // Replaces the whole collection, raising a change notification; SelectGoods is
                    // left as it was.
                    GoodsList = _goodsService.GetGoodsInfoListByExchangeId(pair.Key);
                });
            }
        }

        public RelayCommand<Views.SelectGoodsView> OKCommand
        {
            get
            {
                return new RelayCommand<Views.SelectGoodsView>(
                view =>
                {
                    // The check reads the list box's index, not SelectGoods; an index below zero
                    // means nothing is selected, so the prompt is shown and the dialog stays open.
                    if (view.GoodsListBox.SelectedIndex < 0)
                    {
                        MessageBoxHelper.ShowInfo(CommonStrings.SelectGoodsPrompt, CommonStrings.InformationPrompt, false);
                    }
                    else
                    {
                        view.DialogResult = true;
                    }
                });
            }
        }
    }
}
