/*
 * Fetches basic reference data (exchanges, exchange pricing parameters, markets, goods, and an
 * account's bid and market-making goods) and performs login and logout through a service proxy.
 * Each method first needs the given proxy to be a BizServiceProxy. If it is not, the method
 * returns null, returns nothing, or returns UnknownClientErrorCode for login and logout. Otherwise
 * it builds a request, calls the proxy and passes the response to a fresh BasicEntityAdapter,
 * which converts between service entities and local models. No state is kept between calls. Only
 * login and logout turn a null response into a ZalriliaException.
 */
using System.Collections.Generic;
using System.Linq;
using Zalrilia.ClientTerminal.CustomException;
using Zalrilia.ClientTerminal.BLL.Utilities;
using Zalrilia.ClientTerminal.Communication;
using Zalrilia.ClientTerminal.Resources;
using System;
using Zalrilia.ClientTerminal.Data.Interfaces;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.IBLL;
using Dranovan.BusinessManager.DataContract.Request;
using Zalrilia.ClientTerminal.Infrastructure.Helpers;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.DataAdapter;
using Dranovan.BusinessManager.DataContract.Response;
using Dranovan.BusinessManager.DataContract.Entity;
using EncryptHelper = Zalrilia.ClientTerminal.Infrastructure.Helpers.EncryptHelper;
using Zalrilia.PC.Common.Helpers;
using ExchangeMarket = Zalrilia.ClientTerminal.Data.Model.ExchangeMarket;

namespace Zalrilia.ClientTerminal.BLL
{
    /// <summary>
    /// 基础数据类的获取
    /// </summary>
    public class BasicDataService : IBasicDataService
    {
        /// <summary>
        /// Requests every exchange with an empty ExchangesRequest and converts the returned
        /// Exchchanges array to local Exchange models.
        /// </summary>
        public List<Data.Model.Exchange> GetExchanges(IServiceProxy proxy, List<string> exchangeCodes)
        {
            if (proxy == null)
                return null;
            // The as cast yields null for any other IServiceProxy implementation, which is handled
            // the same way as a missing proxy.
            BizServiceProxy bizProxy = proxy as BizServiceProxy;
            if (bizProxy == null)
                return null;

            var resExchange = bizProxy.GetExchanges(new ExchangesRequest());
            var converter = new BasicEntityAdapter();
            return converter.ToLocalList(resExchange.Exchchanges.ToList());
        }

        /// <summary>
        /// 取交易所 取价计算方式
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="exchange"></param>
        public void GetExchangesParamer(IServiceProxy proxy, Data.Model.Exchange exchange)
        {
            if (proxy == null)
                return;
            BizServiceProxy bizProxy = proxy as BizServiceProxy;
            if (bizProxy == null)
                return;
            // exchange must not be null, because its ExchangeId selects the exchange whose price
            // calculation parameters are queried.
            var resExchange = bizProxy.GetExchchangeParamer(new QueryTaAndReckonParameterRequest() { ExchID = exchange.ExchangeId });
            var converter = new BasicEntityAdapter();
           
            // Nothing is returned: the adapter writes the returned parameter rows into the passed
            // exchange object, so callers read the result from that object afterwards.
            converter.ConvertExchangeParam(resExchange.Rsps.ToList(), exchange);
        }

        public List<Data.Model.Market> GetMarkets(IServiceProxy proxy, List<ExchangeMarket> exchangeMarkets)
        {
            if (proxy == null)
                return null;
            BizServiceProxy bizProxy = proxy as BizServiceProxy;
            if (bizProxy == null)
                return null;
            var converter = new BasicEntityAdapter();
            // The local exchange/market pairs are converted to service entities so the query
            // covers only those markets.
            var resMarket = bizProxy.GetMarkets(new MarketRequest()
            {
                ExchangeMarkets = converter.ToServiceList(exchangeMarkets).ToArray()
            });
            return converter.ToLocalList(resMarket.Markets.ToList());
        }

        public List<GoodsParameters> GetGoods(IServiceProxy proxy, List<ExchangeMarket> exchangeMarkets)
        {
            if (proxy == null)
                return null;
            BizServiceProxy bizProxy = proxy as BizServiceProxy;
            if (bizProxy == null)
                return null;

            var converter = new BasicEntityAdapter();

            // Goods are queried for the same converted exchange/market pairs, and the adapter then
            // converts the whole response into local GoodsParameters.
            var resGoods = bizProxy.GetGoods(
                new GoodsRequest()
                {
                    ExchangeMarkets = converter.ToServiceList(exchangeMarkets),
                });
            return converter.ToLocalList(resGoods);
        }

        public List<Data.Model.Market> GetMarkets(Data.Interfaces.IServiceProxy proxy, string accountCode)
        {
            if (proxy == null)
                return null;
            BizServiceProxy bizProxy = proxy as BizServiceProxy;
            if (bizProxy == null)
                return null;

            var converter = new BasicEntityAdapter();
            var response = bizProxy.GetMarkets(new QueryAccountMarketRequest() { AccountCode = accountCode });

            // The account's markets are sorted by MarketType, so types 2, 1, 2 come back in the
            // order 1, 2, 2.
            return converter.ToLocalList(response.Rsps.ToList()).OrderBy(k=>k.MarketType).ToList();

        }

        public List<GoodsParameters> GetGoods(Data.Interfaces.IServiceProxy proxy, string accountCode)
        {
            List<GoodsParameters> goods = new List<GoodsParameters>();
            if (proxy == null)
                return null;
            BizServiceProxy bizProxy = proxy as BizServiceProxy;
            if (bizProxy == null)
                return null;

            // The account goods call takes the account code directly rather than a request object.
            var respons= bizProxy.GetAccountGoods(accountCode);
            goods = new BasicEntityAdapter().ToLocalList(respons.Goods.ToList());
           
            return goods;
        }

        public int Login(Data.Interfaces.IServiceProxy proxy, string loginCode, string password, string commPassword, int accountType)
        {
            if (proxy == null)
                return ExceptionManager.UnknownClientErrorCode;
            BizServiceProxy bizProxy = proxy as BizServiceProxy;
            if (bizProxy == null)
                return ExceptionManager.UnknownClientErrorCode;
            // The password is sent as an MD5 hash from EncryptHelper, together with the local IP,
            // MAC address, application version and the login GUID held in ApplicationParameter.
            var response= bizProxy.Login(new LoginRequest() { LoginCode = loginCode, Password = EncryptHelper.MD5(password), AccountType = (Dranovan.BusinessManager.DataContract.Enum.AccountType)accountType, IP = IPHelper.GetIP("", "", ""), Version = ApplicationParameter.Version, MAC = IPHelper.GetMACAddress(), GUID = ApplicationParameter.LoginGuid, ClientType = 2 });
            // A null response is treated as a request timeout and raised as a ZalriliaException.
            // Any other response returns its ReturnCode unchanged, so a rejected login comes back
            // as a code, not an exception.
            if (response == null)
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            return response.ReturnCode;
        }

        public int Logout(IServiceProxy proxy, string tradeCode)
        {
            if (proxy == null)
                return ExceptionManager.UnknownClientErrorCode;
            BizServiceProxy bizProxy = proxy as BizServiceProxy;
            if (bizProxy == null)
                return ExceptionManager.UnknownClientErrorCode;
            var response = bizProxy.Logout(tradeCode);
            // As with login, only a missing response throws; a server-side failure is reported
            // through ReturnCode.
            if (response == null)
                throw new ZalriliaException(ExceptionManager.ReqeustTimeOutError);
            return response.ReturnCode;
        }

        public List<GoodsParameters> GetBidGoods(IServiceProxy proxy, string accountCode)
        {
            // Starting from an empty list means a response without goods yields an empty list,
            // while an unusable proxy yields null, so callers can tell the two cases apart.
            var goods = new List<GoodsParameters>();
            if (proxy == null)
                return null;
            BizServiceProxy bizProxy = proxy as BizServiceProxy;
            if (bizProxy == null)
                return null;

            var respons = bizProxy.QueryAccountBidGoods(new QueryAccountBidGoodsRequest() { TradeCode = accountCode });

            // Conversion runs only when the response and its Goods array exist and hold at least
            // one item.
            if(respons!=null && respons.Goods!=null && respons.Goods.Length>0)
                goods = new BasicEntityAdapter().ToLocalList(respons.Goods.ToList());

            return goods;
        }

        public List<GoodsParameters> GetMakeMarketGoods(IServiceProxy proxy, string accountCode)
        {
            // As with bid goods, an empty response gives an empty list and an unusable proxy gives
            // null.
            var goods = new List<GoodsParameters>();
            if (proxy == null)
                return null;
            BizServiceProxy bizProxy = proxy as BizServiceProxy;
            if (bizProxy == null)
                return null;

            var respons = bizProxy.GetAccountMarketGoods(new QueryAccountMarketGoodsRequest() { TradeCode = accountCode });
            if(respons!=null && respons.Goods!=null && respons.Goods.Length>0)
                goods = new BasicEntityAdapter().ToLocalList(respons.Goods.ToList());
            return goods;
        }

    }
}
