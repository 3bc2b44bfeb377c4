/*
 * Plain holder for an old and a new date, both freely settable; it does not derive from
 * System.EventArgs.
 */
using System;

namespace ZalriLia.Chart.Infrastructure.EventArgs
{
    public class DataChangedArgs
    {
        private DateTime _oldDate;
        private DateTime _newDate;

        public DateTime OldDate
        {
            get { return _oldDate; }
            set { _oldDate = value; }
        
        }

        public DateTime NewDate
        {
            get { return _newDate; }
            set { _newDate = value; }

        }

    }
}
