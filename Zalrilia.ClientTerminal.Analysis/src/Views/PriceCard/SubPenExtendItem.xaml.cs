/*
 * Hosts one column of the detail view and exposes its ListBox as lbx; the static thread list is
 * shared by every instance.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Threading;
using System.Windows.Threading;

namespace Zalrilia.ClientTerminal.Analysis.Views.PriceCard
{
    public partial class SubPenExtendItem : UserControl
    {
        public SubPenExtendItem()
        {
            InitializeComponent();
        }
        public static List<Thread> list = new List<Thread>();//存放线程
    }
}
