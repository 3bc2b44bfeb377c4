namespace Dranovan.BusinessManager.DataContract.Entity
{
    using System.Runtime.Serialization;

    /// <summary>
    /// 通用查询参数: a named value for the statement of a QueryCommonRequest.
    /// </summary>
    [DataContract(Name = "ParamValue", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public class ParamValue
    {
        [DataMember]
        public string Key { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
