/*
 * Declares the delivery-side operations: addresses, delivery applications and their cancellation,
 * goods pickup, warehouse receipts, storage and transfers. Eleven calls return an int code. The
 * four Operation methods and GetStorageManagement take an OperationType, so one method covers more
 * than one action on the same item. Queries take date ranges, several with an IsQueryHistory flag,
 * and return a List or an ObservableCollection. No call here takes a TradeAccount.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Zalrilia.ClientTerminal.Common.Data;
using Zalrilia.ClientTerminal.Common.Data.Enums;
using Zalrilia.ClientTerminal.Common.Data.Models;
using Zalrilia.ClientTerminal.Data.Model.Delivery;
using Zalrilia.ClientTerminal.DeliveryData.Enums;
using Zalrilia.ClientTerminal.DeliveryData.Models;

namespace Zalrilia.ClientTerminal.IBLL
{
    /// <summary>
    /// 仓单、交收申报、提货与收货地址
    /// </summary>
    public interface IDeliveryManageService
    {
        int AddAddress(Address address);

        int CancelDeliveryApply(DeliveryApplyDetail deliveryOrder);

        int ConfirmPickingGoods(PickingGoodsOrder pickingGoodsOrder);

        int DeleteAddress(Address address);

        AccountEntry GetAccountEntry();

        int ModifyAddress(Address address);

        int OperationIntermediateBinQuery(IntermediateBinQueryModel item, OperationType op);

        /// <summary>
        /// Takes the business number and the result as a raw long and int rather than a model,
        /// unlike the other Operation methods.
        /// </summary>
        int OperationStorageAttornPermit(long BusinessNo, int Result, OperationType op);

        int PickingGoodsOrder(PickGoodsApply goodsApply);

        /// <summary>
        /// The address filter is an int take-delivery type, not the ReceiveMode enum used by
        /// QueryPickingGoodsOrders.
        /// </summary>
        List<Address> QueryAddresses(int takeDeliveryType);

        /// <summary>
        /// marketType 缺省为全部市场（DeliveryMarketType.All）
        /// </summary>
        List<DeliveryConfig> QueryDeliveryConfig(string goodCode, string AfterChangeGoods, int marketType = int.MinValue);

        /// <summary>
        /// Unlike QueryDeliveryConfig, marketType has no default here, so every caller must pass
        /// one.
        /// </summary>
        List<DeliveryApplyDetail> QueryDeliveryDetails(DateTime startDate, DateTime endDate, Direction direction, DeliveryApplyStatus status, bool IsQueryHistory, int marketType);

        /// <summary>
        /// Takes its time range as strings, while the other range queries take DateTime, so any
        /// format rule lies with the implementation.
        /// </summary>
        List<DeliveryMatchModel> QueryDeliveryMatch(string startTime, string endTime);

        List<DeliveryQuote> QueryDeliveryQuote();

        /// <summary>
        /// WarehouseType has no default here, unlike getWarehouseReceiptManagement, so callers
        /// always pass a type.
        /// </summary>
        ObservableCollection<GoodsBillCount> QueryGoodsBillCount(string Goods, int WarehouseType, string WarehouseCode);

        List<PickingGoodsOrder> QueryPickingGoodsOrders(DateTime startDateTime, DateTime enDateTime, ReceiveMode receiveMode, bool IsQueryHistory);

        List<WarehouseModel> QueryWarehouses();

        ObservableCollection<DeliveryGoodsClass> getDeliveryGoodsClass(string GoodCode, string GoodsClassCode, bool QueryType);

        /// <summary>
        /// WarehouseType 缺省为全部（int.MinValue）
        /// </summary>
        ObservableCollection<WarehouseReceiptManagementModel> getWarehouseReceiptManagement(string goodsCode, int WarehouseType = int.MinValue);

        ObservableCollection<WarehouseReceiptTransferModel> getWarehouseReceiptTransfereeDetail(DateTime startTime, DateTime endTime, Delivery2_Remark_TD td, bool IsQueryHistory);

        ObservableCollection<WarehouseReceiptTransfereeModel> getWarehouseTransQuery();

        ObservableCollection<WarehouseReceiptTransfereeModel> getWarehouseTransferee();

        int DeliveryApplyOrder(EntrustDeliveryHold deliveryOrder);

        List<DeliveryHoldDetials> GetDeliveryDetails();

        /// <summary>
        /// op defaults to OperationType.Query, so callers passing five arguments get a plain query.
        /// </summary>
        ObservableCollection<StorageManagementModel> GetStorageManagement(DateTime startTime, DateTime endTime, string warehouse, int state, bool IsQueryHistory, OperationType op = OperationType.Query);

        ObservableCollection<IntermediateBinQueryModel> getIntermediateBinQuery(DateTime startTime, DateTime endTime, TradeDirection tradeDirection, bool IsQueryHistory);

        int OperationStorageManagement(Storage item, OperationType op);

        int OperationWarehouseTransfer(WarehouseReceiptTransfereeModel item, OperationType op);

        /// <summary>
        /// Like QueryDeliveryConfig, but keyed only by market type, with no goods filter.
        /// </summary>
        List<DeliveryConfig> QueryDeliveryConfigForRuKu(int marketType);
    }
}
