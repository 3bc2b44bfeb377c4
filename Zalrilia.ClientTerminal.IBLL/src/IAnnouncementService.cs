/*
 * Declares the two announcement calls an implementation must provide: a query by date range,
 * title, message type and trade account, and an update of one announcement's notify status for an
 * account.
 */
using System;
using System.Collections.ObjectModel;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;

namespace Zalrilia.ClientTerminal.IBLL
{
    /// <summary>
    /// 公告与消息
    /// </summary>
    public interface IAnnouncementService
    {
        bool ModifyBulletinNotifyStatus(TradeAccount tradeAccount, Announcement announcement);

        ObservableCollection<Announcement> QueryClientBM(DateTime startDate, DateTime endDate, string title, MsgTypeEnum msgTypeEnum, TradeAccount tradeAccount);
    }
}
