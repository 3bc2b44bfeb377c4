using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.Ioc;
using Xunit;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Data.Model.Account;
using Zalrilia.ClientTerminal.Data.Model.Sale;
using Zalrilia.ClientTerminal.IBLL;
using Zalrilia.ClientTerminal.Infrastructure.Utilities;
using Zalrilia.ClientTerminal.Sale.ViewModels;
using static Zalrilia.Tests.MemberSession;

namespace Zalrilia.Tests {
    // ApplyBuyViewModel's checks and the order it sends, the order PlacingApplyBuyViewModel sends (its command takes the
    // WPF window), and the queries QueryDealPurchaseViewModel, QueryPlacingViewModel and PlacingOrderViewModel run,
    // through the business services against the stand-in's sale goods SG01.
    public class SaleTests {
        [Fact]
        public void SaleMarketIsAQuoteMenuItem() {
            Assert.Equal("4", Client<Sale>().SaleMarkets());
        }

        [Fact]
        public void SubscriptionWindowBoundByFundsShowsInDealQuery() {
            var sale = Client<Sale>();
            int before = sale.Applied();
            Assert.Equal("True:True", sale.ApplyInWindow(5));
            Assert.Equal(before + 5, sale.Applied());
        }

        [Fact]
        public void PlacingShowsInPlacingOrdersAtThePlacingPrice() {
            var sale = Client<Sale>();
            Assert.Equal(0, sale.Place(3));
            Assert.Contains("SG01:3:9.5", sale.Placings());
        }

        [Fact]
        public void SaleListShowsThePublishedQuantity() {
            Assert.Equal(100000, Client<Sale>().Published());
        }

        public class Sale : MarshalByRefObject {
            static TradeAccount Account { get { return UserManager.CurrentTradeAccount; } }
            static IOrderService Orders { get { return SimpleIoc.Default.GetInstance<IOrderService>(); } }

            static List<T> Query<T>(string statement, params string[] dates) {
                var args = new List<ParamInfo> { new ParamInfo { Key = "logincode", Value = Account.LoginCode } };
                if (dates.Length == 2) args.AddRange(new[] { new ParamInfo { Key = "startTime", Value = dates[0] }, new ParamInfo { Key = "endTime", Value = dates[1] } });
                return SimpleIoc.Default.GetInstance<ICommonService>().QueryCommon<T>(Account, statement, args);
            }

            /// <summary>The sale market items of the quote menu (SystemServiceYGJ), with the modules the program's App.config lists.</summary>
            public string SaleMarkets() {
                string modules = ApplicationParameter.OptionInitMoudle;
                ApplicationParameter.OptionInitMoudle = "1,3,6";
                try {
                    return string.Join(",", SimpleIoc.Default.GetInstance<ISystemService>().GetMarketMenuItems().Where(z => z.SysCommandType == MenuCommandType.SaleMarket).Select(z => z.QuoteParameters));
                } finally {
                    ApplicationParameter.OptionInitMoudle = modules;
                }
            }

            /// <summary>
            /// ApplyBuyViewModel as the sale list opens it for an account without a placing: its maximum (what the funds
            /// cover), the quantity entered, and the order its OK button sends (PostOrder).
            /// </summary>
            public string ApplyInWindow(long quantity) {
                var goods = SimpleIoc.Default.GetInstance<ISaleService>().QueryAccountSaleGoodsRpt(Account, "", 4);
                var window = new ApplyBuyViewModel(goods.Single(z => z.GoodsCode == "SG01"), goods, null);
                window.PurchaseNumber = quantity;
                Ok((int)Call(window, "PostOrder", new object[1]));
                return (window.MaxPurchaseNumber == (long)Math.Floor(Account.FundsAccounts[0].AvailMargin / window.SalePrice)) + ":" + window.OKButtonEnabled;
            }

            /// <summary>SG01's 发售数量 as QuerySaleGoodsViewModel lists the sale market (its id, 4, set as the market opens).</summary>
            public int Published() {
                return SimpleIoc.Default.GetInstance<ISaleService>().QueryAccountSaleGoodsRpt(Account, "", 4).Single(z => z.GoodsCode == "SG01").Qty;
            }

            public int Applied() {
                return SimpleIoc.Default.GetInstance<ISaleService>().QuerySaleApplyRpt(Account, DateTime.Today, DateTime.Today.AddDays(1).AddSeconds(-1))
                    .Where(z => z.GoodsCode == "SG01").Sum(z => z.Qty);
            }

            /// <summary>The placing goods as QueryPlacingViewModel lists them (open to apply for); the order for one as PlacingApplyBuyViewModel sends it.</summary>
            public int Place(int quantity) {
                var good = Query<PlacingGoods>("QuerySpoGoods").Single(z => z.GoodsCode == "SG01" && z.IsApply);
                return Orders.EntrustOrder(new EntrustOrder {
                    TradeCode = Account.TradeCode, GoodsCode = good.GoodsCode, AccountType = Account.AccountType, OrderType = OrderType.OrderTypeAddSale,
                    BuyOrSell = Direction.Buy, EntrustQuantity = quantity, EntrustPrice = good.price, SpoType = good.SpoType, IssueSubType = good.SpoType == 1 ? 5 : 6
                }, Account.LoginCode);
            }

            /// <summary>Today's placings as PlacingOrderViewModel lists them: goods, quantity, price.</summary>
            public string[] Placings() {
                return Query<PlacingOrders>("QueryDirectOrder", DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss"), DateTime.Today.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss"))
                    .Select(z => z.GoodsCode + ":" + z.Qty + ":" + z.SubscriptPrice).ToArray();
            }
        }
    }
}
