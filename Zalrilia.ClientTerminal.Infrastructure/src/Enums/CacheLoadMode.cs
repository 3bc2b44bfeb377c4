namespace Zalrilia.ClientTerminal.Infrastructure.Enums
{
    /// <summary>
    /// 本地文件的加载模式
    /// </summary>
    [System.Flags]
    public enum CacheLoadMode
    {
        /// <summary>
        /// 加载本地
        /// </summary>
        LoadLocal = 1,

        /// <summary>
        /// 追加
        /// </summary>
        Supple = 2,

        // 加载本地且追加
        LoadLocalAndSupple = LoadLocal | Supple
    }
}
