using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Dranovan.BusinessManager.DataContract.Enum
{
    /// <summary>
    /// 存储区枚举
    /// </summary>
    [DataContract(Name = "StorageType", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    public enum StorageType
    {
        /// <summary>
        /// 所有
        /// </summary>
        [EnumMember]
        All = int.MinValue,

        /// <summary>
        /// 交易所存储区
        /// </summary>
        [EnumMember]
        StorageType_Exch = 0,

        /// <summary>
        /// 会员存储区
        /// </summary>
        [EnumMember]
        StorageType_Member = 1
    }
}
