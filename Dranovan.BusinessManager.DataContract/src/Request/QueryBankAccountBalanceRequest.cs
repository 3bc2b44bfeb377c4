/*
 * Holds the filter for a bank sub-account balance query: account code, currency and a 64-bit
 * operator id, each followed by an int companion with a Flag suffix, plus paging. Every member is
 * a plain DataMember property over a private field. The declaration order matches the alphabetical
 * order DataContractSerializer uses when no Order is given, after whatever members RequestBase
 * contributes.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Dranovan.BusinessManager.DataContract.Request
{
    /// <summary>
    /// 查询银行子账户余额请求实体
    /// </summary>
    [DebuggerStepThrough(), GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "QueryBankAccountBalanceRequest", Namespace = "http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Request")]
    public class QueryBankAccountBalanceRequest : RequestBase
    {

        private string AccountCodeField;

        /// <summary>
        /// Each Flag travels as its own int beside the value it is named after. Nothing in this
        /// class links the two or checks either value, and an unassigned flag is sent as 0.
        /// </summary>
        private int AccountCodeFlagField;

        private string CurrencyField;

        private int CurrencyFlagField;

        /// <summary>
        /// This is a long rather than the int used for the other ids in these requests, and it
        /// defaults to 0 when not assigned.
        /// </summary>
        private long ExtOperatorIDField;

        private int ExtOperatorIDFlagField;

        /// <summary>
        /// PageInfo stays null unless a caller assigns it. The serializer then writes a nil element
        /// rather than leaving it out, because EmitDefaultValue is not turned off on its
        /// DataMember.
        /// </summary>
        private Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfoField;

        [DataMember()]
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

        [DataMember()]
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

        [DataMember]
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

        [DataMember]
        public int CurrencyFlag
        {
            get
            {
                return this.CurrencyFlagField;
            }
            set
            {
                this.CurrencyFlagField = value;
            }
        }

        [DataMember()]
        public long ExtOperatorID
        {
            get
            {
                return this.ExtOperatorIDField;
            }
            set
            {
                this.ExtOperatorIDField = value;
            }
        }

        [DataMember()]
        public int ExtOperatorIDFlag
        {
            get
            {
                return this.ExtOperatorIDFlagField;
            }
            set
            {
                this.ExtOperatorIDFlagField = value;
            }
        }

        [DataMember()]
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
