/*
 * Holds one delivery address entry for data binding. Only IsSelected goes through MvvmLight's Set
 * and raises PropertyChanged. The other setters assign their fields directly, so bound views will
 * not refresh if those values change after binding.
 */
using GalaSoft.MvvmLight;

namespace Zalrilia.ClientTerminal.Data.Model.Delivery
{
    /// <summary>
    /// 配送地址信息
    /// </summary>
    public class DeliveryAddress : ObservableObject
    {
        private int _addrType;

        private bool _isSelected;

        private string _receiptPerson;

        private string _receiptAddress;

        private string _mobileNumber;

        private string _fixedPhone;

        private string _zipCode;

        public int AddrType
        {
            get { return _addrType; }
            // Assigning here raises no change notification.
            set { _addrType = value; }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // Set stores the value and raises PropertyChanged for IsSelected only when the
                // value actually changes.
                Set(() => IsSelected, ref _isSelected, value);
            }
        }

        public string ReceiptPerson
        {
            get { return _receiptPerson; }
            set { _receiptPerson = value; }
        }

        public string ReceiptAddress
        {
            get { return _receiptAddress; }
            set { _receiptAddress = value; }
        }

        public string MobileNumber
        {
            get { return _mobileNumber; }
            set { _mobileNumber = value; }
        }

        public string FixedPhone
        {
            get { return _fixedPhone; }
            set { _fixedPhone = value; }
        }

        public string ZipCode
        {
            get { return _zipCode; }
            set { _zipCode = value; }
        }
    }
}
