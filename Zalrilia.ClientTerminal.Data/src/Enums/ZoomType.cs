/*
 * Chart zoom direction: In is 0, and Out follows as 1.
 */
namespace Zalrilia.ClientTerminal.Data.Enums
{
    //表示图表上的缩放类型，目前是放大，缩小
    public enum ZoomType
    {
        In=0,Out
    }
}
