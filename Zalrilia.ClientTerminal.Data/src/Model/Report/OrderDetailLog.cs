using System;

namespace Zalrilia.ClientTerminal.Data.Model.Report
{
    /// <summary>
    /// One archived fill row. TradeID holds the related order number as text, and AutoID is the
    /// numeric sequence key.
    /// </summary>
    public class OrderDetailLog
    {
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

        /// 自增序列号
        /// </summary>
        public long AutoID
        {
            // PascalCase here, while HolderDetail and Taaccount spell the same kind of field
            // autoID. Serialized names differ between the classes.
            get;
            set;
        }

        /// <summary>

        /// 买卖方向
        /// </summary>
        public string BuyOrSell
        {
            get;
            set;
        }

        /// <summary>

        /// 手续费
        /// </summary>
        public decimal Charge
        {
            // Fee kept apart from StorageCharge; any total must add both.
            get;
            set;
        }

        /// <summary>
        /// 仓储费
        /// </summary>
        public decimal StorageCharge { get; set; }

        /// <summary>

        /// 商品代码
        /// </summary>
        public string GoodsCode
        {
            get;
            set;
        }

        /// <summary>

        /// 商品名称
        /// </summary>
        public string GoodsName
        {
            get;
            set;
        }

        /// <summary>

        /// 交易所
        /// </summary>
        public int MarketID
        {
            get;
            set;
        }

        /// <summary>

        /// 交易所
        /// </summary>
        public string MarketName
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

        /// 开平
        /// </summary>
        public string OpenClose
        {
            get;
            set;
        }

        /// <summary>

        /// 委托号
        /// </summary>
        public string OrderID
        {
            get;
            set;
        }

        /// <summary>

        /// 委托类型
        /// </summary>
        public string OrderType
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

        /// 交易金额
        /// </summary>
        public decimal TradeAmount
        {
            // Carried as received. This class does not derive it from TradePrice and TradeQty.
            get;
            set;
        }

        /// <summary>

        /// 登录账号
        /// </summary>
        public string TradeCode
        {
            get;
            set;
        }

        /// <summary>

        /// 关联单号
        /// </summary>
        public string TradeID
        {
            get;
            set;
        }

        /// <summary>

        /// 成交价格
        /// </summary>
        public decimal TradePrice
        {
            get;
            set;
        }

        /// <summary>

        /// 成交数量
        /// </summary>
        public decimal TradeQty
        {
            get;
            set;
        }

        /// <summary>

        /// 成交时间
        /// </summary>
        public DateTime TradeTime
        {
            // A DateTime, unlike the string times in the new report rows.
            get;
            set;
        }
    }
}
