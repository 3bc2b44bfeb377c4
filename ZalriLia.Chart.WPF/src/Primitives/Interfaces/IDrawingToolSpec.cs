using System;
using ZalriLia.Chart.WPF.Primitives;

namespace ZalriLia.Chart.WPF.Primitives.Interfaces
{
    /// <summary>
    /// Where a drawing tool is kept: the tool reports its changes and its removal to it.
    /// </summary>
    public interface IDrawingToolSpec
    {
        void DeleteTool();
        IDrawingTool GetTool();
        ScaleLayer ScaleLayer();
        void ToolChanged(IDrawingTool aTool);
        Guid DrawingGuid();
    }
}
