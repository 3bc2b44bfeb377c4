/*
 * Numbers account roles for data contract serialization, using explicit codes that skip 8, 18 to
 * 20 and 23 to 30. Each member carries EnumMember, so the serializer writes the member name.
 * Renaming a member changes the wire form, while its number stays fixed for casts and storage.
 */
namespace Dranovan.BusinessManager.DataContract.Enum
{
    using System.Runtime.Serialization;

    [DataContract(Name = "AccountType", Namespace = "http://schemas.datacontract.org/2004/07/Tas.BusinessManager.DataContract.Enum")] public enum AccountType
    {
        [EnumMember] InvestorTradeAccount = 0,
        [EnumMember] MemberTradeAccount = 1,
        [EnumMember] SpecialMemberAccount = 2,
        [EnumMember] MemberAdminAccount = 3,
        [EnumMember] ExchangeAdminAccount = 4,
        [EnumMember] BrokerMemberAccount = 5,
        [EnumMember] MemberBrokerAccount = 6,
        [EnumMember] ExchAccount = 7,  //交易所账户 
        [EnumMember] SystemManager = 9,
        [EnumMember] SpecMemAdminAccount = 10,
        [EnumMember] HangtagMemALegalAccount = 11,
        [EnumMember] HangtagMemAAdminAccount = 12,
        [EnumMember] HangtagMemBLegalAccount = 13,
        [EnumMember] HangtagMemBAdminAccount = 14,
        [EnumMember] BrokerMemberAdminAccount = 15,        //经纪会员管理员
        [EnumMember] MemberAccount = 16,        //自营会员管理员
        [EnumMember] SettleMemberAccount = 17,        //结算会员管理员
        /// <summary>
        /// WarehouseManager jumps to 21 and CapitalCenter to 31. A cast such as (AccountType)8
        /// gives a value that matches no member.
        /// </summary>
        [EnumMember] WarehouseManager = 21,
        [EnumMember] IntermediateHopperManager = 22,
        [EnumMember] CapitalCenter = 31,   //资金运营中心 
        [EnumMember] FinancialServicesCenter = 32,   //金融服务中心 
        [EnumMember] Dealers = 33   //第一类经纪商 
    }
}
