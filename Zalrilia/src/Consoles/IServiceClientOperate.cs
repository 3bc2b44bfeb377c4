using System;
namespace Zalrilia.Consoles
{
    /// <summary>
    /// 操作一个服务通道
    /// </summary>
    [CLSCompliant(false)]
    public interface IServiceClientOperate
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
        /// 配置信息
        /// </summary>
        EndpointConfigElement InUse { get; }
        /// <summary>
        /// 切换到下一个结点
        /// </summary>
        void UseNextConfig();
        /// <summary>
        /// 切换到指定的结点
        /// </summary>
        /// <param name="config">配置</param>
        void UseNextConfig(EndpointConfigElement config);
    }
}
