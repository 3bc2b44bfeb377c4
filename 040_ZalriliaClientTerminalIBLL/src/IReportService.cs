namespace Zalrilia.ClientTerminal.IBLL
{
    /// <summary>
    /// 报表（调用方只经容器注册使用，不经接口调用成员）
    /// </summary>
    public interface IReportService
    {
    }
}
