/*
 * Defines the reply messages of a warehouse and trading service as WCF data contracts, each
 * extending ResponseBase with only serializable payload and no logic. Most query replies share one
 * shape: a ResponsePageInfo plus a Rsps array of entity rows, so a caller reads paging state and
 * the current page's rows from one object. The remaining replies carry result codes, generated
 * numbers, key strings or receiptor details instead. The DataContract Name and Namespace strings
 * fix the XML that peers exchange, so renaming a CLR type or namespace keeps the wire format while
 * editing those strings changes it. No member here assigns a default, so arrays and strings stay
 * null and numeric fields zero until the producer sets them.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.ServiceModel;
using Dranovan.BusinessManager.DataContract.Entity;
using Dranovan.BusinessManager.DataContract.Enum;

namespace Dranovan.BusinessManager.DataContract.Response
{
    /// <summary>
    /// 客户投资情况报表
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Name = "InvestorRptResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public partial class InvestorRptResponse : ResponseBase
    {
        #region 业务数据

        /// <summary>
        /// Private backing store. Only the property carries [DataMember], so the field name never
        /// appears on the wire and renaming it has no effect on peers.
        /// </summary>
        private ResponsePageInfo PageInfoField;
        /// <summary>
        /// With no Order set, DataContractSerializer writes the base ResponseBase members first and
        /// then these members alphabetically, so PageInfo precedes Rsps in the XML.
        /// </summary>
        [DataMember]
        public ResponsePageInfo PageInfo
        {
            get { return PageInfoField; }
            set { PageInfoField = value; }
        }
        /// <summary>
        /// Stays null until assigned. A consumer should treat both null and an empty array as a
        /// page with no rows.
        /// </summary>
        private InvestorReport[] RspsField;

        /// <summary>
        /// Holds only the rows of the page described by PageInfo, not the whole result set; its
        /// length can be smaller than the page size on the last page.
        /// </summary>
        [DataMember]
        public InvestorReport[] Rsps
        {
            get { return RspsField; }
            set { RspsField = value; }
        }
        #endregion
    }

    /// <summary>
    /// 查询资金明细
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Name = "QueryAmountLogRptResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public partial class QueryAmountLogRptResponse : ResponseBase
    {
        #region 业务数据

        /// <summary>
        /// Same paging envelope as the other report replies; it is filled together with Rsps for
        /// one page of amount log rows.
        /// </summary>
        private ResponsePageInfo PageInfoField;
        [DataMember]
        public ResponsePageInfo PageInfo
        {
            get { return PageInfoField; }
            set { PageInfoField = value; }
        }
        /// <summary>
        /// Array element type AmountLogRpt decides the row schema. Changing that entity's contract
        /// changes this reply's XML too.
        /// </summary>
        private AmountLogRpt[] RspsField;

        [DataMember]
        public AmountLogRpt[] Rsps
        {
            get { return RspsField; }
            set { RspsField = value; }
        }
        #endregion
    }
    /// <summary>
    /// 查询持仓明细
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Name = "QueryHolderDetailRptResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public partial class QueryHolderDetailRptResponse : ResponseBase
    {
        #region 业务数据

        /// <summary>
        /// Paging state for the holder detail query. Without it a caller cannot tell whether more
        /// pages follow the rows in Rsps.
        /// </summary>
        private ResponsePageInfo PageInfoField;
        [DataMember]
        public ResponsePageInfo PageInfo
        {
            get { return PageInfoField; }
            set { PageInfoField = value; }
        }
        /// <summary>
        /// One HolderDetailRpt per returned row. The field defaults to null when the producer sets
        /// nothing.
        /// </summary>
        private HolderDetailRpt[] RspsField;

        [DataMember]
        public HolderDetailRpt[] Rsps
        {
            get { return RspsField; }
            set { RspsField = value; }
        }
        #endregion
    }

    /// <summary>
    /// 查询平仓明细
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Name = "QueryCloseDetailRptResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public partial class QueryCloseDetailRptResponse : ResponseBase
    {
        #region 业务数据

        /// <summary>
        /// Paging state for the close detail report, read alongside Rsps.
        /// </summary>
        private ResponsePageInfo PageInfoField;

        [DataMember]
        public ResponsePageInfo PageInfo
        {
            get { return PageInfoField; }
            set { PageInfoField = value; }
        }

        /// <summary>
        /// Rows for the current page of close details; the array is serialized as a DataContract
        /// collection of CloseDetailRpt elements.
        /// </summary>
        private CloseDetailRpt[] RspsField;

        [DataMember]
        public CloseDetailRpt[] Rsps
        {
            get { return RspsField; }
            set { RspsField = value; }
        }

        #endregion
    }


    /// <summary>
    /// 查询成交记录
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Name = "QueryOrderDetailLogRptResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public partial class QueryOrderDetailLogRptResponse : ResponseBase
    {
        #region 业务数据

        /// <summary>
        /// Paging state for the order detail log query.
        /// </summary>
        private ResponsePageInfo PageInfoField;
        [DataMember]
        public ResponsePageInfo PageInfo
        {
            get { return PageInfoField; }
            set { PageInfoField = value; }
        }
        /// <summary>
        /// Rows are OrderDetailLogRpt entities. This reply and QueryOrderDetailRptResponse differ
        /// only in element type, so the two must not be swapped on the client side.
        /// </summary>
        private OrderDetailLogRpt[] RspsField;

        [DataMember]
        public OrderDetailLogRpt[] Rsps
        {
            get { return RspsField; }
            set { RspsField = value; }
        }
        #endregion
    }


    /// <summary>
    /// 查询委托单
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Name = "QueryOrderDetailRptResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public partial class QueryOrderDetailRptResponse : ResponseBase
    {
        #region 业务数据

        /// <summary>
        /// Paging state for the order detail query.
        /// </summary>
        private ResponsePageInfo PageInfoField;
        [DataMember]
        public ResponsePageInfo PageInfo
        {
            get { return PageInfoField; }
            set { PageInfoField = value; }
        }
        /// <summary>
        /// Rows of OrderDetailRpt for one page; the element type distinguishes it from the log
        /// variant above.
        /// </summary>
        private OrderDetailRpt[] RspsField;

        [DataMember]
        public OrderDetailRpt[] Rsps
        {
            get { return RspsField; }
            set { RspsField = value; }
        }
        #endregion
    }

    /// <summary>
    /// 查询交易帐户信息
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Name = "QueryTaaccountRptResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public partial class QueryTaaccountRptResponse : ResponseBase
    {
        #region 业务数据
        /// <summary>
        /// Paging state for the TaaccountRpt report.
        /// </summary>
        private ResponsePageInfo PageInfoField;
        [DataMember]
        public ResponsePageInfo PageInfo
        {
            get { return PageInfoField; }
            set { PageInfoField = value; }
        }
        /// <summary>
        /// Rows of TaaccountRpt. Order of rows is whatever the producer assigns; nothing here sorts
        /// them.
        /// </summary>
        private TaaccountRpt[] RspsField;
        [DataMember]
        public TaaccountRpt[] Rsps
        {
            get { return RspsField; }
            set { RspsField = value; }
        }
        #endregion
    }
    /// <summary>
    /// 客户签约银行账户
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Name = "SignBankPwdInResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public partial class SignBankPwdInResponse : ResponseBase
    {
    }

    /// <summary>
    /// 申请银行密钥的应答值
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Name = "ApplySecretKeyResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public partial class ApplySecretKeyResponse : ResponseBase
    {
        #region 业务数据

        /// <summary>
        /// Numeric identifier returned with the key strings. As a long it reads as 0 when the
        /// producer leaves it unset, which is indistinguishable from an explicit zero.
        /// </summary>
        private long ExtOperatorIDField;
        [DataMember]
        public long ExtOperatorID
        {
            get { return ExtOperatorIDField; }
            set { ExtOperatorIDField = value; }
        }
        /// <summary>
        /// KMCode, KPCode and SecretKey are plain strings with no format check in this contract;
        /// their content is defined entirely by the producer.
        /// </summary>
        private string KMCodeField;

        [DataMember]
        public string KMCode
        {
            get { return KMCodeField; }
            set { KMCodeField = value; }
        }

        private string KPCodeField;

        [DataMember]
        public string KPCode
        {
            get { return KPCodeField; }
            set { KPCodeField = value; }
        }

        /// <summary>
        /// Written to the wire alphabetically after KMCode and KPCode, and after ExtOperatorID,
        /// since no Order is given.
        /// </summary>
        private string SecretKeyField;

        [DataMember]
        public string SecretKey
        {
            get { return SecretKeyField; }
            set { SecretKeyField = value; }
        }

        #endregion
    }

    /// <summary>
    /// 添加提货人信息的应答值
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Name = "AddReceiptorInfoResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public partial class AddReceiptorInfoResponse : ResponseBase
    {
        #region 业务数据

        /// <summary>
        /// Sequence number the producer assigns to the newly added receiptor. Callers use it to
        /// address that receiptor in later modify or delete requests.
        /// </summary>
        private int ReceiptorSeqField;
        [DataMember]
        public int ReceiptorSeq
        {
            get { return ReceiptorSeqField; }
            set { ReceiptorSeqField = value; }
        }
        #endregion
    }

    /// <summary>
    /// 删除提货人信息的应答值
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Name = "DeleteReceiptorInfoResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public partial class DeleteReceiptorInfoResponse : ResponseBase
    {
        #region 业务数据

        /// <summary>
        /// Echoes the sequence number of the receiptor that was deleted; an int that reads 0 when
        /// unset.
        /// </summary>
        private int ReceiptorSeqField;
        [DataMember]
        public int ReceiptorSeq
        {
            get { return ReceiptorSeqField; }
            set { ReceiptorSeqField = value; }
        }
        #endregion
    }

    /// <summary>
    /// 修改提货人信息的应答值
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Name = "ModifyReceiptorInfoResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public partial class ModifyReceiptorInfoResponse : ResponseBase
    {
        #region 业务数据

        /// <summary>
        /// Account the modified receiptor belongs to. The reply carries both the old and new
        /// receiptor values so a caller can compare them without a second query.
        /// </summary>
        private string AccountCodeField;
        [DataMember]
        public string AccountCode
        {
            get { return AccountCodeField; }
            set { AccountCodeField = value; }
        }
        private string NewReceiptorAddrField;

        [DataMember]
        public string NewReceiptorAddr
        {
            get { return NewReceiptorAddrField; }
            set { NewReceiptorAddrField = value; }
        }

        /// <summary>
        /// CardType is an enum; DataContractSerializer sends enum values by member name, so
        /// renaming a CardType member changes the XML exchanged with peers.
        /// </summary>
        private CardType NewReceiptorCardTypeField;

        [DataMember]
        public CardType NewReceiptorCardType
        {
            get { return NewReceiptorCardTypeField; }
            set { NewReceiptorCardTypeField = value; }
        }

        private string NewReceiptorIDCardField;

        [DataMember]
        public string NewReceiptorIDCard
        {
            get { return NewReceiptorIDCardField; }
            set { NewReceiptorIDCardField = value; }
        }

        private string NewReceiptorNameField;

        [DataMember]
        public string NewReceiptorName
        {
            get { return NewReceiptorNameField; }
            set { NewReceiptorNameField = value; }
        }

        private string NewReceiptorPhoneField;

        [DataMember]
        public string NewReceiptorPhone
        {
            get { return NewReceiptorPhoneField; }
            set { NewReceiptorPhoneField = value; }
        }

        /// <summary>
        /// New delivery type. Alphabetical wire order puts all New* members before all Old*
        /// members, whatever their order in this class.
        /// </summary>
        private TakeDeliveryType NewTakeDeliveryTypeField;

        [DataMember]
        public TakeDeliveryType NewTakeDeliveryType
        {
            get { return NewTakeDeliveryTypeField; }
            set { NewTakeDeliveryTypeField = value; }
        }

        /// <summary>
        /// Old* members mirror the New* set one for one: address, card type, ID card, name, phone
        /// and delivery type.
        /// </summary>
        private string OldReceiptorAddrField;

        [DataMember]
        public string OldReceiptorAddr
        {
            get { return OldReceiptorAddrField; }
            set { OldReceiptorAddrField = value; }
        }

        private CardType OldReceiptorCardTypeField;

        [DataMember]
        public CardType OldReceiptorCardType
        {
            get { return OldReceiptorCardTypeField; }
            set { OldReceiptorCardTypeField = value; }
        }

        private string OldReceiptorIDCardField;

        [DataMember]
        public string OldReceiptorIDCard
        {
            get { return OldReceiptorIDCardField; }
            set { OldReceiptorIDCardField = value; }
        }

        private string OldReceiptorNameField;

        [DataMember]
        public string OldReceiptorName
        {
            get { return OldReceiptorNameField; }
            set { OldReceiptorNameField = value; }
        }

        private string OldReceiptorPhoneField;

        [DataMember]
        public string OldReceiptorPhone
        {
            get { return OldReceiptorPhoneField; }
            set { OldReceiptorPhoneField = value; }
        }

        private TakeDeliveryType OldTakeDeliveryTypeField;

        [DataMember]
        public TakeDeliveryType OldTakeDeliveryType
        {
            get { return OldTakeDeliveryTypeField; }
            set { OldTakeDeliveryTypeField = value; }
        }

        /// <summary>
        /// Sequence number identifying the receiptor that was modified, matching the value
        /// AddReceiptorInfoResponse returned.
        /// </summary>
        private int ReceiptorSeqField;

        [DataMember]
        public int ReceiptorSeq
        {
            get { return ReceiptorSeqField; }
            set { ReceiptorSeqField = value; }
        }

        #endregion
    }

    [DebuggerStepThrough]
    [DataContract(Name = "QueryReceiptorInfoResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public partial class QueryReceiptorInfoResponse : ResponseBase
    {
        #region 业务数据

        /// <summary>
        /// Paging state for the receiptor list.
        /// </summary>
        private ResponsePageInfo PageInfoField;
        [DataMember]
        public ResponsePageInfo PageInfo
        {
            get { return PageInfoField; }
            set { PageInfoField = value; }
        }
        private ReceiptorInfo[] RspsField;

        [DataMember]
        public ReceiptorInfo[] Rsps
        {
            get { return RspsField; }
            set { RspsField = value; }
        }
        #endregion
    }

    [DebuggerStepThrough]
    [DataContract(Name = "QueryGoodsBillResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public partial class QueryGoodsBillResponse : ResponseBase
    {
        #region 业务数据

        /// <summary>
        /// Paging state for the goods bill list, read together with Rsps.
        /// </summary>
        private ResponsePageInfo PageInfoField;
        [DataMember]
        public ResponsePageInfo PageInfo
        {
            get { return PageInfoField; }
            set { PageInfoField = value; }
        }
        private GoodsBill[] RspsField;

        [DataMember]
        public GoodsBill[] Rsps
        {
            get { return RspsField; }
            set { RspsField = value; }
        }
        #endregion
    }


    [DebuggerStepThrough]
    [DataContract(Name = "QueryGoodsBillCountResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public partial class QueryGoodsBillCountResponse : ResponseBase
    {
        #region 业务数据

        /// <summary>
        /// Alphabetical wire order for this class is PageInfo, RetCode, RetDesc, Rsps, all after
        /// the ResponseBase members.
        /// </summary>
        private ResponsePageInfo PageInfoField;
        [DataMember]
        public ResponsePageInfo PageInfo
        {
            get { return PageInfoField; }
            set { PageInfoField = value; }
        }
        /// <summary>
        /// Result code and description declared on this reply itself, carried next to the count
        /// rows.
        /// </summary>
        private int RetCodeField;
        [DataMember]
        public int RetCode
        {
            get { return RetCodeField; }
            set { RetCodeField = value; }
        }
        private string RetDescField;
        [DataMember]
        public string RetDesc
        {
            get { return RetDescField; }
            set { RetDescField = value; }
        }

        /// <summary>
        /// Rows of GoodsBillCount for the current page.
        /// </summary>
        private GoodsBillCount[] RspsField;

        [DataMember]
        public GoodsBillCount[] Rsps
        {
            get { return RspsField; }
            set { RspsField = value; }
        }
        #endregion
    }

    [DebuggerStepThrough]
    [DataContract(Name = "QueryStorageLogResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public partial class QueryStorageLogResponse : ResponseBase
    {
        #region 业务数据

        /// <summary>
        /// Paging state for the storage log query.
        /// </summary>
        private ResponsePageInfo PageInfoField;
        [DataMember]
        public ResponsePageInfo PageInfo
        {
            get { return PageInfoField; }
            set { PageInfoField = value; }
        }
        private StorageLog[] RspsField;

        [DataMember]
        public StorageLog[] Rsps
        {
            get { return RspsField; }
            set { RspsField = value; }
        }
        #endregion
    }

    /// <summary>
    /// 入库委托
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Name = "StorageEntryOrderResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public partial class StorageEntryOrderResponse : ResponseBase
    {
        #region 组合数据

        /// <summary>
        /// Result and StorageEntryOrderResult are two separate int codes; this contract does not
        /// tie their meanings together, so a caller must check both.
        /// </summary>
        private int ResultField;
        [DataMember]
        public int Result
        {
            get { return ResultField; }
            set { ResultField = value; }
        }
        /// <summary>
        /// Outcome code specific to the entry order, as distinct from the general Result above.
        /// </summary>
        private int StorageEntryOrderResultField;
        [DataMember]
        public int StorageEntryOrderResult
        {
            get { return StorageEntryOrderResultField; }
            set { StorageEntryOrderResultField = value; }
        }
        /// <summary>
        /// Number the producer assigns to the storage entry. It reads 0 if the order produced none
        /// or the producer left it unset.
        /// </summary>
        private long StorageNoField;
        [DataMember]
        public long StorageNo
        {
            get { return StorageNoField; }
            set { StorageNoField = value; }
        }
        #endregion
    }

    [DebuggerStepThrough]
    [DataContract(Name = "QueryDeclareStorageResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public partial class QueryDeclareStorageResponse : ResponseBase
    {
        #region 业务数据

        /// <summary>
        /// Paging state for the declared storage query.
        /// </summary>
        private ResponsePageInfo PageInfoField;
        [DataMember]
        public ResponsePageInfo PageInfo
        {
            get { return PageInfoField; }
            set { PageInfoField = value; }
        }
        private DeclareStorage[] RspsField;

        [DataMember]
        public DeclareStorage[] Rsps
        {
            get { return RspsField; }
            set { RspsField = value; }
        }
        #endregion
    }

    [DebuggerStepThrough]
    [DataContract(Name = "QueryTakeDeliveryResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public partial class QueryTakeDeliveryResponse : ResponseBase
    {
        #region 业务数据

        /// <summary>
        /// Paging state for the take delivery query.
        /// </summary>
        private ResponsePageInfo PageInfoField;
        [DataMember]
        public ResponsePageInfo PageInfo
        {
            get { return PageInfoField; }
            set { PageInfoField = value; }
        }
        private TakeDelivery[] RspsField;

        [DataMember]
        public TakeDelivery[] Rsps
        {
            get { return RspsField; }
            set { RspsField = value; }
        }
        #endregion
    }

    /// <summary>
    /// 出库委托
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Name = "StorageTakeOrderResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public partial class StorageTakeOrderResponse : ResponseBase
    {
        #region 组合数据

        /// <summary>
        /// General result code of the take order; unlike StorageEntryOrderResponse this reply
        /// returns no generated storage number.
        /// </summary>
        private int ResultField;
        [DataMember]
        public int Result
        {
            get { return ResultField; }
            set { ResultField = value; }
        }
        /// <summary>
        /// Outcome code specific to the take order.
        /// </summary>
        private int StorageTakeOrderResultField;
        [DataMember]
        public int StorageTakeOrderResult
        {
            get { return StorageTakeOrderResultField; }
            set { StorageTakeOrderResultField = value; }
        }
        #endregion
    }

    /// <summary>
    /// 数组的响应消息类
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Name = "ArrayStorageAttornPermitResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public partial class ArrayStorageAttornPermitResponse : ResponseBase
    {
        #region 组合数据

        /// <summary>
        /// Identifies which goods bill this element reports on. Each element also inherits
        /// ResponseBase, so every bill carries its own base response members besides these codes.
        /// </summary>
        private long GoodsBillIDField;
        [DataMember]
        public long GoodsBillID
        {
            get { return GoodsBillIDField; }
            set { GoodsBillIDField = value; }
        }
        private int ResultField;
        [DataMember]
        public int Result
        {
            get { return ResultField; }
            set { ResultField = value; }
        }
        private int StorageAttornPermitResultField;
        [DataMember]
        public int StorageAttornPermitResult
        {
            get { return StorageAttornPermitResultField; }
            set { StorageAttornPermitResultField = value; }
        }
        #endregion
    }

    /// <summary>
    /// 仓单过户
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Name = "StorageAttornPermitResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public partial class StorageAttornPermitResponse : ResponseBase
    {
        #region 组合数据

        /// <summary>
        /// One ArrayStorageAttornPermitResponse per goods bill processed, letting a batch report a
        /// separate outcome for each bill. Null when the producer sets nothing.
        /// </summary>
        private ArrayStorageAttornPermitResponse[] AuditRspsField;
        [DataMember]
        public ArrayStorageAttornPermitResponse[] AuditRsps
        {
            get { return AuditRspsField; }
            set { AuditRspsField = value; }
        }
        #endregion
    }

    [DebuggerStepThrough]
    [DataContract(Name = "QueryStorageAttornResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public partial class QueryStorageAttornResponse : ResponseBase
    {
        #region 业务数据

        /// <summary>
        /// Paging state for the storage attorn query.
        /// </summary>
        private ResponsePageInfo PageInfoField;
        [DataMember]
        public ResponsePageInfo PageInfo
        {
            get { return PageInfoField; }
            set { PageInfoField = value; }
        }
        private StorageAttorn[] RspsField;

        [DataMember]
        public StorageAttorn[] Rsps
        {
            get { return RspsField; }
            set { RspsField = value; }
        }
        #endregion
    }

    /// <summary>
    /// 仓单过户
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Name = "StorageAttornResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public partial class StorageAttornResponse : ResponseBase
    {
        #region 组合数据

        /// <summary>
        /// Business number returned by the attorn operation, read as 0 when not set.
        /// </summary>
        private long BusinessnoField;
        [DataMember]
        public long Businessno
        {
            get { return BusinessnoField; }
            set { BusinessnoField = value; }
        }
        private int ResultField;
        [DataMember]
        public int Result
        {
            get { return ResultField; }
            set { ResultField = value; }
        }
        private int StorageAttornResultField;
        [DataMember]
        public int StorageAttornResult
        {
            get { return StorageAttornResultField; }
            set { StorageAttornResultField = value; }
        }
        #endregion
    }

    /// <summary>
    /// 放货会受理
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Name = "DeliveryAuditResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public partial class DeliveryAuditResponse : ResponseBase
    {
        #region 业务数据

        /// <summary>
        /// Identifies the delivery that was audited.
        /// </summary>
        private long DeliveryIDField;
        [DataMember]
        public long DeliveryID
        {
            get { return DeliveryIDField; }
            set { DeliveryIDField = value; }
        }

        /// <summary>
        /// Status stored as a raw int rather than an enum, so any integer passes serialization
        /// unchanged.
        /// </summary>
        private int DeliveryStatusField;

        [DataMember]
        public int DeliveryStatus
        {
            get { return DeliveryStatusField; }
            set { DeliveryStatusField = value; }
        }

        #endregion
    }

    [DebuggerStepThrough]
    [DataContract(Name = "QueryDeliveryPriceResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public partial class QueryDeliveryPriceResponse : ResponseBase
    {
        #region 业务数据

        /// <summary>
        /// Paging state for the delivery price query.
        /// </summary>
        private ResponsePageInfo PageInfoField;
        [DataMember]
        public ResponsePageInfo PageInfo
        {
            get { return PageInfoField; }
            set { PageInfoField = value; }
        }
        private DeliveryPrice[] RspsField;

        [DataMember]
        public DeliveryPrice[] Rsps
        {
            get { return RspsField; }
            set { RspsField = value; }
        }
        #endregion
    }

    [DebuggerStepThrough]
    [DataContract(Name = "QueryDeliveryOrderResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public partial class QueryDeliveryOrderResponse : ResponseBase
    {
        #region 业务数据

        /// <summary>
        /// Paging state for the delivery order query; Rsps below holds that page's DeliveryOrder
        /// rows.
        /// </summary>
        private ResponsePageInfo PageInfoField;
        [DataMember]
        public ResponsePageInfo PageInfo
        {
            get { return PageInfoField; }
            set { PageInfoField = value; }
        }
        private DeliveryOrder[] RspsField;

        [DataMember]
        public DeliveryOrder[] Rsps
        {
            get { return RspsField; }
            set { RspsField = value; }
        }
        #endregion
    }
}
