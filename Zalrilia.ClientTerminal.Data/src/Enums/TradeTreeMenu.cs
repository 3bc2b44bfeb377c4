/*
 * Names the entries of the trade tree menu and tags most of them with a KindDisc key and one of 2,
 * 4, 8, 32 or 64. Values are not in declaration order. Explicit values at 40, 50, 45, 53, 51, 54,
 * 55 and 61 restart the count, so a member added after an implicit one takes the next number and
 * can clash with a later explicit value.
 */
namespace Zalrilia.ClientTerminal.Data.Enums {
    //交易界面树的菜单选项
    public enum TradeTreeMenu {
        #region 交易
        [Helper.KindDisc("Open", 2)]
        Open = 1,
        [Helper.KindDisc("Close", 2)]
        Close,
        [Helper.KindDisc("CancelOrder", 2)]
        CancelOrder,

        [Helper.KindDisc("AccountInfo", 8)]
        AccountInfo,
        [Helper.KindDisc(" EntrustOrder", 2)]
        EntrustOrder,
        [Helper.KindDisc("HoldOrder", 2)]
        HoldOrder,
        [Helper.KindDisc("Position", 2)]
        Position,
        /// <summary>
        /// Its KindDisc key is CloseBill, not the member name. Notice and Ntf below also use keys
        /// that differ from their names.
        /// </summary>
        [Helper.KindDisc("CloseBill", 2)]
        CloseOrder,
        [Helper.KindDisc("CompleteOrder", 2)]
        CompleteOrder,
        [Helper.KindDisc("GoodsDealQuery", 2)]
        GoodsOrderQuety,
        [Helper.KindDisc("OperationLog", 2)]
        OperationLog,
        [Helper.KindDisc("RepotForm", 2)]
        UserReport,
        [Helper.KindDisc("Annoucement", 2)]
        Notice,
        [Helper.KindDisc("Notice", 2)]
        Ntf,
        [Helper.KindDisc("DeliveryDeclare", 4)]
        DeliveryApply,
        [Helper.KindDisc("DeliveryQuery", 4)]
        DeliveryQuety,
        [Helper.KindDisc("Withdraw", 8)]
        AmountOutApply,
        [Helper.KindDisc("AmountInApply", 8)]
        AmountInApply,
        [Helper.KindDisc("AmountQuety", 8)]
        AmountQuety,
        [Helper.KindDisc("BankSign", 8)]
        BankSign,
        [Helper.KindDisc("BankBreak", 8)]
        BankBreak,
        [Helper.KindDisc("Delivery", 4)]
        Delivery,
        [Helper.KindDisc("BreakSign", 8)]
        BreakSign,
        [Helper.KindDisc("BankUpdate", 8)]
        BankUpdate,
        [Helper.KindDisc("DeliveryParent", 4)]
        DeliveryParent,
        /// <summary>
        /// AmountLog is 26; values 27 to 39 are unused.
        /// </summary>
        [Helper.KindDisc("AmountLog", 2)]
        AmountLog,

        /// <summary>
        /// Values 40 to 44 run from here to IntermediateBinDeclaration.
        /// </summary>
        [Helper.KindDisc("DeliveryManage", 4)]
        DeliveryManage=40,
        [Helper.KindDisc(" DeliveryAplly", 4)]
        DeliveryAplly,
        [Helper.KindDisc("DeliveryApllyQuery", 4)]
        DeliveryApllyQuery,
        [Helper.KindDisc("DeclareStorageAppointment", 4)]
        DeclareStorageAppointment,//提货预约
        /// <summary>
        /// A member inserted after this one would take 45 and clash with IntermediateBinQuery.
        /// </summary>
        [Helper.KindDisc("IntermediateBinDeclaration", 4)]
        IntermediateBinDeclaration,
        /// <summary>
        /// Explicit 50, placed before 45 to 49 in the source.
        /// </summary>
        [Helper.KindDisc("WarehouseReceiptTransfer", 4)]
        WarehouseReceiptTransfer=50,//仓单转让下单中 历史查询

        /// <summary>
        /// Restarts at 45, so WarehouseReceiptTransferQuery ends at 49, just below
        /// WarehouseReceiptTransfer.
        /// </summary>
        [Helper.KindDisc("IntermediateBinQuery", 4)]
        IntermediateBinQuery = 45,//中转仓设置
        [Helper.KindDisc(" StorageManagement", 4)]
        StorageManagement,
        [Helper.KindDisc("WarehouseReceiptManagement", 4)]
        WarehouseReceiptManagement,
        [Helper.KindDisc("WarehouseReceiptTransferee", 4)]
        WarehouseReceiptTransferee,
        [Helper.KindDisc("WarehouseReceiptTransferQuery", 4)]
        WarehouseReceiptTransferQuery,

        [Helper.KindDisc("DeliveryQuoteQuery", 4)]
        DeliveryQuoteQuery = 53,

        /// <summary>
        /// Values 51 and 52 fill the gap between 50 and DeliveryQuoteQuery at 53.
        /// </summary>
        [Helper.KindDisc(" PickingGoodsApply", 4)]
        PickingGoodsApply = 51,//申请提货
        [Helper.KindDisc("PickingGoodsQuery", 4)]
        PickingGoodsQuery,//提货查询
        [Helper.KindDisc("WarehouseReceiptTransferDetail", 4)]
        WarehouseReceiptTransferDetail = 54,

        /// <summary>
        /// Values 55 to 60, all tagged 32.
        /// </summary>
        [Helper.KindDisc("FinacingProducts", 32)]
        FinancingAndInvestment = 55,//融资与投资
        [Helper.KindDisc("FinacingGoodsQuery", 32)]
        QueryInvestment,//投资查询
        [Helper.KindDisc("FinacingMyFinacingProduct", 32)]
        MyFinancingProject,//我的 商品理财
        [Helper.KindDisc("FinacingMyFinacingContract", 32)]
        MyInvestmentContract,//我的商品理财合同
        [Helper.KindDisc("FinacingTransferGoodsContract", 32)]
        QueryTransferContract,//转让合同
        [Helper.KindDisc("FinacingProductsReport", 32)]
        FinancingAndInvestmentReport,//商品理财报表

        /// <summary>
        /// Values 61 to 64, tagged 64; their keys are Chinese text, not identifiers.
        /// </summary>
        [Helper.KindDisc("申购单", 64)]
        QueryDealPurchase = 61,
        [Helper.KindDisc("增发配售", 64)]
        Placing,
        [Helper.KindDisc("配售查询", 64)]
        QueryPlacing,
        [Helper.KindDisc("配售单", 64)]
        PlacingOrder, //3.4.0 手动配售
        /// <summary>
        /// From here the members carry no KindDisc and count on from PlacingOrder: BondTrade is 65,
        /// up to WarnInfoQuery at 85.
        /// </summary>
        BondTrade,
        ChangeOpenOrderTable,
        ErrOrder,
        GoTrade,
        GoodsTreasureMarket,
        InvestmentMarket,
        MaintainMarginQuey,
        Order,
        QueryView,
        QuoteList,
        QuoteQuery,
        ReportInAndOutCash,
        RiskControlIndex,
        RiskNotice,
        SumDataQuery,
        SunGoldIn,
        SunGoldOut,
        SunQuery,
        TradePwdModify,
        TransferMarket,
        WarnInfoQuery
        #endregion

    }
}
