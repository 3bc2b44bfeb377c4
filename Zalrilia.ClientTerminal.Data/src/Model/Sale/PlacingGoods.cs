using Zalrilia.ClientTerminal.Data.Helper;
using GalaSoft.MvvmLight;
using Zalrilia.ClientTerminal.Data.Enums;
using System;

namespace Zalrilia.ClientTerminal.Data.Model.Sale
{
    /// <summary>
    /// 当前可认购的商品
    /// </summary>
    public class PlacingGoods : ObservableObject
    {
        /// <summary>
        /// 商品代码
        /// </summary>
        public string GoodsCode { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string GoodsName { get; set; }

        /// <summary>
        /// Joins the number and the unit name with no space. For example, AgreeUnit 10 with a unit
        /// name of "kg" gives "10kg".
        /// </summary>
        public string AgreeUnitString
        {
            get
            {
                // Casts the int to the enum without a range check. A value that is not defined is
                // still passed to the description helper.
                return string.Format("{0}{1}", AgreeUnit, EnumHelper.Discription((AgreeUnitType)AgreeName));
            }
        }

        /// <summary>
        /// 协议单位
        /// </summary>
        public int AgreeUnit { get; set; }

        /// <summary>
        /// 协议单位名称
        /// </summary>
        public int AgreeName { get; set; }

        /// <summary>
        /// 批次ID
        /// </summary>
        public int SpoId { get; set; }

        /// <summary>
        /// SPO商品状态
        /// </summary>
        public string GoodsStatusString { get { return EnumHelper.Discription((SaleGoodsSPOStatus)GoodsStatus); } }

        /// <summary>
        /// SPO商品状态
        /// </summary>
        public int GoodsStatus { get; set; }

        /// <summary>
        /// 是否可以认购
        /// </summary>
        public bool IsApply
        {
            get
            {
                // Only status 2 allows a subscription; every other status returns false.
                if (GoodsStatus != 2)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 批次挂牌数量
        /// </summary>
        public int Qty { get; set; }

        /// <summary>
        /// 已认购数量
        /// </summary>
        public int SubQty { get; set; }

        /// <summary>
        /// 已成交总份额
        /// </summary>
        public int BidTotolHoldQty { get; set; }

        /// <summary>
        /// 当前认购用户已成交份额
        /// </summary>
        public int BidHoldQty { get; set; }

        /// <summary>
        /// 可申购数量
        /// </summary>
        public int AvailableQty { get { return Qty - SubQty; } }

        /// <summary>
        /// 批次价格
        /// </summary>
        public decimal price { get; set; }

        /// <summary>
        /// 认购类型
        /// </summary>
        public string SpoTypeString { get { return EnumHelper.Discription((SaleSpoType)SpoType); } }

        /// <summary>
        /// 认购类型
        /// </summary>
        public int SpoType { get; set; }

        /// <summary>
        /// 认购开始时间
        /// </summary>
        public string SubStartDate { get; set; }

        /// <summary>
        /// 认购结束时间
        /// </summary>
        public string SubEndDate { get; set; }

        /// <summary>
        /// 申购数量
        /// </summary>
        public int ApplyQty
        {
            get { return _applyQty; }
            set
            {
                // Set first, then a change for ApplyPrice, because ApplyPrice has no setter and
                // would not refresh by itself.
                Set(() => ApplyQty, ref _applyQty, value);
                RaisePropertyChanged(() => ApplyPrice);
            }
        }
        private int _applyQty;

        /// <summary>
        /// 申请金额
        /// </summary>
        public decimal ApplyPrice { get { return Math.Round(ApplyQty * price * AgreeUnit, 2, MidpointRounding.AwayFromZero); } }
    }
}
