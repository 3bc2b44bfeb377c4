/*
 * Wraps one Announcement for display in the notice view. The title, exchange, publish time, valid
 * time and risk-level properties each read straight through to the matching member of Notice, so
 * assigning a different Notice changes what they return. The Notice must be non-null before any of
 * these display properties is read.
 */
#region

using Zalrilia.ClientTerminal.Data.Model;

#endregion

namespace Zalrilia.ClientTerminal.Account.ViewModels
{
    /// <summary>
    /// 公告信息
    /// </summary>
    public class NoticeViewModel : GalaSoft.MvvmLight.ViewModelBase
    {
        private Announcement _notice;
        public NoticeViewModel(Announcement notice)
        {
            _notice = notice;
        }
        /// <summary>
        /// 消息
        /// </summary>
        public Announcement Notice
        {
            get { return _notice; }
            set { Set(() => Notice, ref _notice, value); }
        }

        private string _noticeTitle;
        /// <summary>
        /// 标题
        /// </summary>
        public string NoticeTitle
        {
            // Reads through to Notice, so with a null Notice this getter and the ones below throw
            // NullReferenceException.
            get { return Notice.Title; }
            set { Set(() => NoticeTitle, ref _noticeTitle, value); }
        }

        private string _noticePubExchName;
        /// <summary>
        /// 交易所
        /// </summary>
        public string NoticePubExchName
        {
            get { return Notice.PubExchName; }
            set { Set(() => NoticePubExchName, ref _noticePubExchName, value); }
        }

        private string _noticePublishDateString;
        /// <summary>
        /// 发布时间
        /// </summary>
        public string NoticePublishDateString
        {
            get { return Notice.PublishDateString; }
            set { Set(() => NoticePublishDateString, ref _noticePublishDateString, value); }
        }

        private string _noticeValidDateString;
        /// <summary>
        /// 生效时间
        /// </summary>
        public string NoticeValidDateString
        {
            get { return Notice.ValidDateString; }
            set { Set(() => NoticeValidDateString, ref _noticeValidDateString, value); }
        }

        private int _noticeRiskLevel;
        /// <summary>
        /// 重要级别
        /// </summary>
        public int NoticeRiskLevel
        {
            // Passed through unchanged as the integer RiskLevel of the announcement, with no range
            // check here.
            get { return Notice.RiskLevel; }
            set { Set(() => NoticeRiskLevel, ref _noticeRiskLevel, value); }
        }
    }
}
