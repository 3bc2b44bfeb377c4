using System.Runtime.Serialization;
namespace Dranovan.UserManager.DataContract
{
    /// <summary>
    /// Contiguous from 0x00 to 0x04. Quote is 0, so an unset module type reads as Quote.
    /// </summary>
    [DataContract]
    public enum ModuleTypeEnum 
    {
        /// <summary>
        /// 行情
        /// </summary>
        [EnumMember]
        Quote = 0x00,
        /// <summary>
        /// 交易
        /// </summary>
        [EnumMember]
        Trade = 0x01,
        /// <summary>
        /// 资讯
        /// </summary>
        [EnumMember]
        News = 0x02,
        /// <summary>
        /// 菜单
        /// </summary>
        [EnumMember]
        Menu = 0x03,
        /// <summary>
        /// 历史记录
        /// </summary>
        [EnumMember]
        History = 0x04,
        /// <summary>
        /// Module types that the login reads links for: DisCenter and DisCenterEndType are quote and trade,
        /// Revenue is the basic data service, UserManager the user service.
        /// </summary>
        [EnumMember]
        DisCenter = 0x05,
        [EnumMember]
        DisCenterEndType = 0x06,
        [EnumMember]
        Revenue = 0x07,
        [EnumMember]
        UserManager = 0x08
    }
}
