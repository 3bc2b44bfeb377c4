/*
 * Wraps a swappable line data set behind a stable identity, so the inner data can be replaced
 * while callers keep their reference to the wrapper. The wrapper subscribes to the inner set's
 * DataChanged and re-raises it as its own with a null argument. ResetData swaps the set and raises
 * the event too, while NotifyAllOutputChange sends a PlotDeletingDataChange instead. Each wrapper
 * gets a new GUID at construction, and UID returns it as text.
 */
using System.Collections.Generic;
using System;
using System.Runtime.CompilerServices;
using ZalriLia.Chart.Data.Interfaces;

using ZalriLia.Chart.WPF.Helpers;
using ZalriLia.Chart.WPF.Primitives.Interfaces;
using ZalriLia.Chart.Data;
namespace ZalriLia.Chart.WPF.Primitives
{

	/// <summary>
	/// Wrapper used for Lines that will be shared across charts
	/// </summary>
	public class OutputDataWrapper : ILineDataSetWithUid, ILineDataSet, IDeletable
	{
		private ILineDataSet _data;
		public event LineDataSetDataChangedEventHandler DataChanged;

		/// <summary>
		/// GUID of this line
		/// </summary>
        internal Guid DataGUID { get; set; }

		/// <summary>
		/// Data property for line
		/// </summary>
		public virtual ILineDataSet mDat {
			get { return _data; }
		    [MethodImpl(MethodImplOptions.Synchronized)]
		    set {
				// Unsubscribing with a newly built delegate works because delegates to the same
				// method on the same instance compare equal. The Synchronized attribute locks the
				// setter, so two swaps cannot interleave their detach and attach steps.
				var _handler = new LineDataSetDataChangedEventHandler(this.DatDataChanged);
				if (_data != null) {
					_data.DataChanged -= _handler;
				}
				_data = value;
				if (_data != null) {
					_data.DataChanged += _handler;
				}
			}
		}
		/// <summary>
		/// Constructor, assigns a new GUID
		/// </summary>
		public OutputDataWrapper()
		{
            DataGUID = System.Guid.NewGuid();
		}

		internal void ResetData(ILineDataSet dat)
		{
			mDat = dat;
			var _handler = this.DataChanged;
			if (_handler != null) {
				_handler(null);
			}
		}

		internal ILineDataSet GiveData()
		{
			return mDat;
		}

		public List<ILineDataPoint> Data()
		{
			if (mDat != null) {
				return mDat.DataPoints;
			} else {
				return null;
			}
		}
		private void DatDataChanged(object Change)
		{
			var _handler = this.DataChanged;
			if (_handler != null) {
				_handler(null);
			}
		}

		/// <summary>
		/// A signal to redraw
		/// </summary>
		internal void NotifyAllOutputChange()
		{
			var _handler = this.DataChanged;
			if (_handler != null) {
				_handler(new PlotDeletingDataChange());
			}
		}

		#region ILineDataSet Members
        List<ILineDataPoint> ILineDataSet.DataPoints
        {
            get { return Data(); }
            set { mDat.DataPoints = value; }
        }
        #endregion

        #region ILineDataSetWithUid Members


        public string UID()
        {
            return DataGUID.ToString();
        }

        #endregion

        #region IDeletable Members

        /// <summary>
        /// Clearing mDat also detaches the wrapper from the old set's DataChanged.
        /// </summary>
        public void OnDelete()
        {
            mDat = null;
        }

        #endregion
    }
}
