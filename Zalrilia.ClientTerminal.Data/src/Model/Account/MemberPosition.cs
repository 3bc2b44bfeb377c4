/*
 * Holds one position's buy and sell holdings and floating profit or loss, split between the
 * customer side and the member side, with text forms for display. All values are plain
 * auto-properties set from outside and raise no change notifications of their own. Every display
 * string is computed on read, mostly with the fixed "F2" format. MemberAccountInfo sums
 * CustomerFloatPL and MemberFloatPL across a list of these to build its account totals.
 */
using System;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Helper;
using GalaSoft.MvvmLight;

namespace Zalrilia.ClientTerminal.Data.Model.Account
{
    /// <summary>
    /// 会员持仓
    /// </summary>
    [Serializable]
    public class MemberPosition : OrderBase
    {

        /// <summary>
        /// 买浮动盈亏
        /// </summary>
        public decimal BuyFloatPL { get; set; }

        public decimal BuyHolderQty { get; set; }
        /// <summary>
        /// 客户浮动盈亏
        /// </summary>
        public decimal CustomerFloatPL { get; set; }
        /// <summary>
        /// 客户净持仓
        /// </summary>
        public decimal CustomerNetQty { get; set; }

        /// <summary>
        /// 交易员浮盈亏
        /// </summary>
        public decimal MemberFloatPL { get; set; }
        /// <summary>
        /// 交易员净持仓
        /// </summary>
        public decimal MemberNetQty { get; set; }
        /// <summary>
        /// 交易员持仓
        /// </summary>
        public decimal MemberBuyHolderQty { get; set; }

        /// <summary>
        /// Member-side sell holding, kept alongside MemberBuyHolderQty; nothing in this class
        /// combines the two.
        /// </summary>
        public decimal MemberSellHolderQty { get; set; }

        /// <summary>
        /// 卖浮动盈亏
        /// </summary>
        public decimal SellFloatPL { get; set; }

        public decimal SellHolderQty { get; set; }

        public string SellFloatPLDisplay
        {
            // Fixed to two decimals, so -3.456 shows as -3.46.
            get { return SellFloatPL.ToString(PriceFormat); }
        }
        public string BuyFloatPLDisplay
        {
            get { return BuyFloatPL.ToString(PriceFormat); }
        }
        /// <summary>
        /// 客户浮动盈亏 （客户的总持仓盈亏）
        /// </summary>
        public string CustomerFloatPLDisplay
        {
            // This is the same CustomerFloatPL value that MemberAccountInfo sums into
            // CustomTradeFloatPL.
            get { return CustomerFloatPL.ToString(PriceFormat); }
        }

        /// <summary>
        /// 交易员浮动盈亏（交易员的总持仓盈亏）
        /// </summary>
        public string MemberFloatPLDisplay
        {
            // This is the same MemberFloatPL value that MemberAccountInfo sums into
            // HedgeTradeFloatPL.
            get { return MemberFloatPL.ToString(PriceFormat); }
        }

        /// <summary>
        /// 交易员总持仓盈亏 = 交易员持仓盈亏 + 客户持仓盈亏
        /// </summary>
        public string SumMemberNetFloatPLDisplay
        {
            get
            {
                // Worked example: CustomerFloatPL 120.5 and MemberFloatPL -20 give "100.50".
                return (CustomerFloatPL + MemberFloatPL).ToString(PriceFormat);
            }
        }
        /// <summary>
        /// 交易员总持仓手数 = 交易员持仓手数 - 客户持仓手数
        /// </summary>
        public string SumMemberNetLotDisplay
        {
            get
            {
                // Subtracts the customer net quantity from the member net quantity and uses
                // decimal's default ToString, which keeps the operands' scale: 5 - 2 gives "3",
                // while 5.0 - 2 gives "3.0".
                return (MemberNetQty - CustomerNetQty).ToString();
            }
        }
        /// <summary>
        /// Fixed-point with two decimals; every display property here formats through it except
        /// SumMemberNetLotDisplay.
        /// </summary>
        public string PriceFormat { get { return "F2"; } }

        /// <summary>
        /// FPL值转换成文字
        /// </summary>
        public string FPLTypeString
        {
            // Text comes from EnumHelper.Discription for the FPLType value set below.
            get { return EnumHelper.Discription(FPLType); }
        }
        /// <summary>
        /// 盈亏类型
        /// </summary>
        public FPLType FPLType { get; set; }
    }
}
