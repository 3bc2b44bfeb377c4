/*
 * Goods-bill quantity record per account and goods. It derives from ObservableObject, yet every
 * setter writes its field directly without calling Set. No PropertyChanged is ever raised, so
 * bound views see changes only when they reread the values.
 */
using GalaSoft.MvvmLight;

namespace Zalrilia.ClientTerminal.DeliveryData.Models
{
    public class GoodsBillCount : ObservableObject
    {
        private string _accountCode;
        /// <summary>
        /// 交易账户
        /// </summary>
        public string AccountCode
        {
            get { return _accountCode; }
            set { _accountCode = value; }
        }

        private string _goodsCode;
        /// <summary>
        /// 商品编码
        /// </summary>
        public string GoodsCode
        {
            get { return _goodsCode; }
            set { _goodsCode = value; }
        }

        private int _goodsBillType;
        /// <summary>
        /// 仓单类型
        /// </summary>
        public int GoodsBillType
        {
            get { return _goodsBillType; }
            set { _goodsBillType = value; }
        }

        /// <summary>
        /// Quantities here are double, so fractional amounts carry binary rounding; 0.1 is not held
        /// exactly, and sums of such values can show stray trailing digits.
        /// </summary>
        private double _freezeWeight;
        /// <summary>
        /// 冻结数量
        /// </summary>
        public double FreezeWeight
        {
            get { return _freezeWeight; }
            set { _freezeWeight = value; }
        }

        private double _fullbidtakefreeze;
        /// <summary>
        /// 行权冻结
        /// </summary>
        public double fullbidtakefreeze
        {
            get { return _fullbidtakefreeze; }
            set { _fullbidtakefreeze = value; }
        }

        private double _weight;
        /// <summary>
        /// 数量
        /// </summary>
        public double Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }
    }
}
