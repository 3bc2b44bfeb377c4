namespace Zalrilia.ClientTerminal.Resources {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    public partial class Zalrilia_Resource {

        /// <summary>
        ///   查找类似 暂停 的本地化字符串。
        /// </summary>
        public static string FinanceContractStatusPause {
            get {
                return ResourceManager.GetString("FinanceContractStatusPause", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 暂停 的本地化字符串。
        /// </summary>
        public static string FinanceContractStatusPause1 {
            get {
                return ResourceManager.GetString("FinanceContractStatusPause1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 已转让 的本地化字符串。
        /// </summary>
        public static string FinanceContractStatusTransfered {
            get {
                return ResourceManager.GetString("FinanceContractStatusTransfered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 手续费 的本地化字符串。
        /// </summary>
        public static string FinanceExchangeCharge {
            get {
                return ResourceManager.GetString("FinanceExchangeCharge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 每个周期结息最后一日付息 的本地化字符串。
        /// </summary>
        public static string FinanceGoodsInterestTypeEndDatePay {
            get {
                return ResourceManager.GetString("FinanceGoodsInterestTypeEndDatePay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 每日付息 的本地化字符串。
        /// </summary>
        public static string FinanceGoodsInterestTypeEveryDay {
            get {
                return ResourceManager.GetString("FinanceGoodsInterestTypeEveryDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 每个周期结息同一认购日付息 的本地化字符串。
        /// </summary>
        public static string FinanceGoodsInterestTypeSubscribePay {
            get {
                return ResourceManager.GetString("FinanceGoodsInterestTypeSubscribePay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 审批中 的本地化字符串。
        /// </summary>
        public static string FinanceGoodsSellStatusAudit {
            get {
                return ResourceManager.GetString("FinanceGoodsSellStatusAudit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 审批通过 的本地化字符串。
        /// </summary>
        public static string FinanceGoodsSellStatusAuditOk {
            get {
                return ResourceManager.GetString("FinanceGoodsSellStatusAuditOk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 提前终止 的本地化字符串。
        /// </summary>
        public static string FinanceGoodsSellStatusBroken {
            get {
                return ResourceManager.GetString("FinanceGoodsSellStatusBroken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 已结息 的本地化字符串。
        /// </summary>
        public static string FinanceGoodsSellStatusEnd {
            get {
                return ResourceManager.GetString("FinanceGoodsSellStatusEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 提前终止 的本地化字符串。
        /// </summary>
        public static string FinanceGoodsSellStatusEndBroken {
            get {
                return ResourceManager.GetString("FinanceGoodsSellStatusEndBroken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 全部赎回 的本地化字符串。
        /// </summary>
        public static string FinanceGoodsSellStatusGetBack {
            get {
                return ResourceManager.GetString("FinanceGoodsSellStatusGetBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 暂停销售 的本地化字符串。
        /// </summary>
        public static string FinanceGoodsSellStatusPause {
            get {
                return ResourceManager.GetString("FinanceGoodsSellStatusPause", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 审批拒绝 的本地化字符串。
        /// </summary>
        public static string FinanceGoodsSellStatusReject {
            get {
                return ResourceManager.GetString("FinanceGoodsSellStatusReject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 待结息 的本地化字符串。
        /// </summary>
        public static string FinanceGoodsSellStatusRepaying {
            get {
                return ResourceManager.GetString("FinanceGoodsSellStatusRepaying", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在结息 的本地化字符串。
        /// </summary>
        public static string FinanceGoodsSellStatusRepayingExch {
            get {
                return ResourceManager.GetString("FinanceGoodsSellStatusRepayingExch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 募集成功 的本地化字符串。
        /// </summary>
        public static string FinanceGoodsSellStatusSubscribed {
            get {
                return ResourceManager.GetString("FinanceGoodsSellStatusSubscribed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在募集 的本地化字符串。
        /// </summary>
        public static string FinanceGoodsSellStatusSubscribing {
            get {
                return ResourceManager.GetString("FinanceGoodsSellStatusSubscribing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 利息 的本地化字符串。
        /// </summary>
        public static string FinanceInterest {
            get {
                return ResourceManager.GetString("FinanceInterest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 保证金 的本地化字符串。
        /// </summary>
        public static string FinanceMargin {
            get {
                return ResourceManager.GetString("FinanceMargin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 罚金 的本地化字符串。
        /// </summary>
        public static string FinancePenalty {
            get {
                return ResourceManager.GetString("FinancePenalty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 本金 的本地化字符串。
        /// </summary>
        public static string FinancePrincipal {
            get {
                return ResourceManager.GetString("FinancePrincipal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 手续费 的本地化字符串。
        /// </summary>
        public static string FinanceSellCharge {
            get {
                return ResourceManager.GetString("FinanceSellCharge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 转让金额 的本地化字符串。
        /// </summary>
        public static string FinanceTransferAmount {
            get {
                return ResourceManager.GetString("FinanceTransferAmount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 买入费用 的本地化字符串。
        /// </summary>
        public static string FinanceTransferBuyAmount {
            get {
                return ResourceManager.GetString("FinanceTransferBuyAmount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 手续费 的本地化字符串。
        /// </summary>
        public static string FinanceTransferBuyCharge {
            get {
                return ResourceManager.GetString("FinanceTransferBuyCharge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 手续费 的本地化字符串。
        /// </summary>
        public static string FinanceTransferCharge {
            get {
                return ResourceManager.GetString("FinanceTransferCharge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 融资 的本地化字符串。
        /// </summary>
        public static string Financing_Buy {
            get {
                return ResourceManager.GetString("Financing_Buy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 申购 的本地化字符串。
        /// </summary>
        public static string Financing_Subscribe {
            get {
                return ResourceManager.GetString("Financing_Subscribe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 转让 的本地化字符串。
        /// </summary>
        public static string Financing_Transfer {
            get {
                return ResourceManager.GetString("Financing_Transfer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 撤销转让 的本地化字符串。
        /// </summary>
        public static string Financing_Transfer_Cancel {
            get {
                return ResourceManager.GetString("Financing_Transfer_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 申请转让 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_ApplyTranfer {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_ApplyTranfer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 购买 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_Buy {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_Buy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 购买 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_BuyButton {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_BuyButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 购买 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_BuyButton1 {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_BuyButton1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 购买日期 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_BuyDate {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_BuyDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 &lt;--- 合约购买 ---&gt; 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_BuyMes1 {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_BuyMes1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 购买份数 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_BuyNum {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_BuyNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 订单日期 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_BuyOrSubDate {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_BuyOrSubDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 购买记录 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_BuyRecords {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_BuyRecords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 投资总额 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_BuyTotalMoney {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_BuyTotalMoney", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 合约买入价格 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_BuyTotalMoney1 {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_BuyTotalMoney1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 撤单 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_CancleButton {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_CancleButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 撤销 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_CancleButton1 {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_CancleButton1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 可转让份数 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_CanTransferCopies {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_CanTransferCopies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 可转让份数： 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_CanTransferCopiesIs {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_CanTransferCopiesIs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 查看合约 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_CheckContract {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_CheckContract", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 购买 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_ContractBuyButton {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_ContractBuyButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 购买 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_ContractBuyButton1 {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_ContractBuyButton1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 购买份数： 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_ContractBuyCopies {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_ContractBuyCopies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 购买中 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_ContractBuying {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_ContractBuying", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 合约购买 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_ContractBuyMessage {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_ContractBuyMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 投资总金额： 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_ContractBuyTotolMoney {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_ContractBuyTotolMoney", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 合约到期日： 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_ContractEndDate {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_ContractEndDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 合约到期时间： 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_ContractEndTime {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_ContractEndTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 剩余份数 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_ContractRemainCopies {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_ContractRemainCopies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 日利率为 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_DayRate {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_DayRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 日利率为0.00% 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_DayRatePercent {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_DayRatePercent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 每份投资金额 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_EachBuyMoney {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_EachBuyMoney", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 预期年化收益率为 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_ExpectAnnualRate {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_ExpectAnnualRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 预期年化收益率为0.00% 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_ExpectAnnualRatePercent {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_ExpectAnnualRatePercent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 融资资金账户 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_FinacingAccount {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_FinacingAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 融资买入账户 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_FinacingBuyAccount {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_FinacingBuyAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 以下：融资买入 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_FinacingBuyMan {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_FinacingBuyMan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 合同编号 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_FinacingContractNo {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_FinacingContractNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 融资期限(月) 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_FinacingLimitMonth {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_FinacingLimitMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 授权委托人： 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_FinacingMan {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_FinacingMan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 乙方（委托方） 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_FinacingProductBuy {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_FinacingProductBuy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 合约购买 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_FinacingProductMessage {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_FinacingProductMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 投资总额： 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_FinacingTotalMoney {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_FinacingTotalMoney", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 合约购买 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_FinancingProductMessaage {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_FinancingProductMessaage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 融资期限 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_FinancingTimeLimit {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_FinancingTimeLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 申请号 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_Id {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_Id", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 计息： 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_InterestDate {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_InterestDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 &lt;--- 合约购买 ---&gt; 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_InterestStartDate1 {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_InterestStartDate1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 投资产品名称 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_InvestmentProductName {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_InvestmentProductName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 投资产品编号 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_InvestmentProductNo {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_InvestmentProductNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 当前持有份数 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_NowHoldCopies {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_NowHoldCopies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 正在认购中 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_Oning {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_Oning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 认购截止时间 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_OnSaleEndDate {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_OnSaleEndDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 认购开始时间 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_OnSaleStartDate {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_OnSaleStartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 操作 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_OperationColumn {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_OperationColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 查询 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_Query {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_Query", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 查询条件 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_QueryCondition {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_QueryCondition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 刷新 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_Refresh {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_Refresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 剩余份数 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_RemainingNum {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_RemainingNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 重置 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_Reset {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_Reset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 申购日期 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_SaleDate {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_SaleDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 状态 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_Status {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 至 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_To {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_To", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 总份数 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_TotalCopies {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_TotalCopies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 &lt;--- 申请转让 ---&gt; 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_TransferApplyMessage {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_TransferApplyMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 申请编号： 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_TransferApplyNo {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_TransferApplyNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 转让 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_TransferButton {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_TransferButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 转让撤销 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_TransferContractCancle {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_TransferContractCancle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 撤销中 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_TransferContractCancleing {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_TransferContractCancleing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 &lt;--- 合约转让 ---&gt; 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_TransferContractMessage {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_TransferContractMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 合约转让 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_TransferContractOrder {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_TransferContractOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 转让份数 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_TransferCopies {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_TransferCopies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 转让日期 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_TransferDateTime {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_TransferDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 转让期终止时间 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_TransferEndTime {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_TransferEndTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 乙方（受让方） 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_TransferMan {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_TransferMan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 转让价格 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_TransferPrice {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_TransferPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 转让有效期 的本地化字符串。
        /// </summary>
        public static string FinancingAndInvestmen_TransferValidatyDate {
            get {
                return ResourceManager.GetString("FinancingAndInvestmen_TransferValidatyDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 短线反向提示状态恢复 ：单击后将恢复该品种【绿色显示】，反向提示不再显示 的本地化字符串。
        /// </summary>
        public static string FocusBack {
            get {
                return ResourceManager.GetString("FocusBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 短线反向提示品种设置 的本地化字符串。
        /// </summary>
        public static string FocusGoodsSelect_Title {
            get {
                return ResourceManager.GetString("FocusGoodsSelect_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 标准物品 的本地化字符串。
        /// </summary>
        public static string GoodsBill_ExchStand {
            get {
                return ResourceManager.GetString("GoodsBill_ExchStand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 普通物品 的本地化字符串。
        /// </summary>
        public static string GoodsBill_Normal {
            get {
                return ResourceManager.GetString("GoodsBill_Normal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请等待审核确认 的本地化字符串。
        /// </summary>
        public static string GoodsCompleteOrder_Message {
            get {
                return ResourceManager.GetString("GoodsCompleteOrder_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 I 选择有效期 的本地化字符串。
        /// </summary>
        public static string GoodsSelect_Vailed {
            get {
                return ResourceManager.GetString("GoodsSelect_Vailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 申请中…… 的本地化字符串。
        /// </summary>
        public static string GoodsStatus_Sale_Applying {
            get {
                return ResourceManager.GetString("GoodsStatus_Sale_Applying", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 待申购…… 的本地化字符串。
        /// </summary>
        public static string GoodsStatus_Sale_WaitForApply {
            get {
                return ResourceManager.GetString("GoodsStatus_Sale_WaitForApply", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 交易时手续费警示 的本地化字符串。
        /// </summary>
        public static string GoodsTradeRateWarming_title {
            get {
                return ResourceManager.GetString("GoodsTradeRateWarming_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 交易时手续费警示 的本地化字符串。
        /// </summary>
        public static string GoodsTradeRateWarming_win_title {
            get {
                return ResourceManager.GetString("GoodsTradeRateWarming_win_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 手 的本地化字符串。
        /// </summary>
        public static string Hand {
            get {
                return ResourceManager.GetString("Hand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 盎司 的本地化字符串。
        /// </summary>
        public static string HqProtectTimeUnit_AGallon {
            get {
                return ResourceManager.GetString("HqProtectTimeUnit_AGallon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 加仑 的本地化字符串。
        /// </summary>
        public static string HqProtectTimeUnit_BGallon {
            get {
                return ResourceManager.GetString("HqProtectTimeUnit_BGallon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 蒲式耳 的本地化字符串。
        /// </summary>
        public static string HqProtectTimeUnit_BU {
            get {
                return ResourceManager.GetString("HqProtectTimeUnit_BU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 桶 的本地化字符串。
        /// </summary>
        public static string HqProtectTimeUnit_Bucket {
            get {
                return ResourceManager.GetString("HqProtectTimeUnit_Bucket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 克 的本地化字符串。
        /// </summary>
        public static string HqProtectTimeUnit_G {
            get {
                return ResourceManager.GetString("HqProtectTimeUnit_G", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 公斤/千克 的本地化字符串。
        /// </summary>
        public static string HqProtectTimeUnit_Kg {
            get {
                return ResourceManager.GetString("HqProtectTimeUnit_Kg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 升 的本地化字符串。
        /// </summary>
        public static string HqProtectTimeUnit_L {
            get {
                return ResourceManager.GetString("HqProtectTimeUnit_L", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 英镑 的本地化字符串。
        /// </summary>
        public static string HqProtectTimeUnit_LBS {
            get {
                return ResourceManager.GetString("HqProtectTimeUnit_LBS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 批 的本地化字符串。
        /// </summary>
        public static string HqProtectTimeUnit_MEI {
            get {
                return ResourceManager.GetString("HqProtectTimeUnit_MEI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 毫升 的本地化字符串。
        /// </summary>
        public static string HqProtectTimeUnit_ML {
            get {
                return ResourceManager.GetString("HqProtectTimeUnit_ML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 吨 的本地化字符串。
        /// </summary>
        public static string HqProtectTimeUnit_T {
            get {
                return ResourceManager.GetString("HqProtectTimeUnit_T", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 张 的本地化字符串。
        /// </summary>
        public static string HqProtectTimeUnit_ZHANG {
            get {
                return ResourceManager.GetString("HqProtectTimeUnit_ZHANG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 农产品 的本地化字符串。
        /// </summary>
        public static string Infrastructure_AgriclutureProduct {
            get {
                return ResourceManager.GetString("Infrastructure_AgriclutureProduct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 已收到 的本地化字符串。
        /// </summary>
        public static string Infrastructure_AlreadyReceive {
            get {
                return ResourceManager.GetString("Infrastructure_AlreadyReceive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 申请交收 的本地化字符串。
        /// </summary>
        public static string Infrastructure_ApplicationDelivery {
            get {
                return ResourceManager.GetString("Infrastructure_ApplicationDelivery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 A股 的本地化字符串。
        /// </summary>
        public static string Infrastructure_AShares {
            get {
                return ResourceManager.GetString("Infrastructure_AShares", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 银行解约申请 的本地化字符串。
        /// </summary>
        public static string Infrastructure_BankCancellationRequest {
            get {
                return ResourceManager.GetString("Infrastructure_BankCancellationRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 银行签约申请 的本地化字符串。
        /// </summary>
        public static string Infrastructure_BankSignRequest {
            get {
                return ResourceManager.GetString("Infrastructure_BankSignRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 熊 的本地化字符串。
        /// </summary>
        public static string Infrastructure_Bear {
            get {
                return ResourceManager.GetString("Infrastructure_Bear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 B股 的本地化字符串。
        /// </summary>
        public static string Infrastructure_BShares {
            get {
                return ResourceManager.GetString("Infrastructure_BShares", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 牛 的本地化字符串。
        /// </summary>
        public static string Infrastructure_Bull {
            get {
                return ResourceManager.GetString("Infrastructure_Bull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 买 的本地化字符串。
        /// </summary>
        public static string Infrastructure_buy {
            get {
                return ResourceManager.GetString("Infrastructure_buy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 取消 的本地化字符串。
        /// </summary>
        public static string Infrastructure_Cancel {
            get {
                return ResourceManager.GetString("Infrastructure_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 撤销 的本地化字符串。
        /// </summary>
        public static string Infrastructure_Cancellation {
            get {
                return ResourceManager.GetString("Infrastructure_Cancellation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 登陆密码 的本地化字符串。
        /// </summary>
        public static string Infrastructure_ChangeComPassword {
            get {
                return ResourceManager.GetString("Infrastructure_ChangeComPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 资金密码 的本地化字符串。
        /// </summary>
        public static string Infrastructure_ChangeFundPassword {
            get {
                return ResourceManager.GetString("Infrastructure_ChangeFundPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 P行密码 的本地化字符串。
        /// </summary>
        public static string Infrastructure_ChangePhPassword {
            get {
                return ResourceManager.GetString("Infrastructure_ChangePhPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 通讯密码 的本地化字符串。
        /// </summary>
        public static string Infrastructure_ChangeTradingPassword {
            get {
                return ResourceManager.GetString("Infrastructure_ChangeTradingPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 平仓 的本地化字符串。
        /// </summary>
        public static string Infrastructure_closefund {
            get {
                return ResourceManager.GetString("Infrastructure_closefund", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 平仓预估 的本地化字符串。
        /// </summary>
        public static string Infrastructure_ClosePosition {
            get {
                return ResourceManager.GetString("Infrastructure_ClosePosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 完成交收 的本地化字符串。
        /// </summary>
        public static string Infrastructure_CompleteDelivery {
            get {
                return ResourceManager.GetString("Infrastructure_CompleteDelivery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 确认待收 的本地化字符串。
        /// </summary>
        public static string Infrastructure_ConfirmReceive {
            get {
                return ResourceManager.GetString("Infrastructure_ConfirmReceive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 可转股债券 的本地化字符串。
        /// </summary>
        public static string Infrastructure_ConvertibleBonds {
            get {
                return ResourceManager.GetString("Infrastructure_ConvertibleBonds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 公司债券 的本地化字符串。
        /// </summary>
        public static string Infrastructure_CorporateBonds {
            get {
                return ResourceManager.GetString("Infrastructure_CorporateBonds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 交叉汇率 的本地化字符串。
        /// </summary>
        public static string Infrastructure_CrossCurrency {
            get {
                return ResourceManager.GetString("Infrastructure_CrossCurrency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 当前权益 的本地化字符串。
        /// </summary>
        public static string Infrastructure_CurrentRightAndInterests {
            get {
                return ResourceManager.GetString("Infrastructure_CurrentRightAndInterests", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 成交 的本地化字符串。
        /// </summary>
        public static string Infrastructure_Deal {
            get {
                return ResourceManager.GetString("Infrastructure_Deal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 转入 的本地化字符串。
        /// </summary>
        public static string Infrastructure_Deposit {
            get {
                return ResourceManager.GetString("Infrastructure_Deposit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 银行转入申请 的本地化字符串。
        /// </summary>
        public static string Infrastructure_DepositRequest {
            get {
                return ResourceManager.GetString("Infrastructure_DepositRequest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 直接汇率 的本地化字符串。
        /// </summary>
        public static string Infrastructure_DirectCurrency {
            get {
                return ResourceManager.GetString("Infrastructure_DirectCurrency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 国内权证 的本地化字符串。
        /// </summary>
        public static string Infrastructure_DomesticWarrants {
            get {
                return ResourceManager.GetString("Infrastructure_DomesticWarrants", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 能源与化工 的本地化字符串。
        /// </summary>
        public static string Infrastructure_EnergyAndChemIndustry {
            get {
                return ResourceManager.GetString("Infrastructure_EnergyAndChemIndustry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 委托 的本地化字符串。
        /// </summary>
        public static string Infrastructure_Entrust {
            get {
                return ResourceManager.GetString("Infrastructure_Entrust", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 股本权证 的本地化字符串。
        /// </summary>
        public static string Infrastructure_EquityWarrants {
            get {
                return ResourceManager.GetString("Infrastructure_EquityWarrants", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 错误代号： 的本地化字符串。
        /// </summary>
        public static string Infrastructure_ErrorCode {
            get {
                return ResourceManager.GetString("Infrastructure_ErrorCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 加解密失败 的本地化字符串。
        /// </summary>
        public static string Infrastructure_FailedToEncryptionAndDecryption {
            get {
                return ResourceManager.GetString("Infrastructure_FailedToEncryptionAndDecryption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 没有找到加密密钥文件： 的本地化字符串。
        /// </summary>
        public static string Infrastructure_FailedToLoadKey {
            get {
                return ResourceManager.GetString("Infrastructure_FailedToLoadKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 失败 的本地化字符串。
        /// </summary>
        public static string Infrastructure_Failure {
            get {
                return ResourceManager.GetString("Infrastructure_Failure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 外汇期货 的本地化字符串。
        /// </summary>
        public static string Infrastructure_ForexFutures {
            get {
                return ResourceManager.GetString("Infrastructure_ForexFutures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 外汇指数 的本地化字符串。
        /// </summary>
        public static string Infrastructure_ForexIndex {
            get {
                return ResourceManager.GetString("Infrastructure_ForexIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 期指 的本地化字符串。
        /// </summary>
        public static string Infrastructure_FutureIndex {
            get {
                return ResourceManager.GetString("Infrastructure_FutureIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 综合指数 的本地化字符串。
        /// </summary>
        public static string Infrastructure_GeneralIndex {
            get {
                return ResourceManager.GetString("Infrastructure_GeneralIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 贵金属期货 的本地化字符串。
        /// </summary>
        public static string Infrastructure_GoldFutures {
            get {
                return ResourceManager.GetString("Infrastructure_GoldFutures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 贵金属现货 的本地化字符串。
        /// </summary>
        public static string Infrastructure_GoldSpot {
            get {
                return ResourceManager.GetString("Infrastructure_GoldSpot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 期货交易所访问失败，请重试 的本地化字符串。
        /// </summary>
        public static string Infrastructure_GoodsFailurePleaseTrayAgain {
            get {
                return ResourceManager.GetString("Infrastructure_GoodsFailurePleaseTrayAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 港股债券 的本地化字符串。
        /// </summary>
        public static string Infrastructure_HongKongBonds {
            get {
                return ResourceManager.GetString("Infrastructure_HongKongBonds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 港股衍生权证 的本地化字符串。
        /// </summary>
        public static string Infrastructure_HongKongDerivativeWarrants {
            get {
                return ResourceManager.GetString("Infrastructure_HongKongDerivativeWarrants", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 港股基金 的本地化字符串。
        /// </summary>
        public static string Infrastructure_HongKongFunds {
            get {
                return ResourceManager.GetString("Infrastructure_HongKongFunds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 港股创业板 的本地化字符串。
        /// </summary>
        public static string Infrastructure_HongKongGem {
            get {
                return ResourceManager.GetString("Infrastructure_HongKongGem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 港股主板 的本地化字符串。
        /// </summary>
        public static string Infrastructure_HongKongMainBoard {
            get {
                return ResourceManager.GetString("Infrastructure_HongKongMainBoard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 重要指数 的本地化字符串。
        /// </summary>
        public static string Infrastructure_ImportantIndex {
            get {
                return ResourceManager.GetString("Infrastructure_ImportantIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 指数期权 的本地化字符串。
        /// </summary>
        public static string Infrastructure_IndexOptions {
            get {
                return ResourceManager.GetString("Infrastructure_IndexOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 间接汇率 的本地化字符串。
        /// </summary>
        public static string Infrastructure_IndirectCurrency {
            get {
                return ResourceManager.GetString("Infrastructure_IndirectCurrency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 国债 的本地化字符串。
        /// </summary>
        public static string Infrastructure_LocalBonds {
            get {
                return ResourceManager.GetString("Infrastructure_LocalBonds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 市场警示 的本地化字符串。
        /// </summary>
        public static string Infrastructure_MarketWarning {
            get {
                return ResourceManager.GetString("Infrastructure_MarketWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 报价交易所访问失败，请重试 的本地化字符串。
        /// </summary>
        public static string Infrastructure_MatketFailurePleaseTrayAgain {
            get {
                return ResourceManager.GetString("Infrastructure_MatketFailurePleaseTrayAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 有色金属 的本地化字符串。
        /// </summary>
        public static string Infrastructure_Metals {
            get {
                return ResourceManager.GetString("Infrastructure_Metals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 否 的本地化字符串。
        /// </summary>
        public static string Infrastructure_No {
            get {
                return ResourceManager.GetString("Infrastructure_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 没有找到有效的业务服务器链接.请联系系统管理员. 的本地化字符串。
        /// </summary>
        public static string Infrastructure_NoBusinessSerLink_ContactAdmin {
            get {
                return ResourceManager.GetString("Infrastructure_NoBusinessSerLink_ContactAdmin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 没有找到有效的历史服务器链接.请联系系统管理员. 的本地化字符串。
        /// </summary>
        public static string Infrastructure_NoHistoryMaiketLink_ContactAdmin {
            get {
                return ResourceManager.GetString("Infrastructure_NoHistoryMaiketLink_ContactAdmin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 缺少系统配置文件，请检查！ 的本地化字符串。
        /// </summary>
        public static string Infrastructure_NoLoginAndCheckConfig {
            get {
                return ResourceManager.GetString("Infrastructure_NoLoginAndCheckConfig", resourceCulture);
            }
        }
    }
}
