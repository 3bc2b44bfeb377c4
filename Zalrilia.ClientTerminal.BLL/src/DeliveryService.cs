/*
 * Wraps the trading server's delivery operations for the client terminal. A method checks its
 * inputs and builds a request from the trade account and local models. It sends the request
 * through the per-login BizServiceProxy and converts the response with OrderResponseAdapter or
 * DeliveryResponseAdapter. Delivery detail and application results get their goods code replaced
 * by the cached goods name, so callers receive display text in that field. EntrustOrder reads the
 * cached quote goods and market details before sending and maps hold details through
 * HoldDetailCount. The class holds no fields, so nothing is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using Zalrilia.ClientTerminal.Communication;
using Zalrilia.ClientTerminal.DataAdapter;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.Infrastructure.Cache;

using Dranovan.BusinessManager.DataContract.Request;
using Dranovan.BusinessManager.DataContract.Response;
using Zalrilia.ClientTerminal.Data.Model.Delivery;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.BLL.Utilities;
using Zalrilia.ClientTerminal.Data.Enums;

namespace Zalrilia.ClientTerminal.BLL
{
    /// <summary>
    /// Client-side delivery operations against the trading server. Every call resolves a proxy from
    /// the account's login code. A null response from the proxy is treated as a timeout. A non-None
    /// ReturnCode is raised as a ZalriliaException carrying the server's description.
    /// </summary>
    public class DeliveryService : IBLL.IDeliveryService
    {
        /// <summary>
        /// 查询交易持仓单交收信息
        /// </summary>
        public ObservableCollection<DeliveryDetail> QueryDeliveryDetail(TradeAccount tradeAccount)
        {
            if (tradeAccount == null)
                return null;
            // A missing account or proxy yields null rather than an exception, so callers must
            // handle null separately from server errors.
            BizServiceProxy bizproxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if(bizproxy == null) return null;
            // Only page 1 with up to 1000 records is requested and no further pages are fetched,
            // so an account with more details receives only the first 1000.
            var req = new QueryDeliveryDetailRequest 
            {
                AccountCode = tradeAccount.TradeCode,   
                PageInfo = new Dranovan.BusinessManager.DataContract.RequestPageInfo
                {
                    Number = 1,
                    RecordPerPage = 1000
                }
            };
            var result= bizproxy.QueryDeliveryDetail(req);
            if (result == null)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }
            if (result.ReturnCode != Dranovan.BusinessManager.DataContract.ResponseError.None)
            {
                throw new ZalriliaException(result.ReturnCode, result.ReturnDesc, typeof(DeliveryService));
            }
            var adapter = new OrderResponseAdapter();
            var coll = adapter.ToLocalObservableCollection(result.DeliveryDetails.ToList());
            // After this loop GoodsCode holds the goods name when the code is found in the cache,
            // otherwise the original code; callers cannot rely on it being a code.
            foreach (var ite in coll)
            {
                //更新商品名
                ite.GoodsCode = UpdateGoodsInfo(ite.GoodsCode);
            }
            return coll;
        }

        /// <summary>
        /// 查询交收申报信息
        /// </summary>
        public ObservableCollection<DeliveryDetail> QueryDeliveryApply(bool selectType, int selectDeliverAudit, 
            DateTime startDate, DateTime endDate, TradeAccount tradeAccount)
        {
            if (tradeAccount == null)
                return null;
            BizServiceProxy bizproxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (bizproxy == null) return null;
            QueryDeliveryApplyRequest request = new QueryDeliveryApplyRequest()
            {
                AuditStatus = (Dranovan.BusinessManager.DataContract.Enum.DeliveryStatus)selectDeliverAudit,
                TradeCode = tradeAccount.TradeCode
            };
            // When selectType is true no date range is set, so the query is bounded only by audit
            // status and trade code.
            if (!selectType)
            {
                // The range is widened to whole days: a start of 14:30 becomes 00:00:00 that day,
                // and an end of 09:10 becomes 23:59:59 that day, so both boundary days are fully
                // included.
                request.StartDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, 0, 0, 0);
                request.EndDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, 23, 59, 59);
            }
            var result = bizproxy.QueryDeliveryApply(request);
            if (result == null)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }
            if (result.ReturnCode != Dranovan.BusinessManager.DataContract.ResponseError.None)
            {
                throw new ZalriliaException(result.ReturnCode, result.ReturnDesc, typeof(DeliveryService));
            }
            var adapter = new OrderResponseAdapter();
            var coll = adapter.ToLocalObservableCollection(result.DeliveryApplys.ToList());
            foreach (var ite in coll)
            {
                ite.DeliveryAmount = ite.DeliveryAmount;
                //更新商品名
                ite.GoodsCode = UpdateGoodsInfo(ite.GoodsCode);
            }
            return coll;
        }

        /// <summary>
        /// 交收定价
        /// </summary>
        public Dictionary<string, decimal> QueryDeliveryPrice(string loginCode)
        {
            // The dictionary is created before the proxy lookup, but a missing proxy returns null,
            // while a successful response with no price rows returns this empty dictionary.
            Dictionary<string, decimal> dicAfterPrice = new Dictionary<string, decimal>();
            BizServiceProxy bizproxy = LinkerHelper.GetBizServiceProxy(loginCode);
            if (bizproxy == null) return null;
            // An empty request is sent, so prices for every goods code the server returns are
            // collected, keyed by goods code.
            QueryDeliveryPriceResponse queryResponse = bizproxy.QueryDeliveryPrice(new QueryDeliveryPriceRequest());
            if (queryResponse == null)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }
            if (queryResponse.ReturnCode != Dranovan.BusinessManager.DataContract.ResponseError.None)
            {
                throw new ZalriliaException(queryResponse.ReturnCode, queryResponse.ReturnDesc, typeof(DeliveryService));
            }
            if (queryResponse.ReturnCode == Dranovan.BusinessManager.DataContract.ResponseError.None)
            {
                if (queryResponse.Rsps != null && queryResponse.Rsps.Any())
                {
                    foreach (var item in queryResponse.Rsps)
                    {
                        // The price is cast through double to decimal. If the server lists a goods
                        // code twice, the later row overwrites the earlier one instead of
                        // throwing.
                        dicAfterPrice[item.GoodsCode] = (decimal)(double)item.AfterDeliveryPrice;
                    }
                }
            }
            else
                throw new ZalriliaException(queryResponse.ReturnCode);
            return dicAfterPrice;
        }

        /// <summary>
        /// 查询交收设置
        /// </summary>
        /// <param name="goodCode">商品代码</param>
        public List<DeliveryConfig> QueryDeliveryConfig(TradeAccount tradeAccount, string goodCode)
        {
            // tradeAccount is dereferenced without a null check here, unlike the other query
            // methods.
            BizServiceProxy bizproxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (bizproxy == null) return null;
            QueryDeliveryConfigResponse response = bizproxy.QueryDeliveryConfig(new QueryDeliveryConfigRequest 
            { 
                GoodsCode = goodCode ,
                ClientType = 2
            });
            if (response == null)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }
            var adapter = new DeliveryResponseAdapter();
            // Unlike most methods, a non-None code is raised without the server's description
            // text.
            if (response.ReturnCode== Dranovan.BusinessManager.DataContract.ResponseError.None)
            {
                return adapter.CovertDeiveryConfigs(response.Rsps);
            }
            else
                throw new ZalriliaException(response.ReturnCode);

           
        }
        
        /// <summary>
        /// 委托下单
        /// </summary>
        public int EntrustOrder(EntrustOrder order, EntrustDeliveryDetail entrustDeliveryDetail, TradeAccount tradeAccount)
        {
            // Client-side precondition failures are reported as error codes instead of exceptions;
            // only server-side failures below throw.
            if (order == null || string.IsNullOrWhiteSpace(order.TradeCode))
                return ExceptionManager.UnknownClientErrorCode;
            BizServiceProxy bizproxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (bizproxy == null) return ExceptionManager.UnknownClientErrorCode;
            //查询商品合约信息，取得买入或卖出价格小数点
            var goods = CacheManager.GetQuoteGoods(order.GoodsCode);
            if (goods == null)
                return ExceptionManager.QueryGoodsError;
            //查询市场，获取市场时间周期
            var market = CacheManager.CacheMarketDetails.FirstOrDefault(z => z.MarketId == goods.GoodsParameters.MarketId);
            if (market == null)
                return ExceptionManager.QueryMarketsError;
            BasicEntityAdapter basicEntityAdapter = new BasicEntityAdapter();
            var req = new Dranovan.BusinessManager.DataContract.Request.EntrustOrderRequest
            {
                TradeCode = order.TradeCode,
                GoodsCode = order.GoodsCode,
                OrderType = Dranovan.BusinessManager.DataContract.Enum.OrderTypeEnum.DeliveryOrder,
                BuyOrSell = (Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType)order.BuyOrSell,
                BuyOrSellPtSub = order.BuyOrSell == Direction.Buy ? goods.GoodsParameters.BuyptSub : goods.GoodsParameters.SellptSub,
                AccountType = (Dranovan.BusinessManager.DataContract.Enum.AccountType)order.AccountType,
                EntrustPrice = order.EntrustPrice,
                CurtQuotePrice = order.CurtQuotePrice,
                EntrustQuantity = order.EntrustQuantity,
                AllowTradeSub = order.AllowTradeSub,
                SlPrice = order.SLPrice,
                SpPrice = order.SPPrice,
                ValidType = (Dranovan.BusinessManager.DataContract.Enum.ValidTypeEnum)order.ValidType,
                ValidTime =order.ValidTime,
                RelationTicket =order.RelationTicket,
                OperatorCode=order.TradeCode,
                MemberCode = tradeAccount.MemberCode,
                SpecialAccount = order.SpecialAccount,
                DeliveryDetail =new Dranovan.BusinessManager.DataContract.Entity.ArrayDeliveryDetail()
                {
                    AddrID= entrustDeliveryDetail.AddrID,
                    AuditName= entrustDeliveryDetail.AuditName,
                    DeliveryAmount= entrustDeliveryDetail.DeliveryAmount,
                    DeliveryCharge= entrustDeliveryDetail.DeliveryCharge,
                    DeliveryPrice= entrustDeliveryDetail.DeliveryPrice,
                    HoldDetail= HoldDetailCount(entrustDeliveryDetail.HoldDetail).ToArray()
                }
            };
           var result= bizproxy.EntrustOrder(req);
           if (result == null)
           {
               throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
           }
           if (result.ReturnCode != Dranovan.BusinessManager.DataContract.ResponseError.None)
           {
               throw new ZalriliaException(result.ReturnCode, result.ReturnDesc, typeof(DeliveryService));
           }
            // Any code other than None has already thrown, so this return always carries the
            // success code.
            return result.ReturnCode;
        }

        /// <summary>
        /// Converts each local hold detail into the server's hold detail entity, copying holder ID,
        /// quantity, open price, hold price and used margin field for field, in the same order.
        /// </summary>
        public List<Dranovan.BusinessManager.DataContract.Entity.ArrayDeliveryHoldDetail> HoldDetailCount(List<EntrustDeliveryHoldDetail> holdDetail)
        {
             List<Dranovan.BusinessManager.DataContract.Entity.ArrayDeliveryHoldDetail> arrayDeliveryHoldDetailEntity 
                    = new List<Dranovan.BusinessManager.DataContract.Entity.ArrayDeliveryHoldDetail>();

             // A null or empty input yields an empty list rather than null, so the request's
             // HoldDetail array is empty, never null.
             if (holdDetail != null && holdDetail.Count>0)
             {
                 foreach (var z in holdDetail)
                 {
                     arrayDeliveryHoldDetailEntity.Add(new Dranovan.BusinessManager.DataContract.Entity.ArrayDeliveryHoldDetail()
                     {
                         HolderID = z.HolderID,
                         HoldQty = z.HoldQty,
                         OpenPrice = z.OpenPrice,
                         HoldPrice = z.HoldPrice,
                         UsedMargain = z.UsedMargain
                     });
                 }
             }
            return arrayDeliveryHoldDetailEntity;
        }

        /// <summary>
        /// 添加交易账号交收地址
        /// </summary>
        public int AddDeliveryAddr(DeliveryAddress address, TradeAccount tradeAccount)
        {
            // Missing account or proxy returns -1, which is distinct from the server-error
            // exceptions thrown below.
            if (tradeAccount == null)
                return -1;
            BizServiceProxy bizproxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (bizproxy == null) return -1;
            // Local address fields are renamed to the server's names: receipt address to Address,
            // receipt person to Name, zip code to PostCode and fixed phone to TelePhone.
            var req = new Dranovan.BusinessManager.DataContract.Request.AddDeliveryAddrRequest
            {
                AccountCode = tradeAccount.TradeCode,
                Address = address.ReceiptAddress,
                MobileTel = address.MobileNumber,
                PostCode = address.ZipCode,
                TelePhone = address.FixedPhone,
                Name = address.ReceiptPerson,
                AddrType = (Dranovan.BusinessManager.DataContract.Enum.DeliveryAddrType)address.AddrType
            };
            var result = bizproxy.AddDeliveryAddr(req);
            if (result == null)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }
            if (result.ReturnCode != Dranovan.BusinessManager.DataContract.ResponseError.None)
            {
                throw new ZalriliaException(result.ReturnCode, result.ReturnDesc, typeof(DeliveryService));
            }
            return result.ReturnCode;
        }

        /// <summary>
        /// 修改交易账号交收地址
        /// </summary>
        public int ModifyDeliveryAddr(DeliveryAddress address, TradeAccount tradeAccount)
        {

            if (tradeAccount == null)
                return -1;
            BizServiceProxy bizproxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (bizproxy == null) return -1;
            // The fields set here name no address ID, so the address to change is given by the
            // account code together with AddrType.
            var req = new Dranovan.BusinessManager.DataContract.Request.ModifyDeliveryAddrRequest
            {
                AccountCode = tradeAccount.TradeCode,
                Address = address.ReceiptAddress,
                Name = address.ReceiptPerson,
                MobileTel = address.MobileNumber,
                AddrType = (Dranovan.BusinessManager.DataContract.Enum.DeliveryAddrType)address.AddrType,
                PostCode = address.ZipCode,
                TelePhone = address.FixedPhone
            };
            var result = bizproxy.ModifyDeliveryAddr(req);
            if (result == null)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }
            if (result.ReturnCode != Dranovan.BusinessManager.DataContract.ResponseError.None)
            {
                throw new ZalriliaException(result.ReturnCode, result.ReturnDesc, typeof(DeliveryService));
            }
            return result.ReturnCode;
        }

        /// <summary>
        /// 删除交易账号交收地址
        /// </summary>
        public int DeleteDeliveryAddr(int addrType, TradeAccount tradeAccount)
        {
            if (tradeAccount == null)
                return -1;
            BizServiceProxy bizproxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (bizproxy == null) return -1;
            // The address is identified only by trade code and the address type, cast from the
            // integer argument to the server's enum.
            var req = new Dranovan.BusinessManager.DataContract.Request.DeleteDeliveryAddrRequest
            {
                TradeCode = tradeAccount.TradeCode,
                AddrType = (Dranovan.BusinessManager.DataContract.Enum.DeliveryAddrType)addrType
            };
            var result = bizproxy.DeleteDeliveryAddr(req);
            if (result == null)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }
            if (result.ReturnCode != Dranovan.BusinessManager.DataContract.ResponseError.None)
            {
                throw new ZalriliaException(result.ReturnCode, result.ReturnDesc, typeof(DeliveryService));
            }
            return result.ReturnCode;
        }

        /// <summary>
        /// 查询交收地址
        /// </summary>
        public ObservableCollection<DeliveryAddress> QueryDeliveryAddr(TradeAccount tradeAccount)
        {
            // Unlike the other queries, missing account or proxy returns an empty collection
            // rather than null, so bindings can use the result directly.
            if (tradeAccount == null)
                return new ObservableCollection<DeliveryAddress>();
            BizServiceProxy bizproxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (bizproxy == null) return new ObservableCollection<DeliveryAddress>();
            var req = new Dranovan.BusinessManager.DataContract.Request.QueryDeliveryAddrRequest
            {
                TradeCode = tradeAccount.TradeCode
            };
            var result = bizproxy.QueryDeliveryAddr(req);
            if (result == null)
            {
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            }
            if (result.ReturnCode != Dranovan.BusinessManager.DataContract.ResponseError.None)
            {
                throw new ZalriliaException(result.ReturnCode, result.ReturnDesc, typeof(DeliveryService));
            }
            var adapter = new OrderResponseAdapter();
            return adapter.ToLocalObservableCollection(result.DeliveryAddrs.ToList());
        }

        #region 私有方法
        /// <summary>
        /// 更新商品信息为商品名
        /// </summary>
        private string UpdateGoodsInfo(string goodsCode)
        {
            // A null code is passed straight back, so null GoodsCode values stay null.
            if (goodsCode==null)
                return goodsCode;
            // The cached goods list is scanned in order and the first entry with a matching code
            // wins; with no match the code itself is returned.
            var goodsInfo = CacheManager.CacheGoodsBaseInfos.FirstOrDefault(goods => goods.GoodsCode == goodsCode);
            if (goodsInfo != null)
                return goodsInfo.GoodsParameters.GoodsName;
            return goodsCode;
        }
        #endregion

        /// <summary>
        /// 提货审核
        /// </summary>
        /// <param name="deliveryId">交收Id</param>
        /// <param name="auditStatus">交收状态</param>
        public int TakeGoodsAudit(long deliveryId, int auditStatus, TradeAccount tradeAccount)
        {
            // tradeAccount is dereferenced without a null check, and a missing proxy throws
            // CreateProxyError instead of returning a code as other methods do.
            BizServiceProxy bizproxy = LinkerHelper.GetBizServiceProxy(tradeAccount.LoginCode);
            if (bizproxy == null) 
                throw new ZalriliaException(ExceptionManager.CreateProxyError);
            var result = bizproxy.DeliveryTakeGoods(new Dranovan.BusinessManager.DataContract.Request.DeliveryAudit
            {
                DeliveryID = deliveryId,
                DeliveryStatus = auditStatus,
                AuditName = tradeAccount.TradeCode,
            });
            if (result == null)
            {
                // A null response is reported with ServiceOutTimeErrorCode rather than the
                // ReqeustTimeOutError used by the other methods.
                throw new ZalriliaException(ExceptionManager.ServiceOutTimeErrorCode);
            }
            // A non-None server code is returned, not raised, so callers must check this value
            // themselves to detect a rejected audit.
            return result.ReturnCode;
        }
    }
}
