/*
 * Serves as the shared base for Fibonacci-style two-point tools. It owns the list of levels, each
 * a percentage value with an on flag, and leaves drawing, coloring and cloning to subclasses. The
 * constructor fills the list with eight default levels, all off, and subclasses switch levels on
 * with the Turn helpers. The indexed get_ and set_ accessors let editors read or change one level
 * by its position, and each setter repositions the drawing and raises PropertyChanged. Levels are
 * saved either as Fibs child elements or as numbered IntValueN and ValueN attributes in
 * DrawingToolInfo.XML; loading replaces the whole list once at least one level is found.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using ZalriLia.Chart.Data;
using ZalriLia.Chart.Infrastructure.Controls;
using ZalriLia.Chart.Infrastructure.Utilities;
using ZalriLia.Chart.Infrastructure.Helpers;
using ZalriLia.Chart.WPF.Helpers;
using System.Xml.Linq;
using ZalriLia.Chart.WPF;
namespace ZalriLia.Chart.WPF.Primitives.Drawing
{
    public abstract class DrawingFibBase : Drawing2PointBase
    {
        /// <summary>
        /// Order matters, because the indexes used by the accessors, the editors and the Turn
        /// helpers all refer to positions in this list.
        /// </summary>
        protected List<FibLevel> FibLevels;

        public abstract override WPF.Primitives.Interfaces.IDrawingTool Clone();
        protected abstract override void ColorChanged();
        public abstract override string Description();
        protected abstract override System.Collections.Generic.List<System.Windows.FrameworkElement> GetDrawingPlots(Chart owner, ScaleLayer aScale, System.Windows.Rect aRect);
        public abstract override string MenuDescription();
        protected abstract override void MoveDrawingToNewLocations(System.Windows.Rect aRect);

        public float get_LevelValue(int aIndex) {
            float ret = 0;
            // An out-of-range index returns 0 rather than throwing; get_LevelOn returns false in
            // the same case.
            if (((aIndex >= 0) 
                        && (aIndex < FibLevels.Count))) {
                ret = FibLevels[aIndex].Value;
            }
            return ret;
        }

        public void set_LevelValue(int aIndex, float value) {
            // An out-of-range index is ignored without any message, with no redraw and no
            // notification; set_LevelOn works the same way.
            if (((aIndex >= 0) 
                        && (aIndex < FibLevels.Count))) {
                FibLevels[aIndex].Value = value;
                // mLastRect is the rectangle from the last layout, so the change shows without a
                // full replot.
                MoveDrawingToNewLocations(mLastRect);
                PropertyChanged();
            }
        }

        public bool get_LevelOn(int aIndex) {
            bool ret = false;
            if (((aIndex >= 0) 
                        && (aIndex < FibLevels.Count))) {
                ret = FibLevels[aIndex].IsOn;
            }
            return ret;
        }

        public void set_LevelOn(int aIndex, bool value) {
            if (((aIndex >= 0) 
                        && (aIndex < FibLevels.Count))) {
                FibLevels[aIndex].IsOn = value;
                MoveDrawingToNewLocations(mLastRect);
                PropertyChanged();
            }
        }

        public DrawingFibBase()
        {
            FibLevels = new System.Collections.Generic.List<FibLevel>();
            InitFibs();
        }

        /// <summary>
        /// InitFibs appends to the list, so calling it again without clearing first would add a
        /// second set of eight levels.
        /// </summary>
        protected void InitFibs() {
            FibLevels.Add(new FibLevel(23.6f, false));
            FibLevels.Add(new FibLevel(38.2f, false));
            FibLevels.Add(new FibLevel(50, false));
            FibLevels.Add(new FibLevel(61.8f, false));
            FibLevels.Add(new FibLevel(100, false));
            FibLevels.Add(new FibLevel(161.8f, false));
            FibLevels.Add(new FibLevel(261.8f, false));
            FibLevels.Add(new FibLevel(423.6f, false));
        }

        protected void TurnAllOn() {
            foreach (FibLevel level in FibLevels) {
                level.IsOn = true;
            }
        }

        protected void TurnOffOn() {
            foreach (FibLevel level in FibLevels) {
                level.IsOn = false;
            }
        }

        /// <summary>
        /// In the default list, indexes 1 to 3 are 38.2, 50 and 61.8; after a load they are
        /// whatever levels sit at those positions, and a list with fewer than four levels throws.
        /// </summary>
        protected void TurnOnForArc() {
            TurnOffOn();
            FibLevels[1].IsOn = true;
            FibLevels[2].IsOn = true;
            FibLevels[3].IsOn = true;
        }

        /// <summary>
        /// Turns on 38.2 and 50 in the default list and turns all others off; the list needs at
        /// least three levels.
        /// </summary>
        protected void TurnOnForArc2() {
            TurnOffOn();
            FibLevels[1].IsOn = true;
            FibLevels[2].IsOn = true;
        }

        public override List<ControlPair> AdditionalEditors()
        {
            List<ControlPair> ret = new List<ControlPair>();
            int intCount = 0;
            foreach (FibLevel fibLevel in FibLevels)
            {
                ControlPair pair = new ControlPair();
                
                // The level's position and the names LevelValue and LevelOn are passed, which
                // match the get_ and set_ accessor pairs above.
                pair.ControlRight = new ChartSingleUpDown(this, "LevelValue", intCount, "LevelOn", 0,1000, 1);
                ret.Add(pair);
                intCount++;
            }
            return ret;
        }
        #region Save/Load
        protected override void AddFromXml(XElement xml)
        {
            // The list is cleared only when the first Fibs element is found, so an element with no
            // Fibs children keeps the existing levels.
            bool cleared=false;
            foreach (XElement xmlLevel in xml.Elements()) {
                if(xmlLevel.Name=="Fibs"){
                    if(!cleared){
                        FibLevels.Clear();
                        cleared=true;
                    }
                    // A Fibs element that lacks an attribute falls back to these values: 23.6 for
                    // the value and on for the flag.
                    FibLevel level=new FibLevel(23.6f, true);
                    if(xmlLevel.Attribute("On")!=null){
                        level.IsOn=bool.Parse(xmlLevel.Attribute("On").Value);
                    }
                    if(xmlLevel.Attribute("Val")!=null){
                        level.Value=XMLHelp.ParseSingle(xmlLevel.Attribute("Val").Value);
                    }
                    FibLevels.Add(level);
                }
            }
        }
        protected override void AddToXml(XElement xml, List<object> args)
        {
            foreach (FibLevel level in FibLevels) {
                XElement fibLevelXML=new XElement("Fibs");
                fibLevelXML.Add(new XAttribute("On",level.IsOn.ToString()));
                fibLevelXML.Add(new XAttribute("Val",XMLHelp.NumToString(level.Value)));
                xml.Add(fibLevelXML);
            }
        }
        protected override void AddFromInfo(DrawingToolInfo info)
        {
            base.AddFromInfo(info);
            bool cleared=false;
            try{
                XElement xml=XElement.Parse(info.XML);
                if(xml.Name=="Root"){
                    // Reads IntValue1 and Value1, then IntValue2 and so on, stopping at the first
                    // missing IntValueN; at most 99 levels are read, and the numbering must start
                    // at 1 with no gaps, as AddToInfo writes it.
                    for (int intCount = 1; intCount<100; intCount++)
                    {
                        if(xml.Attribute("IntValue" + intCount.ToString())==null){
                            break;
                        }
                        if(!cleared){
                            FibLevels.Clear();
                            cleared=true;
                        }
                        FibLevel level=new FibLevel(23.6f,true);
                        // Any positive integer means on.
                        level.IsOn=int.Parse(xml.Attribute("IntValue" + intCount.ToString()).Value)>0;
                        // A missing ValueN throws here; the catch below keeps the levels already
                        // added, and because the list has already been cleared, the defaults do
                        // not come back.
                        level.Value=XMLHelp.ParseSingle(xml.Attribute("Value" + intCount.ToString()).Value);
                        bool bFound=false;
                        foreach(FibLevel oldlevel in FibLevels){
                            // A level whose value matches one already loaded is dropped, and the
                            // first one keeps its on flag; for example, Value1 38.2 on and Value2
                            // 38.2 off load as a single 38.2 level that is on.
                            if(oldlevel.Value==level.Value){
                                bFound=true;
                                break;
                            }
                        }
                        if(!bFound){
                            FibLevels.Add(level);
                        }
                    }
                }
            }catch(Exception ex){                
            }
        }

        
        
        protected override void AddToInfo(DrawingToolInfo info)
        {
            base.AddToInfo(info);
            XElement xml=new XElement("Root");
            // Numbering starts at 1 to match the loop in AddFromInfo.
            int intCount=1;
            foreach(FibLevel level in FibLevels){
                xml.Add(new XAttribute("IntValue" + intCount.ToString(), level.IsOn ? "1" : "0"));
                xml.Add(new XAttribute("Value" + intCount.ToString(), XMLHelp.NumToString(level.Value)));
                intCount++;
            }
            info.XML=xml.ToString();
        }
        #endregion
        /// <summary>
        /// A reference type, so the accessors and Turn helpers change a level in place inside the
        /// list.
        /// </summary>
        protected class FibLevel
        {
            public float Value;
            public bool IsOn;
            public FibLevel(float aVal, bool drawingOn) {
                Value = 0;
                IsOn = false;
                Value = aVal;
                IsOn = drawingOn;
            }
        }
    }
}
