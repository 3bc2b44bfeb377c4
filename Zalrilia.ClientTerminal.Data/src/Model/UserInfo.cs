using System;
using System.Collections.Generic;

using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model.Account;

namespace Zalrilia.ClientTerminal.Data.Model
{
    /// <summary>
    /// Saved login and layout settings. The constructor creates both read-id lists, so they start
    /// empty rather than null.
    /// </summary>
    public class UserInfo
    {
        public UserInfo()
        {
            // The lists start empty so callers can add ids without a null check, unless a setter
            // later replaces them with null.
            ReadAnnouncementIds = new List<int>();
            ReadNoticeIds = new List<int>();
        }

        /// <summary>
        /// 登录账户类型
        /// 1.交易账户
        /// 2.手机帐号
        /// </summary>
        public int LoginType { get; set; }

        /// <summary>
        /// 用户名。
        /// 当账户登陆的时候为交易帐户名
        /// 当使用手机登陆的时候为手机号
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 交易账户登录时的交易账户
        /// </summary>
        public string MemberCode { get; set; }

        /// <summary>
        /// 绑定了手机号的交易账户
        /// </summary>
        public string PhoneUserName { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 记住帐号
        /// </summary>
        public bool RememberAccount { get; set; }

        /// <summary>
        /// 登录成功后的服务路由
        /// </summary>
        public Services LastServices { get; set; }

        /// <summary>
        /// 登录时间
        /// </summary>
        public DateTime LoginTime { get; set; }

        /// <summary>
        /// 登出时间
        /// </summary>
        public DateTime LogoutTime { get; set; }

        /// <summary>
        /// 显示公告窗口
        /// </summary>
        public bool ShowNoticeWindow { get; set; }

        /// <summary>
        /// 是否显示温馨提示
        /// </summary>
        public bool IsShowWarmTips { get; set; }

        /// <summary>
        /// 最后一次查看历史消息（公告）的时间
        /// </summary>
        public DateTime CheckedTime { get; set; }

        /// <summary>
        /// 已经阅读过了的公告Id的列表
        /// </summary>
        public List<int> ReadAnnouncementIds { get; set; }

        /// <summary>
        /// 已经阅读过了的新闻Id的列表
        /// </summary>
        public List<int> ReadNoticeIds { get; set; }

        /// <summary>
        /// 用户交易台参数
        /// </summary>
        public TradeParamer TradeParamer { get; set; }

        /// <summary>
        /// 用户设置的界面布局风格
        /// </summary>
        public LayoutStyle LayoutStyle { get; set; }

        /// <summary>
        /// 用户设置的界面颜色
        /// </summary>
        public ColorStyle ColorStyle { get; set; }

        /// <summary>
        /// 是否收取单据费，保存为 "true" 或 "false"
        /// </summary>
        public string DocumentFee { get; set; }

        /// <summary>
        /// 是否已同意会员协议
        /// </summary>
        public bool IsAgreement { get; set; }
    }
}
