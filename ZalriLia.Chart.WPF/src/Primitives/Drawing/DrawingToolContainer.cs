/*
 * Holds the drawing specs that belong to one ScaleLayer and hands out live tools for each symbol.
 * Both AddDrawing overloads set this container as the spec's back-reference.
 * DrawingToolSpec.DeleteTool uses that reference to call RemoveSpec, which then asks the layer to
 * refresh the chart.
 */
namespace ZalriLia.Chart.WPF.Primitives.Drawing
    {
    using Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Linq;


    public class DrawingToolContainer
        {
        //--FIELDS----------------------------------------------------------

        private List<DrawingToolSpec> _list;
        private ScaleLayer _scaleLayer;


        //--CTOR--------------------------------------------------

        public DrawingToolContainer(ScaleLayer owner)
            {
            _list = new List<DrawingToolSpec>();
            _scaleLayer = owner;
            }


        //--PUBLIC METHODS--------------------------------------------

        public DrawingToolSpec AddDrawing(string symbol, IDrawingTool aDrawing)
            {
            DrawingToolSpec newSpec = new DrawingToolSpec(symbol, aDrawing) { DrawingToolContainer = this };
            _list.Add(newSpec);
            return newSpec;
            }


        public void AddDrawing(DrawingToolSpec aSpec)
            {
            aSpec.DrawingToolContainer = this;
            _list.Add(aSpec);
            }


        public List<DrawingToolSpec> AllDrawings()
            {
            // The internal list itself is returned, so changes made by callers change the
            // container.
            return _list;
            }


        public void Clear()
            {
            _list.Clear();
            }


        public List<IDrawingTool> DrawingForSymbol(String symbol)
            {
            var drawingTools = new List<IDrawingTool>();
            // An empty or blank symbol yields an empty list, even for specs marked to plot on all
            // symbols.
            if (String.IsNullOrWhiteSpace(symbol) || (_list == null))
                {
                return drawingTools;
                }
            // Each spec that applies to the symbol builds a new tool from its stored XML. A spec
            // whose XML does not produce a drawing tool adds null.
            drawingTools.AddRange(from current in _list select new { current = current, flag = current.AppliesToSymbol(symbol) } into item where item.flag select item.current.GetTool());
            return drawingTools;
            }


        public ScaleLayer ScaleLayer()
            {
            return _scaleLayer;
            }


        //--INTERNAL METHODS--------------------------------------------

        internal void RemoveSpec(DrawingToolSpec aSpec)
            {
            _list.Remove(aSpec);
            if (_scaleLayer != null)
                {
                // The chart is refreshed only when the container has an owning layer.
                _scaleLayer.RefreshChart(true);
                }
            }


        public delegate void ReloadDrawingsEventHandler();
        }
    }
