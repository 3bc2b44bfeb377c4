using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.CompilerServices;
using ZalriLia.Chart.Data;
using ZalriLia.Chart.Infrastructure;

namespace ZalriLia.Chart.WPF.Helpers
{
	/// <summary>
	/// Handles shared drawing storage and synchronisation
	/// </summary>
	public class SharedDrawingManager
	{
		#region static variables
		//------------------------- static variables --------------------------
		//this is a collection of all the Shared DrawingManagers that have been instanced
		//note that we need this to track garbage collects et al...
		static private List<System.WeakReference> _drawingManagers = new List<System.WeakReference>();

		static private Dictionary<string, List<DrawingToolInfo>> _drawingInfo = new Dictionary<string, List<DrawingToolInfo>>();
		static private List<DrawingToolInfo> _drawingInfoAllSymbols = new List<DrawingToolInfo>();
		static private Dictionary<Guid, DrawingToolInfo> _drawingGuids = new Dictionary<Guid, DrawingToolInfo>();
		static private Dictionary<string, string> _symbolsWithDrawings = new Dictionary<string, string>();
		// notify clients of drawings changing for a given symbol
		public delegate void DrawingsChangedForSymEventHandler(string symbol);
		public static event DrawingsChangedForSymEventHandler DrawingsChangedForSym;
		// notify clients that a drawing on some symbol has changed
		public delegate void AnyDrawingChangedEventHandler();
		/// <summary>
		/// The Synchronized attribute on the event accessor serialises subscribe and unsubscribe.
		/// Raising the event still reads the field without that lock.
		/// </summary>
		[method: MethodImplAttribute(MethodImplOptions.Synchronized)]
		public static event AnyDrawingChangedEventHandler AnyDrawingChanged;

		// notify clients that a drawing has changed
		public delegate void DrawingChangedEventHandler(DrawingToolInfo info);
		[method: MethodImplAttribute(MethodImplOptions.Synchronized)]
		public static event DrawingChangedEventHandler DrawingChanged;
		
		// notify clients that all drawings have changed
		public delegate void AllDrawingsChangedEventHandler();
		[method: MethodImplAttribute(MethodImplOptions.Synchronized)]
		public static event AllDrawingsChangedEventHandler AllDrawingsChanged;

		// notify clients that a symbol drawing list has become empty or non-empty
		public delegate void SymbolsWithDrawingsChangedEventHandler();
		[method: MethodImplAttribute(MethodImplOptions.Synchronized)]
        public static event SymbolsWithDrawingsChangedEventHandler SymbolsWithDrawingsChanged;


        /// <summary>
        /// Initializes a new instance of the <see cref="SharedDrawingManager"/> class.
        /// </summary>
        public SharedDrawingManager()
        {
            // Each instance is tracked only through a weak reference, so this registry does not
            // keep managers alive.
            _drawingManagersAdd(this);
        }
		#endregion

		private static void _drawingManagersAdd(object value)
		{
			lock (_drawingManagers)
			{
				// when the list is full, drop any dead entries before adding (and resize)
				if (_drawingManagers.Count == _drawingManagers.Capacity)
				{ // remove any dead entries from the list (and resize)
					int j = 0;
					for (int i = 0; i < _drawingManagers.Count; ++i)
					{
						WeakReference item = _drawingManagers[i];
						if (item.IsAlive)
						{
							// Two-index compaction: j is the next slot to keep. Live entries slide
							// down in order, and the tail from j onwards is cut off afterwards.
							if (i != j)
								_drawingManagers[j] = _drawingManagers[i];
							++j;
						}
					}
					_drawingManagers.RemoveRange(j, _drawingManagers.Count - j);
					_drawingManagers.Capacity = _drawingManagers.Count;
				}
                //note that we need this to track garbage collects et al...
				_drawingManagers.Add(new WeakReference(value));
			}
		}

        #region logic for updaing the central repository.
        #region private fields
        static private object _updateLock = new object();
        static private List<DrawingUpdate> _updateData = new List<DrawingUpdate>();
        #endregion

        static private object _localData = new object();
		static private void _updateThreadJob()
		{
            // The empty lock waits until any thread that is queuing a record has finished before
            // the flush starts.
            lock (_updateLock)
            {
            }
			_flushAllDrawings();
        }


		static private void _flushAllDrawings()
		{
			// Clears every index under _localData. Listeners are then called while that lock is
			// still held.
			lock (_localData)
			{
				_drawingInfo.Clear();
				_drawingInfoAllSymbols.Clear();
				_drawingGuids.Clear();
				_symbolsWithDrawings.Clear();

                if (AllDrawingsChanged != null)
					AllDrawingsChanged();
                if (SymbolsWithDrawingsChanged != null)
                    SymbolsWithDrawingsChanged();
                if (AnyDrawingChanged != null)
					AnyDrawingChanged();
            }
		}
        #endregion

		#region public interface
		/// <summary>
		/// Gets the drawings list for the given symbol.
		/// </summary>
		/// <param name="symbolName">Name of the symbol.</param>
		/// <returns></returns>
		public static List<DrawingToolInfo> GetDrawingsForSymbol(string symbolName)
		{
			lock (_localData)
			{
				// Returns the stored list itself rather than a copy, so callers see later changes
				// to it. An unknown symbol gets a new empty list that is not stored.
				if (_drawingInfo.ContainsKey(symbolName))
					return _drawingInfo[symbolName];
				else if (_symbolsWithDrawings.ContainsKey(symbolName))
					return new List<DrawingToolInfo>();
				else
					return new List<DrawingToolInfo>();
			}
		}

		public static List<DrawingToolInfo> GetDrawingsOnAllSymbols()
		{
			// Returns the shared list itself and does not take _localData.
			return _drawingInfoAllSymbols;
		}

		/// <summary>
		/// Add a drawing to the drawing list
		/// </summary>
		/// <param name="info">The drawing list info to add.</param>
		public static void AddDrawing(DrawingToolInfo info)
		{
			_addDrawingToSharedList(info, true);

            if (DrawingsChangedForSym != null)
                DrawingsChangedForSym(info.Symbol);

	        if (AnyDrawingChanged != null)
				AnyDrawingChanged();

			if (AnyDrawingChanged != null)
				AnyDrawingChanged();
		}

		/// <summary>
		/// Update a drawing in the drawing list
		/// </summary>
		/// <param name="info">The drawing list info to update.</param>
		public static void UpdateDrawing(DrawingToolInfo info)
		{
			lock (_localData)
			{
				// Removing and then re-adding lets a change to Symbol or DrawOnAllSymbols move the
				// drawing to the right list. Passing false means no Added record is queued,
				// because a single Changed record is queued just below instead.
				_deleteFromSharedDrawingList(info);
				_addDrawingToSharedList(info, false);
				_addRecordToSharedDrawingList(new DrawingUpdate(DrawingUpdate.UpdateMode.Changed, info));
                // The timestamp is set after the record is queued, so the queued record sees it
                // only because it holds the same object.
                info.Updated = DateTime.Now;
			}

			if (DrawingChanged != null)
				DrawingChanged(info);
            if(AnyDrawingChanged != null)
				AnyDrawingChanged();
		}

		/// <summary>
		/// Delete a drawing from the drawing list
		/// </summary>
		/// <param name="info">The drawing list info to delete.</param>
		public static void DeleteDrawing(DrawingToolInfo info)
		{
			lock (_localData)
			{
				_deleteFromSharedDrawingList(info);
				_addRecordToSharedDrawingList(new DrawingUpdate(DrawingUpdate.UpdateMode.Deleted, info));
			}

			// The drawing's own symbol is notified even for all-symbols drawings. Those are then
			// also announced with a null symbol.
			if (DrawingsChangedForSym != null)
				DrawingsChangedForSym(info.Symbol);

            if (info.DrawOnAllSymbols)
            {
                if (DrawingsChangedForSym != null)
                    DrawingsChangedForSym(null);
            }

			if (AnyDrawingChanged != null)
				AnyDrawingChanged();
		}

		public static void ShutDown()
		{
            _updateAfterCheckIfUpdateIsNecessary();
		}

		/// <summary>
		/// Specialization that replaces all all drawings for a symbol with a given
		/// new list of drawings.  A batch version of AddDrawing().
		/// </summary>
		/// <param name="symbol">The symbol (or null for all symbols).</param>
		/// <param name="drawings">drawings</param>
		private static void _replaceAllDrawingsForSymbol(string symbol, List<DrawingToolInfo> drawings)
		{
			// The old entries are copied before the list is cleared, so their GUIDs can still be
			// removed from the GUID index afterwards. This method itself takes no lock.
			if (_drawingInfo.ContainsKey(symbol))
			{ // remove old drawings
				List<DrawingToolInfo> old = new List<DrawingToolInfo>();
				old.AddRange(_drawingInfo[symbol]);

				_drawingInfo[symbol].Clear();

				foreach (DrawingToolInfo info in old)
					_drawingGuids.Remove(info.DrawingGUID);
			}

			// No Added records are queued, because replaced drawings are re-added with AddToDB set
			// to false.
			foreach (DrawingToolInfo info in drawings)
				_addDrawingToSharedList(info, false);

			// notifications
			if (DrawingsChangedForSym != null)
				DrawingsChangedForSym(symbol);
			if (AnyDrawingChanged != null)
				AnyDrawingChanged();
		}

		static private void _addDrawingToSharedList(DrawingToolInfo info, bool AddToDB)
		{
			lock (_localData)
			{
                // Drawings with no symbol are ignored, even when DrawOnAllSymbols is set. Such a
                // drawing is not indexed by GUID and no record is queued for it.
                if ((info == null) ||
                        (string.IsNullOrWhiteSpace(info.Symbol))) 
                    //ie: if it is null - we don't want to continue.
                    return;
                                   

				// Drawings shown on all symbols go only into the all-symbols list and do not mark
				// their symbol as having drawings.
				if (!info.DrawOnAllSymbols)
				{
					if (!_symbolsWithDrawings.ContainsKey(info.Symbol))
						_symbolsWithDrawings[info.Symbol] = info.Symbol;
					if (!_drawingInfo.ContainsKey(info.Symbol))
						_drawingInfo.Add(info.Symbol, new List<DrawingToolInfo>());

					_drawingInfo[info.Symbol].Add(info);
				}
				else
					_drawingInfoAllSymbols.Add(info);
				
				// Indexing by GUID overwrites any previous entry with the same GUID. The symbol
				// lists themselves are not checked for duplicates.
				_drawingGuids[info.DrawingGUID] = info;

                if (AddToDB)
                {
                    _addRecordToSharedDrawingList(new DrawingUpdate(
                        DrawingUpdate.UpdateMode.Added, info));
                }

                if(SymbolsWithDrawingsChanged != null)
                    SymbolsWithDrawingsChanged();
			}
		}

		static private void _deleteFromSharedDrawingList(DrawingToolInfo Info)
		{
			// Removal matches by GUID in every symbol's list, so a drawing that was stored under
			// another symbol is removed from that symbol's list too.
			bool anEmptied = false;
			foreach (var aPair in _drawingInfo)
			{
				if (aPair.Key != Info.Symbol && aPair.Value.RemoveAll(d => d.DrawingGUID == Info.DrawingGUID) > 0 && aPair.Value.Count == 0)
				{
					_symbolsWithDrawings.Remove(aPair.Key);
					anEmptied = true;
				}
			}
			if (anEmptied && SymbolsWithDrawingsChanged != null)
				SymbolsWithDrawingsChanged();

			if (_drawingGuids.ContainsKey(Info.DrawingGUID))
			{
				 try
				{
					_drawingGuids.Remove(Info.DrawingGUID);
				}
				catch (Exception ex)
				{
					throw ex;
				} 
			}

			if (_drawingInfo.ContainsKey(Info.Symbol))
			{
				try
			{
                    {
                        List<DrawingToolInfo> v = new List<DrawingToolInfo>();
                        // Matches are gathered first and removed afterwards, because removing from
                        // a List<T> while enumerating it throws.
                        foreach (DrawingToolInfo info in _drawingInfo[Info.Symbol])
                        {
                            if (info.DrawingGUID == Info.DrawingGUID)
                                v.Add(info);
                        }
                        foreach (DrawingToolInfo info in v)
                            _drawingInfo[Info.Symbol].Remove(info);

                        // When a symbol's list becomes empty, the symbol is dropped from
                        // _symbolsWithDrawings, but its empty list is kept in _drawingInfo.
                        if (_drawingInfo[Info.Symbol].Count == 0)
                        {
                            _symbolsWithDrawings.Remove(Info.Symbol);

                            try
                            {
                                if (SymbolsWithDrawingsChanged != null)
                                    SymbolsWithDrawingsChanged();
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                        }
                    }
				}
				catch (Exception ex)
				{
					throw ex;
				} 
			}
			
			try
			{
                {
                    List<DrawingToolInfo> v = new List<DrawingToolInfo>();
                    foreach (DrawingToolInfo info in _drawingInfoAllSymbols)
                    {
                        if (info.DrawingGUID == Info.DrawingGUID)
                            v.Add(info);
                    }
                    foreach (DrawingToolInfo info in v)
                        _drawingInfoAllSymbols.Remove(info);
                }
			}
			catch (Exception ex)
			{
				throw ex;
			} 
		}

        /// <summary>
        /// Before queuing, drops any earlier Changed records for the same drawing, so only the
        /// latest change per drawing stays queued. Added and Deleted records are never dropped
        /// here, so an add followed by a delete leaves both in the queue.
        /// </summary>
        private static void _addRecordToSharedDrawingList(DrawingUpdate aUpdate)
        {
			lock (_updateLock)
			{
                    List<DrawingUpdate> l = new List<DrawingUpdate>();

                    foreach (var i in _updateData)
                    {
						if ((i.Mode == DrawingUpdate.UpdateMode.Changed)
							&& (i.Item.DrawingGUID == aUpdate.Item.DrawingGUID))
                        {
                            l.Add(i);
                        }
                    }

                    foreach (var i in l)
                        _updateData.Remove(i);

				_updateData.Add(aUpdate);
			}
		}

        #region disk IO

        /// <summary>
        /// Serializes the pending drawing updates, skipping drawings that were both added and deleted.
        /// </summary>
		private static void _updateAfterCheckIfUpdateIsNecessary()
		{
            // Works on a copy of the queue taken without holding _updateLock, so records queued
            // while this runs are not included, and _updateData is not cleared afterwards.
            List<DrawingUpdate> aListOfUpdates = new List<DrawingUpdate>();
            aListOfUpdates.AddRange(_updateData);
            if (aListOfUpdates.Count != 0)
            {
				try
				{
                    {
                        // Collects, per drawing GUID, whether the queue holds an Added record, a
                        // Deleted record or both. Changed records do not set any flag.
                        Dictionary<Guid, DrawingUpdateFlags> v = new Dictionary<Guid, DrawingUpdateFlags>();

                        foreach (var i in aListOfUpdates)
                        {
							if ((i.Mode == DrawingUpdate.UpdateMode.Added) || (i.Mode == DrawingUpdate.UpdateMode.Deleted))
                            {
                                if (!v.ContainsKey(i.Item.DrawingGUID))
								{
                                    v.Add(i.Item.DrawingGUID, 
										new DrawingUpdateFlags());
								}

								if (i.Mode == DrawingUpdate.UpdateMode.Added)
                                    v[i.Item.DrawingGUID].Added = true;

								if (i.Mode == DrawingUpdate.UpdateMode.Deleted)
                                    v[i.Item.DrawingGUID].Deleted = true;
                            }
                        }

                        using (var aStream = new MemoryStream())
                        {
                            using (BinaryWriter fixWriter = new BinaryWriter(aStream))
                            {
                                foreach (var i in aListOfUpdates)
                                {
                                        // Drawings that have both an Added and a Deleted record in
                                        // this batch are skipped entirely, since the pair cancels
                                        // out. Their Changed records are skipped too, because the
                                        // check is by GUID and not by mode.
                                        if (!(v.ContainsKey(i.Item.DrawingGUID) && v[i.Item.DrawingGUID].IsAddedAndDeleted()))
                                        {
											// Each record is written as the int value of its mode
											// (0, 1 or 2) followed by the drawing's own bytes, so
											// the enum values must not be renumbered.
											fixWriter.Write((int)i.Mode);
											i.Item.toBytes(fixWriter);
                                        }
                                }
                            }
                        }
                    }
				}
				catch (Exception ex)
				{
					throw ex;
				}
            }
		}
		#endregion
		#endregion

        public class DrawingUpdateFlags
        {
            public bool Added;
            public bool Deleted;

            public DrawingUpdateFlags()
            {
                Added = false;
                Deleted = false;
            }

            public bool IsAddedAndDeleted()
            {
                if (Added)
                    return Deleted;
                else
                    return false;
            }
        }

        public class DrawingUpdate
        {
            public enum UpdateMode
            {
                Added = 0,
                Changed = 1,
                Deleted = 2,
            }

            public UpdateMode Mode;
            public DrawingToolInfo Item;
            /// <summary>
            /// RetryCount and CreatedAt are set when the record is created. This class never
            /// changes them afterwards.
            /// </summary>
            public int RetryCount = 0;
            public DateTime CreatedAt = DateTime.Now;

            public DrawingUpdate(UpdateMode aMode, DrawingToolInfo aItem)
            {
                Mode = aMode;
                Item = aItem;              
            }
        }
	}
}
