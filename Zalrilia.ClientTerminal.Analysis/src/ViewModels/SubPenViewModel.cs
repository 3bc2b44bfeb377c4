/*
 * Keeps every tick received and shows only the newest ones that fit the available height, at 20
 * units per row. InitDataDataSourse replaces the list with a copy of the history and records the
 * height. AddSubPen appends one tick and recomputes the display with the last height. Each update
 * assigns a new DisplaySource list, which raises a change notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zalrilia.ClientTerminal.Data.Model.Analysis;

namespace Zalrilia.ClientTerminal.Analysis.ViewModels
{
    /// <summary>
    /// 分笔明细：显示能放下的最新若干笔
    /// </summary>
    public class SubPenViewModel : SubViewModelBase
    {
        /// <summary>
        /// 每行高度
        /// </summary>
        private const double c_RowHeight = 20;
        private List<SubPenData> _allSource = new List<SubPenData>();
        private List<SubPenData> _displaySource;
        private double _height;

        /// <summary>
        /// 当前显示的明细
        /// </summary>
        public List<SubPenData> DisplaySource
        {
            get { return _displaySource; }
            set { Set(() => DisplaySource, ref _displaySource, value); }
        }

        public override void AddSubPen(SubPenData subPenData)
        {
            if (subPenData == null)
                return;
            _allSource.Add(subPenData);
            // This reuses the height recorded by the last InitDataDataSourse or
            // UpdateDisplaySource call.
            UpdateDisplaySource(_height);
        }

        public override void InitDataDataSourse(List<SubPenData> source, double height)
        {
            // The input is copied, so later changes to the caller's list do not affect this one.
            // Null becomes an empty list.
            _allSource = source == null ? new List<SubPenData>() : new List<SubPenData>(source);
            UpdateDisplaySource(height);
        }

        /// <summary>
        /// 按高度取最后几笔，至少一笔
        /// </summary>
        public void UpdateDisplaySource(double height)
        {
            _height = height;
            // For a height of 130, Floor(6.5) gives 6 rows, so with 10 ticks the last 6 are shown.
            // A height of 0 or less still gives one row. With fewer ticks than rows, Skip(0) keeps
            // all of them.
            int rows = Math.Max(1, (int)Math.Floor(height / c_RowHeight));
            DisplaySource = _allSource.Skip(Math.Max(0, _allSource.Count - rows)).ToList();
        }

        /// <summary>
        /// The base cleanup runs first, then the stored ticks and the displayed list are released.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            _allSource.Clear();
            DisplaySource = null;
        }
    }
}
