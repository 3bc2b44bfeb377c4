using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Xunit;
using static Zalrilia.Tests.MemberSession;
using Zalrilia.ClientTerminal.BLL;
using Zalrilia.ClientTerminal.Common.Data;
using Zalrilia.ClientTerminal.Common.Data.Enums;
using Zalrilia.ClientTerminal.DeliveryData.Enums;
using Zalrilia.ClientTerminal.DeliveryData.Models;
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
        }
    }
}
