/*
 * Carries the widest filter set among these requests for querying bank sign-up applications:
 * account code and type, audit id card, bank and exchange tickets, a begin and end time, currency,
 * bank, sign record, login, member and sign status, plus paging. Each filter is paired with an int
 * Flag companion. Nothing is computed or validated; every member is a DataMember property over a
 * private field, moved by DataContractSerializer by property name in alphabetical order, which the
 * declarations already follow.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Dranovan.BusinessManager.DataContract.Request
{
    /// <summary>
    /// 查询银行签约申请请求
    /// </summary>
    [DebuggerStepThrough(), GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "QueryBankCustomerSignBranchesRequest", Namespace = "http://schemas.datacontract.org/2004/07/Dranovan.BusinessManager.DataContract.Request")]
    public class QueryBankCustomerSignBranchesRequest : RequestBase
    {

        /// <summary>
        /// Every value field below is followed by one of the same name with a Flag suffix, and both
        /// are serialized. The class itself never reads a flag to decide whether its value is used.
        /// </summary>
        private string AccountCodeField;

        private int AccountCodeFlagField;

        /// <summary>
        /// AccountType is a plain int, so any number is accepted and sent as is, including 0 when
        /// unset.
        /// </summary>
        private int AccountTypeField;

        private int AccountTypeFlagField;

        private string AuditIDCardField;

        private int AuditIDCardFlagField;

        private string BankTicketField;

        private int BankTicketFlagField;

        /// <summary>
        /// BeginTime and EndTime are strings, not DateTime, so no format or ordering check happens
        /// here. An unset value is null, and a begin later than the end passes through unchanged.
        /// </summary>
        private string BeginTimeField;

        private int BeginTimeFlagField;

        private string CurrencyField;

        private int CurrencyFlagField;

        private string CusBankIDField;

        private int CusBankIDFlagField;

        /// <summary>
        /// CustomerSignId and MemberId are ints whose default of 0 is sent when not assigned, so a
        /// receiver sees the same value for an unset id and an explicit 0.
        /// </summary>
        private int CustomerSignIdField;

        private int CustomerSignIdFlagField;

        private string EndTimeField;

        private int EndTimeFlagField;

        private string ExchTicketField;

        private int ExchTicketFlagField;

        private string LoginCodeField;

        private int LoginCodeFlagField;

        private int MemberIdField;

        private int MemberIdFlagField;

        private Dranovan.BusinessManager.DataContract.RequestPageInfo PageInfoField;

        /// <summary>
        /// SignStatus is an int here rather than the SignStatusType enum used by
        /// BankCustomerSignRequest, so numbers outside any enum can still be serialized.
        /// </summary>
        private int SignStatusField;

        private int SignStatusFlagField;

        /// <summary>
        /// This uses [DataMember] without parentheses while its neighbours use [DataMember()]. Both
        /// apply the same attribute with default settings, so the element name is still the
        /// property name.
        /// </summary>
        [DataMember]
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

        [DataMember()]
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

        [DataMember()]
        public int AccountTypeFlag
        {
            get
            {
                return this.AccountTypeFlagField;
            }
            set
            {
                this.AccountTypeFlagField = value;
            }
        }

        /// <summary>
        /// AuditIDCard is a free string with no format check, and it is null when not assigned.
        /// </summary>
        [DataMember]
        public string AuditIDCard
        {
            get
            {
                return this.AuditIDCardField;
            }
            set
            {
                this.AuditIDCardField = value;
            }
        }

        [DataMember()]
        public int AuditIDCardFlag
        {
            get
            {
                return this.AuditIDCardFlagField;
            }
            set
            {
                this.AuditIDCardFlagField = value;
            }
        }

        /// <summary>
        /// BankTicket and ExchTicket are opaque strings to this class, which stores and returns
        /// exactly what is assigned.
        /// </summary>
        [DataMember]
        public string BankTicket
        {
            get
            {
                return this.BankTicketField;
            }
            set
            {
                this.BankTicketField = value;
            }
        }

        [DataMember()]
        public int BankTicketFlag
        {
            get
            {
                return this.BankTicketFlagField;
            }
            set
            {
                this.BankTicketFlagField = value;
            }
        }

        [DataMember]
        public string BeginTime
        {
            get
            {
                return this.BeginTimeField;
            }
            set
            {
                this.BeginTimeField = value;
            }
        }

        [DataMember()]
        public int BeginTimeFlag
        {
            get
            {
                return this.BeginTimeFlagField;
            }
            set
            {
                this.BeginTimeFlagField = value;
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

        [DataMember()]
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

        /// <summary>
        /// CusBankID sorts before CustomerSignId under ordinal comparison because uppercase B
        /// precedes lowercase t, so this declaration order also matches the serialized order.
        /// </summary>
        [DataMember]
        public string CusBankID
        {
            get
            {
                return this.CusBankIDField;
            }
            set
            {
                this.CusBankIDField = value;
            }
        }

        [DataMember()]
        public int CusBankIDFlag
        {
            get
            {
                return this.CusBankIDFlagField;
            }
            set
            {
                this.CusBankIDFlagField = value;
            }
        }

        [DataMember()]
        public int CustomerSignId
        {
            get
            {
                return this.CustomerSignIdField;
            }
            set
            {
                this.CustomerSignIdField = value;
            }
        }

        [DataMember()]
        public int CustomerSignIdFlag
        {
            get
            {
                return this.CustomerSignIdFlagField;
            }
            set
            {
                this.CustomerSignIdFlagField = value;
            }
        }

        /// <summary>
        /// EndTime is written after CustomerSignIdFlag and before ExchTicket on the wire. Renaming
        /// any property here changes both its element name and its position.
        /// </summary>
        [DataMember]
        public string EndTime
        {
            get
            {
                return this.EndTimeField;
            }
            set
            {
                this.EndTimeField = value;
            }
        }

        [DataMember()]
        public int EndTimeFlag
        {
            get
            {
                return this.EndTimeFlagField;
            }
            set
            {
                this.EndTimeFlagField = value;
            }
        }

        [DataMember]
        public string ExchTicket
        {
            get
            {
                return this.ExchTicketField;
            }
            set
            {
                this.ExchTicketField = value;
            }
        }

        [DataMember()]
        public int ExchTicketFlag
        {
            get
            {
                return this.ExchTicketFlagField;
            }
            set
            {
                this.ExchTicketFlagField = value;
            }
        }

        /// <summary>
        /// LoginCode is independent of AccountCode; nothing here requires either one or checks that
        /// they refer to the same customer.
        /// </summary>
        [DataMember]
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

        [DataMember()]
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

        [DataMember()]
        public int MemberId
        {
            get
            {
                return this.MemberIdField;
            }
            set
            {
                this.MemberIdField = value;
            }
        }

        [DataMember()]
        public int MemberIdFlag
        {
            get
            {
                return this.MemberIdFlagField;
            }
            set
            {
                this.MemberIdFlagField = value;
            }
        }

        /// <summary>
        /// PageInfo has no Flag companion, unlike the filters. It stays null unless assigned and is
        /// then written as a nil element.
        /// </summary>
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
        public int SignStatus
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

        /// <summary>
        /// SignStatusFlag is the last member. A new member whose name sorts after it would be
        /// serialized at the end, while one sorting earlier would land in the middle.
        /// </summary>
        [DataMember()]
        public int SignStatusFlag
        {
            get
            {
                return this.SignStatusFlagField;
            }
            set
            {
                this.SignStatusFlagField = value;
            }
        }
    }
}
