/*
 * Abstract base for the tick and price tabs. InitDataDataSourse loads the history with the
 * available height, then AddSubPen appends live ticks one by one. Dispose runs the MvvmLight
 * Cleanup. Subclass overrides call base.Dispose first and then release their own lists.
 */
using System;
using System.Collections.Generic;
using GalaSoft.MvvmLight;
using Zalrilia.ClientTerminal.Data.Model.Analysis;

namespace Zalrilia.ClientTerminal.Analysis.ViewModels
{
    /// <summary>
    /// 价格牌子页（分笔、分价）视图模型基类：先装入当日历史明细，再逐笔追加实时成交
    /// </summary>
    public abstract class SubViewModelBase : ViewModelBase, IDisposable
    {
        /// <summary>
        /// 追加一笔实时成交
        /// </summary>
        public abstract void AddSubPen(SubPenData subPenData);

        /// <summary>
        /// 装入历史明细，height 为子页可用高度
        /// </summary>
        public abstract void InitDataDataSourse(List<SubPenData> source, double height);

        public virtual void Dispose()
        {
            Cleanup();
        }
    }
}
