/*
 * Bindable record for a message or announcement shown in the client's notice lists. Raw fields
 * (read status, publisher account type, risk level and dates) are paired with read-only string
 * properties. These turn them into localized resource text or fixed-format dates, each falling
 * back to "--" for a code it does not recognise. Only ReadStatus raises change notifications, and
 * it raises one for ReadStatusString too. The other properties are plain, so later changes to them
 * are not pushed to bindings.
 */
using System;
using GalaSoft.MvvmLight;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Resources;

namespace Zalrilia.ClientTerminal.Data.Model
{
    ///<summary>
    ///  消息信息
    ///</summary>
    public class Announcement : ObservableObject
    {
        /// <summary>
        /// Backing field for SendType; its accessors neither validate nor raise change
        /// notification.
        /// </summary>
        private bool sendType;

        //接收方账户类型-只在接口中有效
        public bool SendType
        {
            get { return sendType; }
            set { sendType = value; }
        }

        //读取状态
        #region 读取状态 属性

        private int _readStatus;

        public int ReadStatus
        {
            get { return _readStatus; }
            set
            {
                // Set updates the field and notifies for ReadStatus. The next line notifies for
                // ReadStatusString because that text is derived from ReadStatus and has no setter
                // of its own.
                Set(() => ReadStatus, ref _readStatus, value);
                RaisePropertyChanged(() => ReadStatusString);
            }
        }

        #endregion

        //读取状态
        #region 读取状态 属性

        public string ReadStatusString
        {
            get
            {
                // Compares against integer literals that match AnnouncementState's values: 0 gives
                // the unread text and 1 the read text. A new instance has ReadStatus 0 and so
                // reads as unread.
                switch (ReadStatus)
                {
                    case 0:
                        return Zalrilia_Resource.Announcement_UnRead;
                    case 1:
                        return Zalrilia_Resource.Announcement_Read;
                    // Any other number, negative ones included, shows "--".
                    default:
                        return "--";
                }
            }
        }

        #endregion

        //公告或消息的内容
        #region 公告或消息的内容 属性

        public string Content { get; set; }

        #endregion

        //消息ID
        #region 消息ID 属性

        public int MsgID { get; set; }

        #endregion

        //消息类型
        #region 消息类型 属性

        public MsgTypeEnum MsgType { get; set; }

        #endregion

        //公布方账户类型
        #region 公布方账户类型 属性

        public string PubAccountCode { get; set; }
        /// <summary>
        /// PubAccountTypeString reads this on each access, but nothing raises a change for that
        /// string when this property is assigned.
        /// </summary>
        public ClientAccountType PubAccountType { get; set; }

        public string PubAccountTypeString
        {
            get
            {
                // Each listed ClientAccountType member maps to its own localized resource string.
                // An undefined number cast to the enum falls through to "--", as does any member
                // without a case here.
                switch (PubAccountType)
                {
                    case ClientAccountType.InvestorTradeAccount:
                        return Zalrilia_Resource.Announcement_InvestorTradeAccount;
                    case ClientAccountType.MemberTradeAccount:
                        return Zalrilia_Resource.Announcement_MemberTradeAccount;
                    case ClientAccountType.SpecialMemberAccount:
                        return Zalrilia_Resource.Announcement_SpecialMemberAccount;
                    case ClientAccountType.MemberAdminAccount:
                        return Zalrilia_Resource.Announcement_MemberAdminAccount;
                    case ClientAccountType.ExchangeAdminAccount:
                        return Zalrilia_Resource.Announcement_ExchangeAdminAccount;
                    case ClientAccountType.BrokerMemberAccount:
                        return Zalrilia_Resource.Announcement_BrokerMemberAccount;
                    case ClientAccountType.MemberBrokerAccount:
                        return Zalrilia_Resource.Announcement_MemberBrokerAccount;
                    case ClientAccountType.ExchAccount:
                        return Zalrilia_Resource.Announcement_ExchAccount;
                    case ClientAccountType.SystemManager:
                        return Zalrilia_Resource.Announcement_SystemManager;
                    case ClientAccountType.SpecMemAdminAccount:
                        return Zalrilia_Resource.Announcement_SpecMemAdminAccount;
                    case ClientAccountType.HangtagMemALegalAccount:
                        return Zalrilia_Resource.Announcement_HangtagMemALegalAccount;
                    case ClientAccountType.HangtagMemAAdminAccount:
                        return Zalrilia_Resource.Announcement_HangtagMemAAdminAccount;
                    case ClientAccountType.HangtagMemBLegalAccount:
                        return Zalrilia_Resource.Announcement_HangtagMemBLegalAccount;
                    case ClientAccountType.HangtagMemBAdminAccount:
                        return Zalrilia_Resource.Announcement_HangtagMemBAdminAccount;
                    case ClientAccountType.BrokerMemberAdminAccount:
                        return Zalrilia_Resource.Announcement_BrokerMemberAdminAccount;
                    case ClientAccountType.MemberAccount:
                        return Zalrilia_Resource.Announcement_MemberAccount;
                    case ClientAccountType.SettleMemberAccount:
                        return Zalrilia_Resource.Announcement_SettleMemberAccount;
                    case ClientAccountType.WarehouseManager:
                        return Zalrilia_Resource.Announcement_WarehouseManager;
                    case ClientAccountType.IntermediateHopperManager:
                        return Zalrilia_Resource.Announcement_IntermediateHopperManager;
                    case ClientAccountType.CapitalCenter:
                        return Zalrilia_Resource.Announcement_CapitalCenter;
                    case ClientAccountType.FinancialServicesCenter:
                        return Zalrilia_Resource.Announcement_FinancialServicesCenter;
                    case ClientAccountType.Dealers:
                        return Zalrilia_Resource.Announcement_Dealers;
                    default:
                        return "--";
                }
            }
        }

        #endregion

        //Pubexchid
        #region Pubexchid

        public string PubExchName { get; set; }

        #endregion

        //发布日期
        #region 发布日期 属性

        public DateTime PublishDate { get; set; }

        #endregion

        //发布日期
        #region 发布日期 属性

        public string PublishDateString
        {
            // Built on each read from PublishDate. In a custom format "/" is the current culture's
            // date separator, so the output can show another separator under some cultures.
            // Nothing raises a change for this property when PublishDate changes.
            get { return PublishDate.ToString("yyyy/MM/dd HH:mm:ss"); }
        }

        #endregion

        //接收方账户(1.交易账户,2.会员交易账户,3.特别会员账户，4.会员管理员账户,5.交易所管理员账户,6.经纪会员交易账户,7.会员经纪账户,8.交易所账户,9交易系统管理员,10.特别会员管理员 11 A类托管会员法人账户 12 A类托管会员管理员账户 13 B类托管会员法人账户 14 B类托管会员管理员账户 15 经纪会员管理员账户  16会员账户 17 结算会员账户 18 仓库管理员 19 中间仓管理员 20 资金中心 21金融服务中心 22经销商 23仓库经销商仓 )
        #region 接收方账户类型 属性

        public ClientAccountType RecvAccountType { get; set; }

        #endregion

        //标题
        #region 标题 属性

        public string Title { get; set; }

        #endregion

        //消息的有效期
        #region 消息的有效期 属性

        public DateTime ValidDate { get; set; }

        #endregion

        //消息的有效期字符串
        #region 消息的有效期字符串 属性

        public string ValidDateString
        {
            // Same formatting as PublishDateString, applied to ValidDate. A DateTime that was
            // never assigned prints as 0001/01/01 00:00:00, using the culture's separator.
            get { return ValidDate.ToString("yyyy/MM/dd HH:mm:ss"); }
        }

        #endregion

        //风险等级(0正常，1提示，2追加，3强平，4恢复)
        #region 风险等级 属性

        public int RiskLevel { get; set; }

        #endregion

        //风险等级字符串
        #region 风险等级字符串 属性

        public string RiskLevelString
        {
            get
            {
                // Codes 0 to 4 each select a localized resource string, and any other level
                // returns "--". An unassigned RiskLevel is 0 and shows the normal text.
                switch (RiskLevel)
                {
                    case 0:
                        return Zalrilia_Resource.Announcement_Normal;
                    case 1:
                        return Zalrilia_Resource.Announcement_Prompt;
                    case 2:
                        return Zalrilia_Resource.Announcement_Additional;
                    case 3:
                        return Zalrilia_Resource.Announcement_Liquidation;
                    case 4:
                        return Zalrilia_Resource.Announcement_Recover;
                    default:
                        return "--";
                }
            }
        }

        #endregion

        /// <summary>
        /// 消息子类型
        /// </summary>
        public int MsgSubType { get; set; }

        /// <summary>
        /// ReadStatus 的取值：0 未读，1 已读
        /// </summary>
        public enum AnnouncementState
        {
            /// <summary>
            /// These values describe ReadStatus, which stores a plain int. ReadStatusString
            /// switches on the numbers directly, so changing these enum values alone would not
            /// change the displayed text.
            /// </summary>
            UnRead = 0,
            Read = 1
        }
    }
}
