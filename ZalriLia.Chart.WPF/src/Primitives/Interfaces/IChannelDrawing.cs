namespace ZalriLia.Chart.WPF.Primitives.Interfaces
{
    /// <summary>
    /// A drawing with a channel whose width can be dragged (see DrawingErrorChannel).
    /// </summary>
    public interface IChannelDrawing : IDrawingTool
    {
        float BotY();
        float ChanX();
        void ChangeWidth(float newY);
        float TopY();
    }
}
