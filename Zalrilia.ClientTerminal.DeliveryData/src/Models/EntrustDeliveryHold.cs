/*
 * Delivery entrust record made of plain auto-properties with no change notification. Its only
 * logic is StringDirection, which maps TradeDirection to buy or sell resource text.
 */
using Zalrilia.ClientTerminal.Common.Data.Enums;
using Zalrilia.ClientTerminal.DeliveryData.Enums;
using Zalrilia.ClientTerminal.Resources;

namespace Zalrilia.ClientTerminal.DeliveryData.Models
{
    /// <summary>
    /// 交割委托表实体
    /// </summary>
    public class EntrustDeliveryHold
    {
        public long HolderID { get; set; }

        public decimal DeliveryQty { get; set; }

        public string GoodsCode { get; set; }

        public string GoodsName { get; set; }
        /// <summary>
        /// 交割通知书证明的ID
        /// </summary>
        public long GoodBillID { get; set; }

        /// <summary>
        /// 交割方式
        /// </summary>
        public DelveryTradeMode DelveryTradeMode { get; set; }

        /// <summary>
        /// 保证金
        /// </summary>
        public decimal DeliveryMargain
        {
            // DeliveryMargain is a plain auto-property; the expanded accessor braces add no
            // behaviour.
            get; 
            set;
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public bool DeliveryDire { get; set; }

        /// <summary>
        /// 委托价
        /// </summary>
        public decimal DeliveryPrice { get; set; }

        /// <summary>
        /// StringDirection reads TradeDirection, not the bool DeliveryDire above, so the two can
        /// disagree when only one of them is set.
        /// </summary>
        public Direction TradeDirection { get; set; }

        public DeliveryEntrustType DeliveryEntrustType { get; set; }


        /// <summary>
        /// 交易账户.
        /// </summary>
        public string AccountCode { get; set; }

        public DeliveryModeType DeliveryModeType { get; set; }
        /// <summary>
        /// 方向两种表现形式.
        /// </summary>
        public string StringDirection
        {
            get
            {
                // Bid gives the buy text, and every other Direction value falls through to the
                // sell text.
                if (TradeDirection == Direction.Bid)
                {
                    return Zalrilia_Resource.EntrustDeliveryHold_Cs_Buy;
                }
                return Zalrilia_Resource.EntrustDeliveryHold_Cs_Sell;
            }
        }
        /// <summary>
        /// 交割仓库名称.
        /// </summary>
        public string DeliveryWareHouseName { get; set; }
        /// <summary>
        /// 交割仓库代码.
        /// </summary>
        public string DeliveryWareHouseCode { get; set; }

        /// <summary>
        /// GoodsClassName and GoodsClassCode are set independently, and nothing here checks that
        /// the name belongs to the code.
        /// </summary>
        public string GoodsClassName { get; set; }
        public string GoodsClassCode { get; set; }
    }
}
