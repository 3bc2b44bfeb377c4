/*
 * Feeds the status bar. A one-second timer raises ServerTime changes so the bound clock re-reads
 * ApplicationParameter.ServerTimeNow, while TradeCode and FocusGoods come from UserManager. Two
 * commands open modal windows for link state and focus goods selection. The focus list is reloaded
 * only when the selection dialog returns true. Cleanup stops the timer.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.UI2014.Views;

namespace Zalrilia.ClientTerminal.UI2014.ViewModels
{
    /// <summary>
    /// 状态条：服务器时间（每秒刷新）、当前交易账户、短线反向提示品种，打开连接状态与品种设置
    /// </summary>
    public class StatusBarViewModel : ViewModelBase
    {
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so the ServerTime
        /// notification is raised off the UI thread.
        /// </summary>
        private readonly Timer _timer = new Timer(1000);
        private List<QuoteGoods> _focusGoods = UserManager.GetFocusGoodsList();

        public StatusBarViewModel()
        {
            _timer.Elapsed += (s, e) => RaisePropertyChanged(() => ServerTime);
            _timer.Start();
        }

        public DateTime ServerTime
        {
            get { return ApplicationParameter.ServerTimeNow; }
        }

        public string TradeCode
        {
            // Empty string while no trade account is selected.
            get { return UserManager.CurrentTradeAccount == null ? string.Empty : UserManager.CurrentTradeAccount.TradeCode; }
        }

        public List<QuoteGoods> FocusGoods
        {
            get { return _focusGoods; }
            set { Set(() => FocusGoods, ref _focusGoods, value); }
        }

        public RelayCommand LinkStateCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    var view = new LinkStateView { Owner = Application.Current.MainWindow, WindowStartupLocation = WindowStartupLocation.CenterOwner };
                    view.ShowDialog();
                });
            }
        }

        public RelayCommand FocusGoodsCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    var view = new FocusGoodsSelectView { Owner = Application.Current.MainWindow };
                    // ShowDialog returns false or null on cancel; only an accepted dialog reloads
                    // the list, and Set raises a change only when the returned list differs from
                    // the held one.
                    if (view.ShowDialog() == true)
                    {
                        FocusGoods = UserManager.GetFocusGoodsList();
                    }
                });
            }
        }

        public override void Cleanup()
        {
            base.Cleanup();
            // Without this, the timer would keep raising ServerTime changes after cleanup.
            _timer.Stop();
        }
    }
}
