/*
 * Keeps a full set of SubPenData items alongside the subset shown now, and pushes only that subset
 * into the lbx ListBox.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using Zalrilia.ClientTerminal.Data.Model.Analysis;
using Zalrilia.ClientTerminal.Data;

namespace Zalrilia.ClientTerminal.Analysis.Views.PriceCard
{
    public partial class SubPenItem : UserControl
    {
        public SubPenItem()
        {
            InitializeComponent();
        }

        private ObservableCollection<SubPenData> _allSource;

        /// <summary>
        /// 切块方案全集
        /// </summary>
        public ObservableCollection<SubPenData> AllSource
        {
            get { return _allSource; }
            // Setting AllSource only stores the collection and does not touch lbx, so
            // DisplaySource must be set separately to change what appears.
            set { _allSource = value; }
        }

        private List<SubPenData> _displaySource = new List<SubPenData>();

        /// <summary>
        /// 当前页面需要显示的切块方案集合
        /// </summary>
        public List<SubPenData> DisplaySource
        {
            get { return _displaySource; }
            set {
                // Assigning DisplaySource replaces lbx.ItemsSource directly. A List raises no
                // change notifications, so adding to the same list later won't refresh the view;
                // assign a new list instead.
                lbx.ItemsSource = value;
                _displaySource = value; 
            }
        }

        private void lbx_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            
        }
    }
}
