using System;
namespace Zalrilia.Consoles
{
    /// <summary>
    /// 操作WCF服务通道
    /// </summary>
    [CLSCompliant(false)]
    public interface IWcfClientOperate
    {
        /// <summary>
        /// 通道对应的契约类型
        /// </summary>
        string Contract { get; }
        /// <summary>
        /// 服务通道名称
        /// </summary>
        string Name { get; }
        /// <summary>
        /// 通道是否启用
        /// </summary>
        bool Enabled { get; }
        /// <summary>
        /// 当前所有可用的结点名称
        /// </summary>
        /// <returns>返回WCF服务结点名称列表</returns>
        string[] GetServiceEndpoint();
        /// <summary>
        /// 当前正在用的结点名称
        /// </summary>
        string InUse { get; }
        /// <summary>
        /// 切入下一个可用的结点
        /// </summary>
        void UseNextServiceEndpoint();
        /// <summary>
        /// 切入指定的结点
        /// </summary>
        /// <param name="endpointName">结点名称</param>
        void UseNextServiceEndpoint(string endpointName);
    }
}
