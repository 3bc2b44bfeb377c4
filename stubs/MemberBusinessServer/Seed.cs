// Stand-in for the member business service's database: the accounts, exchange, markets, goods, banks,
// financing project, announcements, warehouses and receipts, and sale goods the service starts with. The
// goods are those of the quote stand-in (stubs/QuoteServer/Goods.csv).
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
            NewAccount("demo", "800001", 1, "Demo Investor", 1000000m),
            NewAccount("demo2", "800002", 2, "Second Investor", 500000m)
        };

        // ExchangeCode is the exchange id as text: the terminal parses a goods' ExchangeCode as its exchange id
        // and sends it in the quote datagrams (the quote stand-in's exchange 1).
        public Exchange[] Exchanges =
        {
            new Exchange { ExchangeId = 1, ExchangeCode = "1", ExchangeName = "Zalrilia Exchange", OpenTime = "09:00:00", CloseTime = "15:30:00", ReckonTime = "16:00:00", TradeDate = DateTime.Today, NextDate = DateTime.Today.AddDays(1) }
        };

        public TaAndReckonParameter[] Parameters =
        {
            new TaAndReckonParameter { ExchID = 1, IsAllowClosePL = 1, IsAllowFloatPL = 1, IsAllowInMoney = 1, IsAllowNoSignOutMoney = 0 }
        };

        /// <summary>
        /// Risk-rate parameters by RiskRateId (the demo accounts' 0), rates as used margin over net worth: a notice at 80%,
        /// no new opens above 90%, forced closes at 100%, trading again below 70%.
        /// </summary>
        public AccountRiskRate[] RiskRates =
        {
            new AccountRiskRate { RiskRateID = 0, AccountType = (int)AccountType.InvestorTradeAccount, RiskRateMode = RiskRateCalculation.OccupyWorth, NoteRiskRate = 0.8m, AddRiskRate = 0.9m, CutMarginRate = 1m, RecoverTradeRisk = 0.7m }
        };

        public Market[] Markets =
        {
            new Market { MarketId = 1, MarketCode = "MM", MarketName = "Market making", ExchangeId = 1, ExchangeCode = "1", MarketType = MarketType.MakeMarket, MarketStatus = MarketStatusType.MARKET_OPEN },
            new Market { MarketId = 2, MarketCode = "BD", MarketName = "Bidding", ExchangeId = 1, ExchangeCode = "1", MarketType = MarketType.Bidding, MarketStatus = MarketStatusType.MARKET_OPEN },
            new Market { MarketId = 4, MarketCode = "SL", MarketName = "Sale", ExchangeId = 1, ExchangeCode = "1", MarketType = MarketType.MarketType_Sale, MarketStatus = MarketStatusType.MARKET_OPEN }
        };

        public Goods[] Goods =
        {
            NewGoods("AG0001", "Silver", 1, TrademodeType.MarketGoods, 4500m),
            NewGoods("AU0001", "Gold", 1, TrademodeType.MarketGoods, 380m),
            NewGoods("CU0001", "Copper", 1, TrademodeType.MarketGoods, 52000m),
            NewGoods("PT0001", "Platinum", 2, TrademodeType.BidGoods, 210m)
        };

        public BankInfo[] Banks = { new BankInfo { BankId = "01", BankName = "Zalrilia Bank" } };

        public CusBankInfo[] CusBanks = { new CusBankInfo { CusBankID = "01", CusBankName = "Zalrilia Bank", CusBankShortName = "ZB", Currency = "RMB", ShowSign = 0, CreateTime = DateTime.Today } };

        /// <summary>
        /// The signing form of each customer bank: the banks it signs with (BankListId), the fields it shows
        /// (ShowField, 5: the branch, 12 and 13: its province and city) and its risk text; the branches of the banks.
        /// </summary>
        public BankParamConfig[] BankParams = { new BankParamConfig { cusBankID = "01", BankListId = "01", ShowField = "5,12,13", ShowSign = 1, riskinfo = "Transfers between bank and trade account are at the investor's risk." } };

        public BranchBank[] Branches = { new BranchBank { BankId = "01", BankName = "Zalrilia Bank Capital City Branch", CityId = "1101", FullBankId = "011101001" } };

        // The client's parameters; DeliveryVersionClient neither 3 nor 4 keeps every delivery menu.
        public ParameterConfig[] ClientParameters = { new ParameterConfig { ParamId = 251, ParamName = "DeliveryVersionClient", ParamValue = "2" } };

        public ProvinceInfo[] Provinces = { new ProvinceInfo { Provinceid = "11", ProvinceName = "Capital Province", flag = 1 } };

        public CityInfo[] Cities = { new CityInfo { Provinceid = "11", ProvinceName = "Capital Province", cityid = "1101", cityname = "Capital City", flag = 1 } };

        /// <summary>
        /// Financing projects (market 3), GoodsStatus 3 while subscribing, 9 once the subscription has ended (FP101,
        /// sold by demo2: its "my financing projects"); the contracts held of them, ending with the project's interest;
        /// the financing module's rules per market: the order types allowed (OrderTypeRight:
        /// 124 transfer, 125 subscribe, 126 buy a transfer, 136 see all transfers, 137 buy right, 138 portfolio).
        /// </summary>
        public FinancingGoods[] FinancingGoods =
        {
            new FinancingGoods { GoodsID = 100, GoodsCode = "FP100", GoodsName = "Warehouse financing 90 days", MarketID = 3, Price = 100, TotalQTY = 1000, AvailableQTY = 1000, UnitTransferQTY = 1, AnnualRate = 0.06, DayRate = 0.06 / 365, Duration = 90, IsCanTransfer = 1, IsValid = 1, GoodsStatus = 3, SellerLoginAccount = "seller", SellerName = "Zalrilia Trading", SellStartDate = DateTime.Today.ToString("yyyy-MM-dd"), SellEndDate = DateTime.Today.AddDays(30).ToString("yyyy-MM-dd"), InterestStartDate = DateTime.Today.ToString("yyyy-MM-dd"), InterestEndDate = DateTime.Today.AddDays(90).ToString("yyyy-MM-dd"), FinancingTotalPrice = 100000 },
            new FinancingGoods { GoodsID = 101, GoodsCode = "FP101", GoodsName = "Warehouse financing 60 days", MarketID = 3, Price = 100, TotalQTY = 500, AvailableQTY = 0, BoughtQTY = 500, UnitTransferQTY = 1, AnnualRate = 0.05, DayRate = 0.05 / 365, Duration = 60, IsCanTransfer = 1, IsValid = 1, GoodsStatus = 9, TransferWaveSet = 0.1, SellerLoginAccount = "demo2", SellerName = "Second Investor", SellStartDate = DateTime.Today.AddDays(-30).ToString("yyyy-MM-dd"), SellEndDate = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"), InterestStartDate = DateTime.Today.ToString("yyyy-MM-dd"), InterestEndDate = DateTime.Today.AddDays(60).ToString("yyyy-MM-dd"), FinancingTotalPrice = 50000 }
        };

        public FinancingContract[] Contracts =
        {
            new FinancingContract { FINANCINGFCONTRACTID = 900, ORDERID = 900, GOODSID = 101, GoodsName = "Warehouse financing 60 days", GoodsStatus = 9, IsCanTransfer = 1, BUYPRICE = 100, Price = 100, QTY = 100, TotalQty = 100, RemainHoldQty = 100, AbleTransferQty = 100, TotalPrice = 10000, AnnualRate = 0.05, DayRate = 0.05 / 365, Duration = 60, SellStartDate = DateTime.Today.AddDays(-30).ToString("yyyy-MM-dd"), STARTDATE = DateTime.Today.AddDays(-20).ToString("yyyy-MM-dd HH:mm:ss"), InterestStartDate = DateTime.Today.ToString("yyyy-MM-dd"), ContEndDate = DateTime.Today.AddDays(60).ToString("yyyy-MM-dd"), SellerTAAccountCode = "800002", INVESTORACCOUNTCODE = "800001", InvestorLoginCode = "demo", InvestorName = "Demo Investor" }
        };

        public ArrayFinancingParameterRule[] FinancingRules = { new ArrayFinancingParameterRule { MARKETID = 3, MarketName = "Financing", IsShow = 1, OrderTypeRight = "124,125,126,136,137,138" } };

        public List<ClientBM> Announcements = new List<ClientBM>
        {
            new ClientBM { MsgID = 1, MsgType = MsgTypeEnum.Bulletin, Title = "Trading hours", Content = "Trading runs from 09:00 to 15:30 on working days.", PubExchName = "Zalrilia Exchange", PublishDate = DateTime.Today, ValidDate = DateTime.Today.AddYears(1) },
            new ClientBM { MsgID = 2, MsgType = MsgTypeEnum.MSG, Title = "Welcome", Content = "Your trade account is open.", PubExchName = "Zalrilia Exchange", PublishDate = DateTime.Today, ValidDate = DateTime.Today.AddYears(1) }
        };

        /// <summary>
        /// Delivery: warehouses, the delivery varieties (goods classes) the trade goods deliver as, and the
        /// warehouse receipts held (GoodsCode is the variety); receivers of pick-ups.
        /// </summary>
        public WarehouseParameter[] Warehouses =
        {
            new WarehouseParameter { WarehouseCode = "W01", WarehouseName = "Central Warehouse", WarehouseAddr = "1 Warehouse Road", Phone = "010-5550101", WarehouseType = 0 },
            new WarehouseParameter { WarehouseCode = "W02", WarehouseName = "Harbour Warehouse", WarehouseAddr = "8 Harbour Road", Phone = "010-5550102", WarehouseType = 1 }
        };

        public DeliveryVariety[] Varieties =
        {
            new DeliveryVariety { GoodsClassCode = "AG01", GoodsClassName = "Silver bar", GoodsCode = "AG0001", Unit = "kg", Goodsbilltype = 2, FirstPayRatio = 0.2, Validflag = 0 },
            new DeliveryVariety { GoodsClassCode = "AU01", GoodsClassName = "Gold bar", GoodsCode = "AU0001", Unit = "kg", Goodsbilltype = 2, FirstPayRatio = 0.2, Validflag = 0 },
            new DeliveryVariety { GoodsClassCode = "CU01", GoodsClassName = "Copper plate", GoodsCode = "CU0001", Unit = "t", Goodsbilltype = 2, FirstPayRatio = 0.2, Validflag = 0 }
        };

        public DeliveryConfig[] Configs =
        {
            new DeliveryConfig { GoodsCode = "AG0001", AfterChangeGoods = "AG01", AfterChangeQuant = 1, AfterChangeUnit = 1, ChangeUnit = 1, MinDeliveryNum = 1, MarketID = 1, markettype = 1, EnableManualDelivery = 1, IsDefaultDeliveryGoods = 1, DeliveryCycle = 1, DeliveryConfigSeq = 1 },
            new DeliveryConfig { GoodsCode = "AU0001", AfterChangeGoods = "AU01", AfterChangeQuant = 1, AfterChangeUnit = 1, ChangeUnit = 1, MinDeliveryNum = 1, MarketID = 1, markettype = 1, EnableManualDelivery = 1, IsDefaultDeliveryGoods = 1, DeliveryCycle = 1, DeliveryConfigSeq = 2 },
            new DeliveryConfig { GoodsCode = "CU0001", AfterChangeGoods = "CU01", AfterChangeQuant = 1, AfterChangeUnit = 1, ChangeUnit = 1, MinDeliveryNum = 1, MarketID = 1, markettype = 1, EnableManualDelivery = 1, IsDefaultDeliveryGoods = 1, DeliveryCycle = 1, DeliveryConfigSeq = 3 }
        };

        public List<GoodsBill> GoodsBills = new List<GoodsBill>
        {
            NewBill(1, "800001", "AG01", "Silver bar", "W01", "Central Warehouse", 100m),
            NewBill(2, "800001", "AU01", "Gold bar", "W01", "Central Warehouse", 20m),
            NewBill(3, "800001", "CU01", "Copper plate", "W02", "Harbour Warehouse", 50m),
            NewBill(4, "800002", "AG01", "Silver bar", "W01", "Central Warehouse", 30m)
        };

        public List<ReceiptorInfo> Receiptors = new List<ReceiptorInfo>
        {
            new ReceiptorInfo { ReceiptorSeq = 1, AccountCode = "800001", CustomerName = "Demo Investor", ReceiptorName = "Demo Investor", ReceiptorPhone = "13800000000", ReceiptorAddr = "1 Demo Street", ReceiptorIDCard = "110101199001010011", TakeDeliveryType = TakeDeliveryType.Take_Self }
        };

        /// <summary>
        /// Sale: the goods on subscription, and the placing quotas of strategic investors.
        /// </summary>
        public SaleGoodsArgues[] SaleGoods =
        {
            new SaleGoodsArgues
            {
                GoodsId = 200, GoodsCode = "SG01", GoodsName = "Silver coin issue", MarketID = 4, MarketName = "Sale", SalePrice = 10, Qty = 100000, SubWorthPubQty = 100000, AgreeName = "1", AgreeUnit = 1,
                ApplyMinQty = 1, ApplyMinUnit = "1", MinSubQty = 1, SingerMaxQty = 10000, SingerMaxRatio = 1000, MaxApplyMultiple = 1, ChargeType = 1, ChargeNum = 0, GoodsStatus = 12,
                ApplyStartTime = DateTime.Today.ToString("yyyy-MM-dd"), ApplyEndTime = DateTime.Today.AddDays(30).ToString("yyyy-MM-dd"), SaleUnit = "piece"
            }
        };

        public StrategicInvestorInfo[] Placings =
        {
            new StrategicInvestorInfo { AccountCode = "800001", GoodsCode = "SG01", MarketID = 4, PlacingQty = 1000, SalePrice = 9.5, LockupQty = 1000, LockupPeriod = DateTime.Today.AddDays(90).ToString("yyyy-MM-dd") }
        };

        private static Account NewAccount(string login, string trade, int id, string name, decimal balance)
        {
            return new Account
            {
                Password = "demo123", BankBalance = 200000m,
                Info = new UserAccount { LoginCode = login, TradeCode = trade, MemberCode = "8000", AreaCode = "01", CustomerId = id, AccountType = AccountType.InvestorTradeAccount, AccountStatus = AccountStatusType.Normal },
                Funds = new UserAmount { LoginCode = login, TradeCode = trade, TaAccountCode = trade, CustomerID = id, CustomerName = name, Currency = "RMB", Balance = balance, CurrentBalance = balance }
            };
        }

        private static GoodsBill NewBill(long id, string account, string goodsClass, string className, string warehouse, string warehouseName, decimal weight)
        {
            return new GoodsBill
            {
                GoodsBillID = id, AccountCode = account, GoodsCode = goodsClass, GoodsClassName = className, WarehouseCode = warehouse, WarehouseName = warehouseName, Weight = weight,
                GoodsBillType = 2, StorageCode = "S" + id.ToString("0000"), RegisterDate = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss")
            };
        }

        // The goods of the market-making market (1) deliver by transfer: they have DeliveryConfigs.
        private static Goods NewGoods(string code, string name, int marketId, TrademodeType mode, decimal price)
        {
            return new Goods
            {
                GoodsCode = code, GoodsName = name, HqCode = code, ExchangeId = 1, ExchangeCode = "1", MarketId = marketId, MarketCode = marketId == 1 ? "MM" : "BD",
                TradeMode = mode, GoodsStatus = GoodsStatusType.Market_Open, DeliverType = marketId == 1 ? DeliverType.TransferDelivery : DeliverType.None, Currency = "RMB", QuoteCurrency = "RMB", AgreeUnit = 1, ExchangeUnit = 1,
                PriceMove = 1, PriceUnit = 1, StepValue = 1, HqExchMinUnit = 1, HqPrice = price, HqBuyPrice = price, HqSellPrice = price + 1, HqBasicPrice = price,
                UpLimitPrice = price * 1.1m, DnLimitPrice = price * 0.9m, MinopenNum = 1, MaxopenNum = 100, MaxBuyHoldNum = 1000, MaxsellHoldNum = 1000, MinDeliverUnit = 1,
                MarketMargin = 0.1m, MarketMarginType = ChargeReceiveType.Proportion, ReckonMargin = 0.1m, ReckonMarginType = ChargeReceiveType.Proportion,
                OpenCharge = 0.0008m, OpenChargeType = ChargeReceiveType.Proportion, CloseCharge = 0.0008m, CloseChargeType = ChargeReceiveType.Proportion
            };
        }
    }
}
