namespace Dranovan.BusinessManager.DataContract.Entity
{
    using System.Runtime.Serialization;

    /// <summary>
    /// 银行, as listed by GetBanks.
    /// </summary>
    [DataContract(Name = "Bank", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public class Bank
    {
        [DataMember]
        public string BankId { get; set; }

        [DataMember]
        public string BankName { get; set; }
    }

    /// <summary>
    /// 支行, as listed by GetBranchBanks.
    /// </summary>
    [DataContract(Name = "BranchBank", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public class BranchBank
    {
        [DataMember]
        public string BankId { get; set; }

        [DataMember]
        public string BankName { get; set; }

        [DataMember]
        public string CityId { get; set; }

        [DataMember]
        public string FullBankId { get; set; }
    }

    /// <summary>
    /// 省份, as listed by GetProvinces. The client reads provinces through QueryProvinceInfo
    /// (ProvinceInfo) and reads no member of this one.
    /// </summary>
    [DataContract(Name = "Province", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Entity")]
    public class Province
    {
    }
}
