// Stand-in for the member business service's database: the accounts, exchange, markets, goods, banks,
// financing project and announcements the service starts with. The goods are those of the quote stand-in
// (stubs/QuoteServer/Goods.csv).
using System;
using System.Collections.Generic;
using Dranovan.BusinessManager.DataContract.Entity;
using Dranovan.BusinessManager.DataContract.Enum;

namespace MemberBusinessServer
{
    public class Seed
    {
        public List<Account> Accounts = new List<Account>
        {
            new Account
            {
                Password = "demo123",
                Info = new UserAccount { LoginCode = "demo", TradeCode = "800001", MemberCode = "8000", AreaCode = "01", CustomerId = 1, AccountType = AccountType.InvestorTradeAccount, AccountStatus = AccountStatusType.Normal },
                Funds = new UserAmount { LoginCode = "demo", TradeCode = "800001", TaAccountCode = "800001", CustomerID = 1, CustomerName = "Demo Investor", Currency = "RMB", Balance = 1000000m, CurrentBalance = 1000000m }
            }
        };

        public Exchange[] Exchanges =
        {
            new Exchange { ExchangeId = 1, ExchangeCode = "ZLX", ExchangeName = "Zalrilia Exchange", OpenTime = "09:00:00", CloseTime = "15:30:00", ReckonTime = "16:00:00", TradeDate = DateTime.Today, NextDate = DateTime.Today.AddDays(1) }
        };

        public TaAndReckonParameter[] Parameters =
        {
            new TaAndReckonParameter { ExchID = 1, IsAllowClosePL = 1, IsAllowFloatPL = 1, IsAllowInMoney = 1, IsAllowNoSignOutMoney = 0 }
        };

        public Market[] Markets =
        {
            new Market { MarketId = 1, MarketCode = "MM", MarketName = "Market making", ExchangeId = 1, ExchangeCode = "ZLX", MarketType = MarketType.MakeMarket, MarketStatus = MarketStatusType.MARKET_OPEN },
            new Market { MarketId = 2, MarketCode = "BD", MarketName = "Bidding", ExchangeId = 1, ExchangeCode = "ZLX", MarketType = MarketType.Bidding, MarketStatus = MarketStatusType.MARKET_OPEN }
        };

        public Goods[] Goods =
        {
            NewGoods("AG0001", "Silver", 1, TrademodeType.MarketGoods, 4500m),
            NewGoods("AU0001", "Gold", 1, TrademodeType.MarketGoods, 380m),
            NewGoods("CU0001", "Copper", 1, TrademodeType.MarketGoods, 52000m),
            NewGoods("PT0001", "Platinum", 2, TrademodeType.BidGoods, 210m)
        };

        public BankInfo[] Banks = { new BankInfo { BankId = "01", BankName = "Zalrilia Bank" } };

        public CusBankInfo[] CusBanks = { new CusBankInfo { CusBankID = "01", CusBankName = "Zalrilia Bank", CusBankShortName = "ZB", Currency = "RMB", ShowSign = 1, CreateTime = DateTime.Today } };

        public ProvinceInfo[] Provinces = { new ProvinceInfo { Provinceid = "11", ProvinceName = "Capital Province", flag = 1 } };

        public CityInfo[] Cities = { new CityInfo { Provinceid = "11", ProvinceName = "Capital Province", cityid = "1101", cityname = "Capital City", flag = 1 } };

        public FinancingGoods[] FinancingGoods =
        {
            new FinancingGoods { GoodsID = 100, GoodsCode = "FP100", GoodsName = "Warehouse financing 90 days", MarketID = 3, Price = 100, TotalQTY = 1000, AvailableQTY = 1000, UnitTransferQTY = 1, AnnualRate = 0.06, DayRate = 0.06 / 365, Duration = 90, IsCanTransfer = 1, IsValid = 1, GoodsStatus = 1, SellerLoginAccount = "seller", SellerName = "Zalrilia Trading", SellStartDate = DateTime.Today.ToString("yyyy-MM-dd"), SellEndDate = DateTime.Today.AddDays(30).ToString("yyyy-MM-dd"), InterestStartDate = DateTime.Today.ToString("yyyy-MM-dd"), InterestEndDate = DateTime.Today.AddDays(90).ToString("yyyy-MM-dd"), FinancingTotalPrice = 100000 }
        };

        public List<ClientBM> Announcements = new List<ClientBM>
        {
            new ClientBM { MsgID = 1, MsgType = MsgTypeEnum.Bulletin, Title = "Trading hours", Content = "Trading runs from 09:00 to 15:30 on working days.", PubExchName = "Zalrilia Exchange", PublishDate = DateTime.Today, ValidDate = DateTime.Today.AddYears(1) },
            new ClientBM { MsgID = 2, MsgType = MsgTypeEnum.MSG, Title = "Welcome", Content = "Your trade account is open.", PubExchName = "Zalrilia Exchange", PublishDate = DateTime.Today, ValidDate = DateTime.Today.AddYears(1) }
        };

        private static Goods NewGoods(string code, string name, int marketId, TrademodeType mode, decimal price)
        {
            return new Goods
            {
                GoodsCode = code, GoodsName = name, HqCode = code, ExchangeId = 1, ExchangeCode = "ZLX", MarketId = marketId, MarketCode = marketId == 1 ? "MM" : "BD",
                TradeMode = mode, GoodsStatus = GoodsStatusType.Market_Open, DeliverType = DeliverType.None, Currency = "RMB", QuoteCurrency = "RMB", AgreeUnit = 1, ExchangeUnit = 1,
                PriceMove = 1, PriceUnit = 1, StepValue = 1, HqExchMinUnit = 1, HqPrice = price, HqBuyPrice = price, HqSellPrice = price + 1, HqBasicPrice = price,
                UpLimitPrice = price * 1.1m, DnLimitPrice = price * 0.9m, MinopenNum = 1, MaxopenNum = 100, MaxBuyHoldNum = 1000, MaxsellHoldNum = 1000, MinDeliverUnit = 1,
                MarketMargin = 0.1m, MarketMarginType = ChargeReceiveType.Proportion, ReckonMargin = 0.1m, ReckonMarginType = ChargeReceiveType.Proportion,
                OpenCharge = 0.0008m, OpenChargeType = ChargeReceiveType.Proportion, CloseCharge = 0.0008m, CloseChargeType = ChargeReceiveType.Proportion
            };
        }
    }
}
