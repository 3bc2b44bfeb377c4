namespace Dranovan.BusinessManager.DataContract.Response
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ModifyAccountInfoResponse", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Respo" +
        "nse")]
    public class ModifyAccountInfoResponse : Dranovan.BusinessManager.DataContract.ResponseBase {
        private string AccountCodeField;
        
        private Dranovan.BusinessManager.DataContract.Enum.AccountType AccountTypeField;
        
        private Dranovan.BusinessManager.DataContract.Enum.AccountStatusType NewAccountStatusField;
        
        private string NewAreaCodeField;
        
        private string NewBankAccountNameField;
        
        private string NewBankAccountNoField;
        
        private string NewBankIdField;
        
        private int NewBrokerIDField;
        
        private string NewCityField;
        
        private int NewContRightCodeField;
        
        private string NewCountryField;
        
        private string NewCurrencyField;
        
        private string NewCurrentAddressField;
        
        private string NewCustomerNameField;
        
        private int NewDeliveryrightIDField;
        
        private string NewEmailField;
        
        private string NewFaxField;
        
        private string NewIDAddressField;
        
        private double NewMaxAgreeAmountField;
        
        private string NewMobilePhoneField;
        
        private string NewOfficePhoneField;
        
        private string NewPostalCodeField;
        
        private string NewProvinceField;
        
        private string NewQQField;
        
        private int NewRiskRateIdField;
        
        private string NewTelePhoneField;
        
        private string NewWeBlogField;
        
        private string NewWeChatField;
        
        private Dranovan.BusinessManager.DataContract.Enum.AccountStatusType OldAccountStatusField;
        
        private string OldAreaCodeField;
        
        private string OldBankAccountNameField;
        
        private string OldBankAccountNoField;
        
        private string OldBankIdField;
        
        private int OldBrokerIDField;
        
        private string OldCityField;
        
        private int OldContRightCodeField;
        
        private string OldCountryField;
        
        private string OldCurrencyField;
        
        private string OldCurrentAddressField;
        
        private string OldCustomerNameField;
        
        private int OldDeliveryrightIDField;
        
        private string OldEmailField;
        
        private string OldFaxField;
        
        private string OldIDAddressField;
        
        private double OldMaxAgreeAmountField;
        
        private string OldMobilePhoneField;
        
        private string OldOfficePhoneField;
        
        private string OldPostalCodeField;
        
        private string OldProvinceField;
        
        private string OldQQField;
        
        private int OldRiskRateIdField;
        
        private string OldTelePhoneField;
        
        private string OldWeBlogField;
        
        private string OldWeChatField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountCode {
            get {
                return this.AccountCodeField;
            }
            set {
                this.AccountCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.AccountType AccountType {
            get {
                return this.AccountTypeField;
            }
            set {
                this.AccountTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.AccountStatusType NewAccountStatus {
            get {
                return this.NewAccountStatusField;
            }
            set {
                this.NewAccountStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewAreaCode {
            get {
                return this.NewAreaCodeField;
            }
            set {
                this.NewAreaCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewBankAccountName {
            get {
                return this.NewBankAccountNameField;
            }
            set {
                this.NewBankAccountNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewBankAccountNo {
            get {
                return this.NewBankAccountNoField;
            }
            set {
                this.NewBankAccountNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewBankId {
            get {
                return this.NewBankIdField;
            }
            set {
                this.NewBankIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NewBrokerID {
            get {
                return this.NewBrokerIDField;
            }
            set {
                this.NewBrokerIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewCity {
            get {
                return this.NewCityField;
            }
            set {
                this.NewCityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NewContRightCode {
            get {
                return this.NewContRightCodeField;
            }
            set {
                this.NewContRightCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewCountry {
            get {
                return this.NewCountryField;
            }
            set {
                this.NewCountryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewCurrency {
            get {
                return this.NewCurrencyField;
            }
            set {
                this.NewCurrencyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewCurrentAddress {
            get {
                return this.NewCurrentAddressField;
            }
            set {
                this.NewCurrentAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewCustomerName {
            get {
                return this.NewCustomerNameField;
            }
            set {
                this.NewCustomerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NewDeliveryrightID {
            get {
                return this.NewDeliveryrightIDField;
            }
            set {
                this.NewDeliveryrightIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewEmail {
            get {
                return this.NewEmailField;
            }
            set {
                this.NewEmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewFax {
            get {
                return this.NewFaxField;
            }
            set {
                this.NewFaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewIDAddress {
            get {
                return this.NewIDAddressField;
            }
            set {
                this.NewIDAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double NewMaxAgreeAmount {
            get {
                return this.NewMaxAgreeAmountField;
            }
            set {
                this.NewMaxAgreeAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewMobilePhone {
            get {
                return this.NewMobilePhoneField;
            }
            set {
                this.NewMobilePhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewOfficePhone {
            get {
                return this.NewOfficePhoneField;
            }
            set {
                this.NewOfficePhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewPostalCode {
            get {
                return this.NewPostalCodeField;
            }
            set {
                this.NewPostalCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewProvince {
            get {
                return this.NewProvinceField;
            }
            set {
                this.NewProvinceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewQQ {
            get {
                return this.NewQQField;
            }
            set {
                this.NewQQField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NewRiskRateId {
            get {
                return this.NewRiskRateIdField;
            }
            set {
                this.NewRiskRateIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewTelePhone {
            get {
                return this.NewTelePhoneField;
            }
            set {
                this.NewTelePhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewWeBlog {
            get {
                return this.NewWeBlogField;
            }
            set {
                this.NewWeBlogField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewWeChat {
            get {
                return this.NewWeChatField;
            }
            set {
                this.NewWeChatField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.AccountStatusType OldAccountStatus {
            get {
                return this.OldAccountStatusField;
            }
            set {
                this.OldAccountStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OldAreaCode {
            get {
                return this.OldAreaCodeField;
            }
            set {
                this.OldAreaCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OldBankAccountName {
            get {
                return this.OldBankAccountNameField;
            }
            set {
                this.OldBankAccountNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OldBankAccountNo {
            get {
                return this.OldBankAccountNoField;
            }
            set {
                this.OldBankAccountNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OldBankId {
            get {
                return this.OldBankIdField;
            }
            set {
                this.OldBankIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OldBrokerID {
            get {
                return this.OldBrokerIDField;
            }
            set {
                this.OldBrokerIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OldCity {
            get {
                return this.OldCityField;
            }
            set {
                this.OldCityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OldContRightCode {
            get {
                return this.OldContRightCodeField;
            }
            set {
                this.OldContRightCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OldCountry {
            get {
                return this.OldCountryField;
            }
            set {
                this.OldCountryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OldCurrency {
            get {
                return this.OldCurrencyField;
            }
            set {
                this.OldCurrencyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OldCurrentAddress {
            get {
                return this.OldCurrentAddressField;
            }
            set {
                this.OldCurrentAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OldCustomerName {
            get {
                return this.OldCustomerNameField;
            }
            set {
                this.OldCustomerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OldDeliveryrightID {
            get {
                return this.OldDeliveryrightIDField;
            }
            set {
                this.OldDeliveryrightIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OldEmail {
            get {
                return this.OldEmailField;
            }
            set {
                this.OldEmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OldFax {
            get {
                return this.OldFaxField;
            }
            set {
                this.OldFaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OldIDAddress {
            get {
                return this.OldIDAddressField;
            }
            set {
                this.OldIDAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double OldMaxAgreeAmount {
            get {
                return this.OldMaxAgreeAmountField;
            }
            set {
                this.OldMaxAgreeAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OldMobilePhone {
            get {
                return this.OldMobilePhoneField;
            }
            set {
                this.OldMobilePhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OldOfficePhone {
            get {
                return this.OldOfficePhoneField;
            }
            set {
                this.OldOfficePhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OldPostalCode {
            get {
                return this.OldPostalCodeField;
            }
            set {
                this.OldPostalCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OldProvince {
            get {
                return this.OldProvinceField;
            }
            set {
                this.OldProvinceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OldQQ {
            get {
                return this.OldQQField;
            }
            set {
                this.OldQQField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OldRiskRateId {
            get {
                return this.OldRiskRateIdField;
            }
            set {
                this.OldRiskRateIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OldTelePhone {
            get {
                return this.OldTelePhoneField;
            }
            set {
                this.OldTelePhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OldWeBlog {
            get {
                return this.OldWeBlogField;
            }
            set {
                this.OldWeBlogField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OldWeChat {
            get {
                return this.OldWeChatField;
            }
            set {
                this.OldWeChatField = value;
            }
        }
    }
}
