/*
 * Mutable holder for one tooltip's provider, title, element, position, time and flag, visible only
 * inside its own assembly.
 */
using System;
using System.Windows;

using ZalriLia.Chart.Data.Interfaces;

namespace ZalriLia.Chart.Infrastructure.Helpers
{
    internal class ToolTipContent
    {
        private IToolTipControlProvider _controlProvider;
        private DateTime _date;
        private bool _flag;
        private Point _point;
        private string _title;
        private UIElement _uiElement;

        /// <summary>
        /// Date starts 0.6 seconds after the current local time and Flag starts false; the other
        /// properties stay null, or (0,0) for Point, until set.
        /// </summary>
        public ToolTipContent()
        {
            this.Date = DateTime.Now.AddSeconds(0.6);
            this.Flag = false;
        }

        public IToolTipControlProvider ControlProvider
        {
            get { return this._controlProvider; }
            set { this._controlProvider = value; }
        }

        public DateTime Date
        {
            get { return this._date; }
            set { this._date = value; }
        }

        public bool Flag
        {
            get { return this._flag; }
            set { this._flag = value; }
        }

        public Point Point
        {
            get { return this._point; }
            set
            {
                this._point = value;
            }
        }

        public string Title
        {
            get { return this._title; }
            set { this._title = value; }
        }

        public UIElement UIElement
        {
            get { return this._uiElement; }
            set { this._uiElement = value; }
        }
    }
}
