using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using GalaSoft.MvvmLight.Ioc;
using Xunit;
using static Zalrilia.Tests.MemberSession;
using Zalrilia.ClientTerminal.BLL;
using Zalrilia.ClientTerminal.Common.Data;
using Zalrilia.ClientTerminal.Common.Data.Enums;
using Zalrilia.ClientTerminal.DeliveryData.Enums;
using Zalrilia.ClientTerminal.DeliveryData.Models;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.NewDelivery.ViewModels;
using Zalrilia.ClientTerminal.Resources;

namespace Zalrilia.Tests {
    // 022's view models run their calls through WPF's dispatcher, which Mono lacks, so each job is driven through the
    // IDeliveryManageService call its screen ends in (015's DeliveryManageService), logged in to the member business stand-in.
    public class NewDeliveryTests {
        [Fact]
        public void BookedPickUpShowsInPickUpQuery() {
            Assert.Contains("W01:5", Client<Delivery2>().BookPickUpAndQuery("W01", 5m));
        }

        [Fact]
        public void IntermediateBinDeclarationOpensWithNamesAndADirectionAndShowsInItsQuery() {
            var shown = Client<Delivery2>().DeclareBinAndQuery(3m);
            Assert.Contains("Silver", shown);
            Assert.Contains("Silver bar:" + Zalrilia_Resource.Delivery_SellOut + ":3", shown);
        }

        [Fact]
        public void AppliedReceiptTransferShowsInTransferQuery() {
            Assert.Contains("AG01:800002:2", Client<Delivery2>().ApplyTransferAndQuery("AG01", "800002", 2m));
        }

        [Fact]
        public void DeliveryApplyIsShownCancellableAndCancelled() {
            Assert.Equal(new[] { "True", "False:ApplyCancel:DeliveryCheckStatuCancel", "False" }, Client<Delivery2>().ApplyDeliveryAndCancel("AG0001", "AG01", 4m));
        }

        [Fact]
        public void DeliveryQueryAndTransferDetailOpenWithTheMarketsAndDirectionTheyKeep() {
            Assert.Equal("All,TwoLine:All|All", Client<Delivery2>().OpenQueryAndTransferDetail());
        }

        [Fact]
        public void DeliveryApplyOfTheHoldingsGoodsClassShowsItInTheQuery() {
            Assert.Equal("AG01:Silver bar", Client<Delivery2>().ApplyHoldingsGoodsClassAndQuery("AG0001"));
        }

        [Fact]
        public void DeliveryMatchOfAnApplyIsInTheInternalMarket() {
            Assert.Contains("AG01:Internal", Client<Delivery2>().ApplyAndMatch("AG0001", "AG01"));
        }

        [Fact]
        public void ReceiptKindFilterKeepsTheSeededReceiptsKind() {
            var counts = Client<Delivery2>().ReceiptsOfEachKind();
            Assert.True(counts[0] > 0 && counts[1] == 0, string.Join(",", counts));
        }

        public class Delivery2 : MarshalByRefObject {
            private readonly DeliveryManageService _service = new DeliveryManageService();

            public string[] BookPickUpAndQuery(string warehouse, decimal qty) {
                Ok(_service.PickingGoodsOrder(new PickGoodsApply { TradeCode = "800001", GoodsClassCode = "AG01", WarehouseCode = warehouse, DeliveryQty = qty,
                    ReceiveMode = ReceiveMode.Take_Self, ReceiveType = ReceiveType.CommonReceive, PickDateTime = DateTime.Now, TraderAddress = new Address() }));
                return _service.QueryPickingGoodsOrders(DateTime.Today, DateTime.Today.AddDays(1), ReceiveMode.All, false).Select(z => z.WarehouseCode + ":" + z.DeliveryQty.ToString("0")).ToArray();
            }

            /// <summary>IntermediateBinDeclarationViewModel: Query and CurrentGoods (the first goods quoted, the direction its receipts
            /// held give), SaveCommand; the goods names quoted, and the declarations as name:direction:quantity.</summary>
            public string[] DeclareBinAndQuery(decimal qty) {
                var quoted = _service.QueryDeliveryQuote();
                decimal held = _service.getWarehouseReceiptManagement(quoted.First().GoodsCode, int.MinValue).Sum(z => z.Quantifiable);
                var directions = ((IntermediateBinDeclarationViewModel)FormatterServices.GetUninitializedObject(typeof(IntermediateBinDeclarationViewModel))).DeclareDirectionItems;
                var direction = directions.First(x => x.Description == (held > 0 ? Zalrilia_Resource.Delivery_SellOut : Zalrilia_Resource.Delivery_BuyIn));
                Ok(_service.OperationIntermediateBinQuery(new IntermediateBinQueryModel { GoodsCode = quoted.First().GoodsCode, DeclarationDirection = direction.Value, DeclarationNumber = qty }, OperationType.Insert));
                return quoted.Select(z => z.GoodsName).Concat(_service.getIntermediateBinQuery(DateTime.Today, DateTime.Today.AddDays(1), TradeDirection.All, false)
                    .Select(z => z.GoodsName + ":" + directions.First(x => x.Value == z.DeclarationDirection).Description + ":" + z.DeclarationNumber.ToString("0"))).ToArray();
            }

            public string[] ApplyTransferAndQuery(string goods, string inAccount, decimal qty) {
                Ok(_service.OperationWarehouseTransfer(new WarehouseReceiptTransfereeModel { GoodsCode = goods, WareHouseCode = "W01", TradersAccountTransfer = inAccount, TransferNumber = qty, TransferPrice = 100m }, OperationType.Insert));
                return _service.getWarehouseTransQuery().Select(z => z.GoodsCode + ":" + z.OtherTradersAccount + ":" + z.TransferNumber.ToString("0")).ToArray();
            }

            /// <summary>DeliveryApllyViewModels.CommitCommand; DeliveryQueryViewModels' query (kept to the two-line market, as DeliveryVersionClient 2
            /// keeps it) and CancelCommand: whether it could be cancelled, then whether it can, its status and step; whether the buy list holds it.</summary>
            public string[] ApplyDeliveryAndCancel(string goods, string goodsClass, decimal qty) {
                Ok(_service.DeliveryApplyOrder(new EntrustDeliveryHold { GoodsCode = goods, GoodsClassCode = goodsClass, DeliveryQty = qty, TradeDirection = Direction.Ask, AccountCode = "800001" }));
                Func<List<DeliveryApplyDetail>> query = () => _service.QueryDeliveryDetails(DateTime.Today, DateTime.Today.AddDays(1), Direction.All, DeliveryApplyStatus.All, false, int.MinValue)
                    .Where(x => x.DeliveryMarketType == DeliveryMarketType.TwoLine).ToList();
                var applied = query().Last();
                Ok(_service.CancelDeliveryApply(applied));
                var cancelled = query().Single(z => z.DeliveryID == applied.DeliveryID);
                bool bought = _service.QueryDeliveryDetails(DateTime.Today, DateTime.Today.AddDays(1), Direction.Bid, DeliveryApplyStatus.All, false, int.MinValue).Any(z => z.DeliveryID == applied.DeliveryID);
                return new[] { applied.CanCancel.ToString(), cancelled.CanCancel + ":" + cancelled.DeliveryStatus + ":" + cancelled.DeliveryStatus2, bought.ToString() };
            }

            /// <summary>The market box of DeliveryQueryViewModels (its constructor's InitQueryParamter: its QueryCommand needs WPF's
            /// MessageBoxResult) and WarehouseReceiptTransferDetailViewModel as the trade tree builds it: the markets offered
            /// (DeliveryVersionClient 2, which LoginViewModel.InitApplicationParameter takes) and the one chosen, the transfer direction chosen.</summary>
            public string OpenQueryAndTransferDetail() {
                UserManager.CurrentTradeAccount.DeliveryVersion = SimpleIoc.Default.GetInstance<ISystemService>().QueryClientParameterConfigs(UserManager.CurrentTradeAccount.LoginCode).Single(x => x.ParamId == 251);
                var query = (DeliveryQueryViewModels)FormatterServices.GetUninitializedObject(typeof(DeliveryQueryViewModels));
                query.InitQueryParamter();
                var detail = new WarehouseReceiptTransferDetailViewModel();
                return string.Join(",", query.MarketTypeList.Select(x => (DeliveryMarketType)x.Value)) + ":" + (DeliveryMarketType)query.CurrentMarketType.Value
                    + "|" + (Delivery2_Remark_TD)detail.CurrentTransferDirection.Value;
            }

            /// <summary>The calls DeliveryApllyViewModels.CommitCommand makes (it needs WPF's MessageBoxResult, its worker WPF's Application):
            /// the holding's delivery goods class (getDeliveryGoodsClass), the apply; the newest apply listed: goods class, its name.</summary>
            public string ApplyHoldingsGoodsClassAndQuery(string goods) {
                var goodsClass = _service.getDeliveryGoodsClass(goods, null, false).First();
                Ok(_service.DeliveryApplyOrder(new EntrustDeliveryHold { GoodsCode = goods, GoodsClassCode = goodsClass.GoodsClassCode, GoodsClassName = goodsClass.GoodsClassName,
                    DeliveryQty = 1m, TradeDirection = Direction.Bid, AccountCode = "800001" }));
                var apply = _service.QueryDeliveryDetails(DateTime.Today, DateTime.Today.AddDays(1), Direction.All, DeliveryApplyStatus.All, false, int.MinValue).Last();
                return apply.GoodsCode + ":" + apply.GoodsClassName;
            }

            /// <summary>An apply, then the query DeliveryRealQuoteViewModels runs on its worker (WPF's Application ends it): goods class:market.</summary>
            public string[] ApplyAndMatch(string goods, string goodsClass) {
                Ok(_service.DeliveryApplyOrder(new EntrustDeliveryHold { GoodsCode = goods, GoodsClassCode = goodsClass, DeliveryQty = 1m, TradeDirection = Direction.Bid, AccountCode = "800001" }));
                return _service.QueryDeliveryMatch(null, null).Select(z => z.GoodsClassCode + ":" + z.MarketType).ToArray();
            }

            /// <summary>WarehouseReceiptManagementViewModel as the trade tree builds it, its box set to the seeded receipts' kind (Normal),
            /// then to the other; the receipts its Query (on a worker that WPF's Application ends) lists for each.</summary>
            public int[] ReceiptsOfEachKind() {
                var window = new WarehouseReceiptManagementViewModel();
                return new[] { GoodsBillType.Normal, GoodsBillType.ExchStand }
                    .Select(kind => _service.getWarehouseReceiptManagement(string.Empty, window.WarehouseTypeList.Single(x => x.Value == (int)kind).Value).Count).ToArray();
            }
        }
    }
}
