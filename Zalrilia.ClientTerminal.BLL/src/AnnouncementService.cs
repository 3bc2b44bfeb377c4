/*
 * Fetches client announcements from the business server and marks one as notified, for a given
 * trade account. Both methods find a service proxy by the account's login code and give up
 * quietly, returning null or false, when the account or proxy is missing. A null response is
 * raised as a timeout exception, and a nonzero return code as an exception carrying the server's
 * code and description. Query results go through an adapter and come back sorted newest first.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.DataAdapter;
using Dranovan.BusinessManager.DataContract.Request;
using Dranovan.BusinessManager.DataContract.Response;
using Dranovan.BusinessManager.DataContract;
using Dranovan.BusinessManager.DataContract.Enum;
using Zalrilia.ClientTerminal.Communication;
using Zalrilia.ClientTerminal.Resources;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Common;
using Zalrilia.ClientTerminal.BLL.Utilities;
using MsgTypeEnum = Zalrilia.ClientTerminal.Data.Enums.MsgTypeEnum;

namespace Zalrilia.ClientTerminal.BLL
{
    public class AnnouncementService : IAnnouncementService
    {
        #region 客户通告
        /// <summary>
        /// 客户通告请求
        /// </summary>
        public ObservableCollection<Announcement> QueryClientBM(DateTime startDate, DateTime endDate, string title, MsgTypeEnum msgTypeEnum, TradeAccount tradeAccount)
        {
            // A missing account yields null rather than an empty collection, so callers must check
            // for null.
            if (tradeAccount == null)
            {
                return null;
            }
            BizServiceProxy proxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (proxy == null)
            {
                //交易服务器断开！
                return null;
            }

            // Risk is the default: TradeCode accounts switch to Trade, Organization keeps Risk,
            // and any other account type also keeps Risk.
            ClientRiskNtfType riskNtfType = ClientRiskNtfType.Risk;
            switch (tradeAccount.AccountType)
            {
                case  ClientAccountType.TradeCode:
                    riskNtfType = ClientRiskNtfType.Trade;
                    break;
                case ClientAccountType.Organization:
                    riskNtfType = ClientRiskNtfType.Risk;
                    break;
            }

            // The dates are widened to whole days and their time parts dropped: a range from the
            // 5th to the 7th covers 00:00:00 on the 5th through 23:59:59 on the 7th. The message
            // type is cast between the two enums by numeric value, so their values must line up.
            // Only valid announcements are requested.
            ClientBMRequest request = new ClientBMRequest()
            {
                StartDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0),
                EndDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, 23, 59, 59),
                MsgType = (Dranovan.BusinessManager.DataContract.Enum.MsgTypeEnum)msgTypeEnum,
                AccountType = (int)tradeAccount.AccountType,
                RiskNtfType = (int)riskNtfType,
                TradeCode = tradeAccount.TradeCode,
                AreaCode = tradeAccount.AreaCode,
                MemberCode = tradeAccount.MemberCode,
                Title = title,
                IsValid = IsValidType.Valid,
                RequestPage = new RequestPageInfo(){ NeedTotalCount = 20, Number = 0}
            };

            ClientBMResponse response = proxy.QueryClientBM(request);

            // A null response is treated as a request timeout.
            if (response == null)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }
            else if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(AnnouncementService));
            }

            OrderResponseAdapter adapter = new OrderResponseAdapter();
            ObservableCollection<Announcement> announcementCollection = adapter.ToLocalObservableCollection(response.Rsps.ToList());
            // The adapter output is re-sorted by PublishDate, newest first; OrderByDescending is
            // stable, so announcements with equal dates keep the adapter's order.
            announcementCollection = new ObservableCollection<Announcement>(announcementCollection.OrderByDescending((announcement) => announcement.PublishDate));
            return announcementCollection;
        }

        /// <summary>
        /// 修改公告通知状态
        /// </summary>
        public bool ModifyBulletinNotifyStatus(TradeAccount tradeAccount, Announcement announcement)
        {
            // The method returns true only after the server answers with return code 0; otherwise
            // it returns false or throws.
            bool result = false;
            if (tradeAccount == null)
            {
                result = false;
                return result;
            }

            BizServiceProxy proxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (proxy == null)
            {
                result = false;
                //交易服务器断开！
                return result;
            }

            // The announcement's message id and type identify which item to update, and the
            // account is identified by its trade code.
            ModifyBulletinNotifyStatusRequest request = new ModifyBulletinNotifyStatusRequest
            {
                ClientType = 2,
                MsgId = announcement.MsgID,
                MsgType = (int)announcement.MsgType,
                AccountCode = tradeAccount.TradeCode,
            };

            ModifyBulletinNotifyStatusResponse response = proxy.ModifyBulletinNotifyStatus(request);
            if (response == null)
            {
                result = false;
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }
            else if (response.ReturnCode != 0)
            {
                result = false;
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(AnnouncementService));
            }

            // Nonzero codes have already thrown, so the return code here is always 0.
            if (response.ReturnCode == 0)
            {
                result = true;
            }

            return result;
        }
        #endregion
    }
}
