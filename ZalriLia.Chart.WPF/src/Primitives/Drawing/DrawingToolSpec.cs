/*
 * Stores one drawing as a serialized XML string, together with the symbol id it belongs to and a
 * flag for plotting on all symbols. GetTool rebuilds a live tool from that string on each call and
 * links it back through OwnerSpec. The tool calls ToolChanged after edits, which serializes it
 * again. ToXml writes the BID, Xml and ALLS attributes, which ReadXml reads back; FromXml does
 * nothing.
 */
namespace ZalriLia.Chart.WPF.Primitives.Drawing
    {
    using Data;
    using Helpers;
    using Interfaces;
	
    using System;
    using System.Collections.Generic;
	
    using System.Xml.Linq;

    public class DrawingToolSpec : IXmlSavable, IDrawingToolSpec
        {
        private string _drawingXElementString;
        private bool _plotOnAllSymbols;
        private string _uniqueId;
        //--CTOR--------------------------------------------------

        public DrawingToolSpec()
            {
            _uniqueId = string.Empty;
            _plotOnAllSymbols = false;
            }


        public DrawingToolSpec(String symbol, IDrawingTool drawingTool)
            {
            _plotOnAllSymbols = false;
            _uniqueId = symbol;
            // The drawing's XML is taken once, here. Later changes to that tool object are not
            // kept until ToolChanged is called.
            _drawingXElementString = drawingTool.ToXml(null).ToString();
            }
        //--PROPERTIES-------------------------------------------------

        public string RootName
            {
            get
                {
                return "DTSPEC";
                }
            }

        internal DrawingToolContainer DrawingToolContainer
            {
            get;
            set;
            }

        //--PUBLIC METHODS--------------------------------------------

        public bool AppliesToSymbol(string symbolUniqueId)
            {
            // The all-symbols flag matches even a blank symbol id.
            if (_plotOnAllSymbols)
                {
                return true;
                }
            if (string.IsNullOrWhiteSpace(_uniqueId) || string.IsNullOrWhiteSpace(symbolUniqueId))
                {
                return false;
                }
            // The comparison is ordinal and case-sensitive, so "abc" does not match "ABC".
            return string.CompareOrdinal(_uniqueId, symbolUniqueId) == 0;
            }


        public void DeleteTool()
            {
            if (this.DrawingToolContainer != null)
                {
                this.DrawingToolContainer.RemoveSpec(this);
                }
            }

        public void FromXml(XElement node)
            {
            }


        public IDrawingTool GetTool()
            {
            // Each call parses the string again, so tools from separate calls are independent
            // objects that share only this spec.
            XElement toolDesc = XElement.Parse(_drawingXElementString);
            IXmlSavable element = XmlTypeCreator.MakeElement(toolDesc);
            IDrawingTool tool = element as IDrawingTool;
            if (tool == null)
                {
                return null;
                }
            tool.OwnerSpec = this;
            return tool;
            }


        public ScaleLayer ScaleLayer()
            {
            // The spec must belong to a container; DrawingToolContainer is used without a null
            // check.
            return this.DrawingToolContainer.ScaleLayer();
            }


        public String SymbolUniqueId()
            {
            return _uniqueId;
            }


        /// <summary>
        /// A spec kept in the chart's own XML has no shared drawing record, so it has no GUID.
        /// </summary>
        public System.Guid DrawingGuid()
            {
            return System.Guid.Empty;
            }


        public void ToolChanged(IDrawingTool aTool)
            {
            _drawingXElementString = aTool.ToXml(null).ToString();
            // Both the XML and the all-symbols flag are taken from the edited tool.
            _plotOnAllSymbols = aTool.PlotOnAllSymbols;
            }


        public XElement ToXml(List<object> args)
            {
            XElement xElement = new XElement(RootName);
            xElement.Add(new XAttribute("BID", this._uniqueId));
            xElement.Add(new XAttribute("Xml", _drawingXElementString));
            xElement.Add(new XAttribute("ALLS", _plotOnAllSymbols.ToString()));
            return xElement;
            }


        //--INTERNAL METHODS--------------------------------------------

        internal void ReadXml(XElement el)
            {
            // BID is preferred. UID is used only when BID is absent and UID is not blank;
            // otherwise the id is left unchanged.
            if (el.Attribute("BID") != null)
                {
                _uniqueId = el.Attribute("BID").Value;
                }
            else
                {
                if ((el.Attribute("UID") != null) && !String.IsNullOrWhiteSpace(el.Attribute("UID").Value))
                    {
                    _uniqueId = el.Attribute("UID").Value;
                    }
                }
            if (el.Attribute("Xml") != null)
                {
                _drawingXElementString = el.Attribute("Xml").Value;
                }
            if (el.Attribute("ALLS") != null)
                {
                // Boolean.Parse accepts "True" or "False" in any case, as written by ToXml; any
                // other text throws a FormatException.
                _plotOnAllSymbols = Boolean.Parse(el.Attribute("ALLS").Value);
                }
            }
        }
    }
