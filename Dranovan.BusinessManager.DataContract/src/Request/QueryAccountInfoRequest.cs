namespace Dranovan.BusinessManager.DataContract.Request {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryAccountInfoRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Requ" +
        "est")]
    public class QueryAccountInfoRequest : Dranovan.BusinessManager.DataContract.RequestBase {
        
        private string AccountCodeField;
        
        private int AccountCodeFlagField;
        
        private Dranovan.BusinessManager.DataContract.Enum.AccountStatusType AccountStatusField;
        
        private int AccountStatusFlagField;
        
        private Dranovan.BusinessManager.DataContract.Enum.AccountType AccountTypeField;
        
        private int AccountTypeFlagField;
        
        private string ActiveTimeBeginField;
        
        private int ActiveTimeBeginFlagField;
        
        private string ActiveTimeEndField;
        
        private int ActiveTimeEndFlagField;
        
        private string AreaCodeField;
        
        private int AreaCodeFlagField;
        
        private int BrokerIDField;
        
        private int BrokerIDFlagField;
        
        private string BrokerIDsField;
        
        private int BrokerIDsFlagField;
        
        private string CancelTimeBeginField;
        
        private int CancelTimeBeginFlagField;
        
        private string CancelTimeEndField;
        
        private int CancelTimeEndFlagField;
        
        private string CardNumField;
        
        private int CardNumFlagField;
        
        private Dranovan.BusinessManager.DataContract.Enum.CardType CardTypeField;
        
        private int CardTypeFlagField;
        
        private string CityField;
        
        private int CityFlagField;
        
        private int ContRightCodeField;
        
        private int ContRightCodeFlagField;
        
        private string CountryField;
        
        private int CountryFlagField;
        
        private string CreateTimeBeginField;
        
        private int CreateTimeBeginFlagField;
        
        private string CreateTimeEndField;
        
        private int CreateTimeEndFlagField;
        
        private string CreatorCodeField;
        
        private int CreatorCodeFlagField;
        
        private string CustomerNameField;
        
        private int CustomerNameFlagField;
        
        private int ExchIDField;
        
        private int ExchIDFlagField;
        
        private string LastUpdateCodeField;
        
        private int LastUpdateCodeFlagField;
        
        private string LastUpdateTimeBeginField;
        
        private int LastUpdateTimeBeginFlagField;
        
        private string LastUpdateTimeEndField;
        
        private int LastUpdateTimeEndFlagField;
        
        private string LoginCodeField;
        
        private int LoginCodeFlagField;
        
        private string MemberCodeField;
        
        private int MemberCodeFlagField;
        
        private string MobilePhoneField;
        
        private int MobilePhoneFlagField;
        
        private Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfoField;
        
        private string ProvinceField;
        
        private int ProvinceFlagField;
        
        private int RiskRateIdField;
        
        private int RiskRateIdFlagField;
        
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
        public int AccountCodeFlag {
            get {
                return this.AccountCodeFlagField;
            }
            set {
                this.AccountCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.AccountStatusType AccountStatus {
            get {
                return this.AccountStatusField;
            }
            set {
                this.AccountStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AccountStatusFlag {
            get {
                return this.AccountStatusFlagField;
            }
            set {
                this.AccountStatusFlagField = value;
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
        public int AccountTypeFlag {
            get {
                return this.AccountTypeFlagField;
            }
            set {
                this.AccountTypeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActiveTimeBegin {
            get {
                return this.ActiveTimeBeginField;
            }
            set {
                this.ActiveTimeBeginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ActiveTimeBeginFlag {
            get {
                return this.ActiveTimeBeginFlagField;
            }
            set {
                this.ActiveTimeBeginFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActiveTimeEnd {
            get {
                return this.ActiveTimeEndField;
            }
            set {
                this.ActiveTimeEndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ActiveTimeEndFlag {
            get {
                return this.ActiveTimeEndFlagField;
            }
            set {
                this.ActiveTimeEndFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AreaCode {
            get {
                return this.AreaCodeField;
            }
            set {
                this.AreaCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AreaCodeFlag {
            get {
                return this.AreaCodeFlagField;
            }
            set {
                this.AreaCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BrokerID {
            get {
                return this.BrokerIDField;
            }
            set {
                this.BrokerIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BrokerIDFlag {
            get {
                return this.BrokerIDFlagField;
            }
            set {
                this.BrokerIDFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrokerIDs {
            get {
                return this.BrokerIDsField;
            }
            set {
                this.BrokerIDsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BrokerIDsFlag {
            get {
                return this.BrokerIDsFlagField;
            }
            set {
                this.BrokerIDsFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CancelTimeBegin {
            get {
                return this.CancelTimeBeginField;
            }
            set {
                this.CancelTimeBeginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CancelTimeBeginFlag {
            get {
                return this.CancelTimeBeginFlagField;
            }
            set {
                this.CancelTimeBeginFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CancelTimeEnd {
            get {
                return this.CancelTimeEndField;
            }
            set {
                this.CancelTimeEndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CancelTimeEndFlag {
            get {
                return this.CancelTimeEndFlagField;
            }
            set {
                this.CancelTimeEndFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardNum {
            get {
                return this.CardNumField;
            }
            set {
                this.CardNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CardNumFlag {
            get {
                return this.CardNumFlagField;
            }
            set {
                this.CardNumFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Enum.CardType CardType {
            get {
                return this.CardTypeField;
            }
            set {
                this.CardTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CardTypeFlag {
            get {
                return this.CardTypeFlagField;
            }
            set {
                this.CardTypeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string City {
            get {
                return this.CityField;
            }
            set {
                this.CityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CityFlag {
            get {
                return this.CityFlagField;
            }
            set {
                this.CityFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ContRightCode {
            get {
                return this.ContRightCodeField;
            }
            set {
                this.ContRightCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ContRightCodeFlag {
            get {
                return this.ContRightCodeFlagField;
            }
            set {
                this.ContRightCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Country {
            get {
                return this.CountryField;
            }
            set {
                this.CountryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CountryFlag {
            get {
                return this.CountryFlagField;
            }
            set {
                this.CountryFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreateTimeBegin {
            get {
                return this.CreateTimeBeginField;
            }
            set {
                this.CreateTimeBeginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CreateTimeBeginFlag {
            get {
                return this.CreateTimeBeginFlagField;
            }
            set {
                this.CreateTimeBeginFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreateTimeEnd {
            get {
                return this.CreateTimeEndField;
            }
            set {
                this.CreateTimeEndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CreateTimeEndFlag {
            get {
                return this.CreateTimeEndFlagField;
            }
            set {
                this.CreateTimeEndFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreatorCode {
            get {
                return this.CreatorCodeField;
            }
            set {
                this.CreatorCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CreatorCodeFlag {
            get {
                return this.CreatorCodeFlagField;
            }
            set {
                this.CreatorCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerName {
            get {
                return this.CustomerNameField;
            }
            set {
                this.CustomerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CustomerNameFlag {
            get {
                return this.CustomerNameFlagField;
            }
            set {
                this.CustomerNameFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExchID {
            get {
                return this.ExchIDField;
            }
            set {
                this.ExchIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ExchIDFlag {
            get {
                return this.ExchIDFlagField;
            }
            set {
                this.ExchIDFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastUpdateCode {
            get {
                return this.LastUpdateCodeField;
            }
            set {
                this.LastUpdateCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LastUpdateCodeFlag {
            get {
                return this.LastUpdateCodeFlagField;
            }
            set {
                this.LastUpdateCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastUpdateTimeBegin {
            get {
                return this.LastUpdateTimeBeginField;
            }
            set {
                this.LastUpdateTimeBeginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LastUpdateTimeBeginFlag {
            get {
                return this.LastUpdateTimeBeginFlagField;
            }
            set {
                this.LastUpdateTimeBeginFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastUpdateTimeEnd {
            get {
                return this.LastUpdateTimeEndField;
            }
            set {
                this.LastUpdateTimeEndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LastUpdateTimeEndFlag {
            get {
                return this.LastUpdateTimeEndFlagField;
            }
            set {
                this.LastUpdateTimeEndFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginCode {
            get {
                return this.LoginCodeField;
            }
            set {
                this.LoginCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LoginCodeFlag {
            get {
                return this.LoginCodeFlagField;
            }
            set {
                this.LoginCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MemberCode {
            get {
                return this.MemberCodeField;
            }
            set {
                this.MemberCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MemberCodeFlag {
            get {
                return this.MemberCodeFlagField;
            }
            set {
                this.MemberCodeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MobilePhone {
            get {
                return this.MobilePhoneField;
            }
            set {
                this.MobilePhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MobilePhoneFlag {
            get {
                return this.MobilePhoneFlagField;
            }
            set {
                this.MobilePhoneFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                this.PageInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Province {
            get {
                return this.ProvinceField;
            }
            set {
                this.ProvinceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProvinceFlag {
            get {
                return this.ProvinceFlagField;
            }
            set {
                this.ProvinceFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RiskRateId {
            get {
                return this.RiskRateIdField;
            }
            set {
                this.RiskRateIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RiskRateIdFlag {
            get {
                return this.RiskRateIdFlagField;
            }
            set {
                this.RiskRateIdFlagField = value;
            }
        }
    }
}
