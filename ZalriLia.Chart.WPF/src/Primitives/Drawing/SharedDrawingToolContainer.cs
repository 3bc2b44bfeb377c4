/*
 * Links chart drawing tools on a scale layer to a shared per-symbol store kept by
 * SharedDrawingManager. A new drawing goes through AddNewDrawing into a SharedDrawingToolSpec,
 * which writes its DrawingToolInfo record to the store. Loading goes through DrawingForSymbol,
 * which reads the stored records for the symbol and for all symbols, filters each by scale, and
 * has a spec rebuild a tool object from it. Each spec keeps its container and its record, so edits
 * (ToolChanged) and deletion (DeleteTool) write that same record back to the store. Deletion also
 * asks the container's scale layer to refresh.
 */
using System;
using System.Collections.Generic;
using ZalriLia.Chart.Data;
using ZalriLia.Chart.Data.EnumTypes;
using ZalriLia.Chart.WPF.Helpers;
using ZalriLia.Chart.WPF.Primitives.Interfaces;

namespace ZalriLia.Chart.WPF.Primitives.Drawing
{
    #region "  SharedDrawingToolContainer  "

    /// <summary>
    /// Container for all the Sharing Drawing Tools.
    /// </summary>
    public class SharedDrawingToolContainer
    {
        /// <summary>
        /// Scale layer that owns this container; it may be null, in which case refresh requests are
        /// dropped.
        /// </summary>
        private ScaleLayer _scaleLayer;
        public event ReloadDrawingsEventHandler ReloadDrawings;
        public delegate void ReloadDrawingsEventHandler();

        protected virtual void OnReloadDrawings()
        {
            // Copying the delegate to a local before the null check means a handler removed on
            // another thread cannot leave a null to invoke.
            var _handler = this.ReloadDrawings;
            if (_handler != null)
            {
                _handler();
            }
        }

        /// <summary>
        /// Sharing Drawing Tool contsuuctor
        /// </summary>
        /// <param name="owner"></param>
        public SharedDrawingToolContainer(ScaleLayer owner)
        {
            _scaleLayer = owner;
        }

        /// <summary>
        /// Adds a new drawing tools to the database
        /// </summary>
        /// <param name="symbol"></param>
        /// <param name="aDrawing"></param>
        public SharedDrawingToolSpec AddNewDrawing(string symbol, IDrawingTool aDrawing, TimeSpan timeFrame, Guid scaleGUID, bool IsPriceScale)
        {
            // The spec constructor stores the drawing in the shared store and binds the tool to
            // the spec, so the returned spec is already persisted.
            return new SharedDrawingToolSpec(this, symbol, aDrawing, timeFrame, scaleGUID, IsPriceScale);
        }

        /// <summary>
        /// Capture and fire update request
        /// </summary>
        /// <param name="aSpec"></param>
        internal void RequestRefresh(SharedDrawingToolSpec aSpec)
        {
            if (_scaleLayer != null)
            {
                // Redraws the owning layer's chart with RefreshChart(true), so a deleted drawing
                // disappears from view.
                _scaleLayer.RefreshChart(true);
            }
        }

        /// <summary>
        /// Asks the drawing tool to create a drawing tool of the specific type from the info
        /// </summary>
        /// <param name="info"></param>
        /// <param name="scaleGuid"></param>
        /// <param name="isPriceScale"></param>
        private IDrawingTool GetDrawingTool(DrawingToolInfo info, System.Guid scaleGuid, bool isPriceScale)
        {
            // A null info yields no tool, and DrawingForSymbol then leaves it out.
            if (info == null) return null;

            // On a price scale a drawing is shown when it has no ScaleGUID or its ScaleGUID
            // matches this scale. Example: a drawing stored with ScaleGUID null passes for every
            // price scale of the symbol.
            if (isPriceScale)
            {
                //来自同 jiage 轴的图形
                if (info.ScaleGUID.HasValue && info.ScaleGUID.Value != scaleGuid)
                {
                    return null;
                }

                // Each call wraps the info in a fresh spec and builds a new tool object; nothing
                // is cached between loads.
                SharedDrawingToolSpec arg = new SharedDrawingToolSpec(this, info);
                return arg.GetTool();
            }
            else
            {
                //过滤出不支持的绘图工具
                System.Guid aDrawingOrgScaleGuid = info.OriginalScaleGUID();
                // On other scales the GUID from OriginalScaleGUID must equal this scale's GUID
                // exactly, so such drawings reappear only on that one scale.
                if (aDrawingOrgScaleGuid != scaleGuid)
                {
                    return null;
                }

                SharedDrawingToolSpec arg = new SharedDrawingToolSpec(this, info);
                return arg.GetTool();
            }
        }

        /// <summary>
        /// Returns a list of drawings for the specific symbol
        /// </summary>
        /// <param name="symbol"></param>
        /// <param name="scaleGuid"></param>
        /// <param name="isPriceScale"></param>
        public System.Collections.Generic.List<IDrawingTool> DrawingForSymbol(string symbol, System.Guid scaleGuid, bool isPriceScale, Chart chart)
        {
            System.Collections.Generic.List<IDrawingTool> _returnVal = new System.Collections.Generic.List<IDrawingTool>();


            // A blank or whitespace symbol returns the empty list before the store is read, so
            // even drawings kept for all symbols are not returned.
            if (string.IsNullOrWhiteSpace(symbol)) return _returnVal;

            //通过symbol, 找到此股票的库内画线 (注意没有指定该周期, 不光是当前周期的画线)
            System.Collections.Generic.List<DrawingToolInfo> info = SharedDrawingManager.GetDrawingsForSymbol(symbol);
            // A null list from the store is treated as no drawings.
            if (info != null)
            {
                foreach (DrawingToolInfo aInfo in info)
                {
                    // Records that fail the scale filter or match no tool type come back null and
                    // are skipped.
                    IDrawingTool _drawingTool = GetDrawingTool(aInfo, scaleGuid, isPriceScale);
                    if (_drawingTool != null) _returnVal.Add(_drawingTool);
                }
            }

            //add drawings that don't have a symbol
            //ex. horizontal line is on all securities
            System.Collections.Generic.List<DrawingToolInfo> noSymInfo = SharedDrawingManager.GetDrawingsOnAllSymbols();
            // All-symbol drawings pass through the same scale filter and are appended after the
            // symbol's own drawings, so the symbol's drawings come first in the list.
            if (noSymInfo != null)
            {
                foreach (DrawingToolInfo aInfo in noSymInfo)
                {
                    IDrawingTool _drawingTool = GetDrawingTool(aInfo, scaleGuid, isPriceScale);
                    if (_drawingTool != null) _returnVal.Add(_drawingTool);
                }
            }

            return _returnVal;
        }

        /// <summary>
        /// Returns the parent scalelayer
        /// </summary>
        public ScaleLayer ScaleLayer()
        {
            return _scaleLayer;
        }
    }

    /// <summary>
    /// A custom drawing tool. It control the persistence of the drawing the drawingTool
    /// </summary>
    public class SharedDrawingToolSpec : IDrawingToolSpec
    {
        private SharedDrawingToolContainer _sharedDrawingToolContainer;
        /// <summary>
        /// The record this spec persists; the tool's edits are written into this same object before
        /// each store update.
        /// </summary>
        private DrawingToolInfo _drawingToolInfo;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="aOwner"></param>
        /// <param name="info"></param>
        public SharedDrawingToolSpec(SharedDrawingToolContainer aOwner, DrawingToolInfo info)
        {
            _sharedDrawingToolContainer = aOwner;
            _drawingToolInfo = info;
        }

        /// <summary>
        /// Stores a newly drawn tool as a shared drawing of the symbol. A drawing on a price scale
        /// keeps no scale GUID, so every price scale of the symbol shows it; any other drawing
        /// remembers its scale in ChartID.
        /// </summary>
        public SharedDrawingToolSpec(SharedDrawingToolContainer aOwner, string symbol, IDrawingTool aDrawing, TimeSpan timeFrame, System.Guid scaleGUID, bool isPriceScale)
        {
            _sharedDrawingToolContainer = aOwner;
            // TimeFrame is stored as ticks, so a 5-minute timeframe becomes 3,000,000,000.
            // DrawType is the tool's type as a short, which CreateToolFromInfo reads back. A
            // non-price scale gets a ChartID of 'ORIGSCALEGUID|' followed by the scale GUID in its
            // default text form.
            _drawingToolInfo = new DrawingToolInfo
            {
                DrawingGUID = System.Guid.NewGuid(),
                Symbol = symbol,
                TimeFrame = timeFrame.Ticks,
                DrawType = (short)aDrawing.ToolType(),
                ChartID = isPriceScale ? null : "ORIGSCALEGUID|" + scaleGUID
            };
            // The tool then fills the record with its own data, on top of the values set above,
            // before the record is stored.
            aDrawing.GetDrawingInfo(_drawingToolInfo);
            // Binding the tool to this spec lets the tool reach it later, for example for
            // ToolChanged or DeleteTool.
            aDrawing.OwnerSpec = this;
            // The record is added to the shared store during construction, so creating the spec is
            // enough to persist the drawing.
            SharedDrawingManager.AddDrawing(_drawingToolInfo);
        }

        /// <summary>
        /// Creates the drawing to tools
        /// </summary>
        /// <param name="aInfo"></param>
        /// <param name="aOwner"></param>
        public static IDrawingTool CreateToolFromInfo(DrawingToolInfo aInfo, SharedDrawingToolSpec aOwner)
        {
            try
            {
                // DrawType is nullable, and a missing value makes .Value throw; the catch below
                // passes that exception on to the caller. A number with no matching case leaves
                // aToolTmp null.
                DrawingToolType thetype = (DrawingToolType)aInfo.DrawType.Value;
                IDrawingTool aToolTmp = null;

                switch (thetype)
                {
                    case DrawingToolType.ErrorChannel:
                        aToolTmp = new DrawingErrorChannel();
                        break;
                    case DrawingToolType.FibFan:
                        aToolTmp = new DrawingFibFan();
                        break;
                    case DrawingToolType.FibRetr:
                        aToolTmp = new DrawingFibRetracement();
                        break;
                    case DrawingToolType.GannFann:
                        aToolTmp = new DrawingGannFann();
                        break;
                    case DrawingToolType.GannBox:
                        aToolTmp = new DrawingGannBox();
                        break;
                    case DrawingToolType.QuadLines:
                        aToolTmp = new DrawingQuadrantLines();
                        break;
                    case DrawingToolType.SpeedLines:
                        aToolTmp = new DrawingSpeedLines();
                        break;
                    case DrawingToolType.Tirone:
                        aToolTmp = new DrawingTironeLevels();
                        break;
                    case DrawingToolType.Ellipse:
                        aToolTmp = new DrawingEllipse();
                        break;
                    case DrawingToolType.Arc:
                        break;
                    case DrawingToolType.Plain:
                        break;
                    case DrawingToolType.Polygon:
                        break;
                    case DrawingToolType.Polyline:
                        break;
                    case DrawingToolType.TimeCycles:
                        break;
                    case DrawingToolType.TrendLine:
                        aToolTmp = new DrawingTrendLine();
                        break;
                    case DrawingToolType.Text:
                        aToolTmp = new DrawingText();
                        break;
                    case DrawingToolType.FibTime:
                        aToolTmp = new DrawingFibTimeZones();
                        break;
                    case DrawingToolType.HLine:
                        aToolTmp = new DrawingHorizontalLine();
                        break;
                    case DrawingToolType.VLine:
                        aToolTmp = new DrawingVerticalLine();
                        break;
                    case DrawingToolType.Rectangle:
                        aToolTmp = new DrawingRectangle();
                        break;
                    case DrawingToolType.Arrow:
                        aToolTmp = new DrawingArrow();
                        break;
                }

                if (aToolTmp != null)
                {
                    // FromInfo restores the tool's state from the record. OwnerSpec then ties the
                    // tool to the spec, so its later changes go back to the same record.
                    aToolTmp.FromInfo(aInfo);
                    aToolTmp.OwnerSpec = aOwner;
                    return aToolTmp;
                }
                else
                {
                    // Null here means no tool is built for this DrawType, and DrawingForSymbol
                    // drops such entries.
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deglete Drawing tool
        /// </summary>
        public void DeleteTool()
        {
            // The store entry is removed first, then the owning layer is refreshed so the drawing
            // vanishes. Without a container, only the store changes.
            SharedDrawingManager.DeleteDrawing(_drawingToolInfo);

            if (_sharedDrawingToolContainer != null)
            {
                _sharedDrawingToolContainer.RequestRefresh(this);
            }
        }

        /// <summary>
        /// Returns the drawing info
        /// </summary>
        public DrawingToolInfo GetDrawingInfo()
        {
            return _drawingToolInfo;
        }

        /// <summary>
        /// Returns the drawing tool
        /// </summary>
        public IDrawingTool GetTool()
        {
            // Builds a new tool on each call from the current record, bound to this spec.
            return CreateToolFromInfo(_drawingToolInfo, this);
        }

        /// <summary>
        /// Get the parent scale layer
        /// </summary>
        public ScaleLayer ScaleLayer()
        {
            return _sharedDrawingToolContainer.ScaleLayer();
        }

        /// <summary>
        /// Toolchanged
        /// </summary>
        /// <param name="aTool"></param>
        public void ToolChanged(IDrawingTool aTool)
        {
            // Copies the tool's current state into the shared record, then writes that record to
            // the store; the record is the same object the spec was created with.
            aTool.GetDrawingInfo(_drawingToolInfo);
            SharedDrawingManager.UpdateDrawing(_drawingToolInfo);
        }

        internal System.Guid DrawingGuid()
        {
            // Returns Guid.Empty, rather than throwing, when the spec has no record.
            System.Guid ret = System.Guid.Empty;
            if (_drawingToolInfo != null) ret = _drawingToolInfo.DrawingGUID;

            return ret;
        }

        /// <summary>
        /// Explicit interface member that forwards to the internal DrawingGuid, so callers through
        /// the interface get the same Empty fallback.
        /// </summary>
        System.Guid IDrawingToolSpec.DrawingGuid()
        {
            return DrawingGuid();
        }
    }
    #endregion
}
