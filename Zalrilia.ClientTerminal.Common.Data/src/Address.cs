/*
 * Holds one address entry (receiver, phones, post code, document type and number, account code)
 * for binding in an MVVM view. Most setters go through ObservableObject.Set, which stores the
 * value and raises PropertyChanged only when it differs from the old one. AddrType and Number
 * assign directly and raise nothing. StrCardType is computed from CardType on each read through
 * EnumHelper's cached, resource-aware description.
 */
using Zalrilia.ClientTerminal.Common.Data.Enums;
using Zalrilia.ClientTerminal.Common.Data.Helper;
using GalaSoft.MvvmLight;
namespace Zalrilia.ClientTerminal.Common.Data
{
    /// <summary>
    /// 地址
    /// </summary>
    public class Address: ObservableObject
    {
        /// <summary>
        /// 地址类型
        /// </summary>
        private int _addrType;
        /// <summary>
        /// Plain assignment with no PropertyChanged, so a bound view is not told when this value
        /// changes.
        /// </summary>
        public int AddrType
        {
            get { return _addrType; }
            set
            { _addrType = value;}
        }

        private bool _isSelected;
        /// <summary>
        /// 选中的地址
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // Set takes the property name from the lambda expression, and it raises no event
                // when the same value is assigned again.
                Set(() => IsSelected, ref _isSelected, value);
            }
        }
        private string _receiptPerson;
        public string ReceiptPerson
        {
            get { return _receiptPerson; }
            set
            {
                Set(() => ReceiptPerson, ref _receiptPerson, value);
            }
        }

        private string _receiptAddress;
        public string ReceiptAddress
        {
            get { return _receiptAddress; }
            set
            {    Set(() => ReceiptAddress, ref _receiptAddress, value);}
        }

        private string _mobileNumber;
        public string MobileNumber
        {
            get { return _mobileNumber; }
            set
            {   Set(() => MobileNumber, ref _mobileNumber, value);}
        }

        private string _fixedPhone;

        public string FixedPhone
        {
            get { return _fixedPhone; }
            set
            {
                Set(() => FixedPhone, ref _fixedPhone, value);
            }
        }

        private string _zipCode;

        public string ZipCode
        {
            get { return _zipCode; }
            set
            {
                Set(() => ZipCode, ref _zipCode, value);
            }
        }

        /// <summary>
        /// Defaults to Id, so StrCardType returns Id's description before anything is set.
        /// </summary>
        private CardType _cardType = CardType.Id;
        public CardType CardType
        {
            get { return _cardType; }
            set { Set(() => CardType, ref _cardType, value); }
        }

        /// <summary>
        /// The CardType setter notifies only CardType, so a bound view shows a new text here only
        /// when it reads this property again. The text is cached per value after the first read.
        /// </summary>
        public string StrCardType => _cardType.Discription();

        string _cardNumber;
        /// <summary>
        /// 卡号
        /// </summary>
        public string CardNumber
        {
            get { return _cardNumber; }
            set
            {
                Set(() => CardNumber, ref _cardNumber, value);
            }
        }

        string _accountCode;
        /// <summary>
        /// 账户代码
        /// </summary>
        public string AccountCode
        {
            get { return _accountCode; }
            set
            {
                Set(() => AccountCode, ref _accountCode, value);
            }
        }

        /// <summary>
        /// An auto-property without change notification, like AddrType.
        /// </summary>
        public int Number { get; set; }
        /// <summary>
        /// 交收类型
        /// </summary>
        private int _TakeDeliveryType;
        public int TakeDeliveryType
        {
            get { return _TakeDeliveryType; }
            set
            {
                Set(() => TakeDeliveryType, ref _TakeDeliveryType, value);
            }
        }
        /// <summary>
        /// 是否可删除
        /// </summary>
        private bool _isCanDelete;
        public bool IsCanDelete
        {
            get { return _isCanDelete; }
            set
            {
                Set(() => IsCanDelete, ref _isCanDelete, value);
            }
        }
    }
}
