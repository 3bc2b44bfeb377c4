/*
 * Lets the user pick up to three goods from the exchange tree as focus goods, put them in order
 * and save them. On construction the tree comes from the registered goods service, and the current
 * picks are rebuilt from the stored focus goods list into SelectedItems. InCommand and OutCommand
 * add and remove leaf entries by Key. UpCommand and DownCommand reorder SelectedItems through the
 * list box that shows it. OKCommand writes the final order back through UserManager while closing
 * the dialog.
 */
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using System.Windows.Input;
using System.Collections.ObjectModel;
using Zalrilia.ClientTerminal.Data;
using GalaSoft.MvvmLight.Ioc;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.UI2014.Views;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using System.Windows.Controls;
using Zalrilia.WPF.Controls.Windows;
using Zalrilia.ClientTerminal.Resources;

namespace Zalrilia.ClientTerminal.UI2014.ViewModels
{
    public class FocusGoodsSelectViewModel : ViewModelBase
    {
        private ObservableCollection<TreeViewEntity> _exchangeList;

        private ObservableCollection<TreeViewEntity> _selectedItems;

        private TreeViewEntity _currentListViewItem;
        /// <summary>
        /// Upper limit on focus goods; InCommand refuses further additions once SelectedItems holds
        /// this many.
        /// </summary>
        private int _maxCount = 3;
        public FocusGoodsSelectViewModel()
        {
            InitializeData();
        }

        public ObservableCollection<TreeViewEntity> ExchangeList
        {
            get { return _exchangeList; }
            set { Set(() => ExchangeList, ref _exchangeList, value); }
        }

        public ObservableCollection<TreeViewEntity> SelectedItems
        {
            get { return _selectedItems; }
            set { Set(() => SelectedItems, ref _selectedItems, value); }
        }

        public TreeViewEntity CurrentListViewEntity
        {
            get { return _currentListViewItem; }
            set { Set(() => CurrentListViewEntity, ref _currentListViewItem, value); }
        }


        public RelayCommand<FocusGoodsSelectView> OKCommand
        {
            get
            {
                return new RelayCommand<FocusGoodsSelectView>(view =>
                {
                    // Setting DialogResult on a WPF dialog closes it; the save then receives a
                    // copy of the current items in display order, or null if there is no list.
                    view.DialogResult = true;
                    UserManager.SaveFocusGoodsList(SelectedItems == null ? null : SelectedItems.ToList());
                });
            }
        }

        public RelayCommand<FocusGoodsSelectView> CancelCommand
        {
            get
            {
                return new RelayCommand<FocusGoodsSelectView>(view =>
                {
                    view.DialogResult = false;
                });
            }
        }

        public RelayCommand<TreeViewEntity> InCommand
        {
            get 
            {
                return new RelayCommand<TreeViewEntity>(entity =>
                {                    
                    // Only leaf entries are accepted; a node with any children is ignored.
                    if (entity == null || (entity.Children != null && entity.Children.Any()))                    
                        return;
                    
                    // The limit check comes before the duplicate check, so with three items
                    // already chosen even re-adding one of them shows the limit message.
                    if (SelectedItems.Count == _maxCount)
                    {
                        MessageBoxHelper.ShowInfo(string.Format(Zalrilia_Resource.UI2014_CanOnlyAddCentainAmountFocusGoods, _maxCount.ToString(), _maxCount.ToString()), Zalrilia_Resource.UI2014_FoucusGoodsSettingTips);
                        return;
                    }
                    // Entries are matched by Key, not by reference, because items loaded in
                    // InitializeData are new objects that never equal the tree's own nodes.
                    var item = SelectedItems.FirstOrDefault(z => z.Key == entity.Key);
                    if (item == null)
                    {
                        SelectedItems.Add(entity);
                        CurrentListViewEntity = entity;
                    }
                });;
            }
        }

        public RelayCommand<TreeViewEntity> OutCommand
        {
            get
            {
                return new RelayCommand<TreeViewEntity>(entity =>
                {
                    if (entity == null)
                        return;
                    // Removes the stored entry with the same Key, so a tree node can remove its
                    // rebuilt counterpart; unknown keys are ignored.
                    var item = SelectedItems.FirstOrDefault(z => z.Key == entity.Key);
                    if (item == null)
                        return;
                    SelectedItems.Remove(item);                    
                });
            }
        }

        public RelayCommand<ListBox> UpCommand
        {
            get
            {
                return new RelayCommand<ListBox>(listbox =>
                {
                    if (listbox == null)
                        return;

                    var selected = listbox.SelectedItem;
                    if (selected == null)
                        return;
                    // SelectedIndex is used as an index into _selectedItems, so the list box must
                    // show that same collection; for example, index 2 moves to 1, and the first
                    // item stays put.
                    var index = listbox.SelectedIndex;
                    if (index == 0)
                        return;
                    _selectedItems.Move(index, index - 1);
                    listbox.ScrollIntoView(selected);
                });
            }
        }



        public RelayCommand<ListBox> DownCommand
        {
            get
            {
                return new RelayCommand<ListBox>(view =>
                {
                    if (view == null)
                        return;

                    var selected = view.SelectedItem;
                    if (selected == null)
                        return;
                    var index = view.SelectedIndex;
                    // With three items the last index is 2, so selecting it does nothing; any
                    // other index moves one place down.
                    if (index == _selectedItems.Count - 1)
                        return;
                    _selectedItems.Move(index, index + 1);
                    view.ScrollIntoView(selected);
                });
            }
        }

        private void InitializeData()
        {
            // The goods service is resolved from the default SimpleIoc container, so it must be
            // registered before this view model is built.
            var service = SimpleIoc.Default.GetInstance<IGoodsService>();
            ExchangeList = service.GetExchangeTree();
            var focusedGoods = UserManager.GetFocusGoodsList();
            var list = new ObservableCollection<TreeViewEntity>();

            if (focusedGoods != null && focusedGoods.Any())
            {
                foreach (var goods in focusedGoods)
                {
                    if (goods == null)
                        continue;
                    // Display text falls back to the goods code when the name is empty or
                    // whitespace; null stored entries are skipped.
                    list.Add(new TreeViewEntity()
                    {
                        Key = goods.GoodsCode,
                        Value = string.IsNullOrWhiteSpace(goods.Name) ? goods.GoodsCode : goods.Name
                    });
                }


            }
            // SelectedItems is always set to a non-null collection, even when nothing is stored,
            // so the commands can use it without null checks.
            SelectedItems = list;
        }
    }
}
