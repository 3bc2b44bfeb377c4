/*
 * Presents one announcement to a risk view, exposing its risk level and content as bindable
 * properties read straight from the wrapped announcement.
 */
using GalaSoft.MvvmLight;
using Zalrilia.ClientTerminal.Data.Model;

namespace Zalrilia.ClientTerminal.Account.ViewModels
{
    public class RiskViewModel : ViewModelBase
    {
        /// <summary>
        /// The announcement passed in is stored directly, without a change notification, and it
        /// backs both display properties.
        /// </summary>
        public RiskViewModel(Announcement riskMessage)
        {
            _riskMessage = riskMessage;
        }

        private Announcement _riskMessage;

        public Announcement RiskMessage
        {
            get
            {
                return _riskMessage;
            }
            set
            {
                Set(() => RiskMessage, ref _riskMessage, value);
            }
        }

        #region 界面参数

        private int _riskLevel;
        /// <summary>
        /// 风险等级
        /// </summary>
        public int RiskLevel
        {
            // Reads from the wrapped announcement rather than the backing field, so the displayed
            // level follows RiskMessage.
            get { return RiskMessage.RiskLevel; }
            set { Set(() => RiskLevel, ref _riskLevel, value); }
        }

        private string _riskContent;
        /// <summary>
        /// 内容
        /// </summary>
        public string RiskContent
        {
            get
            {
                return RiskMessage.Content;
            }
            set
            {
                Set(() => RiskContent, ref _riskContent, value);
            }
        }

        #endregion
    }
}
