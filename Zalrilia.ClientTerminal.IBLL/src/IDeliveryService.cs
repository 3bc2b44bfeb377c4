/*
 * Declares the delivery operations a trade account can perform: keeping its delivery addresses,
 * submitting a delivery entrust, and querying applications, details and per-goods delivery
 * settings. Every member takes the TradeAccount it acts for.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Model.Delivery;

namespace Zalrilia.ClientTerminal.IBLL
{
    /// <summary>
    /// 交收申报与交收地址
    /// </summary>
    public interface IDeliveryService
    {
        int AddDeliveryAddr(DeliveryAddress address, TradeAccount tradeAccount);

        /// <summary>
        /// Deletion is keyed by the int addrType rather than by a DeliveryAddress object.
        /// </summary>
        int DeleteDeliveryAddr(int addrType, TradeAccount tradeAccount);

        /// <summary>
        /// The order and its delivery detail are passed together in one call.
        /// </summary>
        int EntrustOrder(EntrustOrder order, EntrustDeliveryDetail entrustDeliveryDetail, TradeAccount tradeAccount);

        int ModifyDeliveryAddr(DeliveryAddress address, TradeAccount tradeAccount);

        ObservableCollection<DeliveryAddress> QueryDeliveryAddr(TradeAccount tradeAccount);

        ObservableCollection<DeliveryDetail> QueryDeliveryApply(bool selectType, int selectDeliverAudit, DateTime startDate, DateTime endDate, TradeAccount tradeAccount);

        /// <summary>
        /// goodCode 为空时查询全部商品的交收配置
        /// </summary>
        List<DeliveryConfig> QueryDeliveryConfig(TradeAccount tradeAccount, string goodCode = null);

        ObservableCollection<DeliveryDetail> QueryDeliveryDetail(TradeAccount tradeAccount);
    }
}
