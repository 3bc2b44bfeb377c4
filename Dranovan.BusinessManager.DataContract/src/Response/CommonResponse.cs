using Dranovan.BusinessManager.DataContract.Entity;
using System.Runtime.Serialization;
namespace Dranovan.BusinessManager.DataContract.Response
{
    /// <summary>
    /// 查询城市回报类
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "CityResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public class CityResponse : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string CityNameField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CityName
        {
            get
            {
                return this.CityNameField;
            }
            set
            {
                this.CityNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "RiskCtrlBltNotice", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public class RiskCtrlBltNotice : ResponseBase
    {

        private string AccountCodeField;

        private int AccountStatusField;

        private string IdateField;

        private string LoginCodeField;

        private string MemberCodeField;

        private double MsgRateField;

        private double RealRateField;

        private int RiskLevelField;

        private int RiskNtfTypeField;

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
        public string Idate
        {
            get
            {
                return this.IdateField;
            }
            set
            {
                this.IdateField = value;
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
        public double MsgRate
        {
            get
            {
                return this.MsgRateField;
            }
            set
            {
                this.MsgRateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public double RealRate
        {
            get
            {
                return this.RealRateField;
            }
            set
            {
                this.RealRateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RiskLevel
        {
            get
            {
                return this.RiskLevelField;
            }
            set
            {
                this.RiskLevelField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RiskNtfType
        {
            get
            {
                return this.RiskNtfTypeField;
            }
            set
            {
                this.RiskNtfTypeField = value;
            }
        }
    }

    /// <summary>
    /// 修改公告通知状态回复
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ModifyBulletinNotifyStatusResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public class ModifyBulletinNotifyStatusResponse : ResponseBase
    {
        
        private int MsgIDField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MsgID
        {
            get
            {
                return this.MsgIDField;
            }
            set
            {
                this.MsgIDField = value;
            }
        }
    }

    /// <summary>
    /// 查询会员回报类
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "QueryMemberResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public class QueryMemberResponse : ResponseBase
    {
        
        private ResponsePageInfo PageInfoField;
        
        private Dranovan.BusinessManager.DataContract.Entity.Member[] RspsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.Member[] Rsps
        {
            get
            {
                return this.RspsField;
            }
            set
            {
                this.RspsField = value;
            }
        }
    }

    /// <summary>
    /// 查询内容权限回报类
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "QueryContentRightResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public class QueryContentRightResponse : ResponseBase
    {

        private ResponsePageInfo PageInfoField;

        private Dranovan.BusinessManager.DataContract.Entity.ContentRight[] RspsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.ContentRight[] Rsps
        {
            get
            {
                return this.RspsField;
            }
            set
            {
                this.RspsField = value;
            }
        }
    }
    /// <summary>
    /// 查询区域回报类
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "QueryAreaResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public class QueryAreaResponse : ResponseBase
    {

        private ResponsePageInfo PageInfoField;

        private Dranovan.BusinessManager.DataContract.Entity.Area[] RspsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.Area[] Rsps
        {
            get
            {
                return this.RspsField;
            }
            set
            {
                this.RspsField = value;
            }
        }
    }
    /// <summary>
    /// 查询权限回报类
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "QueryAreaRightsResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public class QueryAreaRightsResponse : ResponseBase
    {

        private ResponsePageInfo PageInfoField;

        private Dranovan.BusinessManager.DataContract.Entity.AreaRights[] RspsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.AreaRights[] Rsps
        {
            get
            {
                return this.RspsField;
            }
            set
            {
                this.RspsField = value;
            }
        }
    }

    /// <summary>
    /// 增加账户回报实体类
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "AddAccountInfoResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public class AddAccountInfoResponse : ResponseBase
    {

        private string AccountCodeField;

        private int AccountTypeField;

        private string AreaCodeField;

        private int CustomerIdField;

        private int RetCodeField;

        private string RetDescField;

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
        public int RetCode
        {
            get
            {
                return this.RetCodeField;
            }
            set
            {
                this.RetCodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RetDesc
        {
            get
            {
                return this.RetDescField;
            }
            set
            {
                this.RetDescField = value;
            }
        }
    }

    /// <summary>
    /// 分页查询账户统计回报类
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "QueryAccountCountResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public class QueryAccountCountResponse : ResponseBase
    {

        private ResponsePageInfo PageInfoField;

        private Dranovan.BusinessManager.DataContract.Entity.AccountCount[] RspsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.AccountCount[] Rsps
        {
            get
            {
                return this.RspsField;
            }
            set
            {
                this.RspsField = value;
            }
        }
    }
    /// <summary>
    /// 查询交收手续费，利息，折标配置信息
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "QueryDeliveryConfigResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public class QueryDeliveryConfigResponse : ResponseBase
    {
        
        private ResponsePageInfo PageInfoField;
        
        private Dranovan.BusinessManager.DataContract.Entity.DeliveryConfig[] RspsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.DeliveryConfig[] Rsps
        {
            get
            {
                return this.RspsField;
            }
            set
            {
                this.RspsField = value;
            }
        }
    }

    /// <summary>
    /// 查询金融产品回报类
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "QueryFinancingGoodsResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public class QueryFinancingGoodsResponse : ResponseBase
    {

        private ResponsePageInfo PageInfoField;

        private Dranovan.BusinessManager.DataContract.Entity.FinancingGoods[] RspsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.FinancingGoods[] Rsps
        {
            get
            {
                return this.RspsField;
            }
            set
            {
                this.RspsField = value;
            }
        }
    }

    /// <summary>
    /// 查询金融合约信息回报类
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "QueryFinancingContractResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public class QueryFinancingContractResponse : ResponseBase
    {

        private ResponsePageInfo PageInfoField;

        private Dranovan.BusinessManager.DataContract.Entity.FinancingContract[] RspsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.FinancingContract[] Rsps
        {
            get
            {
                return this.RspsField;
            }
            set
            {
                this.RspsField = value;
            }
        }
    }

    /// <summary>
    /// 查询金融报表汇总回报类
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "QueryFinancingRptResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public class QueryFinancingRptResponse : ResponseBase
    {

        private ResponsePageInfo PageInfoField;

        private Dranovan.BusinessManager.DataContract.Entity.FinancingRpt[] RspsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.FinancingRpt[] Rsps
        {
            get
            {
                return this.RspsField;
            }
            set
            {
                this.RspsField = value;
            }
        }
    }

    /// <summary>
    /// 查询账户资金流水回报类
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "QueryFinancingMoneyFlowRptResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public class QueryFinancingMoneyFlowRptResponse : ResponseBase
    {

        private ResponsePageInfo PageInfoField;

        private Dranovan.BusinessManager.DataContract.Entity.FinancingMoneyFlowRpt[] RspsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.FinancingMoneyFlowRpt[] Rsps
        {
            get
            {
                return this.RspsField;
            }
            set
            {
                this.RspsField = value;
            }
        }
    }
    #region　账户角色
    /// <summary>
    /// 查询账户模块权限配置
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "QueryAccountModuleInfoResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public class QueryAccountModuleInfoResponse : ResponseBase
    {

        private ResponsePageInfo PageInfoField;

        private Dranovan.BusinessManager.DataContract.Entity.AccountModuleInfo[] RspsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.AccountModuleInfo[] Rsps
        {
            get
            {
                return this.RspsField;
            }
            set
            {
                this.RspsField = value;
            }
        }
    }
    /// <summary>
    /// 查询参数配置回报
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "QueryParameterConfigResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public class QueryParameterConfigResponse : ResponseBase
    {

        private ResponsePageInfo PageInfoField;

        private Dranovan.BusinessManager.DataContract.Entity.ParameterConfig[] RspsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.ParameterConfig[] Rsps
        {
            get
            {
                return this.RspsField;
            }
            set
            {
                this.RspsField = value;
            }
        }
    }

    /// <summary>
    /// 查询财务对接信息回报
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "QueryFinancingTransferShowingContractResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public class QueryFinancingTransferShowingContractResponse : ResponseBase
    {

        private ResponsePageInfo PageInfoField;

        private Dranovan.BusinessManager.DataContract.Entity.FinancingTransferShowingContract[] RspsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.FinancingTransferShowingContract[] Rsps
        {
            get
            {
                return this.RspsField;
            }
            set
            {
                this.RspsField = value;
            }
        }
    }

    /// <summary>
    /// 查询账户角色回报
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "QueryAccountRoleResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public class QueryAccountRoleResponse : ResponseBase
    {

        private ResponsePageInfo PageInfoField;

        private Dranovan.BusinessManager.DataContract.Entity.AccountRole[] RspsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.AccountRole[] Rsps
        {
            get
            {
                return this.RspsField;
            }
            set
            {
                this.RspsField = value;
            }
        }
    }
    /// <summary>
    /// 增加账户角色回报
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "AddAccountRoleResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public class AddAccountRoleResponse : ResponseBase
    {
        
        private string LOGINCODEField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LOGINCODE
        {
            get
            {
                return this.LOGINCODEField;
            }
            set
            {
                this.LOGINCODEField = value;
            }
        }
    }
    #endregion
    #region　账户商品权限
    /// <summary>
    /// 分页查询账户商品权限信息回报类
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "QueryAccountSaleGoodsResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public class QueryAccountSaleGoodsResponse : ResponseBase
    {

        private ResponsePageInfo PageInfoField;

        private Dranovan.BusinessManager.DataContract.Entity.AccountSaleGoods[] RspsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.AccountSaleGoods[] Rsps
        {
            get
            {
                return this.RspsField;
            }
            set
            {
                this.RspsField = value;
            }
        }
    }
    #endregion

    #region 交收品种配置信息
    /// <summary>
    /// 分页查询交收品种配置信息回报类
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "QueryDeliveryVarietyResponse", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Response")]
    public class QueryDeliveryVarietyResponse : ResponseBase
    {
        
        private ResponsePageInfo PageInfoField;
        
        private Dranovan.BusinessManager.DataContract.Entity.DeliveryVariety[] RspsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponsePageInfo PageInfo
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.DeliveryVariety[] Rsps
        {
            get
            {
                return this.RspsField;
            }
            set
            {
                this.RspsField = value;
            }
        }
    }
    #endregion
}
