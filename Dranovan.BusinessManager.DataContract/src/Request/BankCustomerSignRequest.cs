/*
 * Carries the filter for querying bank sign-up applications: a page request, a sign status and a
 * trade code. Each one is a DataMember property over a private field. DataContractSerializer reads
 * and writes them by property name, so the contract Name and Namespace on the class must match
 * what the other side expects.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Dranovan.BusinessManager.DataContract.Request
{
    /// <summary>
    /// 查询银行签约申请请求
    /// </summary>
    [DebuggerStepThrough(), GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "BankCustomerSignRequest", Namespace = "http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Request")]
    public class BankCustomerSignRequest : RequestBase
    {

        private RequestPageInfo PageInfoField;

        /// <summary>
        /// This field is typed as the SignStatusType enum, unlike the int SignStatus in
        /// QueryBankCustomerSignBranchesRequest, so it is written as an enum member rather than as
        /// a raw number.
        /// </summary>
        private Dranovan.BusinessManager.DataContract.Enum.SignStatusType SignStatusField;

        private string TradeCodeField;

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

        [DataMember()]
        public Dranovan.BusinessManager.DataContract.Enum.SignStatusType SignStatus
        {
            get
            {
                return this.SignStatusField;
            }
            set
            {
                this.SignStatusField = value;
            }
        }

        [DataMember()]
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
    }
}
