namespace Zalrilia.ClientTerminal.Data.Model.Report
{
    /// <summary>
    /// The funds row of the older report. The name differs only in case from
    /// NewAccountReport.TaAccount, so check the namespace before using either.
    /// </summary>
    public class Taaccount 
    {
        /// <summary>

        /// 当日存取款金额
        /// </summary>
        public decimal Adjust
        {
            // The deposit and withdrawal amount for the day, kept apart from InAmount and
            // OutAmount.
            get;
            set;
        }

        /// <summary>

        /// 所属分中心
        /// </summary>
        public int AreaID
        {
            get;
            set;
        }

        /// <summary>

        /// 所属分中心
        /// </summary>
        public string AreaName
        {
            get;
            set;
        }

        /// <summary>

        /// 流水号
        /// </summary>
        public long autoID
        {
            // The lower-case name is part of the data contract; renaming it changes the serialized
            // member.
            get;
            set;
        }


        /// <summary>
        /// 浮动盈亏
        /// </summary>
        public decimal FloatPL { get; set; }

        /// <summary>

        /// 可用保证金
        /// </summary>
        public decimal AvailMargin
        {
            get;
            set;
        }

        /// <summary>

        /// 可用保证金下限
        /// </summary>
        public decimal AvailMarginLimit
        {
            // A lower limit carried beside AvailMargin. This class does not compare the two.
            get;
            set;
        }

        /// <summary>

        /// 期初结存
        /// </summary>
        public decimal Balance
        {
            // This is the opening cash balance, while CurrentBalance is the closing balance.
            // CurrentNetWorth is net worth and a separate figure.
            get;
            set;
        }

        /// <summary>

        /// 平仓盈亏
        /// </summary>
        public decimal ClosePL
        {
            get;
            set;
        }

        /// <summary>

        /// 币种
        /// </summary>
        public string Currency
        {
            get;
            set;
        }

        /// <summary>

        /// 期末资金
        /// </summary>
        public decimal CurrentBalance
        {
            get;
            set;
        }

        /// <summary>

        /// 期末权益
        /// </summary>
        public decimal CurrentNetWorth
        {
            get;
            set;
        }

        /// <summary>

        /// 客户姓名
        /// </summary>
        public string CustomerName
        {
            get;
            set;
        }

        /// <summary>

        /// 期末冻结提货费
        /// </summary>
        public decimal DeliveryCharge
        {
            // Frozen delivery fee at period end, unlike DeliveryMargin, which is frozen on the
            // day.
            get;
            set;
        }

        /// <summary>

        /// 当日冻结提货保证金
        /// </summary>
        public decimal DeliveryMargin
        {
            get;
            set;
        }

        /// <summary>

        /// 截至时间
        /// </summary>
        public string EndDate
        {
            // A string, unlike the DateTime period in ReportResponse.
            get;
            set;
        }

        /// <summary>

        /// 期末冻结保证金
        /// </summary>
        public decimal FreezeMargin
        {
            get;
            set;
        }

        /// <summary>

        /// 入金
        /// </summary>
        public decimal InAmount
        {
            get;
            set;
        }

        /// <summary>

        /// 利息结算
        /// </summary>
        public decimal Interest
        {
            get;
            set;
        }

        /// <summary>

        /// 会员号
        /// </summary>
        public string MemberCode
        {
            get;
            set;
        }

        /// <summary>

        /// 出金
        /// </summary>
        public decimal OutAmount
        {
            get;
            set;
        }

        /// <summary>

        /// 盯市盈亏
        /// </summary>
        public decimal ReckonPL
        {
            get;
            set;
        }

        /// <summary>

        /// 所属专户
        /// </summary>
        public string SpecialAccount
        {
            get;
            set;
        }

        /// <summary>

        /// 起始时间
        /// </summary>
        public string StartDate
        {
            get;
            set;
        }

        /// <summary>

        /// 手续费
        /// </summary>
        public decimal TradeCharge
        {
            // StorageCharge is a separate fee and is not included here.
            get;
            set;
        }

        /// <summary>

        /// 交易码
        /// </summary>
        public string TradeCode
        {
            get;
            set;
        }

        /// <summary>

        /// 期末已用保证金
        /// </summary>
        public decimal UsedMargin
        {
            get;
            set;
        }

        /// <summary>
        /// 仓储费
        /// </summary>
        public decimal StorageCharge { get; set; }
    }
}
