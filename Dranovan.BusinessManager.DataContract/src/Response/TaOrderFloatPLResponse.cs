namespace Dranovan.BusinessManager.DataContract.Response
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;
    using Dranovan.BusinessManager.DataContract.Entity;
    using Dranovan.BusinessManager.DataContract.Enum;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "TaOrderFloatPLResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public class TaOrderFloatPLResponse : Dranovan.BusinessManager.DataContract.ResponseBase {

        private decimal AvailMarginField;

        private decimal BalanceField;

        private decimal FloatPLField;

        private decimal RateField;

        private Dranovan.BusinessManager.DataContract.ResponsePageInfo ResponsePageField;

        private Dranovan.BusinessManager.DataContract.Entity.TaOrderFloatPL[] TaOraderFloatPLsField;

        private string TmStampField;

        private string TradeCodeField;

        private decimal UsedMarginField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AvailMargin
        {
            get
            {
                return this.AvailMarginField;
            }
            set
            {
                this.AvailMarginField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Balance
        {
            get
            {
                return this.BalanceField;
            }
            set
            {
                this.BalanceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FloatPL
        {
            get
            {
                return this.FloatPLField;
            }
            set
            {
                this.FloatPLField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rate
        {
            get
            {
                return this.RateField;
            }
            set
            {
                this.RateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.ResponsePageInfo ResponsePage
        {
            get
            {
                return this.ResponsePageField;
            }
            set
            {
                this.ResponsePageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.TaOrderFloatPL[] TaOraderFloatPLs
        {
            get
            {
                return this.TaOraderFloatPLsField;
            }
            set
            {
                this.TaOraderFloatPLsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TmStamp
        {
            get
            {
                return this.TmStampField;
            }
            set
            {
                this.TmStampField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TradeCode
        {
            get
            {
                return this.TradeCodeField;
            }
            set
            {
                this.TradeCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal UsedMargin
        {
            get
            {
                return this.UsedMarginField;
            }
            set
            {
                this.UsedMarginField = value;
            }
        }
    }
}
