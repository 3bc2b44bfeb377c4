/*
 * Receives the duplex callbacks of the member business service and turns each one into work for
 * the client in one of two ways. Notify methods handle events the server pushes. They build a
 * message, most often just the login code as a refresh signal, and publish it through the
 * MvvmLight default Messenger under a token. This is usually done on a newly started Task, so the
 * callback thread returns at once. Response methods answer earlier requests: each hands its
 * payload and a ServiceMethod key to SetResponse, which completes the matching pending entry in
 * ServiceManager.AsyncDictionary. The only per-instance state is the login code, and only the
 * Notify paths read it. Several interface members have empty bodies and discard what they receive.
 */
using System;
using System.Collections.Generic;
using Dranovan.BusinessManager.DataContract;
using Dranovan.BusinessManager.DataContract.Response;
using Dranovan.BusinessManager.DataContract.Notice;
using Dranovan.BusinessManager.DataContract.Enum;
using MarketStatusType = Dranovan.BusinessManager.DataContract.Enum.MarketStatusType;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Communication.MemberBusinessService;


namespace Zalrilia.ClientTerminal.Communication.Callbacks
{
    /// <summary>
    /// TMP业务订阅接受回调
    /// </summary>
    public class MemberTradeServiceCallback : IMemberBusinessCallback
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used, so every refresh message this
        /// instance sends then carries a null login code.
        /// </summary>
        private string _loginCode;

        /// <summary>
        /// 订阅指定账户通知
        /// </summary>
        public MemberTradeServiceCallback(string loginCode)
        {
            // The value is never checked or sent to the server. It only tags refresh messages and
            // serves as the key of the offline-notice maps, so any string, including an empty one,
            // is accepted.
            _loginCode = loginCode;
        }

        /// <summary>
        /// 初始化（默认接收空账户信息）
        /// </summary>
        public MemberTradeServiceCallback()
        {
        }

        /// <summary>
        /// Routes a reply to its waiter: the ServiceMethod key picks the pending entry, and
        /// Complete receives the payload plus the local arrival time. Every Response method below
        /// funnels through here, so the key passed in decides which waiter is completed, not the
        /// response type.
        /// </summary>
        private void SetResponse(ServiceMethod serviceMethod, ResponseBase response)
        {
            // A reply with no registered entry is dropped without error. This covers a reply
            // arriving after the entry was removed or for a call never made through the
            // dictionary. The request side must register its entry before the server can answer.
            if (ServiceManager.AsyncDictionary.ContainsKey(serviceMethod))
            {
                // The timestamp comes from the local clock at the moment of receipt; no time is
                // read from the response itself.
                ServiceManager.AsyncDictionary[serviceMethod].Complete(response, DateTime.Now);
            }
        }


        /// <summary>
        /// 仓单交易状态转换
        /// </summary>
        /// <param name="orderTypeEnum"></param>
        /// <returns></returns>
        private int OrderTypeEnumToInt(OrderTypeEnum orderTypeEnum)
        {
            // Collapses the many order kinds into a direction flag: 0 for each opening kind, 1 for
            // each closing kind. The starting value -1 survives for any value not listed below,
            // including a number cast from the server that has no enum member. For example,
            // MarketLimitOpen gives 0 and BidMarketClose gives 1.
            int orderType = -1;
            switch (orderTypeEnum)
            {
                case OrderTypeEnum.MarketMarketOpen:
                    orderType = 0;
                    break;

                case OrderTypeEnum.MarketMarketClose:
                    orderType = 1;
                    break;

                case OrderTypeEnum.MarketLimitOpen:
                    orderType = 0;
                    break;

                case OrderTypeEnum.MarketLimitClose:
                    orderType = 1;

                    break;
                case OrderTypeEnum.BidOrderOpen:
                    orderType = 0;

                    break;
                case OrderTypeEnum.BidOrderClose:
                    orderType = 1;

                    break;
                case OrderTypeEnum.MarketLimitMixOpen:
                    orderType = 0;

                    break;
                case OrderTypeEnum.MarketLimitMixClose:
                    orderType = 1;

                    break;
                case OrderTypeEnum.MemberTransforOpen:
                    orderType = 0;

                    break;
                case OrderTypeEnum.MemberTransforClose:
                    orderType = 1;

                    break;
                case OrderTypeEnum.BidMarketOpen:
                    orderType = 0;

                    break;
                case OrderTypeEnum.BidMarketClose:
                    orderType = 1;

                    break;
                // Delivery2 is grouped with the opening kinds and DeliveryClose with the closing
                // kinds, so both delivery legs follow the same 0/1 split as the pairs above.
                case OrderTypeEnum.Delivery2:
                    orderType = 0;

                    break;
                case OrderTypeEnum.DeliveryClose:
                    orderType = 1;

                    break;
                case OrderTypeEnum.WeipanMarketOpen:
                    orderType = 0;
                    break;

                case OrderTypeEnum.WeipanMarketClose:
                    orderType = 1;
                    break;
                // The Weipan group does not pair by name: WeipanCouponOpen maps to 0 and
                // WeipanMixClose maps to 1, alongside the market open/close pair above.
                case OrderTypeEnum.WeipanCouponOpen:
                    orderType = 0;

                    break;
                case OrderTypeEnum.WeipanMixClose:
                    orderType = 1;
                    break;
            }

            // Callers compare the result only with 0 and 1, so -1 falls through to whatever
            // default the caller already set.
            return orderType;
        }

        #region IMemberTradeServiceCallback 成员 通知

        /// <summary>
        /// 订单成交通知
        /// </summary>
        /// <param name="orderDealedNotice"></param>
        /// <returns></returns>
        public void NotifyOrderDealed(OrderDealedNotice orderDealedNotice)
        {
            // The work runs on a pool task so the service callback returns immediately. Nothing
            // awaits the task, so an exception inside it does not reach the caller. Messages from
            // separate callbacks may also reach listeners in a different order than the callbacks
            // arrived.
            Task.Factory.StartNew(() =>
            {
                // The refresh message goes out before the null check, so listeners reload account
                // data even when the notice itself is null.
                Messenger.Default.Send(_loginCode, MessengerTokens.OrderNoticeEvent);
                if (orderDealedNotice != null)
                {
                    // Order is the default and stays in place when the conversion returns -1, so
                    // an unrecognised order kind is reported as a new order rather than a change
                    // in holdings.
                    OrderCompleteType ordertype = OrderCompleteType.Order;
                    // The numeric order type from the notice is cast straight to OrderTypeEnum. An
                    // opening kind gives 0 and keeps Order, while a closing kind gives 1 and
                    // switches to Holds; the conversion runs a second time on the else branch.
                    if (OrderTypeEnumToInt((OrderTypeEnum)orderDealedNotice.OrderType) == 0)
                    {
                        ordertype = OrderCompleteType.Order;
                    }
                    else
                        if (OrderTypeEnumToInt((OrderTypeEnum)orderDealedNotice.OrderType) == 1)
                        {
                            ordertype = OrderCompleteType.Holds;
                        }
                    // Order id, quantity and amount are copied from the notice unchanged.
                    // Listeners on OrderComplete rely on OrderCompleteType to tell an opening fill
                    // from a closing one.
                    Messenger.Default.Send(new OrderCompleteArg()
                    {
                        OrderCompleteType = ordertype,
                        OrderId = orderDealedNotice.OrderId,
                        TradeQuantity = orderDealedNotice.TradeQuantity,
                        Amount = orderDealedNotice.Amount
                    }, MessengerTokens.OrderComplete);
                }
            });
        }

        /// <summary>
        /// 订单失败通知
        /// </summary>
        /// <param name="orderFailedNotice"></param>
        /// <returns></returns>
        public void NotifyOrderFailed(OrderFailedNotice orderFailedNotice)
        {
            // A failure passes no detail to listeners: the notice argument is never read, and only
            // the same login-code refresh as the other order events is sent.
            Task.Factory.StartNew(() =>
            {
                Messenger.Default.Send(_loginCode, MessengerTokens.OrderNoticeEvent);
            });
        }

        /// <summary>
        /// 平仓成功通知
        /// </summary>
        /// <param name="orderClosedNotice"></param>
        public void NotifyOrderClosed(OrderClosedNotice orderClosedNotice)
        {
            // Follows the same background pattern as NotifyOrderDealed but needs no conversion,
            // because a close is always reported as Holds.
            Task.Factory.StartNew(() =>
            {
                Messenger.Default.Send(_loginCode, MessengerTokens.OrderNoticeEvent);
                // Without a notice there is no order id to report, so only the refresh above is
                // sent.
                if (orderClosedNotice != null)
                {
                    // Holds is fixed here because a close notice always affects positions; the
                    // quantity and amount from the notice are passed through as received.
                    Messenger.Default.Send(new OrderCompleteArg()
                    {
                        OrderCompleteType = OrderCompleteType.Holds,
                        OrderId = orderClosedNotice.OrderId,
                        TradeQuantity = orderClosedNotice.TradeQuantity,
                        Amount = orderClosedNotice.Amount
                    }, MessengerTokens.OrderComplete);
                }
            });

        }

        /// <summary>
        /// 资金变更通知
        /// </summary>
        /// <param name="moneyChangedNotice"></param>
        public void NotifyMoneyChanged(MoneyChangedNotice moneyChangedNotice)
        {
            // The money, holding, position and delivery notices all reduce to the same refresh
            // message. Their payloads are not read, so listeners must query the server for the new
            // figures.
            Task.Factory.StartNew(() =>
            {
                Messenger.Default.Send(_loginCode, MessengerTokens.OrderNoticeEvent);
            });
        }

        /// <summary>
        /// 持仓变更通知
        /// </summary>
        /// <param name="holdsChangedNotice"></param>
        public void NotifyHoldsChanged(HoldsChangedNotice holdsChangedNotice)
        {
            // Same refresh-only handling as NotifyMoneyChanged; the holdings notice body is
            // ignored.
            Task.Factory.StartNew(() =>
            {
                Messenger.Default.Send(_loginCode, MessengerTokens.OrderNoticeEvent);
            });
        }

        /// <summary>
        /// 持仓变更通知
        /// </summary>
        /// <param name="posChangedNotice"></param>
        public void NotifyPosChanged(PosChangedNotice posChangedNotice)
        {
            // Shares the holdings refresh path; the position notice body is not read.
            Task.Factory.StartNew(() =>
            {
                Messenger.Default.Send(_loginCode, MessengerTokens.OrderNoticeEvent);
            });
        }

        /// <summary>
        /// 下线通知
        /// </summary>
        /// <param name="custOfflineNotice"></param>
        public void NotifyCustOffline(CustOfflineNotice custOfflineNotice)
        {
            // The map is built on the calling thread before the task starts, so its key and code
            // are fixed at the moment the callback arrives.
            Dictionary<string, int> dicUserError = new Dictionary<string, int>();
            // A null login code becomes the empty string because Dictionary rejects null keys.
            // With no notice the code is 12; otherwise the server's ReturnCode is passed through
            // unchanged.
            dicUserError[_loginCode ?? string.Empty] = custOfflineNotice == null ? 12 : custOfflineNotice.ReturnCode;
            Task.Factory.StartNew(() =>
            {
                // Listeners on UserOfflineNoticeToken receive a one-entry map from login code to
                // reason code. NotifyExchCtrl publishes the same shape on the same token with its
                // own code.
                Messenger.Default.Send(dicUserError, MessengerTokens.UserOfflineNoticeToken);
            });
        }
        /// <summary>
        /// 公告通知
        /// </summary>
        /// <param name="response"></param>
        public void NotifyBulletin(BulletinNotice response)
        {
            // A null bulletin is ignored completely: no announcement is built and no task is
            // started.
            if (response != null)
            {
                // Only content, message id, title, exchange name and subtype come from the server.
                // Every other field is filled locally: both dates take the current local time, the
                // publisher code is empty, SendType is false, RiskLevel is fixed at 1 and MsgType
                // is cast from -1.
                Announcement notice = new Announcement
                {
                    SendType = false,
                    Content = response.Content,
                    MsgID = response.MsgID,
                    PubAccountCode = "",       //发布人有可能为空
                    PublishDate = System.DateTime.Now, //发布时间为空
                    Title = response.Title,
                    ValidDate = System.DateTime.Now,//新的TPA接口没有该字段，使用当前时间
                    MsgType = (Data.Enums.MsgTypeEnum)(-1),              //新的TPA接口没有该字段，置为无效的类型
                    RiskLevel = 1,
                    PubExchName = response.PubExchName,
                    MsgSubType=response.MsgSubType
                };
                // The announcement is fully built before the task starts, so the task only
                // publishes it under PublishSystemMessage.
                Task.Factory.StartNew(() =>
                {
                    Messenger.Default.Send(notice, MessengerTokens.PublishSystemMessage);
                });
            }
        }

        /// <summary>
        /// 交收申请处理通知
        /// </summary>
        /// <param name="deliveryDealedNotice"></param>
        public void NotifyDeliveryDealed(DeliveryDealedNotice deliveryDealedNotice)
        {
            // Delivery processing results trigger the same login-code refresh; the notice body is
            // not read.
            Task.Factory.StartNew(() =>
            {
                Messenger.Default.Send(_loginCode, MessengerTokens.OrderNoticeEvent);
            });
        }

        /// <summary>
        /// 风控通知
        /// </summary>
        /// <param name="notice"></param>
        public void NotifyRiskControl(RiskControlNotice notice)
        {
            // Both rates arrive as fractions and are scaled to percentages here. The notice is
            // dereferenced with no null guard, so it must be non-null. Because this runs before
            // any task starts, an exception here reaches the caller.
            decimal msgrate = notice.MsgRate * 100;
            decimal realrate = notice.RealRate * 100;
            // RealRate is fixed to two decimals, while MsgRate uses default decimal formatting,
            // which keeps the scale of the product; both use the current culture. A RealRate of
            // 0.85674 becomes 85.674 and is shown as 85.67, while a MsgRate of 0.8 becomes 80.0
            // and is shown as 80.0. AccountStatus is cast from the server's number without a range
            // check.
            RiskControl riskControl = new RiskControl
            {
                Date = notice.Date,
                LoginCode = notice.LoginCode,
                AccountStatus = (AccountStatus)notice.AccountStatus,
                MsgRate = msgrate.ToString(),
                RealRate = realrate.ToString("F2"),
                RiskLevel = notice.RiskLevel
            };
            // Only the publish step runs on the task; the RiskControl object is already complete.
            Task.Factory.StartNew(() =>
            {
                Messenger.Default.Send(riskControl, MessengerTokens.RiskControl);
            });
        }

        /// <summary>
        /// 交易品种相关通知
        /// </summary>
        /// <param name="notice"></param>
        public void NotifyExchCtrl(ExchCtrlNotice notice)
        {
            // Only two market states are acted on. Every other status, including a null-free
            // notice with any other value, produces no message.
            if (notice.Status == MarketStatusType.Settle)
            {
                // Entering settlement is reported to listeners as an offline event. It uses the
                // same login-code map as NotifyCustOffline, with the fixed code -994 in place of a
                // server return code.
                Dictionary<string, int> dicUserError = new Dictionary<string, int>();
                // As in NotifyCustOffline, a null login code is stored under the empty-string key.
                dicUserError[_loginCode ?? string.Empty] = -994;
                Task.Factory.StartNew(() =>
                {
                    Messenger.Default.Send(dicUserError, MessengerTokens.UserOfflineNoticeToken);
                });
            }
            else if (notice.Status == MarketStatusType.MARKET_OPEN)
            {
                Task.Factory.StartNew(() =>
                {
                    // Market opening publishes only the goods code, not the whole notice, under
                    // Market_OpenToken.
                    Messenger.Default.Send(notice.GoodsCode, MessengerTokens.Market_OpenToken);
                });
            }
        }


        /// <summary>
        /// 策略师状态变更通知
        /// </summary>
        /// <param name="notice"></param>
        public void NotifyIvStatusChanged(IvStatusChangedNotice notice)
        {
            // Unlike the risk notice, the message is built inside the task, so an exception from a
            // null notice stays in the unobserved task and does not reach the caller.
            Task.Factory.StartNew(() =>
            {
                // Status and account type are cast from numbers without range checks. TradeCode
                // and RiskRateID are copied so listeners on RaiseChange can tell which account
                // changed.
                AccountMessage accountMessage = new AccountMessage
                {
                    AccountStatus = (AccountStatus)notice.AccountStatus,
                    AccountType = (ClientAccountType)notice.AccountType,
                    TradeCode = notice.TradeCode,
                    RiskRateID = notice.RiskRateID
                };
                Messenger.Default.Send(accountMessage, MessengerTokens.RaiseChange);
            });
        }

        #endregion

        #region IMemberTradeServiceCallback 成员 响应

        /// <summary>
        /// 预约修改公告通知状态响应
        /// </summary>
        /// <param name="response"></param>
        public void ResoposeModifyBulletinNotifyStatus(ModifyBulletinNotifyStatusResponse response)
        {
            // Every Response method follows this pattern: it names the ServiceMethod key the
            // request registered, and SetResponse completes it. Key names do not always echo the
            // method name, so each pair must stay matched with the key used when the request was
            // made.
            SetResponse(ServiceMethod.ModifyBulletinNotifyStatus, response);
        }

        /// <summary>
        /// 查询会员信息响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryMember(QueryMemberResponse response)
        {
            // Completes QueryMember; a reply with no pending entry for that key is dropped in
            // SetResponse.
            SetResponse(ServiceMethod.QueryMember, response);
        }


        /// <summary>
        /// 返回审核通过登录代码
        /// </summary>
        /// <param name="response"></param>
        public void ResponseLogin(LoginResponse response)
        {
            // Login replies follow the same path as queries: they complete the Login entry and are
            // dropped when nothing is waiting for it.
            SetResponse(ServiceMethod.Login, response);
        }

        /// <summary>
        /// 注销登录响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseLogout(LogoutResponse response)
        {
            // Logout replies complete the Logout entry; the notification state and the login code
            // are not touched.
            SetResponse(ServiceMethod.Logout, response);
        }

        /// <summary>
        /// 查询投资者账户资金响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryAccountInfo(QueryAccountInfoResponse response)
        {
            SetResponse(ServiceMethod.QueryAccountInfo, response);
        }

        /// <summary>
        /// 查询会员投资者账户资金响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryTaAccount(UserAmountResponse response)
        {
            // The response type is UserAmountResponse, but the waiter is found by the
            // QueryTaAccount key.
            SetResponse(ServiceMethod.QueryTaAccount, response);
        }

        /// <summary>
        /// 查询特定会员信息响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQuerySpecMem(SpecMemResponse response)
        {
            // Routed to GetSpecMemCollection rather than a key named after QuerySpecMem.
            SetResponse(ServiceMethod.GetSpecMemCollection, response);
        }

        /// <summary>
        /// 修改密码响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseModifyAccountLoginPwd(ModifyAccountLoginPwdResponse response)
        {
            SetResponse(ServiceMethod.ModifyAccountLoginPwd, response);
        }

        /// <summary>
        /// 下单交易响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseEntrustOrder(EntrustOrderResponse response)
        {
            // The order reply completes EntrustOrder. Fills arrive separately through
            // NotifyOrderDealed, so this reply and the fill message are independent.
            SetResponse(ServiceMethod.EntrustOrder, response);
        }

        /// <summary>
        /// 撤单交易响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseRevokeOrder(RevokeOrderResponse response)
        {
            // Revoke replies complete RevokeOrder; listeners get no refresh message from this
            // path.
            SetResponse(ServiceMethod.RevokeOrder, response);


        }

        /// <summary>
        /// 查询平仓汇总响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryCloseDetail(CloseDetailResponse response)
        {
            // Close-detail replies use the GetCloseDetails key, whose name differs from the method
            // name.
            SetResponse(ServiceMethod.GetCloseDetails, response);
        }

        /// <summary>
        /// 查询持仓汇总响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryHolderDetail(HolderDetailResponse response)
        {
            SetResponse(ServiceMethod.GetHolderDetails, response);
        }

        /// <summary>
        /// 查询交易汇总响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryOrderDetail(OrderDetailResponse response)
        {
            SetResponse(ServiceMethod.GetOrderDetails, response);
        }

        /// <summary>
        /// 查询交易明细响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryOrderDetailLog(OrderDetailLogResponse response)
        {
            SetResponse(ServiceMethod.GetOrderDetailLog, response);
        }

        /// <summary>
        /// 查询交收汇总响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryDeliveryDetail(QueryDeliveryDetailResponse response)
        {
            SetResponse(ServiceMethod.QueryDeliveryDetail, response);
        }

        /// <summary>
        /// 查询仓单交易明细响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryGoodsOrderLog(QueryGoodsOrderLogResponse response)
        {
            SetResponse(ServiceMethod.GetGoodsOrderDetailLog, response);
        }

        /// <summary>
        /// 查询交收地点响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryDeliveryAddr(QueryDeliveryAddrResponse response)
        {
            SetResponse(ServiceMethod.QueryDeliveryAddr, response);
        }

        /// <summary>
        /// 增加交收地点响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseAddDeliveryAddr(AddDeliveryAddrResponse response)
        {
            SetResponse(ServiceMethod.AddDeliveryAddr, response);
        }

        /// <summary>
        /// 修改交收地点响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseModifyDeliveryAddr(ModifyDeliveryAddrResponse response)
        {
            SetResponse(ServiceMethod.ModifyDeliveryAddr, response);
        }

        /// <summary>
        /// 删除交收地点响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseDeleteDeliveryAddr(DeleteDeliveryAddrResponse response)
        {
            SetResponse(ServiceMethod.DeleteDeliveryAddr, response);

        }

        /// <summary>
        /// 查询价外平仓配置信息响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryTradePosition(TradePositionResponse response)
        {
            SetResponse(ServiceMethod.GetTradePositions, response);

        }

        /// <summary>
        /// 查询TA订单浮动盈亏响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryTaOraderFloatPL(TaOrderFloatPLResponse response)
        {
            SetResponse(ServiceMethod.GetTaOraderFloatPL, response);
        }

        /// <summary>
        /// 查询交易所信息响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryExchParameter(ExchangeResponse response)
        {
            SetResponse(ServiceMethod.GetExchanges, response);
        }

        /// <summary>
        /// 查询交易品种响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryMarke(MarketResponse response)
        {
            // ResponseQueryMarke completes GetMarkets_s, while ResponseQueryAccountMarket further
            // down completes GetMarkets. Swapping the keys would hand each waiter the other's
            // response type.
            SetResponse(ServiceMethod.GetMarkets_s, response);
        }

        /// <summary>
        /// 出入金响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseOutInMoney(BankOutInMoneyResponse response)
        {
            // Funds replies complete FundsApply, a key that does not follow the OutInMoney method
            // name.
            SetResponse(ServiceMethod.FundsApply, response);
        }

        /// <summary>
        /// 查询出入金记录响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryBankInOut(BankInOutResponse response)
        {
            SetResponse(ServiceMethod.QueryBankOutIn, response);
        }

        /// <summary>
        /// 签约响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseBankSign(BankSignResponse response)
        {
            SetResponse(ServiceMethod.BankSign, response);
        }

        /// <summary>
        /// 解约响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseBankCancelSign(BankCancelSignResponse response)
        {
            SetResponse(ServiceMethod.BankCancelSign, response);
        }

        /// <summary>
        /// 查询客户签约关系响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryBankCustodianInfo(BankCustodianInfoResponse response)
        {
            SetResponse(ServiceMethod.QueryBankCustodianInfo, response);
        }

        /// <summary>
        /// 查询客户银行卡信息响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryBankCustomerSign(BankCustomerSignResponse response)
        {
            SetResponse(ServiceMethod.QueryBankCustomerSign, response);
        }

        /// <summary>
        /// 查询客户银行卡信息响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryCusBankInfo(CusBankInfoResponse response)
        {
            SetResponse(ServiceMethod.QueryCusBankInfo, response);
        }

        /// <summary>
        /// 查询银行配置响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryBankInfo(BankInfoResponse response)
        {
            SetResponse(ServiceMethod.QueryBankInfo, response);
        }

        /// <summary>
        /// 查询出入金类型配置响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryBankParamConfig(BankParamConfigResponse response)
        {
            // The key carries an End prefix, unlike its neighbours; only a waiter registered under
            // that exact key receives this reply.
            SetResponse(ServiceMethod.EndQueryBankParamConfig, response);
        }

        /// <summary>
        /// 查询省份信息响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryProvinceInfo(QueryProvinceInfoResponse response)
        {
            // Province replies complete GetProvinces; the city query below uses GetCitys.
            SetResponse(ServiceMethod.GetProvinces, response);
        }

        /// <summary>
        /// 查询地市信息响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryCityInfo(QueryCityInfoResponse response)
        {
            SetResponse(ServiceMethod.GetCitys, response);
        }

        /// <summary>
        /// 查询合约品种数响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryPtSubInc(PtSubIncResponse response)
        {
            SetResponse(ServiceMethod.QueryPtSubInc, response);
        }

        /// <summary>
        /// 查询会员P类品种保证金系数响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryClientBM(ClientBMResponse response)
        {
            SetResponse(ServiceMethod.QueryClientBM, response);
        }

        /// <summary>
        /// 获取投资者账户风险率的响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryAccountRiskRate(QueryAccountRiskRateResponse response)
        {
            SetResponse(ServiceMethod.GetAccountRiskRate, response);
        }

        /// <summary>
        /// 查询投资者账户市场行情响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryAccountMarketGoods(GoodsResponse response)
        {
            // Four methods take GoodsResponse: this one, ResponseQueryAccountBidGoods and the two
            // Argues methods. Each completes a different key, so which callback the server invokes
            // decides the waiter, not the payload type.
            SetResponse(ServiceMethod.getAccountMarketGoods, response);
        }

        /// <summary>
        /// 查询投资者账户竞价品种响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryAccountBidGoods(GoodsResponse response)
        {
            SetResponse(ServiceMethod.QueryAccountBidGoods, response);
        }

        /// <summary>
        /// 查询投资者账户渠道比重响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryAccountMarket(QueryAccountMarketResponse response)
        {
            // Completes GetMarkets, which is distinct from the GetMarkets_s key used by
            // ResponseQueryMarke.
            SetResponse(ServiceMethod.GetMarkets, response);
        }

        /// <summary>
        /// 查询交收申请响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryDeliveryApply(QueryDeliveryApplyResponse response)
        {
            SetResponse(ServiceMethod.QueryDeliveryApply, response);
        }

        /// <summary>
        /// 从新签约
        /// </summary>
        /// <param name="response"></param>
        public void ResponseSignUpdate(SignUpdateResponse response)
        {
            SetResponse(ServiceMethod.SignUpdate, response);
        }

        /// <summary>
        /// 查询参数响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryTaAndReckonParameter(QueryTaAndReckonParameterResponse response)
        {
            // Parameter replies complete GetExchchangeParamer, whose spelling differs from the
            // method name.
            SetResponse(ServiceMethod.GetExchchangeParamer, response);
        }

        /// <summary>
        /// 获取交易所最新结算价响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryLastReckonPrice(QueryLastReckonPriceResponse response)
        {
            SetResponse(ServiceMethod.GetLastReckonPrice, response);
        }

        /// <summary>
        /// 查询策略师交易报表响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryInvestorRpt(InvestorRptResponse response)
        {
            SetResponse(ServiceMethod.QueryInvestorRpt, response);
        }

        /// <summary>
        /// 银行公司签约响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseSignBankPwd(SignBankPwdInResponse response)
        {
            SetResponse(ServiceMethod.SignBankPwd, response);
        }

        /// <summary>
        /// 申请银行公司交互密钥响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseApplySecretKey(ApplySecretKeyResponse response)
        {
            // The apply-key reply completes ApplySecretKeyReq, a key ending in Req although it
            // carries the response.
            SetResponse(ServiceMethod.ApplySecretKeyReq, response);
        }

        /// <summary>
        /// 添加收货人信息响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseAddReceiptorInfo(AddReceiptorInfoResponse response)
        {
            SetResponse(ServiceMethod.AddReceiptor, response);
        }

        /// <summary>
        /// 删除收货人信息响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseDeleteReceiptorInfo(DeleteReceiptorInfoResponse response)
        {
            SetResponse(ServiceMethod.DeleteReceiptor, response);
        }

        /// <summary>
        /// 修改收货人信息响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseModifyReceiptorInfo(ModifyReceiptorInfoResponse response)
        {
            SetResponse(ServiceMethod.ModifyReceiptorInfo, response);
        }

        /// <summary>
        /// 查询收货人信息响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryReceiptorInfo(QueryReceiptorInfoResponse response)
        {
            // Receiver queries complete QueryReceiptorAddrss, whose spelling differs from the
            // method name.
            SetResponse(ServiceMethod.QueryReceiptorAddrss, response);
        }

        /// <summary>
        /// 查询仓单记录响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryGoodsBill(QueryGoodsBillResponse response)
        {
            SetResponse(ServiceMethod.QueryGoodsBill, response);
        }

        /// <summary>
        /// 查询仓储日志响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryStorageLog(QueryStorageLogResponse response)
        {
            SetResponse(ServiceMethod.QueryStorageLog, response);
        }

        /// <summary>
        /// 开始入库申请响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseStorageEntryOrder(StorageEntryOrderResponse response)
        {
            // Storage-entry replies complete BeginStorageEntryOrder, and the two pickup methods
            // below map to QueryPickingGoods and PickingGoodsApply.
            SetResponse(ServiceMethod.BeginStorageEntryOrder, response);
        }

        /// <summary>
        /// 查询入库申请响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryDeclareStorage(QueryDeclareStorageResponse response)
        {
            SetResponse(ServiceMethod.QueryDeclareStorage, response);
        }

        /// <summary>
        /// 提货记录响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryTakeDelivery(QueryTakeDeliveryResponse response)
        {
            SetResponse(ServiceMethod.QueryPickingGoods, response);
        }

        /// <summary>
        /// 提货交易申请响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseStorageTakeOrder(StorageTakeOrderResponse response)
        {
            SetResponse(ServiceMethod.PickingGoodsApply, response);
        }

        /// <summary>
        /// 数组通知单申请响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseArrayStorageAttornPermit(ArrayStorageAttornPermitResponse response)
        {
            SetResponse(ServiceMethod.ArrayStorageAttornPermit, response);
        }

        /// <summary>
        /// 通知单申请响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseStorageAttornPermit(StorageAttornPermitResponse response)
        {
            SetResponse(ServiceMethod.StorageAttornPermit, response);
        }

        /// <summary>
        /// 查询转名通知单响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryStorageAttorn(QueryStorageAttornResponse response)
        {
            SetResponse(ServiceMethod.QueryStorageAttorn, response);
        }

        /// <summary>
        /// 开始转名交易响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseStorageAttorn(StorageAttornResponse response)
        {
            // Completes BeginStorageAttorn, the key paired with the storage attorn request.
            SetResponse(ServiceMethod.BeginStorageAttorn, response);
        }

        /// <summary>
        /// 查询交收折算金额响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryDeliveryPrice(QueryDeliveryPriceResponse response)
        {
            SetResponse(ServiceMethod.QueryDeliveryPrice, response);
        }

        /// <summary>
        /// 查询交收订单响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryDeliveryOrder(QueryDeliveryOrderResponse response)
        {
            SetResponse(ServiceMethod.QueryDeliveryOrder, response);
        }

        /// <summary>
        /// 查询竞价仓单统计响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryBidReceiptStats(QueryBidReceiptStatsResponse response)
        {
            SetResponse(ServiceMethod.QueryBidReceiptStats, response);
        }

        /// <summary>
        /// 查询仓储参数响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryWarehouseParameter(QueryWarehouseParameterResponse response)
        {
            SetResponse(ServiceMethod.QueryWarehouseParameters, response);
        }

        /// <summary>
        /// 查询仓储备案响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryGoodsBillRegister(QueryGoodsBillRegisterResponse response)
        {
            SetResponse(ServiceMethod.QueryGoodsBillRegister, response);
        }

        /// <summary>
        /// 查询收款记录响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryStorageWithdraw(QueryStorageWithdrawResponse response)
        {
            SetResponse(ServiceMethod.QueryStorageWithdraw, response);
        }

        /// <summary>
        /// 查询账户资料响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryAccount(AccountResponse response)
        {
            SetResponse(ServiceMethod.QueryAccount, response);
        }

        /// <summary>
        /// 查询参与融资业务的品种响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryFinancingGoods(QueryFinancingGoodsResponse response)
        {
            SetResponse(ServiceMethod.QueryFinancingGoods, response);
        }

        /// <summary>
        /// 查询融资合同响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryFinancingContract(QueryFinancingContractResponse response)
        {
            SetResponse(ServiceMethod.QueryFinancingContract, response);
        }

        /// <summary>
        /// 查询投资者账户销售品种响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryAccountSaleGoods(QueryAccountSaleGoodsResponse response)
        {
            // Sale-goods replies complete QuerySaleGoods rather than a key with Account in its
            // name.
            SetResponse(ServiceMethod.QuerySaleGoods, response);

        }

        /// <summary>
        /// 获取投资者账户信息响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryAccountModuleInfo(QueryAccountModuleInfoResponse response)
        {
            SetResponse(ServiceMethod.QueryAccountModuleInfo, response);
        }

        /// <summary>
        /// Routes to the key of the same name, as do the three methods that follow.
        /// </summary>
        public void ResponseQueryParameterConfig(QueryParameterConfigResponse response)
        {
            SetResponse(ServiceMethod.QueryParameterConfig, response);
        }

        public void ResponseQueryFinancingTransferShowingContract(QueryFinancingTransferShowingContractResponse response)
        {
            SetResponse(ServiceMethod.QueryFinancingTransferShowingContract, response);
        }

        public void ResponseQueryMarketGoodsArgues(GoodsResponse response)
        {
            SetResponse(ServiceMethod.QueryMarketGoodsArgues, response);
        }

        /// <summary>
        /// The second of the two GoodsResponse Argues methods; it is told apart from the first only
        /// by its QueryBidGoodsArgues key.
        /// </summary>
        public void ResponseQueryBidGoodsArgues(GoodsResponse response)
        {
            SetResponse(ServiceMethod.QueryBidGoodsArgues, response);
        }

        /// <summary>
        /// 查询银行浮动利率响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryBankRate(QueryBankRateResponse response)
        {
            SetResponse(ServiceMethod.QueryBankRate, response);
        }
        /// <summary>
        /// 查询会员资金明细响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryTaAmountLog(QueryTaAmountLogResponse response)
        {
            SetResponse(ServiceMethod.QueryTaAmountLog, response);
        }

        /// <summary>
        /// 竞价风险参数规则响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryBidParameterRule(QueryBidParameterRuleResponse response)
        {
            SetResponse(ServiceMethod.QueryBidParameterRule, response);
        }

        /// <summary>
        /// 现货风险参数规则响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryMarketParameterRule(QueryMarketParameterRuleResponse response)
        {
            SetResponse(ServiceMethod.QueryMarketParameterRule, response);
        }

        /// <summary>
        /// 添加账户交收信息发审操作日志响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseDeliveryAudit(DeliveryAuditResponse response)
        {
            SetResponse(ServiceMethod.DeliveryAudit, response);
        }

        /// <summary>
        /// 查询见证方仓单权利响应
        /// </summary>
        /// <param name="request"></param>
        public void ResponseQueryContentRight(QueryContentRightResponse request)
        {
            // The parameter is named request but holds the response payload, which is passed
            // through to the QueryContentRight key.
            SetResponse(ServiceMethod.QueryContentRight, request);
        }

        /// <summary>
        /// Empty body: the token check reply is discarded, and this class completes no
        /// AsyncDictionary entry for it.
        /// </summary>
        public void ResponseTokenCheck(TokenCheckResponse response)
        {
        }

        /// <summary>
        /// 查询交收配置响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryDeliveryConfig(QueryDeliveryConfigResponse response)
        {
            SetResponse(ServiceMethod.QueryDeliveryConfig, response);
        }

        public void ResponseQueryBankAccountBalance(QueryBankAccountBalanceResponse response)
        {
            SetResponse(ServiceMethod.QueryBankAccountBalance, response);
        }

        public void ResponseModifiyBankSignLevel(ModifiyBankSignLevelResponse response)
        {
            SetResponse(ServiceMethod.ModifiyBankSignLevel, response);
        }

        public void ResponseQueryBankSignLevel(QueryBankSignLevelResponse response)
        {
            SetResponse(ServiceMethod.QueryBankSignLevel, response);
        }

        /// <summary>
        /// 查询融资报表响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryFinancingRpt(QueryFinancingRptResponse response)
        {
            SetResponse(ServiceMethod.QueryFinancingRpt, response);
        }

        /// <summary>
        /// 查询融资资金对账表响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryFinancingMoneyFlowRpt(QueryFinancingMoneyFlowRptResponse response)
        {
            SetResponse(ServiceMethod.QueryFinancingMoneyFlowRpt, response);
        }

        /// <summary>
        /// 查询交收权响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQueryDeliveryRight(QueryDeliveryRightResponse response)
        {
            SetResponse(ServiceMethod.QueryDeliveryRight, response);
        }

        /// <summary>
        /// 查询系统配置参数响应
        /// </summary>
        /// <param name="response"></param>
        public void ResponseQuerySystemProp(QuerySystemPropResponse response)
        {
            SetResponse(ServiceMethod.QuerySystemProp, response);
        }

        /// <summary>
        /// Like the other empty members below, this reply is discarded without calling SetResponse.
        /// </summary>
        public void ResponseAddAccountInfo(AddAccountInfoResponse response)
        {
        }

        public void ResponseQueryAreaRights(QueryAreaRightsResponse response)
        {
        }

        public void ResponseQueryArea(QueryAreaResponse response)
        {
        }

        /// <summary>
        /// Risk bulletins are accepted but produce no message, unlike NotifyRiskControl. The
        /// parameter type is fully qualified from the Response namespace.
        /// </summary>
        public void NotifyRiskCtrlBlt(Dranovan.BusinessManager.DataContract.Response.RiskCtrlBltNotice response)
        {
        }

        public void ResponseQueryAccountCount(QueryAccountCountResponse response)
        {
        }

        public void ResponseModifyAccountInfo(ModifyAccountInfoResponse response)
        {
        }

        public void ResponseQueryAccountRole(QueryAccountRoleResponse response)
        {
        }

        public void ResponseQueryCurrencyExchange(CurrencyExchangeResponse response)
        {
        }

        public void ResponseQuerySaleParameterRule(QuerySaleParameterRuleResponse response)
        {
            // The sale rule reply completes QuerySaleParameterRule, in line with the bid and
            // market rule methods above.
            SetResponse(ServiceMethod.QuerySaleParameterRule, response);
        }

        public void ResponseQueryInvestorRptInfo(QueryInvestorRptInfoResponse response)
        {
            SetResponse(ServiceMethod.QueryInvestorRptInfo, response);
        }

        public void ResponseQueryDeliveryMatch(QueryDeliveryMatchResponse response)
        {
            SetResponse(ServiceMethod.QueryDeliveryMatch, response);
        }

        public void ResponseQueryStrategicInvestorInfo(QueryStrategicInvestorInfoResponse response)
        {
            // The key is QueryStrategicInvestor, without the Info suffix of the method name.
            SetResponse(ServiceMethod.QueryStrategicInvestor, response);
        }

        /// <summary>
        /// Takes the base response type yet does nothing, so generic replies delivered here are
        /// discarded rather than routed by SetResponse.
        /// </summary>
        public void ResponseGeneral(ResponseBase response)
        {

        }

        public void ResponseAddAccountRole(AddAccountRoleResponse response)
        {
        }

        public void ResponseQueryDeliveryVariety(QueryDeliveryVarietyResponse response)
        {
            // Delivery variety replies complete the QueryDeliveryGoodsClass key.
            SetResponse(ServiceMethod.QueryDeliveryGoodsClass, response);
        }

        public void ResponseQuerySaleApply(QuerySaleApplyResponse response)
        {
            SetResponse(ServiceMethod.QuerySaleApply, response);
        }

        public void ResponseQueryTaDetail(QueryTaDetailResponse response)
        {
            SetResponse(ServiceMethod.QueryTaDetail, response);
        }

        /// <summary>
        /// Session-invalid notices are ignored, although they carry the same notice type that
        /// NotifyCustOffline turns into an offline message.
        /// </summary>
        public void NotifySessionInvalid(CustOfflineNotice notice)
        {

        }

        /// <summary>
        /// Bank deposit and withdrawal notices are ignored, so they send none of the
        /// OrderNoticeEvent refreshes that the money-change notice sends.
        /// </summary>
        public void NotifyBankDeposit(BankDepositNotice bankDepositNotice)
        {

        }

        public void NotifyBankWithDraw(BankWithDrawNotice bankWithDrawNotice)
        {

        }

        public void ResponseQueryBidOrderDetailLog(QueryBidOrderDetailLogResponse response)
        {
            SetResponse(ServiceMethod.QueryBidOrderDetailLog, response);
        }

        public void ResponseQueryBidHolderDetail(QueryBidHolderDetailResponse response)
        {
            SetResponse(ServiceMethod.QueryBidHolderDetail, response);
        }

        /// <summary>
        /// The response type is qualified with the Request namespace. SetResponse still accepts it
        /// as a ResponseBase, and it completes QueryBidCloseDetail.
        /// </summary>
        public void ResponseQueryBidCloseDetail(Dranovan.BusinessManager.DataContract.Request.QueryBidCloseDetailResponse response)
        {
            SetResponse(ServiceMethod.QueryBidCloseDetail, response);
        }

        public void ResponseQueryBidOrderDetail(QueryBidOrderDetailResponse response)
        {
            SetResponse(ServiceMethod.QueryBidOrderDetail, response);
        }

        public void ResponseQueryReckonPrice(QueryReckonPriceResponse response)
        {
            SetResponse(ServiceMethod.QueryReckonPrice, response);
        }

        public void ResponseQueryInnerBankParamConfig(QueryInnerBankParamConfigResponse response)
        {
            SetResponse(ServiceMethod.QueryInnerBankParamConfig, response);
        }

        /// <summary>
        /// Cancellations send no OrderNoticeEvent refresh, unlike dealt and failed orders.
        /// </summary>
        public void NotifyOrderCanceled(OrderCanceledNotice notice)
        {
        }

        public void ResponseQueryCommon(QueryCommonResponse response)
        {
            SetResponse(ServiceMethod.QueryCommon, response);
        }

        /// <summary>
        /// Identify-code replies are discarded here; no key is completed.
        /// </summary>
        public void ResponseBankGetIdentifyCode(BankGetIdentifyCodeResponse response)
        {
        }

        public void ResponseAddServerManageLog(AddServerManageLogResponse response)
        {
            SetResponse(ServiceMethod.AddServerManageLog, response);
        }

        /// <summary>
        /// Unlike ResponseAddServerManageLog just above, the query reply is discarded instead of
        /// completing a key.
        /// </summary>
        public void ResponseQueryServerManageLog(QueryServerManageLogResponse response)
        {
        }

        public void ResponseQueryGoodsBillCount(QueryGoodsBillCountResponse response)
        {
            SetResponse(ServiceMethod.QueryGoodsBillCount, response);
        }


        /// <summary>
        /// Uses the same payload type as ResponseQueryBankInOut but completes QueryBankOutInBank
        /// instead of QueryBankOutIn.
        /// </summary>
        public void ResponseQueryBankInOutBank(BankInOutResponse response)
        {
            SetResponse(ServiceMethod.QueryBankOutInBank, response);
        }

        public void ResponseQueryBankCustomerSignBranches(QueryBankCustomerSignBranchesResponse response)
        {
            SetResponse(ServiceMethod.QueryBankCustomerSignBranches, response);
        }

        /// <summary>
        /// Bid holder summaries complete their own QueryBidHolderDetailSum key, separate from the
        /// QueryBidHolderDetail key used above.
        /// </summary>
        public void ResponseQueryBidHolderDetailSum(QueryBidHolderDetailSumResponse response)
        {
            SetResponse(ServiceMethod.QueryBidHolderDetailSum, response);
        }

        #endregion
    }
}
