namespace Dranovan.BusinessManager.DataContract.Request
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryAccountCountRequest", Namespace="http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Re" +
        "quest")]
    public partial class QueryAccountCountRequest : RequestBase
    {
        
        private string AccountCodeField;
        
        private int AccountCodeFlagField;
        
        private string CardNumField;
        
        private int CardNumFlagField;
        
        private int CardTypeField;
        
        private int CardTypeFlagField;
        
        private int CustomerIDField;
        
        private int CustomerIDFlagField;
        
        private string LoginCodeField;
        
        private int LoginCodeFlagField;
        
        private string MobilePhoneField;
        
        private int MobilePhoneFlagField;
        
        private RequestPageInfo PageInfoField;
        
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
        public int AccountCodeFlag
        {
            get
            {
                return this.AccountCodeFlagField;
            }
            set
            {
                this.AccountCodeFlagField = value;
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
        public int CardNumFlag
        {
            get
            {
                return this.CardNumFlagField;
            }
            set
            {
                this.CardNumFlagField = value;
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
        public int CardTypeFlag
        {
            get
            {
                return this.CardTypeFlagField;
            }
            set
            {
                this.CardTypeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CustomerID
        {
            get
            {
                return this.CustomerIDField;
            }
            set
            {
                this.CustomerIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CustomerIDFlag
        {
            get
            {
                return this.CustomerIDFlagField;
            }
            set
            {
                this.CustomerIDFlagField = value;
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
        public int LoginCodeFlag
        {
            get
            {
                return this.LoginCodeFlagField;
            }
            set
            {
                this.LoginCodeFlagField = value;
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
        public int MobilePhoneFlag
        {
            get
            {
                return this.MobilePhoneFlagField;
            }
            set
            {
                this.MobilePhoneFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RequestPageInfo PageInfo
        {
            get
            {
                return this.PageInfoField;
            }
            set
            {
                this.PageInfoField = value;
            }
        }
    }
}
