/*
 * Converts between the Dranovan.BusinessManager data-contract types and the client terminal's
 * delivery models, in both directions. Outgoing requests are built from client objects such as
 * Address, EntrustDeliveryHold and PickGoodsApply. Incoming entity lists, arrays and query
 * responses become Lists or ObservableCollections of view models, and several of these number
 * their rows from 1 in server order. The class keeps no state, so each method stands alone, but
 * Address.Number links two of them: ConvertReceiptorAddresses compares it with picking orders'
 * TakeDeliveryID, and ConvertPickingGoodsOrderReq sends it as TakeDeliveryID. Enums are cast by
 * underlying number between the two sides, so their numeric values must line up; a value the
 * target enum does not define passes through unchanged rather than failing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zalrilia.ClientTerminal.Common.Data;
using Zalrilia.ClientTerminal.Common.Data.Models;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Dranovan.BusinessManager.DataContract.Entity;
using Dranovan.BusinessManager.DataContract.Request;
using Dranovan.BusinessManager.DataContract.Response;
using Zalrilia.ClientTerminal.DeliveryData.Models;
using DeliveryConfig = Zalrilia.ClientTerminal.Data.Model.Delivery.DeliveryConfig;
using GoodsBillCount = Zalrilia.ClientTerminal.DeliveryData.Models.GoodsBillCount;
using Zalrilia.ClientTerminal.DeliveryData.Enums;
using Zalrilia.ClientTerminal.Data.Model.Delivery;
namespace Zalrilia.ClientTerminal.DataAdapter
{
    /// <summary>
    /// 交收相关操作数据转换类
    /// </summary>
    public class DeliveryResponseAdapter
    {
        /// <summary>
        /// 增加收货人信息
        /// </summary>
        /// <param name="traderAddress"></param>
        /// <returns></returns>
        public AddReceiptorInfoRequest ConvertAddReceiptorInfo(Address traderAddress)
        {
            // Maps a client Address field by field onto a new-receiptor request. TakeDeliveryType
            // and CardType are cast by number into the contract enums. Address.Number is not sent
            // here; the modify request below sends it as ReceiptorSeq. A null traderAddress throws
            // NullReferenceException on the first property read.
            return new AddReceiptorInfoRequest()
            {
                ReceiptorAddr = traderAddress.ReceiptAddress,
                ReceiptorIDCard = traderAddress.CardNumber,
                AccountCode = traderAddress.AccountCode,
                ReceiptorName = traderAddress.ReceiptPerson,
                ReceiptorPhone = traderAddress.MobileNumber,
                ReceiptorPostCode = traderAddress.ZipCode,
                ReceiptorTelePhone = traderAddress.FixedPhone,
                TakeDeliveryType = (Dranovan.BusinessManager.DataContract.Enum.TakeDeliveryType)traderAddress.TakeDeliveryType,
                ReceiptorCardType = (Dranovan.BusinessManager.DataContract.Enum.CardType)traderAddress.CardType
            };
        }

        /// <summary>
        /// 委托转交割
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public EntrustOrderRequest EntrustOrderConvert(Zalrilia.ClientTerminal.DeliveryData.Models.EntrustDeliveryHold order)
        {
            // Goods code and buy/sell direction sit on the outer request, and the delivery details
            // go into a nested DeliveryOrderEntrust. DeliveryMargain is sent as DeliveryAmount.
            // TradeDirection, DeliveryModeType and DeliveryEntrustType are cast by number, so the
            // client and contract enums must share values. The holder, account, warehouse and
            // goods-bill identifiers are copied without checks.
            var request = new EntrustOrderRequest()
            {
                GoodsCode = order.GoodsClassCode,
                BuyOrSell = (Dranovan.BusinessManager.DataContract.Enum.BuyOrSellType)order.TradeDirection,
                DeliveryOrderEntrust = new Dranovan.BusinessManager.DataContract.Entity.DeliveryOrderEntrust
                    {
                        DeliveryAmount = order.DeliveryMargain,
                        DeliveryPrice = order.DeliveryPrice,
                        DeliveryType = (Dranovan.BusinessManager.DataContract.Enum.Delivery2_OrderType)order.DeliveryModeType, ///交割类型
                        DeliveryOrderType = (Dranovan.BusinessManager.DataContract.Enum.DeliveryOrderType)order.DeliveryEntrustType, ///委托类型
                        holderid = order.HolderID,
                        AccountCode = order.AccountCode,
                        WarehouseCode=order.DeliveryWareHouseCode,
                        GoodsBillID=order.GoodBillID
                    }
            };
            return request;
        }
        

        /// <summary>
        /// 修改收货人信息
        /// </summary>
        /// <param name="traderAddress"></param>
        /// <returns></returns>
        public ModifyReceiptorInfoRequest ConvertModifyReceiptorInfo(Address traderAddress)
        {
            // Same mapping as ConvertAddReceiptorInfo, plus ReceiptorSeq taken from
            // Address.Number. ConvertReceiptorAddresses fills Number from ReceiptorSeq, so an
            // address read from the server and edited here carries its own sequence back in the
            // request.
            return new ModifyReceiptorInfoRequest()
                       {
                           AccountCode=traderAddress.AccountCode,
                           ReceiptorAddr = traderAddress.ReceiptAddress,
                           ReceiptorIDCard = traderAddress.CardNumber,
                           ReceiptorName = traderAddress.ReceiptPerson,
                           ReceiptorPhone = traderAddress.MobileNumber,
                           ReceiptorSeq = traderAddress.Number,
                           ReceiptorPostCode = traderAddress.ZipCode,
                           ReceiptorTelePhone = traderAddress.FixedPhone,
                           TakeDeliveryType = (Dranovan.BusinessManager.DataContract.Enum.TakeDeliveryType)traderAddress.TakeDeliveryType,
                           ReceiptorCardType = (Dranovan.BusinessManager.DataContract.Enum.CardType)traderAddress.CardType
                       };
        }

        /// <summary>
        /// 收货人信息转换
        /// </summary>
        /// <param name="receiptorInfos"></param>
        /// <param name="pickingGoodsOrderlist">提货单</param>
        /// <returns></returns>
        public List<Address> ConvertReceiptorAddresses(List<ReceiptorInfo> receiptorInfos, List<PickingGoodsOrder> pickingGoodsOrderlist)
        {
            // A null receiptor list returns an empty list rather than null, so callers can iterate
            // or bind the result without checking it first.
            var addresses = new List<Address>();
            if (receiptorInfos == null) return addresses;
            foreach (ReceiptorInfo info in receiptorInfos)
            {
                // The listed fields are straight copies, and the card type is cast by number into
                // the client enum. TakeDeliveryType is not set here, so it keeps its default on
                // these addresses.
                Address address = new Address()
                {
                    AccountCode = info.AccountCode,
                    ReceiptAddress = info.ReceiptorAddr,
                    CardNumber = info.ReceiptorIDCard,
                    ReceiptPerson = info.ReceiptorName,
                    MobileNumber = info.ReceiptorPhone,
                    Number = info.ReceiptorSeq,
                    FixedPhone = info.ReceiptorTelePhone,
                    ZipCode = info.ReceiptorPostCode,
                    CardType = (Common.Data.Enums.CardType)info.ReceiptorCardType,
                    
                };
                // IsCanDelete is false when some picking order refers to this address, meaning its
                // TakeDeliveryID equals Number. It is true otherwise, including when the picking
                // list is null or empty.
                if (pickingGoodsOrderlist != null && pickingGoodsOrderlist.Count > 0)
                {
                    foreach (PickingGoodsOrder item in pickingGoodsOrderlist)
                    {
                        // The loop sets true on each non-matching order it passes, then sets false
                        // and stops at the first match, so the last assignment decides. Example:
                        // with picking IDs 5 and 7 and Number 7, the result is true after 5, then
                        // false at 7 and the loop breaks. With Number 9, both orders miss and the
                        // result stays true.
                        if (item.TakeDeliveryID == address.Number)
                        {

                            address.IsCanDelete = false;
                            break;
                        }
                        else
                        {
                            address.IsCanDelete = true;
                        }
                    }
                }
                else
                {
                    address.IsCanDelete = true;
                }
                addresses.Add(address);
            }
            return addresses;
        }

        /// <summary>
        /// 配置数据转换
        /// </summary>
        /// <param name="deliveryConfigs"></param>
        /// <returns></returns>
        public List<DeliveryConfig> CovertDeiveryConfigs(Dranovan.BusinessManager.DataContract.Entity.DeliveryConfig[] deliveryConfigs)
        {
            // A null array returns an empty list. Otherwise there is one client config per
            // contract config, in array order.
            var list = new List<DeliveryConfig>();
            if (deliveryConfigs == null) return list;
            foreach (var deliveryConfigse in deliveryConfigs)
            {
                // AfterChangeGoods is stored as GoodsClassCode. The contract's markettype fills
                // both markType and MarketType, so the two properties hold the same value on these
                // results.
                var deliveryConfigModel = new DeliveryConfig()
                {
                    AreaCode = deliveryConfigse.AreaCode,
                    ChangeUnit = deliveryConfigse.ChangeUnit,
                    MinDeliveryNum = deliveryConfigse.MinDeliveryNum,
                    GoodsCode = deliveryConfigse.GoodsCode,
                    AfterChangeQuant = deliveryConfigse.AfterChangeQuant,
                    Premium = deliveryConfigse.Premium,
                    GoodsClassCode = deliveryConfigse.AfterChangeGoods,
                    markType = deliveryConfigse.markettype,
                    Prechangevolume = deliveryConfigse.Prechangevolume,
                    MarketType = deliveryConfigse.markettype,
                    EnableManualDelivery = deliveryConfigse.EnableManualDelivery,
                    IsDefaultDeliveryGoods = deliveryConfigse.IsDefaultDeliveryGoods,
                    EnableMaturityDelivery = deliveryConfigse.EnableMaturityDelivery,
                    IsCashDelivery = deliveryConfigse.IsCashDelivery,
                    DeliveryMonth = deliveryConfigse.DeliveryMonth,
                    LastDeliveryDate = deliveryConfigse.LastDeliveryDate,
                    EnableRollDelivery = deliveryConfigse.EnableRollDelivery,
                    DeliveryCycle = deliveryConfigse.DeliveryCycle,
                    DeliveryDefaultPenaltyRatio = deliveryConfigse.DeliveryDefaultPenaltyRatio,
                    GoodsPattern = deliveryConfigse.GoodsPattern
                };
                list.Add(deliveryConfigModel);
            }
            return list;
        }

        /// <summary>
        /// 为入库增加限制,过滤不适合该市场的商品
        /// </summary>
        /// <param name="deliveryConfigs"></param>
        /// <param name="markettype"></param>
        /// <returns></returns>
        public List<DeliveryConfig> CovertDeiveryConfigsForRuKu(Dranovan.BusinessManager.DataContract.Entity.DeliveryConfig[] deliveryConfigs,int markettype)
        {
            // Uses the same core mapping as CovertDeiveryConfigs but copies only the first eight
            // fields. The flags, dates, cycle, penalty ratio and pattern keep their defaults on
            // the configs returned here.
            var list = new List<DeliveryConfig>();
            if (deliveryConfigs == null) return list;
            foreach (var deliveryConfigse in deliveryConfigs)
            {
                var deliveryConfigModel = new DeliveryConfig()
                {
                    AreaCode = deliveryConfigse.AreaCode,
                    ChangeUnit = deliveryConfigse.ChangeUnit,
                    MinDeliveryNum = deliveryConfigse.MinDeliveryNum,
                    GoodsCode = deliveryConfigse.GoodsCode,
                    AfterChangeQuant = deliveryConfigse.AfterChangeQuant,
                    Premium = deliveryConfigse.Premium,
                    GoodsClassCode = deliveryConfigse.AfterChangeGoods,
                    markType = deliveryConfigse.markettype
                 

                };
                // int.MinValue means no market filter, so every config is kept. Any other value
                // keeps only configs whose markType equals it, in input order. Example: markettype
                // 2 against configs typed 1, 2 and 2 keeps the second and third.
                if (markettype == int.MinValue)
                {
                    list.Add(deliveryConfigModel);
                }
                else
                {
                    if (markettype == deliveryConfigModel.markType)
                    {
                        list.Add(deliveryConfigModel);
                    }
                }
                
            }
            return list;
        }

        public ObservableCollection<Address> ToLocalObservableCollection(List<DeliveryAddr> deliveryAddrs)
        {
            // Returns an ObservableCollection for binding, and a null input gives an empty
            // collection. Only the address type, address text, name, phones and post code are set.
            // AccountCode, Number, the card fields and IsCanDelete keep their defaults, so passing
            // these items to ConvertModifyReceiptorInfo would send the default Number as
            // ReceiptorSeq.
            var list = new ObservableCollection<Address>();
            if (deliveryAddrs == null) return list;
            foreach (var deliveryAddr in deliveryAddrs)
            {
                Address traderAddress = new Address()
                {
                    AddrType = (int)deliveryAddr.AddrType,
                    ReceiptAddress = deliveryAddr.Address,
                    ReceiptPerson = deliveryAddr.Name,
                    MobileNumber = deliveryAddr.MobileTel,
                    ZipCode = deliveryAddr.PostCode,
                    FixedPhone = deliveryAddr.TelePhone
                };
                list.Add(traderAddress);
            }
            return list;
        }

        /// <summary>
        /// 转换交收申请记录
        /// </summary>
        /// <param name="orderList"></param>
        /// <param name="allGoodses"></param>
        /// <returns></returns>
        public List<DeliveryApplyDetail> ConverterApplyDetails(List<Dranovan.BusinessManager.DataContract.Entity.DeliveryOrder> orderList, List<DeliveryGoods> allGoodses)
        {
            // A null or empty order list returns an empty list before the serial counter is used.
            var list = new List<DeliveryApplyDetail>();
            if (orderList == null || !orderList.Any()) return list;
            // Serial numbers run from 1 in the order the server returned the rows. index++ assigns
            // the current value and then increments it, so the first row gets 1 and the third gets
            // 3.
            var index = 1;
            // Each order becomes one detail row. DateTime.Parse reads ApplyDate with the current
            // culture and throws on a null or unparseable string, which aborts the whole
            // conversion, not just that row.
            foreach (var deliveryOrder in orderList)
            {
                // Status is masked with 0xFFFF before the cast, so only its low 16 bits reach
                // DeliveryStatus2; for example, 0x00020005 becomes 5. Deliveryorderstatus fills
                // both DeliveryOrderStatus and DeliveryStatus, DeliveryID fills both DeliveryID
                // and BussesID, and DeliveryPayment is stored as DeliveryAmount.
                var deliveryApply = new DeliveryApplyDetail
                    {
                        ApplyTime = DateTime.Parse(deliveryOrder.ApplyDate),
                        DeliveryAmount = deliveryOrder.DeliveryPayment,
                        DeliveryCharge = deliveryOrder.DeliveryCharge,
                        DeliveryID = deliveryOrder.DeliveryID,
                        DeliveryPrice = deliveryOrder.DeliveryPrice,
                        DeliveryQty = deliveryOrder.DeliveryWeight,
                        Direction = (Common.Data.Enums.Direction)deliveryOrder.DeliveryWay,
                        GoodsCode = deliveryOrder.GoodsCode,
                        DeliveryFreezon = deliveryOrder.Margin,
                        TradeQty = deliveryOrder.MatchedQty,
                        HoldIDs = deliveryOrder.HoldID,
                        DeliveryMarketType = (Zalrilia.ClientTerminal.DeliveryData.Enums.DeliveryMarketType)deliveryOrder.MarketType,
                        GoodsClassName = deliveryOrder.GoodsClassName,
                        DeliveryMode = (Zalrilia.ClientTerminal.DeliveryData.Enums.DeliveryMode)deliveryOrder.Deliverymode,
                        DeliveryMethod = (DeliveryMethod)deliveryOrder.Deliverymethod,
                        eDelivery2_Result = (Delivery2_Result2)deliveryOrder.Result,
                        DeliveryModeType = (DeliveryModeType)deliveryOrder.DeliveryType,
                        DeliveryStatus2 = (DeliveryCheckStatu)(((int)deliveryOrder.Status) & 0xFFFF),
                        DeliveryOrderStatus = (DeliveryOrderStatus)deliveryOrder.Deliveryorderstatus,
                        DeliveryStatus =(DeliveryOrderStatus) deliveryOrder.Deliveryorderstatus,
                        BussesID = deliveryOrder.DeliveryID,
                        SerialNumber = index++
                    };
                list.Add(deliveryApply);
            }
            return list;
        }

        /// <summary>
        /// 交易操作状态转换
        /// </summary>
        /// <param name="businessStep"></param>
        /// <param name="result"></param>
        /// <param name="AudieResult"></param>
        /// <returns></returns>
        public DeliveryApplyStatus ConventClientApplyStatus(int businessStep, int result,int AudieResult)
        {
            // Starts from default(DeliveryApplyStatus), the enum's zero value. It is returned
            // unchanged for any combination of audit status, step and result that the switch below
            // does not match.
            DeliveryApplyStatus clientApplyStatus = default( DeliveryApplyStatus);
            // All three integers are cast to enums with no range check, so an out-of-range number
            // does not throw; it simply matches no case.
            AuditStatus auditStatusr = (AuditStatus)AudieResult;
            BusinessStep businessStepr = (BusinessStep)businessStep;
            BusinessResult resultr = (BusinessResult)result;

            // The audit status chooses the branch first. Step and result refine it only under
            // 仓库端未审批 and 仓库端通过, while 银行端通过 maps to 成功 whatever the other two values are.
            switch (auditStatusr)
            {
                case AuditStatus.仓库端未审批:
                    {
                        // Before warehouse approval, the result alone decides: 提交申请 gives 待初审 and
                        // 初审通过 gives 待终审. Any other result leaves the default.
                        if (resultr == BusinessResult.提交申请)
                        {
                            clientApplyStatus = DeliveryApplyStatus.待初审;
                        }
                        else if (resultr == BusinessResult.初审通过)
                        {
                            clientApplyStatus = DeliveryApplyStatus.待终审;
                        }
                        break;
                    }
                case AuditStatus.仓库端通过:
                    {
                        // After warehouse approval, the steps 仓库审核 and 通知客户端 both give 获批成功. The
                        // step 审核通知方 is the bank-review stage: result 未知 gives 银行端待审批 and 银行审核通过
                        // gives 银行端审批通过. Example: audit 仓库端通过, step 审核通知方 and result 银行审核通过 return
                        // 银行端审批通过.
                        if (businessStepr == BusinessStep.仓库审核 || businessStepr == BusinessStep.通知客户端)
                        {
                            clientApplyStatus = DeliveryApplyStatus.获批成功;
                        }
                        else if (businessStepr == BusinessStep.审核通知方)
                        {
                            if (resultr == BusinessResult.未知)
                            {
                                clientApplyStatus = DeliveryApplyStatus.银行端待审批;
                            }
                            else if (resultr == BusinessResult.银行审核通过)
                            {
                                clientApplyStatus = DeliveryApplyStatus.银行端审批通过;
                            }
                        }

                        break;
                    }
                case AuditStatus.银行端通过:
                    {
                        clientApplyStatus = DeliveryApplyStatus.成功;
                        break;
                    }
            }

            return clientApplyStatus;
        }

        /// <summary>
        /// 仓库转换
        /// </summary>
        /// <param name="lists"></param>
        /// <returns></returns>
        public List<WarehouseModel> ConvertWarehouse(List<WarehouseParameter> lists)
        {
            // A null input gives an empty list. Each warehouse parameter maps one to one, with
            // WarehouseType cast by number into the client enum.
            var list = new List<WarehouseModel>();
            if (lists == null) return list;
            foreach (var warehouse in lists)
            {
                var model = new WarehouseModel()
                {
                    WarehouseCode = warehouse.WarehouseCode,
                    WarehouseName = warehouse.WarehouseName,
                    WarehouseAddr = warehouse.WarehouseAddr,
                    Phone = warehouse.Phone,
                    Fax = warehouse.Fax,
                    AccountCode = warehouse.AccountCode,
                    CustomerName = warehouse.CustomerName,
                    WarehouseType = (Zalrilia.ClientTerminal.DeliveryData.Enums.WarehouseType)warehouse.WarehouseType
                };
                list.Add(model);
            }
            return list;
        }



        /// <summary>
        /// 提货单数据转换
        /// </summary>
        /// <param name="rspList"></param>
        /// <param name="deliveryGoodses"></param>
        /// <returns></returns>
        public List<PickingGoodsOrder> ConvertPickingGoodsOrder(List<TakeDelivery> rspList, List<DeliveryGoods> deliveryGoodses)
        {
            // A null rspList gives an empty list. Each TakeDelivery becomes a PickingGoodsOrder,
            // and its TakeDeliveryID is what ConvertReceiptorAddresses compares with
            // Address.Number when deciding IsCanDelete.
            var list = new List<PickingGoodsOrder>();
            if (rspList == null) return list;
            foreach (TakeDelivery takeDelivery in rspList)
            {
                PickingGoodsOrder pickingGoodsOrder = new PickingGoodsOrder();
                pickingGoodsOrder.DeliveryQty = takeDelivery.TakeDeliveryWeight;
                pickingGoodsOrder.OrderId = takeDelivery.TakeBusinessNo;
                pickingGoodsOrder.GoodsCode = takeDelivery.GoodsCode;
                pickingGoodsOrder.TradeCode = takeDelivery.AccountCode;
                // GoodsClassCode takes the same GoodsCode value as the GoodsCode property, so the
                // two properties match on these rows.
                pickingGoodsOrder.GoodsClassCode = takeDelivery.GoodsCode;
                pickingGoodsOrder.GoodsClassName = takeDelivery.GoodsClassName;
                pickingGoodsOrder.TakeDeliveryID = takeDelivery.TakeDeliveryID;
                // GoodsName is looked up by GoodsCode in the supplied goods list. With duplicate
                // codes the first match wins, and no match gives an empty string. A null list
                // leaves GoodsName at its default.
                if (deliveryGoodses != null)
                {
                    DeliveryGoods goods = deliveryGoodses.FirstOrDefault(good => takeDelivery.GoodsCode == good.GoodsCode);
                    pickingGoodsOrder.GoodsName = goods == null
                                                      ? string.Empty
                                                      : goods.GoodsName;
                }
                // DateTime.Parse throws on a null or unparseable ApplyDate, which stops the
                // conversion of the whole list.
                pickingGoodsOrder.ReserveTime = DateTime.Parse(takeDelivery.ApplyDate);
                pickingGoodsOrder.Receiver = takeDelivery.ReceiptorName;
                pickingGoodsOrder.WarehouseCode = takeDelivery.WarehouseCode;
                pickingGoodsOrder.WarehouseName = takeDelivery.WarehouseName;
                pickingGoodsOrder.DetailAddress = takeDelivery.ReceiptorAddr;
                pickingGoodsOrder.MobilePhone = takeDelivery.ReceiptorPhone;
                pickingGoodsOrder.IDCard = takeDelivery.ReceiptorIDCard;
                // The receive mode and receive type come from TakeDeliveryType and TakeType, cast
                // by number into the client enums.
                pickingGoodsOrder.ReceiveMode = (DeliveryData.Enums.ReceiveMode)takeDelivery.TakeDeliveryType;
                pickingGoodsOrder.ReceiveType = (DeliveryData.Enums.ReceiveType)takeDelivery.TakeType;
                // The storage, account and exchange authorization states share the
                // Delivery2_AuditStatus enum and are each cast by number.
                pickingGoodsOrder.eStorageAuthorized = (Delivery2_AuditStatus)takeDelivery.StorageAuthorizedStatus;
                pickingGoodsOrder.eAccountAuthorizedStatus = (Delivery2_AuditStatus)takeDelivery.AccountAuthorizedStatus;
                pickingGoodsOrder.eExchAuthorizedStatus = (Delivery2_AuditStatus)takeDelivery.ExchAuthorizedStatus;
                list.Add(pickingGoodsOrder);
            }
            return list;
        }

        /// <summary>
        /// 询盘报价转换
        /// </summary>
        /// <param name="bidReceiptList"></param>
        /// <param name="deliveryGoodses"></param>
        /// <returns></returns>
        public List<DeliveryQuote> ConvertDeliveryQuote(List<BidReceiptStats> bidReceiptList, List<DeliveryGoods> deliveryGoodses)
        {
            var list = new List<DeliveryQuote>();
            if (bidReceiptList == null) return list;
            foreach (BidReceiptStats bidReceiptStatse in bidReceiptList)
            {
                // The following braces only form a block scope, not an object initializer, so
                // model is fully constructed before any property is assigned.
                var model = new DeliveryQuote();
                {
                    // Sell and Buy map to AskDeliveryQty and BidDeliveryQty. Their Inter
                    // counterparts, SellInter and BuyInter, map to AgencyAskQty and AgencyBidQty.
                    model.AgencyAskQty = bidReceiptStatse.SellInter;
                    model.AgencyBidQty = bidReceiptStatse.BuyInter;
                    model.AskDeliveryQty = bidReceiptStatse.Sell;
                    model.BidDeliveryQty = bidReceiptStatse.Buy;
                    model.GoodsCode = bidReceiptStatse.GoodsCode;
                    model.BidDiff = bidReceiptStatse.BidDiff;
                    model.Difference = bidReceiptStatse.Difference;
                    model.InterTotal = bidReceiptStatse.InterTotal;
                    model.LastDate = bidReceiptStatse.LastDate;
                    // Same goods-name rule as ConvertPickingGoodsOrder: the first match on
                    // GoodsCode wins, no match gives an empty string, and a null list leaves
                    // GoodsName unset.
                    if (deliveryGoodses != null)
                    {
                        DeliveryGoods goods = deliveryGoodses.FirstOrDefault(good => bidReceiptStatse.GoodsCode == good.GoodsCode);
                        model.GoodsName = goods == null
                                              ? string.Empty
                                              : goods.GoodsName;
                    }

                }
                list.Add(model);
            }

            return list;
        }

        /// <summary>
        /// 转换持仓
        /// </summary>
        /// <param name="holderDetails"></param>
        /// <returns></returns>
        public List<DeliveryHoldDetials> ConvertDeliveryHoldDetials(List<OpenOrder> holderDetails)
        {
            // A null input gives an empty list. Each OpenOrder becomes one hold row in input
            // order.
            var list = new List<DeliveryHoldDetials>();
            if (holderDetails == null) return list;
            foreach (OpenOrder holderDetail in holderDetails)
            {
                DeliveryHoldDetials deliveryHoldDetials = new DeliveryHoldDetials();
                deliveryHoldDetials.AvailQty = holderDetail.AvailQty;
                deliveryHoldDetials.Charge = holderDetail.Charge;
                deliveryHoldDetials.HoldingPrice = holderDetail.HoldingPrice;
                // The open order's OrderNumber is stored as EntrustId, and OpenDirection is cast
                // by number into the client Direction enum.
                deliveryHoldDetials.EntrustId = holderDetail.OrderNumber;
                deliveryHoldDetials.Interest = holderDetail.Interest;
                deliveryHoldDetials.Lot = holderDetail.Lot;
                deliveryHoldDetials.Direction = (Common.Data.Enums.Direction)holderDetail.OpenDirection;
                deliveryHoldDetials.PLFloat = holderDetail.PLFloat;
                deliveryHoldDetials.StopLoss = holderDetail.StopLoss;
                deliveryHoldDetials.StopProfit = holderDetail.StopProfit;
                deliveryHoldDetials.OpenPrice = holderDetail.OpenPrice;
                deliveryHoldDetials.OpenDate = holderDetail.OpenDate;
                deliveryHoldDetials.StorageCharge = holderDetail.StorageCharge;
                deliveryHoldDetials.RelateOrderID = holderDetail.RelateOrderID;
                deliveryHoldDetials.GoodsCode = holderDetail.GoodsCode;
                deliveryHoldDetials.FrozenQty = holderDetail.FrozenQty;
                // A DeliveryGoods is built for each hold from the hold's own code and name rather
                // than looked up in a shared goods list, so every row carries its own instance.
                var goods = new DeliveryGoods() { GoodsCode = holderDetail.GoodsCode, GoodsName = holderDetail.GoodsName };
                // Trade mode and AgreeUnit are filled only when both QuoteGoods and its
                // GoodsParameters are present. Otherwise they keep their defaults, and the goods
                // object holds just code and name.
                if (holderDetail.QuoteGoods != null && holderDetail.QuoteGoods.GoodsParameters != null)
                {
                    goods.DelveryTradeMode = (DeliveryData.Enums.DelveryTradeMode)holderDetail.QuoteGoods.GoodsParameters.TradeMode;
                    goods.AgreeUnit = holderDetail.QuoteGoods.GoodsParameters.AgreeUnit;
                }
                deliveryHoldDetials.DeliveryGoods = goods;
                list.Add(deliveryHoldDetials);
            }
            return list;
        }

        /// <summary>
        /// 转换提货单请求
        /// </summary>
        /// <param name="pickingOrder"></param>
        /// <returns></returns>
        public StorageTakeOrderRequest ConvertPickingGoodsOrderReq(PickGoodsApply pickingOrder)
        {
            // ApplyDate uses a year-month-day order with a 24-hour clock; in a custom format, ':'
            // stands for the current culture's time separator. TakeDeliveryID is the chosen
            // address's Number, which links the order back to that receiptor, and a null
            // TraderAddress throws NullReferenceException. Guid reads the first 8 bytes of a newly
            // generated GUID as a 64-bit integer, so each call gets a fresh value.
            var storageTakeOrderRequest = new StorageTakeOrderRequest()
                {
                    ApplyDate = pickingOrder.PickDateTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    DeclareCode = pickingOrder.TradeCode,
                    TakeDeliveryType = (int)pickingOrder.ReceiveMode,
                    TakeType = (int)pickingOrder.ReceiveType,
                    TakeDeliveryID = pickingOrder.TraderAddress.Number,
                    TakeDeliveryWeight = pickingOrder.DeliveryQty,
                    Goodscode = pickingOrder.GoodsClassCode,
                    GoodsName = pickingOrder.GoodsClassName,
                    WarehouseCode = pickingOrder.WarehouseCode,
                    Guid = BitConverter.ToInt64(Guid.NewGuid().ToByteArray(), 0),
                    StorageCode = "-1"
                };
            return storageTakeOrderRequest;
        }

        /// <summary>
        /// 强转托单管理响应数据
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        public ObservableCollection<StorageManagementModel> ConvertDeliveryStorage(QueryDeclareStorageResponse response)
        {
            // Serial numbers start at 1 and rise by one per row. DeclareDate is parsed twice, once
            // for IntendedDateWarehousing and once for DeclarationTime, so both properties hold
            // the same moment. A bad date string throws and stops the conversion.
            var observableCollection = new ObservableCollection<StorageManagementModel>();
            int serNum = 1;
            foreach (DeclareStorage declareStorage in response.Rsps)
            {
                var model = new StorageManagementModel()
                    {
                        GoodsName = declareStorage.GoodsName,
                        StorageNumber = declareStorage.DeclareWeight,
                        WarehouseName = declareStorage.WarehouseName,
                        IntendedDateWarehousing = DateTime.Parse(declareStorage.DeclareDate),
                        ReservationNumber = declareStorage.StorageNo,
                        SerialNumber = serNum,
                        DeclarationTime = DateTime.Parse(declareStorage.DeclareDate)
                    };
                observableCollection.Add(model);
                serNum++;
            }
            return observableCollection;
        }
        /// <summary>
        /// 强转库单管理响应数据
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        public ObservableCollection<WarehouseReceiptManagementModel> ConvertQueryGoodsBillRequest(QueryGoodsBillResponse response)
        {
            // Rows are numbered from 1 in response order. Quantifiable is Weight minus
            // FreezeWeight; for example, 100 with 30 frozen gives 70. GoodsCode fills both
            // GoodsCode and GoodsClassCode, ChargeQty is stored as WarehousingFee, and
            // fullbidtakefreeze goes through Convert.ToDecimal.
            var observableCollection = new ObservableCollection<WarehouseReceiptManagementModel>();
            int serNum = 1;
            foreach (GoodsBill goodsBill in response.Rsps)
            {
                observableCollection.Add(new WarehouseReceiptManagementModel
                    {
                        SerialNumber = serNum,
                        FreezingNumber = goodsBill.FreezeWeight,
                        Goods = goodsBill.GoodsClassName,
                        WarehousingFee = goodsBill.ChargeQty,
                        Total = goodsBill.Weight,
                        Quantifiable = goodsBill.Weight - goodsBill.FreezeWeight,
                        StorageType = (GoodsBillType)goodsBill.GoodsBillType,
                        GoodsCode = goodsBill.GoodsCode,
                        StorageCode = goodsBill.StorageCode,
                        WareHouseCode = goodsBill.WarehouseCode,
                        WareHouseName = goodsBill.WarehouseName,
                        GoodsClassName = goodsBill.GoodsClassName,
                        GoodsClassCode = goodsBill.GoodsCode,
                        GoodsBillID = goodsBill.GoodsBillID,
                        fullbidtakefreeze = Convert.ToDecimal(goodsBill.fullbidtakefreeze)
                    });
                serNum++;
            }
            return observableCollection;
        }

        /// <summary>
        /// 强转库单管理响应数据
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        public ObservableCollection<GoodsBillCount> ConvertQueryGoodsBillRequest(QueryGoodsBillCountResponse response)
        {
            // This overload is chosen by the response type and maps goods-bill counts. A null or
            // empty Rsps returns an empty collection, and otherwise four fields are copied for
            // each entry.
            var observableCollection = new ObservableCollection<GoodsBillCount>();
            if (response.Rsps != null && response.Rsps.Length > 0)
            {
                foreach (Dranovan.BusinessManager.DataContract.Entity.GoodsBillCount goodsBill in response.Rsps)
                {
                    var model = new GoodsBillCount();
                    model.fullbidtakefreeze = goodsBill.fullbidtakefreeze;
                    model.GoodsBillType = goodsBill.GoodsBillType;
                    model.Weight = goodsBill.Weight;
                    model.FreezeWeight = goodsBill.FreezeWeight;
                    observableCollection.Add(model);
                }
            }
            return observableCollection;
        }

        /// <summary>
        /// 强转转让管理响应数据
        /// </summary>
        /// <param name="Rsps"></param>
        /// <param name="goods"></param>
        /// <returns></returns>
        public ObservableCollection<WarehouseReceiptTransfereeModel> ConvertQueryStorageAttornRequest(List<StorageAttorn> Rsps, List<DeliveryGoods> goods)
        {
            // Rsps and goods are enumerated directly, so both must be non-null. Each row shows the
            // outgoing side of the transfer, OutAccountCode and OutCustomerName, and ConfirmStatus
            // is cast to AuditStatus.
            var observableCollection = new ObservableCollection<WarehouseReceiptTransfereeModel>();
            int serNum = 1;
            foreach (var item in Rsps)
            {
                // Where is lazy, so Count() and First() each walk the filtered sequence. GoodsName
                // becomes the first matching goods' name, or an empty string when no goods share
                // the code.
                var result = goods.Where(x => x.GoodsCode == item.GoodsCode);
                // DeclareDate is parsed with DateTime.Parse, which throws on a bad string and
                // aborts the whole collection. AuditDate is copied as given, and BusinessNo is
                // stored as bssid.
                observableCollection.Add(new WarehouseReceiptTransfereeModel
                {
                    SerialNumber = serNum,
                    GoodsCode = item.GoodsCode,
                    TradersAccountTransfer = item.OutAccountCode,
                    TradersNameTransfer = item.OutCustomerName,
                    TransferLoan = item.AttornPayment,
                    TransferNumber = item.AttornWeight,
                    TransferPrice = item.AttornPrice,
                    bssid = item.BusinessNo,
                    GoodsName = result.Count() > 0 ? result.First().GoodsName : string.Empty,
                    TransferDate = DateTime.Parse(item.DeclareDate),
                    AuditDate = item.AuditDate,
                    AuditStatus = (AuditStatus)item.ConfirmStatus,
                    GoodsClassName = item.GoodsClassName,
                    WareHouseName = item.WarehouseName
                });
                serNum++;
            }
            return observableCollection;
        }


        /// <summary>
        /// 强转仓转仓管理响应数据
        /// </summary>
        /// <param name="response"></param>
        /// <param name="goods"></param>
        /// <returns></returns>
        public ObservableCollection<WarehouseReceiptTransferModel> ConvertWarehouseTransfereeRequest(QueryStorageAttornResponse response, List<DeliveryGoods> goods)
        {
            // The counterparty shown here is the incoming side, InAccountCode and InCustomerName,
            // whereas ConvertQueryStorageAttornRequest shows the outgoing side. Rows are numbered
            // from 1, goods names use the same first-match lookup, and State is Status cast to
            // TradeSate.
            var observableCollection = new ObservableCollection<WarehouseReceiptTransferModel>();
            int serNum = 1;
            foreach (StorageAttorn item in response.Rsps)
            {
                var result = goods.Where(x => x.GoodsCode == item.GoodsCode);
                observableCollection.Add(new WarehouseReceiptTransferModel
                    {
                        SerialNumber = serNum,
                        GoodsName = result.Count() > 0 ? result.First().GoodsName : string.Empty,
                        GoodsCode = item.GoodsCode,
                        Number = item.AttornWeight,
                        OtherTradersAccount = item.InAccountCode,
                        OtherTradersName = item.InCustomerName,
                        Time = DateTime.Parse(item.DeclareDate),
                        State = (TradeSate)item.Status
                    });
                serNum++;
            }
            return observableCollection;
        }

        /// <summary>
        /// 强转入库扣头响应数据
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        public ObservableCollection<IntermediateBinQueryModel> ConvertIntermediateBinRequest(QueryGoodsBillResponse response)
        {
            // Rows are numbered from 1. GoodsBillID becomes DeclarationNo, and Weight is converted
            // to decimal as DeclarationNumber. RegisterDate is parsed and throws on a bad string.
            // GoodsName is filled with the goods code, since no name lookup is done here.
            var observableCollection = new ObservableCollection<IntermediateBinQueryModel>();
            int serNum = 1;
            foreach (GoodsBill goodsBill in response.Rsps)
            {
                observableCollection.Add(new IntermediateBinQueryModel
                    {
                        SerialNumber = serNum,
                        DeclarationNo = goodsBill.GoodsBillID,
                        DeclarationNumber = Convert.ToDecimal(goodsBill.Weight),
                        DeclarationTime = DateTime.Parse(goodsBill.RegisterDate),
                        GoodsCode = goodsBill.GoodsCode,
                        GoodsName = goodsBill.GoodsCode,
                    });
                serNum++;
            }
            return observableCollection;
        }

        /// <summary>
        /// 交收申请匹配转换
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        public List<DeliveryMatchModel> ConvertDeliveryMatchRequest(QueryDeliveryMatchResponse response)
        {
            // Despite the variable name, this builds a plain List. SellAccountCode goes into
            // AskTradeAccountName and BuyAccountCode into BidTradeAccountName, so those columns
            // hold account codes. MatchQty is cast to decimal, and rows are numbered from 1.
            var observableCollection = new List<DeliveryMatchModel>();
            int SerNum = 1;
            foreach (DeliveryMatch math in response.Rsps)
            {
                observableCollection.Add(new DeliveryMatchModel
                    {
                        SerialNumber = SerNum,
                        GoodsCode = math.GoodsCode,
                        GoodsName = math.GoodsName,
                        GoodsClassCode = math.GoodsClassCode,
                        GoodsClassName = math.GoodsClassName,
                        AskTradeAccountName = math.SellAccountCode,
                        BidTradeAccountName = math.BuyAccountCode,
                        MatchQty = (decimal)math.MatchQty,
                        WareHouseCode = math.WarehouseCode,
                        WareHouseName = math.WarehouseName,
                        MarketType = (Zalrilia.ClientTerminal.DeliveryData.Enums.DeliveryMarketType)math.MarketType,
                    });
                SerNum++;
            }
            return observableCollection;

        }
        /// <summary>
        /// 强转资金账号信息
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        public List<AccountEntry> ConvertQueryAccountInfoResponse(QueryAccountInfoResponse response)
        {
            var observableCollection = new List<AccountEntry>();
            // Each account info becomes one entry, with CustomerName stored as AccountName. No
            // serial numbers are assigned here.
            foreach (AccountInfo accountInfo in response.Rsps)
            {
                observableCollection.Add(new AccountEntry
                    {
                        AccountCode = accountInfo.AccountCode,
                        AccountName = accountInfo.CustomerName,
                        AreaCode = accountInfo.AreaCode
                    });
            }
            return observableCollection;
        }

    }
}
