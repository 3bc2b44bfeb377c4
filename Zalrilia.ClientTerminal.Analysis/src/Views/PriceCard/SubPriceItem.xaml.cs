/*
 * Renders one column of price rows for the detail window, which assigns each column's slice
 * through DisplaySource.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Collections.ObjectModel;
using Zalrilia.ClientTerminal.Data.Model.Analysis;

namespace Zalrilia.ClientTerminal.Analysis.Views.PriceCard
{
    /// <summary>
    /// SubPriceItem.xaml 的交互逻辑
    /// </summary>
    public partial class SubPriceItem : UserControl
    {
        /// <summary>
        /// Only stored and returned here.
        /// </summary>
        ObservableCollection<SubPenData> _allSource;

        public ObservableCollection<SubPenData> AllSource
        {
            get { return _allSource; }
            set { _allSource = value; }
        }
        List<SubPriceData> _displaySource = new List<SubPriceData>();

        public List<SubPriceData> DisplaySource
        {
            get { return _displaySource; }
            set
            {
                // Setting ItemsSource swaps the list box contents. Null empties the column, as the
                // detail window does for columns past the last chunk.
                lbx.ItemsSource = value;

                _displaySource = value;
            }
        }
        public SubPriceItem()
        {
            InitializeComponent();
        }

        private void lbx_SourceUpdated(object sender, DataTransferEventArgs e)
        {

        }
    }
}
