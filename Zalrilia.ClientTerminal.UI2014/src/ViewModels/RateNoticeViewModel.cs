/*
 * Backs the rate notice dialog. Each command sets DialogResult on the RateNotices window passed as
 * its parameter, true to agree and false to refuse, which closes the modal dialog. IsNotice only
 * holds the check box state. A new command object is created on every get.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.ClientTerminal.UI2014.Views;

namespace Zalrilia.ClientTerminal.UI2014.ViewModels
{
    /// <summary>
    /// 费率提示：同意继续登录，不同意退出；IsNotice 为“以后不再提示”
    /// </summary>
    public class RateNoticeViewModel : ViewModelBase
    {
        private bool _isNotice;

        public bool IsNotice
        {
            get { return _isNotice; }
            set { Set(() => IsNotice, ref _isNotice, value); }
        }

        public RelayCommand<RateNotices> AgreeCommand
        {
            get { return new RelayCommand<RateNotices>(v => v.DialogResult = true); }
        }

        public RelayCommand<RateNotices> RefuseCommand
        {
            get { return new RelayCommand<RateNotices>(v => v.DialogResult = false); }
        }
    }
}
