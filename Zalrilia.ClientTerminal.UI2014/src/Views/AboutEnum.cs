namespace Zalrilia.ClientTerminal.UI2014.Views
{
    /// <summary>
    /// AboutView 的显示内容：关于（名称、公司、版本）或免责声明
    /// </summary>
    public enum AboutEnum
    {
        About = 0,
        Help = 1
    }
}
