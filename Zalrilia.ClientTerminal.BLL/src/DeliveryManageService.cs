/*
 * Exposes the client terminal's delivery (交收) features on top of a remote business service. Each
 * public method starts from UserManager.CurrentTradeAccount and fetches a service proxy keyed by
 * the account's login code. It then builds a request, calls the proxy, and turns the reply into
 * client models, mostly through DeliveryResponseAdapter. Results follow a shared pattern: a null
 * reply becomes a ZalriliaException carrying the timeout code, and a non-zero ReturnCode becomes a
 * ZalriliaException with the server's description. Methods that return int hand the server's
 * ReturnCode back to the caller instead of throwing. Several query methods reuse GetAccountEntry
 * and GetAllDeiveryGoodses, so both depend on the same current account and goods cache.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zalrilia.ClientTerminal.Common.Data;
using Zalrilia.ClientTerminal.Common.Data.Enums;
using Zalrilia.ClientTerminal.Common.Data.Models;
using Zalrilia.ClientTerminal.Communication;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Data;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Model.Delivery;
using Zalrilia.ClientTerminal.DataAdapter;
using Zalrilia.ClientTerminal.DeliveryData.Enums;
using Zalrilia.ClientTerminal.DeliveryData.Models;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Dranovan.BusinessManager.DataContract;
using Dranovan.BusinessManager.DataContract.Entity;
using Dranovan.BusinessManager.DataContract.Request;
using Dranovan.BusinessManager.DataContract.Response;
using Zalrilia.ClientTerminal.BLL.Utilities;
using Zalrilia.ClientTerminal.Infrastructure.Cache;

using ZalriLia.Chart.Data;
using Zalrilia.ClientTerminal.Infrastructure;
using DeliveryPrice = Zalrilia.ClientTerminal.Data.Model.Delivery.DeliveryPrice;
using DeliveryRight = Zalrilia.ClientTerminal.DeliveryData.Models.DeliveryRight;
using GoodsBillCount = Zalrilia.ClientTerminal.DeliveryData.Models.GoodsBillCount;
using DeliveryConfig = Zalrilia.ClientTerminal.Data.Model.Delivery.DeliveryConfig;
using Direction = Zalrilia.ClientTerminal.Common.Data.Enums.Direction;



namespace Zalrilia.ClientTerminal.BLL
{
    /// <summary>
    /// 交收业务管理类
    /// </summary>
    public class DeliveryManageService : IDeliveryManageService
    {
        #region 交收业务管理

        #region 交收
        /// <summary>
        /// 获取账户项目和各项参数
        /// </summary>
        /// <returns></returns>
        public AccountEntry GetAccountEntry()
        {
            // Every later call that passes AccountName to GetBizServiceProxy therefore uses the
            // same login code as the methods that read tradeAccount.LoginCode directly, and
            // AccountCode always carries the trade code.
            TradeAccount tradeAccount = UserManager.CurrentTradeAccount;
            // Builds a new snapshot on each call, so a later account switch is not reflected in an
            // AccountEntry already held by a caller. The account type is converted by its numeric
            // value.
            return new AccountEntry()
                       {
                           AccountCode = tradeAccount.TradeCode,
                           AccountName = tradeAccount.LoginCode,
                           AreaCode = tradeAccount.AreaCode,
                           AccountType = (Common.Data.Enums.AccountType)tradeAccount.AccountType
                       };
        }

        /// <summary>
        /// 获取移动交收所有交收品种
        /// </summary>
        /// <returns></returns>
        public List<DeliveryGoods> GetAllDeiveryGoodses()
        {
            // Always returns a list and never null: an empty cache gives an empty list. A new list
            // is built on each call, so callers may modify it freely.
            List<DeliveryGoods> DeliveryGoodss = new List<DeliveryGoods>();

            // Reads the goods base information already held in the client cache; this method makes
            // no service call.
            var goods = CacheManager.CacheGoodsBaseInfos;
            if (goods == null || !goods.Any())
            {
                return DeliveryGoodss;
            }

            // The casts to QuoteGoods assume every cached entry has that type.
            foreach (QuoteGoods p in goods)
            {
                DeliveryGoods DeliveryGoods = new DeliveryGoods()
                {
                    GoodsCode = p.GoodsCode,
                    GoodsName = p.Name,
                    GoodsClassCode = p.GoodsClassCode,
                    GoodsClassName = p.GoodsClassName,

                };

                // Goods without parameters keep the default AgreeUnit and trade mode rather than
                // being dropped.
                if (p.GoodsParameters != null)
                {
                    DeliveryGoods.AgreeUnit = p.GoodsParameters.AgreeUnit;
                    // The trade mode is carried across by its numeric value into the delivery
                    // enum.
                    DeliveryGoods.DelveryTradeMode = (DeliveryData.Enums.DelveryTradeMode)p.GoodsParameters.TradeMode;
                }

                DeliveryGoodss.Add(DeliveryGoods);
            }

            return DeliveryGoodss;
        }



        /// <summary>
        /// 获取可交收持仓明细
        /// </summary>
        /// <returns></returns>
        public List<DeliveryHoldDetials> GetDeliveryDetails()
        {
            // Produces the open holdings that may be offered for delivery. The work runs in three
            // stages: it fetches the open orders, keeps only normal-mode goods for CTP accounts,
            // and under delivery version 2.0 it removes goods the exchange marks with bid pattern
            // 1.
            var tradeAccount = UserManager.CurrentTradeAccount;
            // The boolean argument is passed straight to UserManager.GetOpenOrders. With no open
            // orders the method returns an empty list before any service call is made.
            var opens = UserManager.GetOpenOrders(tradeAccount, true);
            if (opens == null || !opens.Any())
            {
                return new List<DeliveryHoldDetials>();
            }

            var deliveryResponseAdapter = new DeliveryResponseAdapter();
            // Takes a separate list copy so the filters below never change the sequence that
            // UserManager returned.
            var opensTemp = opens.ToList();
            // For CTP accounts, a holding is kept only if its QuoteGoods and GoodsParameters are
            // present and its trade mode is Normal. Holdings with missing quote data are dropped
            // here rather than causing a null dereference later.
            if (tradeAccount.AccountType == ClientAccountType.CTP)
                opensTemp = opens.Where(hold => hold.QuoteGoods != null && hold.QuoteGoods.GoodsParameters != null && hold.QuoteGoods.GoodsParameters.TradeMode == TradeModeType.Normal).ToList();

            // The bid-goods query runs only when at least one holding survived the filter. If none
            // survived, an empty list goes straight to the adapter.
            if (opensTemp != null && opensTemp.Any())
            {
                // Unlike the early empty-list return above, a missing proxy here returns null, so
                // callers must handle both null and an empty list.
                var bizServeceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
                if (bizServeceProxy == null) return null;
                QueryBidGoodsArguesRequest request = new QueryBidGoodsArguesRequest()
                {
                    ExchID = tradeAccount.ExchangeId
                };
                // Asks for the bid parameters of the account's exchange. A null or empty reply
                // skips the version filter, so every holding that remains is returned.
                var result = bizServeceProxy.QueryBidGoodsArgues(request);
                if (result != null && result.Goods != null && result.Goods.Any())
                {
                    // Collects the codes of goods whose BidPattern equals 1; these codes are
                    // removed below when the version check passes.
                    List<string> listBidGoodsPattern = result.Goods.Where(p => p.BidPattern == 1).Select(p => p.GoodsCode).ToList();
                    // The filter applies only when the account has a DeliveryVersion with ParamId
                    // 251 and a ParamValue of exactly "1" or "2". Any other value, such as "3",
                    // leaves the holdings unchanged.
                    if (UserManager.CurrentTradeAccount.DeliveryVersion != null)
                    {
                        if (UserManager.CurrentTradeAccount.DeliveryVersion.ParamId == 251) //交收2.0
                        {
                            // For example, if the holdings are codes A, B and C and the bid list
                            // holds only B, the adapter receives A and C.
                            if (UserManager.CurrentTradeAccount.DeliveryVersion.ParamValue == "2" || UserManager.CurrentTradeAccount.DeliveryVersion.ParamValue == "1")
                            {
                                //做为临时方案的处理. 
                                opensTemp = opensTemp.Where(x => !listBidGoodsPattern.Contains(x.GoodsCode)).ToList();
                            }
                        }
                    }
                }
            }
            // The adapter turns each remaining open order into a delivery holding detail.
            return deliveryResponseAdapter.ConvertDeliveryHoldDetials(opensTemp);
        }

        #region 地址管理
        /// <summary>
        /// 添加地址
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public int AddAddress(Address address)
        {
            // Adds a receiving address. A missing proxy returns the unknown-service error code
            // instead of throwing, so callers must check the returned integer.
            var tradeAccount = UserManager.CurrentTradeAccount;
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (bizServiceProxy == null)
                return ExceptionManager.UnknownServiceErrorCode;

            var deliveryResponseAdapter = new DeliveryResponseAdapter();
            // The adapter builds the request from the address fields. The account code is added
            // afterwards, so any value the adapter set is overwritten with the current trade code.
            var request = deliveryResponseAdapter.ConvertAddReceiptorInfo(address);
            request.AccountCode = tradeAccount.TradeCode;
            var result = bizServiceProxy.AddReceiptor(request);
            if (result == null)
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            // Writes the server-assigned sequence into the caller's Address object. This happens
            // whatever the ReturnCode is, so on failure Number holds whatever the reply carried.
            address.Number = result.ReceiptorSeq;
            // A non-zero code is returned as-is rather than thrown, which differs from the query
            // methods in this class.
            return result.ReturnCode;
        }

        /// <summary>
        /// 查询交收明细是否可以申请standard\可以申请的环节
        /// </summary>
        /// <returns></returns>
        public List<DeliveryConfig> QueryDeliveryConfig(string goodCode, string AfterChangeGoods, int marketType)
        {
            // Asks which delivery configurations apply to one goods code, optionally together with
            // the goods it changes into. A missing proxy returns null, a null reply throws the
            // timeout error, and a failed reply throws with only the return code.
            var tradeAccount = UserManager.CurrentTradeAccount;
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (bizServiceProxy == null)
            {
                return null;
            }

            // All three filters are copied onto the request unchanged, including null strings.
            QueryDeliveryConfigRequest request = new QueryDeliveryConfigRequest();
            request.GoodsCode = goodCode;
            request.AfterChangeGoods = AfterChangeGoods;
            request.markettype = marketType;
            var result = bizServiceProxy.QueryDeliveryConfig(request);
            if (result == null)
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);

            DeliveryResponseAdapter deliveryResponseAdapter = new DeliveryResponseAdapter();
            // Only ReturnCode 0 reaches the adapter. Any other code becomes an exception with no
            // description attached.
            if (result.ReturnCode == 0)
                return deliveryResponseAdapter.CovertDeiveryConfigs(result.Rsps);
            else
            {
                throw new ZalriliaException(result.ReturnCode);
            }
        }


        /// <summary>
        /// 获取入库所有申报交收品种（无权限的品种也要显示）
        /// </summary>
        /// <returns></returns>
        public List<DeliveryConfig> QueryDeliveryConfigForRuKu(int marketType)
        {
            // Lists configurations for the storage-entry (入库) screen. The request is sent with no
            // filters, so goods the account has no right to are also returned.
            var tradeAccount = UserManager.CurrentTradeAccount;
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (bizServiceProxy == null)
            {
                return null;
            }

            // No goods code or market type goes on the request; the market type is applied only
            // when the adapter converts the reply.
            QueryDeliveryConfigRequest request = new QueryDeliveryConfigRequest();
            var result = bizServiceProxy.QueryDeliveryConfig(request);
            if (result == null)
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);

            DeliveryResponseAdapter deliveryResponseAdapter = new DeliveryResponseAdapter();
            // The adapter receives marketType and decides which of the returned configurations are
            // kept.
            if (result.ReturnCode == 0)
                return deliveryResponseAdapter.CovertDeiveryConfigsForRuKu(result.Rsps, marketType);
            else
            {
                throw new ZalriliaException(result.ReturnCode);
            }
        }

        /// <summary>
        /// 交收价格
        /// </summary>
        /// <param name="goodsCode"></param>
        /// <param name="goodsclasscode"></param>
        /// <returns></returns>
        public DeliveryPrice QueryDeliveryPrice(string goodsCode, string goodsclasscode)
        {
            //调用web服务
            DeliveryPrice price = new DeliveryPrice();
            // A missing proxy returns null, whereas an empty reply list returns a DeliveryPrice
            // holding default values, so callers can tell these two cases apart.
            var tradeAccount = UserManager.CurrentTradeAccount;
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (bizServiceProxy == null)
            {
                return null;
            }

            QueryDeliveryPriceRequest request = new QueryDeliveryPriceRequest();
            request.GoodsCode = goodsCode;
            request.GoodsClassCode = goodsclasscode;

            // A null reply throws the timeout error. A non-zero ReturnCode throws with the server
            // description and DeliveryService as the source type.
            var result = bizServiceProxy.QueryDeliveryPrice(request);
            if (result == null)
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);

            if (result.ReturnCode != 0)
            {
                throw new ZalriliaException(result.ReturnCode, result.ReturnDesc, typeof(DeliveryService));
            }

            if (result.ReturnCode == 0)
            {
                // Only the first entry in Rsps is used. With two entries, the second one's price,
                // price type and premium are ignored.
                if (result.Rsps != null && result.Rsps.Any())
                {
                    var item = result.Rsps[0];
                    price.Price = item.Price;
                    price.DeliveryPriceType = item.DeliveryPriceType;
                    price.Premium = item.Premium;
                }
            }
            else
            {
                throw new ZalriliaException(result.ReturnCode);
            }

            // The returned object is the one created at the start of the method, filled in only
            // when Rsps had at least one entry.
            return price;
        }

        /// <summary>
        /// 获取缓存里计算价格
        /// </summary>
        /// <param name="sGoodsCode">商品代码</param>
        /// <returns>结算</returns>
        public decimal QueryReckonPriceByCache(string sGoodsCode)
        {
            // Despite the cache in the name, fetches the latest settlement (reckon) price for one
            // goods code from the service. The result is 0 when there is no proxy or when the
            // reply does not contain that code.
            decimal resulut = new decimal(0);
            var tradeAccount = UserManager.CurrentTradeAccount;
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (bizServiceProxy == null)
            {
                return new decimal(0);
            }
            var queryLastReckonPriceRequest = new QueryLastReckonPriceRequest();
            // The request carries a single-element array, so at most one price is expected back.
            queryLastReckonPriceRequest.GoodsCodes = new string[] { sGoodsCode };
            var queryLastReckonPriceResponse = bizServiceProxy.GetLastReckonPrice(queryLastReckonPriceRequest);

            // A null reply throws the timeout error, so the null test on the next condition is
            // always true when it is reached.
            if (queryLastReckonPriceResponse == null)
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);

            // Rsps is indexed by goods code. ToDictionary throws ArgumentException if the reply
            // lists the same code twice.
            if (queryLastReckonPriceResponse != null && queryLastReckonPriceResponse.Rsps.ToList().Any())
            {
                // 结算价 
                var dicLastReckonPrice = queryLastReckonPriceResponse.Rsps.ToDictionary(item => item.GoodsCode, val => val.ReckonPrice);
                // If the server answers for another code only, for example B when A was asked for,
                // the method returns 0 rather than failing.
                if (dicLastReckonPrice.ContainsKey(sGoodsCode))
                {
                    resulut = dicLastReckonPrice[sGoodsCode];
                }
            }

            // A return value of 0 does not tell a real zero price apart from a missing one.
            return resulut;

        }

        /// <summary>
        /// 修改地址
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public int ModifyAddress(Address address)
        {
            // Mirrors AddAddress but sends a modify request. The server-assigned sequence is
            // written back into address.Number and the raw ReturnCode is returned.
            var tradeAccount = UserManager.CurrentTradeAccount;
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (bizServiceProxy == null)
                return ExceptionManager.UnknownServiceErrorCode;

            var deliveryResponseAdapter = new DeliveryResponseAdapter();
            // The adapter builds the request from the address; the current trade code then
            // replaces any account code it set.
            var request = deliveryResponseAdapter.ConvertModifyReceiptorInfo(address);
            request.AccountCode = tradeAccount.TradeCode;
            var result = bizServiceProxy.ModifyReceiptorInfo(request);
            if (result == null)
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            // The caller's Address is changed here even when the ReturnCode reports a failure.
            address.Number = result.ReceiptorSeq;
            return result.ReturnCode;
        }

        /// <summary>
        /// 删除地址
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public int DeleteAddress(Address address)
        {
            // Deletes an address using only its sequence number; no account code goes on the
            // request. A missing proxy returns the error code, and a null reply throws the timeout
            // error.
            var tradeAccount = UserManager.CurrentTradeAccount;
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (bizServiceProxy == null)
                return ExceptionManager.UnknownServiceErrorCode;

            var deliveryResponseAdapter = new DeliveryResponseAdapter();

            // address.Number must already hold the server sequence, as set by AddAddress,
            // ModifyAddress or QueryAddresses.
            var deleteReceiptorInfoRequest = new DeleteReceiptorInfoRequest()
            {
                ReceiptorSeq = address.Number,
            };
            var result = bizServiceProxy.DeleteReceiptor(deleteReceiptorInfoRequest);

            if (result == null)
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            return result.ReturnCode;
        }

        /// <summary>
        /// 查询地址列表
        /// </summary>
        /// <returns></returns>
        public List<Address> QueryAddresses(int takeDeliveryType)
        {
            // Unlike the add, modify and delete methods, a missing proxy here throws, because the
            // caller expects a list.
            var tradeAccount = UserManager.CurrentTradeAccount;
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (bizServiceProxy == null)
                throw new ZalriliaException(ExceptionManager.UnknownServiceErrorCode);

            DeliveryResponseAdapter deliveryResponseAdapter = new DeliveryResponseAdapter();

            var request = new QueryReceiptorInfoRequest();
            request.AccountCode = tradeAccount.TradeCode;
            // takeDeliveryType is cast by number into both the service enum here and ReceiveMode
            // below, so the two enums must share numeric values.
            request.TakeDeliveryType = (Dranovan.BusinessManager.DataContract.Enum.TakeDeliveryType)takeDeliveryType;

            var getPlantingAreaReqResult = bizServiceProxy.QueryReceiptorAddrss(request);

            if (getPlantingAreaReqResult == null)
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);

            if (getPlantingAreaReqResult.ReturnCode != 0)
            {
                throw new ZalriliaException(getPlantingAreaReqResult.ReturnCode, getPlantingAreaReqResult.ReturnDesc, typeof(DeliveryManageService));
            }


            // The window starts 365 days before today's midnight and ends at the following
            // midnight, i.e. DateTime.Now.Date plus 24 hours. Because this call passes false,
            // QueryPickingGoodsOrders does not put these dates on the request, so this is the
            // current (non-history) list.
            List<PickingGoodsOrder> listPickingGoodsOrder = QueryPickingGoodsOrders(DateTime.Now.Date.Subtract(TimeSpan.FromDays(365)), DateTime.Now.Date.AddHours(24), (ReceiveMode)takeDeliveryType, false);
            // The second call passes true, so it queries history for the last 30 days up to the
            // end of today, e.g. from day D−30 00:00 to day D+1 00:00.
            List<PickingGoodsOrder> listPickingGoodsOrder1 = QueryPickingGoodsOrders(DateTime.Now.Date.Subtract(TimeSpan.FromDays(30)), DateTime.Now.Date.AddHours(24), (ReceiveMode)takeDeliveryType, true);
            // Both lists are merged without removing duplicates. An order present in both sources
            // appears twice in what the adapter receives.
            listPickingGoodsOrder.AddRange(listPickingGoodsOrder1);

            // The adapter combines the receiver addresses with the picking orders. Each
            // QueryPickingGoodsOrders call can itself throw, which aborts the address query as a
            // whole.
            var addressData = deliveryResponseAdapter.ConvertReceiptorAddresses(getPlantingAreaReqResult.Rsps.ToList(), listPickingGoodsOrder);

            return addressData;
        }


        /// <summary>
        /// Queries delivery orders for the current account: page 1 with up to 1000 records. Any
        /// records past the first 1000 are not fetched.
        /// </summary>
        public List<DeliveryApplyDetail> QueryDeliveryDetails(DateTime startDate, DateTime endDate, Direction direction, DeliveryApplyStatus status, bool IsQueryHistory, int marketType)
        {
            List<DeliveryApplyDetail> detail = new List<DeliveryApplyDetail>();
            var tradeAccount = UserManager.CurrentTradeAccount;
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (bizServiceProxy == null)
                throw new ZalriliaException(ExceptionManager.UnknownServiceErrorCode);
            var deliveryResponseAdapter = new DeliveryResponseAdapter();

            DeliveryData.Enums.BusinessResult deliveryResult;
            // ConvertDelivery supplies the step and result values that go on the request through
            // their integer casts.
            DeliveryData.Enums.BusinessStep businessStep = ConvertDelivery(status, out deliveryResult);

            // Direction and the converted status travel as integers, so the enums must match the
            // server's numeric codes.
            var request = new QueryDeliveryOrderRequest()
            {
                AccountCode = tradeAccount.TradeCode,
                DeliveryWay = (int)direction,
                Status = (int)businessStep,
                Result = (int)deliveryResult,
                MarketType = marketType,
                PageInfo = new RequestPageInfo
                {
                    Number = 1,
                    RecordPerPage = 1000
                }
            };
            // Dates are sent only for history queries. Without the flag, startDate and endDate are
            // ignored.
            if (IsQueryHistory)
            {
                request.StartDate = startDate.ToString("yyyy-MM-dd HH:mm:ss");
                request.EndDate = endDate.ToString("yyyy-MM-dd HH:mm:ss");
            }
            QueryDeliveryOrderResponse result = bizServiceProxy.QueryDeliveryOrder(request);
            if (result == null)
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);

            if (result.ReturnCode != 0)
            {
                throw new ZalriliaException(result.ReturnCode, result.ReturnDesc, typeof(DeliveryManageService));
            }

            // The adapter receives null as its second argument, and the list created at the start
            // of the method is replaced here.
            detail = new DeliveryResponseAdapter().ConverterApplyDetails(result.Rsps.ToList(), null);
            return detail;
        }

        private DeliveryData.Enums.BusinessStep ConvertDelivery(DeliveryApplyStatus status, out DeliveryData.Enums.BusinessResult deliveryResult)
        {
            var businessStep = DeliveryData.Enums.BusinessStep.Unknown;
            deliveryResult = DeliveryData.Enums.BusinessResult.Unknown;

            return businessStep;
        }

        /// <summary>
        /// 交收申请
        /// </summary>
        /// <param name="deliveryOrder"></param>
        /// <returns></returns>
        public int DeliveryApplyOrder(EntrustDeliveryHold deliveryOrder)
        {
            // Submits a delivery application as a delivery-type entrust order. The adapter fills
            // in the request from the holding, and the account fields and the goods code are set
            // afterwards.
            var tradeAccount = UserManager.CurrentTradeAccount;
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (bizServiceProxy == null)
                return ExceptionManager.UnknownServiceErrorCode;

            var deliveryResponseAdapter = new DeliveryResponseAdapter();
            // The adapter must create DeliveryOrderEntrust, because the DeliveryAccountCode
            // assignment below writes into it.
            EntrustOrderRequest request = deliveryResponseAdapter.EntrustOrderConvert(deliveryOrder);
            request.MemberCode = tradeAccount.MemberCode;
            request.TradeCode = tradeAccount.TradeCode;
            request.OrderType = Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.DeliveryOrder;
            // GoodsCode is set to the holding's goods class code, replacing whatever the adapter
            // set.
            request.GoodsCode = deliveryOrder.GoodsClassCode;
            request.EntrustPrice = deliveryOrder.DeliveryPrice;
            // GetAccountEntry's AccountCode is the trade code, so the operator is the current
            // trading account itself.
            var accountEntry = GetAccountEntry();
            request.OperatorCode = accountEntry.AccountCode;
            // The delivery account is chosen by mode: Standard mode uses the member code;
            // otherwise an Ask direction uses the trade code; any other direction sends an empty
            // string.
            request.DeliveryOrderEntrust.DeliveryAccountCode = deliveryOrder.DelveryTradeMode == DelveryTradeMode.Standard ? tradeAccount.MemberCode : deliveryOrder.TradeDirection == Direction.Ask ? tradeAccount.TradeCode : "";
            request.EntrustQuantity = deliveryOrder.DeliveryQty;
            EntrustOrderResponse response = bizServiceProxy.EntrustOrder(request);
            // A null reply throws the unknown-service error here, not the timeout error the
            // queries use.
            if (response == null)
                throw new ZalriliaException(ExceptionManager.UnknownServiceErrorCode);
            return response.ReturnCode;
        }

        /// <summary>
        /// 撤销交收申请
        /// </summary>
        /// <param name="deliveryOrder"></param>
        /// <returns></returns>
        public int CancelDeliveryApply(DeliveryApplyDetail deliveryOrder)
        {
            // Cancels an application by sending a delivery entrust whose order type is Cancel and
            // which carries the original DeliveryID.
            var tradeAccount = UserManager.CurrentTradeAccount;
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (bizServiceProxy == null)
                return ExceptionManager.UnknownServiceErrorCode;
            // The request is built by hand rather than through the adapter, so every field the
            // server needs is set in this method.
            EntrustOrderRequest request = new EntrustOrderRequest();
            request.GoodsCode = deliveryOrder.GoodsCode;
            // The direction and the delivery mode are cast by number into the service enums.
            request.BuyOrSell = (Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType)deliveryOrder.Direction;
            request.DeliveryOrderEntrust = new DeliveryOrderEntrust
            {
                DeliveryType = (Dranovan.BusinessManager.DataContract.Enum.Delivery2_OrderType)deliveryOrder.DeliveryModeType,
                DeliveryOrderType = Dranovan.BusinessManager.DataContract.Enum.DeliveryOrderType.DeliveryOrderType_Cancel,
                AccountCode = tradeAccount.TradeCode,
                DeliveryID = deliveryOrder.DeliveryID
            };
            // GoodsCode was already set above and is set again here to the same value.
            request.MemberCode = tradeAccount.MemberCode;
            request.TradeCode = tradeAccount.TradeCode;
            request.OrderType = Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.DeliveryOrder;
            request.GoodsCode = deliveryOrder.GoodsCode;
            request.OperatorCode = tradeAccount.TradeCode;
            request.EntrustQuantity = deliveryOrder.DeliveryQty;
            EntrustOrderResponse response = bizServiceProxy.EntrustOrder(request);
            return response.ReturnCode;
        }
        #endregion 企业交收


        /// <summary>
        /// 交收行情
        /// </summary>
        /// <returns></returns>
        public List<DeliveryQuote> QueryDeliveryQuote()
        {
            // Builds delivery quotes by joining the server's bid-receipt statistics with the
            // cached goods list, which supplies the goods details.
            var goodses = GetAllDeiveryGoodses();
            var tradeAccount = UserManager.CurrentTradeAccount;
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (bizServiceProxy == null)
                throw new ZalriliaException(ExceptionManager.UnknownServiceErrorCode);
            DeliveryResponseAdapter responseAdapter = new DeliveryResponseAdapter();
            // Sends an empty statistics request, so there is no filtering by goods or account.
            QueryBidReceiptStatsResponse queryBidReceiptStatsResponse = bizServiceProxy.QueryBidReceiptStats(new QueryBidReceiptStatsRequest());
            if (queryBidReceiptStatsResponse == null)
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            if (queryBidReceiptStatsResponse.ReturnCode != 0)
            {
                throw new ZalriliaException(queryBidReceiptStatsResponse.ReturnCode, queryBidReceiptStatsResponse.ReturnDesc, typeof(DeliveryManageService));
            }

            // The adapter matches each statistics row against the goods list from
            // GetAllDeiveryGoodses.
            return responseAdapter.ConvertDeliveryQuote(queryBidReceiptStatsResponse.Rsps.ToList(), goodses);

        }



        /// <summary>
        /// 提货
        /// </summary>
        /// <param name="goodsApply"></param>
        /// <returns></returns>
        public int PickingGoodsOrder(PickGoodsApply goodsApply)
        {
            // Submits a pickup (提货) application. A missing proxy throws, a null reply throws the
            // timeout error, and a non-zero ReturnCode is returned rather than thrown.
            var tradeAccount = UserManager.CurrentTradeAccount;
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (bizServiceProxy == null)
                throw new ZalriliaException(ExceptionManager.UnknownServiceErrorCode);
            var deliveryResponseAdapter = new DeliveryResponseAdapter();

            // All request fields come from the adapter, including any account identification.
            var request = deliveryResponseAdapter.ConvertPickingGoodsOrderReq(goodsApply);
            var result = bizServiceProxy.PickingGoodsApply(request);
            if (result == null)
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);

            return result.ReturnCode;
        }

        /// <summary>
        /// 查询提货订单
        /// </summary>
        /// <param name="startDateTime"></param>
        /// <param name="enDateTime"></param>
        /// <param name="receiveMode"></param>
        /// <returns></returns>
        public List<PickingGoodsOrder> QueryPickingGoodsOrders(DateTime startDateTime, DateTime enDateTime, ReceiveMode receiveMode, bool IsQueryHistory)
        {
            // Returns the account's pickup orders. Each call also rebuilds the goods list so the
            // adapter can attach goods details.
            List<PickingGoodsOrder> listOrder = new List<PickingGoodsOrder>();
            // Runs before the proxy check, so it costs a cache walk even when the method then
            // throws.
            var goodses = GetAllDeiveryGoodses();
            var tradeAccount = UserManager.CurrentTradeAccount;
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (bizServiceProxy == null)
                throw new ZalriliaException(ExceptionManager.UnknownServiceErrorCode);

            // receiveMode is sent by its integer value.
            var request = new QueryTakeDeliveryRequest()
            {
                AccountCode = tradeAccount.TradeCode,
                TakeDeliveryType = (int)receiveMode

            };
            // The dates go on the request only for history queries. QueryAddresses relies on this,
            // passing false for its current-list call.
            if (IsQueryHistory)
            {
                request.StartDate = startDateTime.ToString("yyyy-MM-dd HH:mm:ss");
                request.EndDate = enDateTime.ToString("yyyy-MM-dd HH:mm:ss");
            }

            QueryTakeDeliveryResponse result = bizServiceProxy.QueryPickingGoods(request);
            if (result == null)
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            if (result.ReturnCode != 0)
            {
                throw new ZalriliaException(result.ReturnCode, result.ReturnDesc, typeof(DeliveryManageService));
            }

            // The list built at the start of the method is replaced by the adapter's result.
            listOrder = new DeliveryResponseAdapter().ConvertPickingGoodsOrder(result.Rsps.ToList(), goodses);
            return listOrder;

        }

        /// <summary>
        /// 确认提货
        /// </summary>
        /// <param name="pickingGoodsOrder"></param>
        /// <returns></returns>
        public int ConfirmPickingGoods(PickingGoodsOrder pickingGoodsOrder)
        {
            var deliveryResponseAdapter = new DeliveryResponseAdapter();

            return 0;

        }
        #endregion

        #region 现货管理

        #region 仓库管理

        /// <summary>
        /// 查询仓库
        /// </summary>
        /// <returns></returns>
        public List<WarehouseModel> QueryWarehouses()
        {
            // Returns the warehouse parameter list with an unfiltered request; the error handling
            // follows the shared pattern.
            var tradeAccount = UserManager.CurrentTradeAccount;
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (bizServiceProxy == null)
            {
                throw new ZalriliaException(ExceptionManager.UnknownServiceErrorCode);
            }

            // No fields are set on the request, so every warehouse the server returns is passed
            // on.
            var request = new QueryWarehouseParameterRequest();
            var response = bizServiceProxy.QueryWarehouseParameters(request);

            if (response == null)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }

            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(DeliveryManageService));
            }

            DeliveryResponseAdapter deliveryResponseAdapter = new DeliveryResponseAdapter();

            // The adapter maps the warehouse parameter rows into WarehouseModel items.
            return deliveryResponseAdapter.ConvertWarehouse(response.Rsps.ToList());
        }

        /// <summary>
        /// 查询入库管理申请
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="warehouse"></param>
        /// <param name="state"></param>
        /// <param name="op"></param>
        /// <returns></returns>
        public ObservableCollection<StorageManagementModel> GetStorageManagement(DateTime startTime, DateTime endTime, string warehouse, int state, bool IsQueryHistory, OperationType op = OperationType.Query)
        {
            // Lists storage-entry declarations for one warehouse code. Rows are numbered from 1 in
            // the order the server returns them.
            ObservableCollection<StorageManagementModel> storageManagements = new ObservableCollection<StorageManagementModel>();
            // The proxy is looked up through AccountName, which is the login code, and AccountCode
            // supplies the trade code.
            var accountEntry = GetAccountEntry();
            // Starts at 1, so the first row gets SerialNumber 1.
            int number = 1;
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(accountEntry.AccountName);
            if (bizServiceProxy == null)
            {
                throw new ZalriliaException(ExceptionManager.UnknownServiceErrorCode);
            }

            // Result and Status are both sent as int.MinValue rather than left at their default of
            // 0.
            var request = new QueryDeclareStorageRequest()
            {
                Result = int.MinValue,
                Status = int.MinValue,
                AccountCode = accountEntry.AccountCode,
                WarehouseCode = warehouse
            };
            // The period goes on the request only for history queries.
            if (IsQueryHistory)
            {
                request.StartDate = startTime.ToString("yyyy-MM-dd HH:mm:ss");
                request.EndDate = endTime.ToString("yyyy-MM-dd HH:mm:ss");
            }
            QueryDeclareStorageResponse response = bizServiceProxy.QueryDeclareStorage(request);


            if (response == null)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }

            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(DeliveryManageService));
            }

            // DateTime.Parse throws FormatException if DeclareDate or ApplyDate is not in a
            // parseable form, which aborts the whole list.
            foreach (var temp in response.Rsps)
            {
                // AuditStatus is cast by number into ReviewSate. An EntryType of 0 gets the first
                // label; any other value, such as 1 or 2, gets the second.
                storageManagements.Add(new StorageManagementModel
                {
                    GoodsName = temp.GoodsName,
                    ReviewSate = (ReviewSate)temp.AuditStatus,
                    StorageNumber = temp.DeclareWeight,
                    WarehouseName = temp.WarehouseName,
                    IntendedDateWarehousing = DateTime.Parse(temp.DeclareDate),
                    ReservationNumber = temp.StorageNo,
                    SerialNumber = number++,
                    DeclarationTime = DateTime.Parse(temp.ApplyDate),
                    InStorageType = temp.EntryType,
                    InStorageTypeName = temp.EntryType == 0 ? "普通入库" : "发售入库"

                });
            }

            return storageManagements;
        }



        /// <summary>
        /// 申请入库管理申请
        /// </summary>
        /// <param name="item"></param>
        /// <param name="op"></param>
        /// <returns></returns>
        public int OperationStorageManagement(Storage item, OperationType op)
        {
            // Only Insert sends anything. Query, Update, Delete and any other value return 0
            // without calling the server.
            var result = 0;
            var userInfo = GetAccountEntry();
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(userInfo.AccountName);
            if (bizServiceProxy == null)
                return ExceptionManager.UnknownServiceErrorCode;
            var deliveryResponseAdapter = new DeliveryResponseAdapter();

            // Because every case except Insert leaves result at 0, a caller cannot tell "nothing
            // done" apart from success by the return value alone.
            switch (op)
            {
                case OperationType.Query:

                    break;
                case OperationType.Insert:
                    // The request Guid is the first 8 bytes of a new GUID read as a 64-bit
                    // integer, which gives each submission its own id.
                    var request = new StorageEntryOrderRequest
                    {
                        AccountCode = userInfo.AccountCode,
                        DeclareWeight = item.StorageVolume,
                        GoodsCode = item.GoodsCode,
                        WarehouseCode = item.WarehouseCode,
                        WarehouseName = item.WarehouseName,
                        Guid = BitConverter.ToInt64(Guid.NewGuid().ToByteArray(), 0),
                        DeclareDate = item.StorageDate.ToString("yyyy-MM-dd HH:mm:ss"),
                        EntryType = item.InStorageTypeM,

                    };
                    // A null reply throws the timeout error, and a non-zero ReturnCode throws with
                    // the server's description.
                    StorageEntryOrderResponse response = bizServiceProxy.BeginStorageEntryOrder(request);
                    if (response == null)
                        throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
                    if (response.ReturnCode != 0)
                    {
                        throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(DeliveryManageService));
                    }
                    // Only ReturnCode 0 reaches this line, so a successful Insert returns 0, the
                    // same value as the other operations.
                    result = response.ReturnCode;
                    break;
                case OperationType.Update:
                    break;
                case OperationType.Delete:
                    break;
                default:
                    break;
            }
            // Returns the service's code for Insert and 0 for every other operation.
            return result;
        }

        #endregion

        #region 仓单管理


        /// <summary>
        /// 仓单管理
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<WarehouseReceiptManagementModel> getWarehouseReceiptManagement(string goodsCode, int WarehouseType)
        {
            // Lists the account's warehouse receipts (仓单), optionally for one goods code and one
            // receipt type.
            ObservableCollection<WarehouseReceiptManagementModel> collection = new ObservableCollection<WarehouseReceiptManagementModel>();
            var accountEntry = GetAccountEntry();
            DeliveryResponseAdapter deliveryResponseAdapter = new DeliveryResponseAdapter();
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(accountEntry.AccountName);
            if (bizServiceProxy == null)
            {
                throw new ZalriliaException(ExceptionManager.UnknownServiceErrorCode);
            }

            // WarehouseType is sent as GoodsBillType by its integer value.
            var request = new QueryGoodsBillRequest();
            request.AccountCode = accountEntry.AccountCode;
            request.GoodsCode = goodsCode;
            request.GoodsBillType = WarehouseType;
            // Only the first page, of up to 2000 records, is requested.
            request.PageInfo = new RequestPageInfo
            {
                Number = 1,
                RecordPerPage = 2000
            };

            // Both failure branches below write a log entry before throwing, so failed calls leave
            // a trace even if the caller catches the exception.
            var response = bizServiceProxy.QueryGoodsBill(request);
            if (response == null)
            {
                LogManager.WriteLog(typeof(DeliveryManageService), "getWarehouseReceiptManagement", "getWarehouseReceiptManagement方法返回null");
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }

            if (response.ReturnCode != 0)
            {
                LogManager.WriteLog(typeof(DeliveryManageService), "getWarehouseReceiptManagement", "getWarehouseReceiptManagement方法的返回码为：" + response.ReturnCode);
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(DeliveryManageService));
            }

            // The adapter maps the whole reply into the collection that is returned.
            collection = deliveryResponseAdapter.ConvertQueryGoodsBillRequest(response);

            return collection;

        }


        #endregion

        #region 仓单转让



        /// <summary>
        /// 仓单转让申请
        /// </summary>
        /// <param name="item"></param>
        /// <param name="op"></param>
        /// <returns></returns>
        public int OperationWarehouseTransfer(WarehouseReceiptTransfereeModel item, OperationType op)
        {
            // Files a receipt-transfer (仓单转让) request for Insert only; every other operation
            // returns 0 without a call.
            var result = 0;
            var userInfo = GetAccountEntry();
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(userInfo.AccountName);
            if (bizServiceProxy == null)
                return ExceptionManager.UnknownServiceErrorCode;
            var deliveryResponseAdapter = new DeliveryResponseAdapter();
            // The storage code is sent as a small JSON text whose storagecode is fixed at "-1".
            // For example, a warehouse code of W01 gives
            // {"storagecode":"-1","warehousecode":"W01"}.
            string warehouseInfo = "{\"storagecode\":\"-1\",";
            warehouseInfo += "\"warehousecode\":\"" + item.WareHouseCode +  "\"}";
            // A missing proxy returns the unknown-service code before this point. A null reply on
            // Insert returns the order-timeout code instead of throwing.
            switch (op)
            {
                case OperationType.Query:
                    break;
                case OperationType.Insert:
                    // The current account is the sender (OutAccountCode), and the counterparty
                    // typed by the user is the receiver. The Guid is the first 8 bytes of a new
                    // GUID.
                    var responseRegister = bizServiceProxy.BeginStorageAttorn(new StorageAttornRequest
                    {
                        AccountCode = userInfo.AccountCode,
                        Guid = BitConverter.ToInt64(Guid.NewGuid().ToByteArray(), 0),
                        ApplyDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        AttornPrice = item.TransferPrice,
                        GoodsCode = item.GoodsCode,
                        InAccountCode = item.TradersAccountTransfer,
                        AttornWeight = item.TransferNumber,
                        StorageCode = warehouseInfo,
                        OutAccountCode = userInfo.AccountCode,

                    });
                    // The reply's ReturnCode is returned unchanged, including non-zero codes.
                    if (responseRegister == null)
                        return ExceptionManager.OrderReqeustTimeOutError;
                    result = responseRegister.ReturnCode;
                    break;
                case OperationType.Update:
                    break;
                case OperationType.Delete:
                    break;
                default:
                    break;
            }

            return result;
        }


        /// <summary>
        /// 仓单转让收取人
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<WarehouseReceiptTransfereeModel> getWarehouseTransferee()
        {
            // Lists transfers in which the current account is the receiver, with goods names
            // resolved from the goods cache by the adapter.
            ObservableCollection<WarehouseReceiptTransfereeModel> collection = new ObservableCollection<WarehouseReceiptTransfereeModel>();
            var userInfo = GetAccountEntry();
            var goodses = GetAllDeiveryGoodses();
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(userInfo.AccountName);
            if (bizServiceProxy == null)
            {
                throw new ZalriliaException(ExceptionManager.UnknownServiceErrorCode);
            }

            // Result is set to Unknown and Status to the enum default; no account code goes on the
            // request, so filtering happens below.
            var request = new QueryStorageAttornRequest
            {
                Result = Dranovan.BusinessManager.DataContract.Enum.Delivery2_Result.Unknown,
                Status = default(Dranovan.BusinessManager.DataContract.Enum.Delivery2_BusinessStep)
            };
            QueryStorageAttornResponse response = bizServiceProxy.QueryStorageAttorn(request);
            if (response == null)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }

            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(DeliveryManageService));
            }

            // Keeps only rows whose InAccountCode equals the account's trade code, i.e. incoming
            // transfers. getWarehouseTransQuery keeps the outgoing ones instead.
            var list = response.Rsps.Where(x => x.InAccountCode == userInfo.AccountCode).ToList();
            // The goods list lets the adapter fill in goods details for each row.
            collection = new DeliveryResponseAdapter().ConvertQueryStorageAttornRequest(list, goodses);
            return collection;
        }

        /// <summary>
        /// 仓单转让记录
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="td"></param>
        /// <returns></returns>
        public ObservableCollection<WarehouseReceiptTransferModel> getWarehouseReceiptTransferee(DateTime startTime, DateTime endTime, DeliveryData.Enums.TradeDirection td, bool IsQueryHistory)
        {
            // Builds one combined history across up to four record kinds. td selects a single
            // kind, or All selects every kind; the sections run in a fixed order and each one
            // makes its own service call.
            ObservableCollection<WarehouseReceiptTransferModel> collection = new ObservableCollection<WarehouseReceiptTransferModel>();
            var goodses = GetAllDeiveryGoodses();
            var userInfo = GetAccountEntry();
            // A single counter runs through every section and starts at 0, so with All the serial
            // numbers continue from one section to the next, e.g. 0–2 for registrations and then 3
            // onwards for outgoing transfers.
            int number = 0;
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(userInfo.AccountName);
            if (bizServiceProxy == null)
            {
                throw new ZalriliaException(ExceptionManager.UnknownServiceErrorCode);
            }

            #region 仓单转让登记（仓单登记)

            // Receipt registrations: RegisterWeight is cast to decimal for the shared Number
            // field.
            if (td == DeliveryData.Enums.TradeDirection.All || td == DeliveryData.Enums.TradeDirection.Register)
            {
                // Each section builds its own request, and adds the dates only when IsQueryHistory
                // is true.
                var request = new QueryGoodsBillRegisterRequest { AccountCode = userInfo.AccountCode };
                if (IsQueryHistory)
                {
                    request.StartDate = startTime.ToString("yyyy-MM-dd HH:mm:ss");
                    request.EndDate = endTime.ToString("yyyy-MM-dd HH:mm:ss");
                }
                var response = bizServiceProxy.QueryGoodsBillRegister(request);
                if (response == null)
                {
                    throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
                }

                if (response.ReturnCode != 0)
                {
                    throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(DeliveryManageService));
                }
                // Any service failure in any section throws and discards the rows already
                // collected from earlier sections.
                foreach (var item in response.Rsps)
                {
                    // The goods name is filled in below from the cached goods list.
                    var model = new WarehouseReceiptTransferModel
                        {
                            SerialNumber = number++,
                            Time = DateTime.Parse(item.DeclareDate),
                            Number = (decimal)item.RegisterWeight,
                            GoodsCode = item.GoodsCode
                        };
                    // A goods code not found in the cache gets an empty name rather than null.
                    if (goodses != null)
                    {
                        //商品分类
                        var goods = goodses.FirstOrDefault(good => item.GoodsCode == good.GoodsCode);
                        model.GoodsName = goods == null ? string.Empty : goods.GoodsName;
                    }
                    collection.Add(model);
                }
            }

            #endregion

            #region  仓单转让申请

            // Outgoing transfers: only rows whose OutAccountCode is the current account are kept,
            // and the counterparty shown is the receiver.
            if (td == DeliveryData.Enums.TradeDirection.All || td == DeliveryData.Enums.TradeDirection.Assignment)
            {
                var request = new QueryStorageAttornRequest
                {
                    AccountCode = userInfo.AccountCode
                };
                if (IsQueryHistory)
                {
                    request.BeginTime = startTime.ToString("yyyy-MM-dd HH:mm:ss");
                    request.EndTime = endTime.ToString("yyyy-MM-dd HH:mm:ss");
                }
                QueryStorageAttornResponse response = bizServiceProxy.QueryStorageAttorn(request);
                if (response == null)
                {
                    throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
                }

                if (response.ReturnCode != 0)
                {
                    throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(DeliveryManageService));
                }
                // With All, this request and the one in the next section are identical, so the
                // server is called twice for the same data and each call is filtered differently.
                var lst = response.Rsps.Where(atton => atton.OutAccountCode == userInfo.AccountCode);
                foreach (var item in lst)
                {
                    var model = new WarehouseReceiptTransferModel
                        {
                            SerialNumber = number++,
                            Time = DateTime.Parse(item.DeclareDate),
                            Number = item.AttornWeight,
                            GoodsCode = item.GoodsCode,
                            OtherTradersAccount = item.InAccountCode,
                            OtherTradersName = item.InCustomerName
                        };
                    if (goodses != null)
                    {
                        var goods = goodses.FirstOrDefault(good => item.GoodsCode == good.GoodsCode);
                        model.GoodsName = goods == null ? string.Empty : goods.GoodsName;
                    }
                    collection.Add(model);
                }
            }

            #endregion

            #region 仓单转让转入

            // Incoming transfers: rows whose InAccountCode equals the current account.
            // OtherTradersAccount is then the account's own code, because the fields are copied
            // the same way as in the outgoing section.
            if (td == DeliveryData.Enums.TradeDirection.All || td == DeliveryData.Enums.TradeDirection.Transferee)
            {
                var request = new QueryStorageAttornRequest
                {
                    AccountCode = userInfo.AccountCode
                };
                if (IsQueryHistory)
                {
                    request.BeginTime = startTime.ToString("yyyy-MM-dd HH:mm:ss");
                    request.EndTime = endTime.ToString("yyyy-MM-dd HH:mm:ss");
                }
                QueryStorageAttornResponse response = bizServiceProxy.QueryStorageAttorn(request);
                if (response == null)
                {
                    throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
                }

                if (response.ReturnCode != 0)
                {
                    throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(DeliveryManageService));
                }
                // String.Equals is called on InAccountCode itself, so every row must carry a
                // non-null receiver code.
                var lst = response.Rsps.Where(atton => atton.InAccountCode.Equals(userInfo.AccountCode));
                foreach (var item in lst)
                {
                    var model = new WarehouseReceiptTransferModel
                        {
                            SerialNumber = number++,
                            Time = DateTime.Parse(item.DeclareDate),
                            Number = item.AttornWeight,
                            GoodsCode = item.GoodsCode,
                            OtherTradersAccount = item.InAccountCode,
                            OtherTradersName = item.InCustomerName
                        };
                    if (goodses != null)
                    {
                        var goods = goodses.FirstOrDefault(good => item.GoodsCode == good.GoodsCode);
                        model.GoodsName = goods == null ? string.Empty : goods.GoodsName;
                    }
                    collection.Add(model);
                }
            }
            #endregion

            #region 提出申请
            // Withdrawal requests: only the serial number and the apply date are filled in, with
            // no goods, quantity or counterparty.
            if (td == DeliveryData.Enums.TradeDirection.All || td == DeliveryData.Enums.TradeDirection.Cancellation)
            {
                var request = new QueryStorageWithdrawRequest
                {
                    AccountCode = userInfo.AccountCode
                };
                if (IsQueryHistory)
                {
                    request.StartDate = startTime.ToString("yyyy-MM-dd HH:mm:ss");
                    request.EndDate = endTime.ToString("yyyy-MM-dd HH:mm:ss");
                }

                QueryStorageWithdrawResponse response = bizServiceProxy.QueryStorageWithdraw(request);
                if (response == null)
                {
                    throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
                }

                if (response.ReturnCode != 0)
                {
                    throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(DeliveryManageService));
                }
                // Rows from this section have an empty goods name and a zero Number.
                foreach (var item in response.Rsps)
                {
                    var model = new WarehouseReceiptTransferModel
                        {
                            SerialNumber = number++,
                            Time = DateTime.Parse(item.ApplyDate),
                        };
                    collection.Add(model);
                }
            }

            #endregion


            // Records appear in section order, not sorted by time.
            return collection;
        }

        /// <summary>
        /// 中间仓单查询
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="tradeDirection"></param>
        /// <param name="IsQueryHistory"></param>
        /// <returns></returns>
        public ObservableCollection<IntermediateBinQueryModel> getIntermediateBinQuery(DateTime startTime, DateTime endTime, DeliveryData.Enums.TradeDirection tradeDirection, bool IsQueryHistory)
        {
            // The query is not limited by direction or status, and only T1-type orders are turned
            // into rows.
            ObservableCollection<IntermediateBinQueryModel> collection = new ObservableCollection<IntermediateBinQueryModel>();
            // The declarations go out as T1 delivery orders (OperationIntermediateBinQuery): they are read back from the delivery orders.
            var userInfo = GetAccountEntry();
            // The proxy check and the reply checks follow the shared pattern, except that a failed
            // ReturnCode throws without braces.
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(userInfo.AccountName);
            if (bizServiceProxy == null)
                throw new ZalriliaException(ExceptionManager.UnknownServiceErrorCode);
            // DeliveryWay, Status, Result and MarketType are all int.MinValue; only the account,
            // the page and any history dates narrow the query, giving page 1 of up to 1000 orders.
            var request = new QueryDeliveryOrderRequest()
            {
                AccountCode = userInfo.AccountCode,
                DeliveryWay = int.MinValue,
                Status = int.MinValue,
                Result = int.MinValue,
                MarketType = int.MinValue,
                PageInfo = new RequestPageInfo
                {
                    Number = 1,
                    RecordPerPage = 1000
                }
            };
            if (IsQueryHistory)
            {
                request.StartDate = startTime.ToString("yyyy-MM-dd HH:mm:ss");
                request.EndDate = endTime.ToString("yyyy-MM-dd HH:mm:ss");
            }
            QueryDeliveryOrderResponse result = bizServiceProxy.QueryDeliveryOrder(request);
            if (result == null)
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            if (result.ReturnCode != 0)
                throw new ZalriliaException(result.ReturnCode, result.ReturnDesc, typeof(DeliveryManageService));
            // Keeps orders whose DeliveryType equals the T1 value, the same type
            // OperationIntermediateBinQuery submits.
            foreach (var order in result.Rsps.Where(z => z.DeliveryType == (int)Dranovan.BusinessManager.DataContract.Enum.Delivery2_OrderType.T1))
            {
                // SerialNumber is the collection size plus one, so rows are numbered 1, 2, 3 in
                // the order kept. The goods name shown is the order's goods class name.
                collection.Add(new IntermediateBinQueryModel
                {
                    SerialNumber = collection.Count + 1,
                    DeclarationNo = order.DeliveryID,
                    DeclarationTime = Convert.ToDateTime(order.ApplyDate),
                    GoodsCode = order.GoodsCode,
                    GoodsName = order.GoodsClassName,
                    DeclarationDirection = order.DeliveryWay,
                    DeclarationNumber = order.DeliveryWeight,
                    TransactionsNumber = (int)order.MatchedQty
                });
            }
            return collection;
        }

        /// <summary>
        /// 中间仓单操作
        /// </summary>
        /// <param name="item"></param>
        /// <param name="op"></param>
        /// <returns></returns>
        public int OperationIntermediateBinQuery(IntermediateBinQueryModel item, OperationType op)
        {
            // Submits an intermediate-receipt declaration only for Insert; every other operation
            // returns 0 without calling the server.
            var result = 0;
            var userInfo = GetAccountEntry();
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(userInfo.AccountName);
            if (bizServiceProxy == null)
            {
                return ExceptionManager.UnknownServiceErrorCode;
            }

            // A missing proxy returns the unknown-service code rather than throwing.
            switch (op)
            {
                case OperationType.Query:
                    break;
                case OperationType.Insert:
                    // Sent as a delivery-type entrust order of sub-type T1 with order type Order.
                    // The declaration direction is cast by number to buy or sell, and the declared
                    // number becomes the entrust quantity.
                    var response = bizServiceProxy.EntrustOrder(new EntrustOrderRequest
                    {
                        TradeCode = userInfo.AccountCode,
                        AccountType = (Dranovan.BusinessManager.DataContract.Enum.AccountType)userInfo.AccountType,
                        GoodsCode = item.GoodsCode,
                        OperatorCode = userInfo.AccountCode,
                        OrderType = Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.DeliveryOrder,
                        BuyOrSell = (Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType)item.DeclarationDirection,
                        EntrustQuantity = item.DeclarationNumber,
                        DeliveryOrderEntrust = new DeliveryOrderEntrust()
                        {
                            AccountCode = userInfo.AccountCode,
                            DeliveryType = Dranovan.BusinessManager.DataContract.Enum.Delivery2_OrderType.T1,
                            DeliveryOrderType = Dranovan.BusinessManager.DataContract.Enum.DeliveryOrderType.DeliveryOrderType_Order
                        }
                    });
                    // A null reply throws the timeout error; any ReturnCode from the server, zero
                    // or not, is returned to the caller.
                    if (response == null)
                        throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
                    result = response.ReturnCode;

                    break;
                case OperationType.Update:
                    break;
                case OperationType.Delete:
                    break;
                default:
                    break;
            }
            return result;
        }




        /// <summary>
        /// 现货过户审核操作
        /// </summary>
        /// <param name="BusinessNo"></param>
        /// <param name="Result"></param>
        /// <param name="op"></param>
        /// <returns></returns>
        public int OperationStorageAttornPermit(long BusinessNo, int Result, OperationType op = OperationType.Update)
        {
            // Approves or rejects one stock transfer; only Update, which is the default operation,
            // makes a call.
            var result = 0;
            var userInfo = GetAccountEntry();
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(userInfo.AccountName);
            if (bizServiceProxy == null)
            {
                return ExceptionManager.UnknownServiceErrorCode;
            }

            // Query, Insert, Delete and any other value fall through and return 0.
            switch (op)
            {
                case OperationType.Update:
                    // The audit request can hold several decisions but is sized for exactly one.
                    // The Guid is the first 8 bytes of a new GUID and the confirm time is the
                    // local current time.
                    var request = new StorageAttornPermitRequest
                    {
                        AuditCode = userInfo.AccountCode,
                        Guid = BitConverter.ToInt64(Guid.NewGuid().ToByteArray(), 0),
                        ConfirmDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        AuditReqs = new ArrayStorageAttornPermitRequest[1]

                    };
                    // The array slot must be filled before sending, because the array was created
                    // with a single null element.
                    request.AuditReqs[0] = new ArrayStorageAttornPermitRequest
                    {
                        BusinessNo = BusinessNo,
                        Result = Result,
                    };


                    // A null reply throws the timeout error; otherwise the server's ReturnCode is
                    // returned unchanged.
                    var response = bizServiceProxy.StorageAttornPermit(request);
                    if (response == null)
                        throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
                    result = response.ReturnCode;
                    break;
                case OperationType.Query:
                    break;
                case OperationType.Insert:
                    break;
                case OperationType.Delete:
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// 个人账户信息查询
        /// </summary>
        /// <param name="AccountCode"></param>
        /// <returns></returns>
        public List<AccountEntry> getAccountInfo(string AccountCode)
        {
            // Queries the current account's own information. The AccountCode argument is not
            // placed on the request: the current account's trade code is always used.
            var list = new List<AccountEntry>();
            var userInfo = GetAccountEntry();
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(userInfo.AccountName);
            if (bizServiceProxy == null)
            {
                throw new ZalriliaException(ExceptionManager.UnknownServiceErrorCode);
            }



            // Only the current account's trade code is sent.
            var request = new QueryAccountInfoRequest()
            {
                AccountCode = userInfo.AccountCode,
            };
            var response = bizServiceProxy.QueryAccountInfo(request);
            if (response == null)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }

            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(DeliveryManageService));
            }
            // The adapter turns the reply into a list of AccountEntry.
            list = new DeliveryResponseAdapter().ConvertQueryAccountInfoResponse(response);
            return list;
        }


        /// <summary>
        /// 仓单管理中间类所需的转让记录
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="td"></param>
        /// <returns></returns>
        public ObservableCollection<WarehouseReceiptTransferModel> getWarehouseReceiptTransfereeDetail(DateTime startTime, DateTime endTime, Delivery2_Remark_TD td, bool IsQueryHistory)
        {
            // Reads the stock movement log. td selects a movement kind, whose sign says whether
            // outgoing (negative quantity) or incoming (positive) rows are wanted.
            ObservableCollection<WarehouseReceiptTransferModel> collection = new ObservableCollection<WarehouseReceiptTransferModel>();
            var userInfo = GetAccountEntry();
            // Rows are numbered from 1 in reply order, counting only rows that pass the filter.
            var number = 1;
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(userInfo.AccountName);
            if (bizServiceProxy == null)
            {
                throw new ZalriliaException(ExceptionManager.UnknownServiceErrorCode);
            }

            // The enum value is used as a signed number: its size names the kind and its sign the
            // direction.
            int remark = (int)td;
            // Negative values other than int.MinValue count as the negative direction.
            // int.MinValue is kept out because negating it overflows.
            bool IsZero = remark < 0 && remark != int.MinValue;
            // With a value of -3, sign is -1 and the server receives 3; with 5 it receives 5;
            // int.MinValue is sent unchanged.
            int sign = IsZero ? -1 : 1;

            // The server is always given the positive form of the kind, so direction is filtered
            // on the client side below.
            var request = new QueryStorageLogRequest()
            {
                AccountCode = userInfo.AccountCode,
                Remark = sign * remark
            };
            if (IsQueryHistory)
            {
                request.StartDate = startTime.ToString("yyyy-MM-dd HH:mm:ss");
                request.EndDate = endTime.ToString("yyyy-MM-dd HH:mm:ss");
            }

            var response = bizServiceProxy.QueryStorageLog(request);


            if (response == null)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }

            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(DeliveryManageService));
            }
            // The reply rows themselves are changed in place, because their Remark is rewritten
            // before being copied.
            foreach (var item in response.Rsps)
            {
                //过滤
                if (td != Delivery2_Remark_TD.All)
                {
                    // For a chosen kind, the row's Remark is replaced by the signed value asked
                    // for. For -3, every row kept reports -3, not the server's 3.
                    item.Remark = remark;
                    // Negative kinds keep only rows with ChangeQty below 0. Non-negative kinds
                    // keep only rows with ChangeQty of 0 or more, so zero-quantity rows go with
                    // the non-negative side.
                    if (IsZero && item.ChangeQty >= 0)
                        continue;
                    if (!IsZero && item.ChangeQty < 0)
                        continue;
                }
                else    //转换成正负，中间仓单的要特殊处理
                {
                    // With All selected, there is no filtering; only the central-receipt in and
                    // out kinds get a sign added.
                    var isRemark = (Delivery2_Remark_TD)item.Remark;
                    if (isRemark == Delivery2_Remark_TD.CentralInto || isRemark == Delivery2_Remark_TD.CentralOut)
                    {
                        // Positive quantities keep the Remark; zero or negative ones flip it. For
                        // example, a CentralInto row with ChangeQty -2 becomes the negative of
                        // CentralInto.
                        item.Remark = item.Remark * (item.ChangeQty > 0 ? 1 : -1);
                    }
                }
                // The storage type is cast by number to GoodsBillType, and HandleTime must be
                // parseable by DateTime.Parse.
                var newitem = new WarehouseReceiptTransferModel
                    {
                        SerialNumber = number++,
                        Time = DateTime.Parse(item.HandleTime),
                        Number = (decimal)item.ChangeQty,
                        GoodsCode = item.GoodsCode,
                        Delivery2_Remark = (Delivery2_Remark_TD)item.Remark,
                        WarehouseType = (GoodsBillType)item.StorageType,
                        GoodsName = item.GoodsName,
                        WarehouseName = item.WarehouseName
                    };
                // The sign has already moved into Delivery2_Remark, so the number shown is the
                // absolute amount, e.g. -2 is shown as 2.
                if(newitem.Number < 0)
                {
                    newitem.Number = Math.Abs((decimal)item.ChangeQty);
                }
                collection.Add(newitem);
            }

            return collection;
        }
        /// <summary>
        /// 仓单转让收取人
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<WarehouseReceiptTransfereeModel> getWarehouseTransQuery()
        {
            // Lists transfers the current account has sent, with amounts, audit status and goods
            // names. Rows are numbered from 1.
            ObservableCollection<WarehouseReceiptTransfereeModel> collection = new ObservableCollection<WarehouseReceiptTransfereeModel>();
            var goodses = GetAllDeiveryGoodses();
            var userInfo = GetAccountEntry();
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(userInfo.AccountName);
            if (bizServiceProxy == null)
            {
                throw new ZalriliaException(ExceptionManager.UnknownServiceErrorCode);
            }

            // Counts only the rows that pass the sender filter below.
            int number = 1;


            // The request carries the account code and a Result of Unknown; Status is left at its
            // default.
            var response = bizServiceProxy.QueryStorageAttorn(new QueryStorageAttornRequest
            {
                AccountCode = userInfo.AccountCode,
                Result = Dranovan.BusinessManager.DataContract.Enum.Delivery2_Result.Unknown,
            });

            if (response == null)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }

            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(DeliveryManageService));
            }

            // Keeps rows whose OutAccountCode is the current account, the opposite of
            // getWarehouseTransferee.
            var list = response.Rsps.Where(x => x.OutAccountCode == userInfo.AccountCode);
            foreach (var reqsponse in list)
            {
                // BusinessNo goes into bssid, the value OperationStorageAttornPermit expects as
                // BusinessNo. ConfirmStatus is cast by number into AuditStatus.
                var item = new WarehouseReceiptTransfereeModel
                {
                    SerialNumber = number++,
                    GoodsCode = reqsponse.GoodsCode,
                    TransferLoan = reqsponse.AttornPayment,
                    TransferNumber = reqsponse.AttornWeight,
                    TransferPrice = reqsponse.AttornPrice,
                    bssid = reqsponse.BusinessNo,
                    TransferDate = DateTime.Parse(reqsponse.DeclareDate),
                    OtherTradersAccount = reqsponse.InAccountCode,
                    OtherTradersName = reqsponse.InCustomerName,
                    AuditStatus = (AuditStatus)reqsponse.ConfirmStatus,
                    GoodsClassName = reqsponse.GoodsClassName,
                    WareHouseName= reqsponse.WarehouseName
                };

                // Codes not found in the goods cache get an empty goods name.
                if (goodses != null)
                {
                    var goods = goodses.FirstOrDefault(good => reqsponse.GoodsCode == good.GoodsCode);
                    item.GoodsName = goods == null ? string.Empty : goods.GoodsName;
                }

                collection.Add(item);
            }
            return collection;
        }

        #endregion

        #region 品种管理

        /// <summary>
        /// Lists delivery goods classes, optionally narrowed by goods code and class code. Only
        /// entries whose Validflag is 0 are returned.
        /// </summary>
        public ObservableCollection<DeliveryGoodsClass> getDeliveryGoodsClass(string GoodCode, string GoodsClassCode, bool QueryType)
        {
            ObservableCollection<DeliveryGoodsClass> collection = new ObservableCollection<DeliveryGoodsClass>();

            var userInfo = GetAccountEntry();
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(userInfo.AccountName);
            if (bizServiceProxy == null)
            {
                throw new ZalriliaException(ExceptionManager.UnknownServiceErrorCode);

            }

            // Filters left null or empty are not set, so those fields keep the request's defaults.
            QueryDeliveryVarietyRequest request = new QueryDeliveryVarietyRequest();

            // QueryType is set to 1 only when the flag is true; false leaves the request default.
            if (QueryType)
            {
                request.QueryType = 1;
            }
            // An empty string is treated the same as null and adds no filter.
            if (!string.IsNullOrEmpty(GoodCode))
            {
                request.GoodsCode = GoodCode;
            }

            if (!string.IsNullOrEmpty(GoodsClassCode))
            {
                request.GoodsClassCode = GoodsClassCode;
            }

            var response = bizServiceProxy.QueryDeliveryVariety(request);
            if (response == null)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }

            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(DeliveryManageService));
            }

            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(DeliveryManageService));
            }
            // Rows are kept in reply order; the class code, name, picture and goods code are
            // copied as they are.
            foreach (var item in response.Rsps)
            {
                // Any Validflag other than 0, such as 1, drops the row.
                if (item.Validflag == 0)
                {
                    var newitem = new DeliveryGoodsClass
                        {
                            GoodsClassCode = item.GoodsClassCode,            //交收品种
                            GoodsClassName = item.GoodsClassName,            //交收品种名称
                            GoodsClassImage = item.Descpic,            //交收品种图片
                            GoodsCode = item.GoodsCode               
                        };

                    collection.Add(newitem);
                }
            }


            return collection;
        }

        #endregion

        #region 价格撮合

        /// <summary>
        /// Returns price-matching records for the current account. The startTime and endTime
        /// arguments are not sent.
        /// </summary>
        public List<DeliveryMatchModel> QueryDeliveryMatch(string startTime, string endTime)
        {
            var userInfo = GetAccountEntry();
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(userInfo.AccountName);
            if (bizServiceProxy == null)
            {
                throw new ZalriliaException(ExceptionManager.UnknownServiceErrorCode);

            }

            // The account code is put in the account, seller and buyer fields alike, so the server
            // receives the same code three times.
            QueryDeliveryMatchRequest request = new QueryDeliveryMatchRequest
            {
                AccountCode = userInfo.AccountCode,
                SellAccountCode = userInfo.AccountCode,
                BuyAccountCode = userInfo.AccountCode,
            };

            var response = bizServiceProxy.QueryDeliveryMatch(request);
            if (response == null)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }

            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(DeliveryManageService));
            }

            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(DeliveryManageService));
            }

            // The adapter maps the whole reply into DeliveryMatchModel items.
            List<DeliveryMatchModel> deliveryMatchModels = new DeliveryResponseAdapter().ConvertDeliveryMatchRequest(response);

            return deliveryMatchModels;
        }

        #endregion

        #region 提货权

        /// <summary>
        /// Returns pickup-right entries for one goods code under the account's own delivery-right
        /// id.
        /// </summary>
        public ObservableCollection<DeliveryRight> QueryDeliveryRight(string GoodsCode)
        {
            ObservableCollection<DeliveryRight> collection = new ObservableCollection<DeliveryRight>();

            var userInfo = GetAccountEntry();
            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(userInfo.AccountName);
            if (bizServiceProxy == null)
            {
                throw new ZalriliaException(ExceptionManager.UnknownServiceErrorCode);

            }

            // GoodsCode is sent as given, including null.
            QueryDeliveryRightRequest request = new QueryDeliveryRightRequest();
            request.GoodsCode = GoodsCode;
            // MarkId is sent as int.MinValue rather than left at 0.
            request.MarkId = int.MinValue;
            // The right id comes from the current trade account, so the results follow the
            // logged-in account's setting.
            request.DeliveryRightId = UserManager.CurrentTradeAccount.DeliveryrightID;

            var response = bizServiceProxy.QueryDeliveryRight(request);
            if (response == null)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }

            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(DeliveryManageService));
            }

            if (response.ReturnCode != 0)
            {
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(DeliveryManageService));
            }
            // Only the payment ratio is copied into each DeliveryRight; the other fields keep
            // their defaults.
            foreach (var item in response.Rsps)
            {
                DeliveryRight deliveryMatchModel = new DeliveryRight();
                deliveryMatchModel.Deliverypaymentratio = item.Deliverypaymentratio;
                collection.Add(deliveryMatchModel);
            }


            return collection;
        }

        #endregion


        /// <summary>
        /// Counts warehouse receipts for one goods code and warehouse code. WarehouseType is not
        /// placed on the request.
        /// </summary>
        public ObservableCollection<GoodsBillCount> QueryGoodsBillCount(string Goods, int WarehouseType, string WarehouseCode)
        {
            ObservableCollection<GoodsBillCount> list = new ObservableCollection<GoodsBillCount>();
            var accountEntry = GetAccountEntry();
            DeliveryResponseAdapter deliveryResponseAdapter = new DeliveryResponseAdapter();

            var bizServiceProxy = LinkerHelper.GetBizServiceProxy(accountEntry.AccountName);
            if (bizServiceProxy == null)
            {
                throw new ZalriliaException(ExceptionManager.UnknownServiceErrorCode);
            }

            // Account, goods and warehouse codes are sent as given, including null or empty
            // strings.
            var request = new QueryGoodsBillCountRequest();
            request.AccountCode = accountEntry.AccountCode;
            request.GoodsCode = Goods;
            request.WarehouseCode = WarehouseCode;

            // As in getWarehouseReceiptManagement, both failure branches log before throwing.
            var response = bizServiceProxy.QueryGoodsBillCount(request);
            if (response == null)
            {
                // The log names the method so that a failed call can be traced even if the
                // exception is caught higher up.
                LogManager.WriteLog(typeof(DeliveryManageService), "QueryGoodsBillCount", "QueryGoodsBillCount方法返回null");
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }

            if (response.ReturnCode != 0)
            {
                LogManager.WriteLog(typeof(DeliveryManageService), "QueryGoodsBillCount", "QueryGoodsBillCount方法返回码为：" + response.ReturnCode);
                throw new ZalriliaException(response.ReturnCode, response.ReturnDesc, typeof(DeliveryManageService));
            }

            // The adapter reuses the ConvertQueryGoodsBillRequest name for the count reply,
            // converting it into GoodsBillCount items.
            list = deliveryResponseAdapter.ConvertQueryGoodsBillRequest(response);

            return list;
        }
        #endregion

        #endregion
    }
}
