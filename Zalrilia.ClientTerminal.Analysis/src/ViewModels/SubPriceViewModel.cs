/*
 * Builds the price table. A dictionary keyed by exact decimal price sums the quantity of every
 * tick at that price, and _totalVolumn sums across all prices. InitDataDataSourse clears both and
 * replays the history; its height argument is not used. Each AddSubPen adds one tick, writes the
 * current total onto every row and rebuilds DisplaySource sorted by descending price.
 */
using System.Collections.Generic;
using System.Linq;
using Zalrilia.ClientTerminal.Data.Model.Analysis;

namespace Zalrilia.ClientTerminal.Analysis.ViewModels
{
    /// <summary>
    /// 分价表：按成交价汇总成交量，价格从高到低
    /// </summary>
    public class SubPriceViewModel : SubViewModelBase
    {
        private readonly Dictionary<decimal, SubPriceData> _dicSubPrice = new Dictionary<decimal, SubPriceData>();
        /// <summary>
        /// This is the sum of all quantities added since the last InitDataDataSourse. Refresh
        /// copies it into each row's TotalQte.
        /// </summary>
        private long _totalVolumn;
        private List<SubPriceData> _displaySource;

        /// <summary>
        /// 当前显示的分价数据
        /// </summary>
        public List<SubPriceData> DisplaySource
        {
            get { return _displaySource; }
            set { Set(() => DisplaySource, ref _displaySource, value); }
        }

        public override void AddSubPen(SubPenData subPenData)
        {
            if (subPenData == null)
                return;
            Add(subPenData);
            Refresh();
        }

        public override void InitDataDataSourse(List<SubPenData> source, double height)
        {
            _dicSubPrice.Clear();
            _totalVolumn = 0;
            if (source != null)
            {
                foreach (var subPenData in source)
                {
                    Add(subPenData);
                }
            }
            Refresh();
        }

        private void Add(SubPenData subPenData)
        {
            // The total grows for every tick, whether its price is new or already present.
            _totalVolumn += subPenData.CompleteQte;
            SubPriceData item;
            if (_dicSubPrice.TryGetValue(subPenData.Price, out item))
            {
                item.CompleteQte += subPenData.CompleteQte;
            }
            else
            {
                // Ticks 10.5×3, 10.5×2 and 11×4 give the rows 11:4 and 10.5:5, and each row
                // carries a total of 9.
                _dicSubPrice[subPenData.Price] = new SubPriceData { Price = subPenData.Price, CompleteQte = subPenData.CompleteQte };
            }
        }

        private void Refresh()
        {
            foreach (var item in _dicSubPrice.Values)
            {
                item.TotalQte = _totalVolumn;
            }
            // A new list is built on each refresh, with the highest price first.
            DisplaySource = _dicSubPrice.Values.OrderByDescending(item => item.Price).ToList();
        }

        public override void Dispose()
        {
            base.Dispose();
            _dicSubPrice.Clear();
            DisplaySource = null;
        }
    }
}
