namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    /// <summary>
    /// 商品交易模式 (BS_FLAG). Numbered like the client TradeModeType.
    /// </summary>
    [DataContract(Name = "TrademodeType", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum TrademodeType
    {
        [EnumMember] BidGoods = 0,
        [EnumMember] MarketGoods = 1
    }
}
