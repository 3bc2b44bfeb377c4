/*
 * Both members are plain mutable strings with no checks, so a new instance has null Key and Value.
 */
namespace Zalrilia.ClientTerminal.IBLL
{
    /// <summary>
    /// 通用查询的一个参数（名称与取值）
    /// </summary>
    public class ParamInfo
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
