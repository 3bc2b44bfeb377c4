using Zalrilia.ClientTerminal.Data.Enums;
namespace Zalrilia.ClientTerminal.Data.Model
{
    /// <summary>
    /// 客户端参数配置
    /// </summary>
    public class ClientParameterConfig
    {
        /// <summary>
        /// 参数ID
        /// </summary>
        public int ParamId { get; set; }

        /// <summary>
        /// 参数名称
        /// </summary>
        public string ParamName { get; set; }

        /// <summary>
        /// 参数值
        /// </summary>
        public string ParamValue { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Remark { get; set; }
    }
}
