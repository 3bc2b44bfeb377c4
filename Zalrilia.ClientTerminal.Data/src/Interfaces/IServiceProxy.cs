/*
 * Contract for a WCF client proxy: endpoint, IP, ServiceModel state, online check and group name.
 * Dispose is declared here and not inherited from IDisposable.
 */
namespace Zalrilia.ClientTerminal.Data.Interfaces
{
    /// <summary>
    /// 定义了接口，WCF服务所继承的基类
    /// </summary>
    public interface IServiceProxy
    {
        string EndpointAddress { get;}
        /// <summary>
        /// 断开连接
        /// </summary>
        void Dispose();

        System.ServiceModel.CommunicationState ClientState { get;}
        string IPAddress { get;}

        bool IsOnline();

        string GroupName { get; set; }
    }
}
