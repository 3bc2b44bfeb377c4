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
        History = 0x04        
    }
}
