namespace Dranovan.BusinessManager.DataContract.Request
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AddAccountInfoRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Re" +
        "quest")]
    public partial class AddAccountInfoRequest : RequestBase
    {
        
        private Dranovan.BusinessManager.DataContract.Entity.AccountBankSignInfo[] AccountBankSignInfosField;
        
        private string AccountCodeField;
        
        private int AccountStatusField;
        
        private int AccountTypeField;
        
        private string ActiveTimeField;
        
        private string AreaCodeField;
        
        private string AreaRightsField;
        
        private string BankAccountNameField;
        
        private string BankAccountNoField;
        
        private string BankIdField;
        
        private int BrokerIDField;
        
        private string CancelTimeField;
        
        private string CardNumField;
        
        private int CardTypeField;
        
        private string CityField;
        
        private string CommPWDField;
        
        private int ContRightCodeField;
        
        private string CountryField;
        
        private string CreateTimeField;
        
        private string CreatorCodeField;
        
        private string CurrencyField;
        
        private string CurrentAddressField;
        
        private int CustomerIdField;
        
        private string CustomerNameField;
        
        private int DeliveryrightIDField;
        
        private string EmailField;
        
        private int ExchIDField;
        
        private string FaxField;
        
        private string FuncMenuField;
        
        private string IDAddressField;
        
        private string LastPwdUpdateTimeField;
        
        private string LastUpdateCodeField;
        
        private string LastUpdateTimeField;
        
        private string LoginCodeField;
        
        private string LoginPWDField;
        
        private double MaxAgreeAmountField;
        
        private string MemberCodeField;
        
        private string MobilePhoneField;
        
        private string OfficePhoneField;
        
        private int ParentBrokerIDField;
        
        private int PathWayField;
        
        private string PhonePWDField;
        
        private string PostalCodeField;
        
        private int PrivacyVersionField;
        
        private string ProvinceField;
        
        private string QQField;
        
        private string RelateSpecMemField;
        
        private int RiskRateIdField;
        
        private int SexField;
        
        private string TaAccountCodeField;
        
        private string TaPWDField;
        
        private string TelePhoneField;
        
        private int TransferStatusField;
        
        private string WeBlogField;
        
        private string WeChatField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.AccountBankSignInfo[] AccountBankSignInfos
        {
            get
            {
                return this.AccountBankSignInfosField;
            }
            set
            {
                this.AccountBankSignInfosField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountCode
        {
            get
            {
                return this.AccountCodeField;
            }
            set
            {
                this.AccountCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AccountStatus
        {
            get
            {
                return this.AccountStatusField;
            }
            set
            {
                this.AccountStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AccountType
        {
            get
            {
                return this.AccountTypeField;
            }
            set
            {
                this.AccountTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActiveTime
        {
            get
            {
                return this.ActiveTimeField;
            }
            set
            {
                this.ActiveTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AreaCode
        {
            get
            {
                return this.AreaCodeField;
            }
            set
            {
                this.AreaCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AreaRights
        {
            get
            {
                return this.AreaRightsField;
            }
            set
            {
                this.AreaRightsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankAccountName
        {
            get
            {
                return this.BankAccountNameField;
            }
            set
            {
                this.BankAccountNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankAccountNo
        {
            get
            {
                return this.BankAccountNoField;
            }
            set
            {
                this.BankAccountNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankId
        {
            get
            {
                return this.BankIdField;
            }
            set
            {
                this.BankIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BrokerID
        {
            get
            {
                return this.BrokerIDField;
            }
            set
            {
                this.BrokerIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CancelTime
        {
            get
            {
                return this.CancelTimeField;
            }
            set
            {
                this.CancelTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardNum
        {
            get
            {
                return this.CardNumField;
            }
            set
            {
                this.CardNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CardType
        {
            get
            {
                return this.CardTypeField;
            }
            set
            {
                this.CardTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string City
        {
            get
            {
                return this.CityField;
            }
            set
            {
                this.CityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CommPWD
        {
            get
            {
                return this.CommPWDField;
            }
            set
            {
                this.CommPWDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ContRightCode
        {
            get
            {
                return this.ContRightCodeField;
            }
            set
            {
                this.ContRightCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Country
        {
            get
            {
                return this.CountryField;
            }
            set
            {
                this.CountryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreateTime
        {
            get
            {
                return this.CreateTimeField;
            }
            set
            {
                this.CreateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreatorCode
        {
            get
            {
                return this.CreatorCodeField;
            }
            set
            {
                this.CreatorCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Currency
        {
            get
            {
                return this.CurrencyField;
            }
            set
            {
                this.CurrencyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentAddress
        {
            get
            {
                return this.CurrentAddressField;
            }
            set
            {
                this.CurrentAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CustomerId
        {
            get
            {
                return this.CustomerIdField;
            }
            set
            {
                this.CustomerIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerName
        {
            get
            {
                return this.CustomerNameField;
            }
            set
            {
                this.CustomerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeliveryrightID
        {
            get
            {
                return this.DeliveryrightIDField;
            }
            set
            {
                this.DeliveryrightIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email
        {
            get
            {
                return this.EmailField;
            }
            set
            {
                this.EmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExchID
        {
            get
            {
                return this.ExchIDField;
            }
            set
            {
                this.ExchIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fax
        {
            get
            {
                return this.FaxField;
            }
            set
            {
                this.FaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FuncMenu
        {
            get
            {
                return this.FuncMenuField;
            }
            set
            {
                this.FuncMenuField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IDAddress
        {
            get
            {
                return this.IDAddressField;
            }
            set
            {
                this.IDAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastPwdUpdateTime
        {
            get
            {
                return this.LastPwdUpdateTimeField;
            }
            set
            {
                this.LastPwdUpdateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastUpdateCode
        {
            get
            {
                return this.LastUpdateCodeField;
            }
            set
            {
                this.LastUpdateCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastUpdateTime
        {
            get
            {
                return this.LastUpdateTimeField;
            }
            set
            {
                this.LastUpdateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginCode
        {
            get
            {
                return this.LoginCodeField;
            }
            set
            {
                this.LoginCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginPWD
        {
            get
            {
                return this.LoginPWDField;
            }
            set
            {
                this.LoginPWDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double MaxAgreeAmount
        {
            get
            {
                return this.MaxAgreeAmountField;
            }
            set
            {
                this.MaxAgreeAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MemberCode
        {
            get
            {
                return this.MemberCodeField;
            }
            set
            {
                this.MemberCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MobilePhone
        {
            get
            {
                return this.MobilePhoneField;
            }
            set
            {
                this.MobilePhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficePhone
        {
            get
            {
                return this.OfficePhoneField;
            }
            set
            {
                this.OfficePhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ParentBrokerID
        {
            get
            {
                return this.ParentBrokerIDField;
            }
            set
            {
                this.ParentBrokerIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PathWay
        {
            get
            {
                return this.PathWayField;
            }
            set
            {
                this.PathWayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhonePWD
        {
            get
            {
                return this.PhonePWDField;
            }
            set
            {
                this.PhonePWDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PostalCode
        {
            get
            {
                return this.PostalCodeField;
            }
            set
            {
                this.PostalCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PrivacyVersion
        {
            get
            {
                return this.PrivacyVersionField;
            }
            set
            {
                this.PrivacyVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Province
        {
            get
            {
                return this.ProvinceField;
            }
            set
            {
                this.ProvinceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QQ
        {
            get
            {
                return this.QQField;
            }
            set
            {
                this.QQField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelateSpecMem
        {
            get
            {
                return this.RelateSpecMemField;
            }
            set
            {
                this.RelateSpecMemField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RiskRateId
        {
            get
            {
                return this.RiskRateIdField;
            }
            set
            {
                this.RiskRateIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Sex
        {
            get
            {
                return this.SexField;
            }
            set
            {
                this.SexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaAccountCode
        {
            get
            {
                return this.TaAccountCodeField;
            }
            set
            {
                this.TaAccountCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaPWD
        {
            get
            {
                return this.TaPWDField;
            }
            set
            {
                this.TaPWDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TelePhone
        {
            get
            {
                return this.TelePhoneField;
            }
            set
            {
                this.TelePhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TransferStatus
        {
            get
            {
                return this.TransferStatusField;
            }
            set
            {
                this.TransferStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeBlog
        {
            get
            {
                return this.WeBlogField;
            }
            set
            {
                this.WeBlogField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeChat
        {
            get
            {
                return this.WeChatField;
            }
            set
            {
                this.WeChatField = value;
            }
        }
    }
}
