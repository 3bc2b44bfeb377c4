using System;
using System.Linq;
using Xunit;
using static Zalrilia.Tests.MemberSession;
using Zalrilia.ClientTerminal.BLL;
using Zalrilia.ClientTerminal.Common.Data;
using Zalrilia.ClientTerminal.Common.Data.Enums;
using Zalrilia.ClientTerminal.DeliveryData.Enums;
using Zalrilia.ClientTerminal.DeliveryData.Models;

namespace Zalrilia.Tests {
    // 022's view models run their calls through WPF's dispatcher, which Mono lacks, so each job is driven through the
    // IDeliveryManageService call its screen ends in (015's DeliveryManageService), logged in to the member business stand-in.
    public class NewDeliveryTests {
        [Fact]
        public void BookedPickUpShowsInPickUpQuery() {
            Assert.Contains("W01:5", Client<Delivery2>().BookPickUpAndQuery("W01", 5m));
        }

        [Fact]
        public void DeclaredIntermediateBinShowsInItsQuery() {
            Assert.Contains("AG01:3", Client<Delivery2>().DeclareBinAndQuery("AG01", 3m));
        }

        [Fact]
        public void AppliedReceiptTransferShowsInTransferQuery() {
            Assert.Contains("AG01:800002:2", Client<Delivery2>().ApplyTransferAndQuery("AG01", "800002", 2m));
        }

        [Fact]
        public void CancelledDeliveryApplyIsShownCancelled() {
            Assert.Equal(DeliveryCheckStatu.DeliveryCheckStatuCancel, Client<Delivery2>().ApplyDeliveryAndCancel("AG0001", "AG01", 4m));
        }

        public class Delivery2 : MarshalByRefObject {
            private readonly DeliveryManageService _service = new DeliveryManageService();

            public string[] BookPickUpAndQuery(string warehouse, decimal qty) {
                Ok(_service.PickingGoodsOrder(new PickGoodsApply { TradeCode = "800001", GoodsClassCode = "AG01", WarehouseCode = warehouse, DeliveryQty = qty,
                    ReceiveMode = ReceiveMode.Take_Self, ReceiveType = ReceiveType.CommonReceive, PickDateTime = DateTime.Now, TraderAddress = new Address() }));
                return _service.QueryPickingGoodsOrders(DateTime.Today, DateTime.Today.AddDays(1), ReceiveMode.All, false).Select(z => z.WarehouseCode + ":" + z.DeliveryQty.ToString("0")).ToArray();
            }

            public string[] DeclareBinAndQuery(string goods, decimal qty) {
                Ok(_service.OperationIntermediateBinQuery(new IntermediateBinQueryModel { GoodsCode = goods, DeclarationDirection = (int)DeclareDirection.Purchase, DeclarationNumber = qty }, OperationType.Insert));
                return _service.getIntermediateBinQuery(DateTime.Today, DateTime.Today.AddDays(1), TradeDirection.All, false).Select(z => z.GoodsCode + ":" + z.DeclarationNumber.ToString("0")).ToArray();
            }

            public string[] ApplyTransferAndQuery(string goods, string inAccount, decimal qty) {
                Ok(_service.OperationWarehouseTransfer(new WarehouseReceiptTransfereeModel { GoodsCode = goods, WareHouseCode = "W01", TradersAccountTransfer = inAccount, TransferNumber = qty, TransferPrice = 100m }, OperationType.Insert));
                return _service.getWarehouseTransQuery().Select(z => z.GoodsCode + ":" + z.OtherTradersAccount + ":" + z.TransferNumber.ToString("0")).ToArray();
            }

            public DeliveryCheckStatu ApplyDeliveryAndCancel(string goods, string goodsClass, decimal qty) {
                Ok(_service.DeliveryApplyOrder(new EntrustDeliveryHold { GoodsCode = goods, GoodsClassCode = goodsClass, DeliveryQty = qty, TradeDirection = Direction.Ask, AccountCode = "800001" }));
                var applied = _service.QueryDeliveryDetails(DateTime.Today, DateTime.Today.AddDays(1), Direction.All, DeliveryApplyStatus.All, false, int.MinValue).Last();
                Ok(_service.CancelDeliveryApply(applied));
                return _service.QueryDeliveryDetails(DateTime.Today, DateTime.Today.AddDays(1), Direction.All, DeliveryApplyStatus.All, false, int.MinValue).Last().DeliveryStatus2;
            }
        }
    }
}
