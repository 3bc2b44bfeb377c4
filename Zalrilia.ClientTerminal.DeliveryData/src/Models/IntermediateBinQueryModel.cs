/*
 * Row for the query of transfer-bin occupancy by business office. Every property keeps a private
 * field and writes it through ObservableObject.Set with an explicit type argument, which assigns
 * the value and raises PropertyChanged only when it differs from the stored one. Coded values such
 * as TransferDirection and DeclarationDirection stay raw ints, with no mapping to text here.
 */
using GalaSoft.MvvmLight;
using System;

namespace Zalrilia.ClientTerminal.DeliveryData.Models
{
    /// <summary>
    /// 营业部中转仓占用查询
    /// </summary>
    public class IntermediateBinQueryModel : ObservableObject
    {
        private int _SerialNumber;
        /// <summary>
        /// 序号.
        /// </summary>
        public int SerialNumber
        {
            get
            {
                return _SerialNumber;
            }
            set
            {
                // Set<int> takes a lambda naming this property, so the raised change carries the
                // name SerialNumber; setting the same number again raises nothing.
                this.Set<int>(() => this.SerialNumber, ref _SerialNumber, value);
            }
        }

        private DateTime _DeclarationTime;
        /// <summary>
        /// 申报时间.
        /// </summary>
        public DateTime DeclarationTime
        {
            get
            {
                return _DeclarationTime;
            }
            set
            {
                this.Set<DateTime>(() => this.DeclarationTime, ref _DeclarationTime, value);
            }
        }
        private int _TransferDirection;
        /// <summary>
        /// 转移方向 
        ///  0:转移进 1:转移出.
        /// </summary>
        public int TransferDirection
        {
            get
            {
                return _TransferDirection;
            }
            set
            {
                // Any int is accepted; nothing here restricts the value to the two codes in the
                // summary.
                this.Set<int>(() => this.TransferDirection, ref _TransferDirection, value);
            }
        }

        private long _DeclarationNo;
        /// <summary>
        /// 中转仓占用记录ID的前7位，申报号码.
        /// </summary>
        public long DeclarationNo
        {
            get
            {
                return _DeclarationNo;
            }
            set
            {
                // The value is stored as given; nothing here trims it or checks it against seven
                // digits.
                this.Set<long>(() => this.DeclarationNo, ref _DeclarationNo, value);
            }
        }
        private string _GoodsCode;
        /// <summary>
        /// 商品代码.
        /// </summary>
        public string GoodsCode
        {
            get
            {
                return _GoodsCode;
            }
            set
            {
                this.Set<string>(() => this.GoodsCode, ref _GoodsCode, value);
            }
        }
        private string _GoodsName;
        /// <summary>
        /// 商品名称.
        /// </summary>
        public string GoodsName
        {
            get
            {
                return _GoodsName;
            }
            set
            {
                this.Set<string>(() => this.GoodsName, ref _GoodsName, value);
            }
        }
        private int _DeclarationDirection;
        /// <summary>
        /// 申报方向    0:买人 1:卖出.
        /// </summary>
        public int DeclarationDirection
        {
            get
            {
                return _DeclarationDirection;
            }
            set
            {
                // As with TransferDirection, any int is stored without a check against the 0 and 1
                // codes.
                this.Set<int>(() => this.DeclarationDirection, ref _DeclarationDirection, value);
            }
        }
        private decimal _DeclarationNumber;
        /// <summary>
        /// 申报数量.
        /// </summary>
        public decimal DeclarationNumber
        {
            get
            {
                return _DeclarationNumber;
            }
            set
            {
                // DeclarationNumber is decimal while TransactionsNumber below is int, so a
                // fractional traded amount cannot be held there, and comparing the two needs a
                // conversion.
                this.Set<decimal>(() => this.DeclarationNumber, ref _DeclarationNumber, value);
            }
        }
        private int _TransactionsNumber;
        /// <summary>
        /// 成交数量.
        /// </summary>
        public int TransactionsNumber
        {
            get
            {
                return _TransactionsNumber;
            }
            set
            {
                this.Set<int>(() => this.TransactionsNumber, ref _TransactionsNumber, value);
            }
        }
        private float _DeferredCompensationFee;
        /// <summary>
        /// 延期补偿费.
        /// </summary>
        public float DeferredCompensationFee
        {
            get
            {
                return _DeferredCompensationFee;
            }
            set
            {
                // The fee is a float, which holds about seven significant digits in binary. 0.1f
                // is not exactly 0.1, and amounts with many digits lose their last ones.
                this.Set<float>(() => this.DeferredCompensationFee, ref _DeferredCompensationFee, value);
            }
        }
    }
}
