/*
 * Splits the control into side-by-side SubPenExtendItem columns, sized to the control. On each
 * size change it takes a 50-pixel band off the height. It sets ListboxCount from the width in
 * 300-pixel steps and ListboxItemCount from the height in 20-pixel rows. It rebuilds the grid only
 * when the column count differs, then calls UpDate. Every column's ListBox is wired so that
 * selecting an item clears the selection in all other columns, so at most one item stays selected
 * across the grid.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Zalrilia.ClientTerminal.Analysis.Views.PriceCard
{
    public partial class SubPenExtendDetail : UserControl
    {
        public SubPenExtendDetail()
        {
            InitializeComponent();          

        }

        /// <summary>
        /// 当前页下标，从0开始
        /// </summary>
        public int CurrentPage { get; set; }

        /// <summary>
        /// 一页中要有多少个列表
        /// </summary>
        public int ListboxCount { get; set; }

        /// <summary>
        /// 单个列表一次要显示多少项
        /// </summary>
        public int ListboxItemCount { get; set; }

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            /*会在UI line表中创建n个SubPenExtendItem
                比如说当前表有10行，则n为10
               每个SubPenExtendItem都有一个list，里面放着单个list列表，列表一次只能显示固定个数的项 
               像下图上下滚动就要换listbox显示其数据
               用SubPenExtendItem构建一个list是为了切换方便，只要为这个SubPenExtendItem加载数据，然后Visibility为Visible即可   
             　┌─────────────┬──────────────┬─────────────┬─────────┬────────┬──────────────┬──────────┐
               │ 100     [↑]│99        [↑] │ 98     [↑]│...      │1     [↑]│300           │150  [≥]  │
               ├─────┬──●───┼───┬──●───────┼─────┬──●────┼───┬─────┼─────┬────┼──────┬───────┼───────┬─┐
               │1234 │345   │567│333       │444  │23     │77 │57   │335  │134 │78    │69     │9      │ │
               │1234 │345   │567│333       │444  │23     │77 │57   │335  │134 │78    │69     │9      │ │
               │1234 │345   │567│333       │444  │23     │77 │57   │335  │134 │78    │69     │9      │ │
               │1234 │345   │567│333       │444  │23     │77 │57   │335  │134 │78    │69     │9      │ │
               │1234 │345   │567│333       │444  │23     │77 │57   │335  │134 │78    │69     │9      │ │
               │1234 │345   │567│333       │444  │23     │77 │57   │335  │134 │78    │69     │9      │ │
               │1234 │345   │567│333       │444  │23     │77 │57   │335  │134 │78    │69     │9      │ │
               │1234 │345   │567│333       │444  │23     │77 │57   │335  │134 │78    │69     │9      │ │
               │1234 │345   │567│333       │444  │23     │77 │57   │335  │134 │78    │69     │9      │ │
               │1234 │345   │567│333       │444  │23     │77 │57   │335  │134 │78    │69     │9      │ │
               │1234 │345   │567│333       │444  │23     │77 │57   │335  │134 │78    │69     │9      │ │
               │1234 │345   │567│333       │444  │23     │77 │57   │335  │134 │78    │69     │9      │ │
                  1     2      3   4          5     6       7   8     9     10   11     12      13      14
              └─────┴──────┴───┴──────────┴─────┴───────┴───┴─────┴─────┴────┴──────┴───────┴───────┴─┘
            */
            double h = this.ActualHeight-50;//从当前窗口高度(ActualHeight)中去除功能区
            double w = this.ActualWidth;
            // If the control is 50 pixels tall or less, or has no width, the method leaves the
            // current columns as they are and does not call UpDate.
            if (h <= 0 || w <= 0)
            {
                return;//高度或宽度小于0，直接返回，不往grid添加children
            }
            // Convert.ToInt16 rounds to the nearest whole number, with ties going to the even
            // number, instead of truncating: a width of 950 gives 3.17, so 3 columns; 800 gives
            // 2.67, so 3; and 750 gives 2.5, so 2.
            int col = Convert.ToInt16(w / 300);
            // The result is 0 only for widths up to 150 (for example 100 gives 0.33, which rounds
            // to 0), and it is raised to 1 so there is always at least one column.
            if (col < 1)
            {
                col++;
            }
            ListboxCount = col;
            // Unlike the width, this is floored: an h of 400 or 415 both give 20 items, and only 0
            // < h < 20 gives 0, which is then raised to 1.
            int row = (int)Math.Floor(h / 20);
            if (row < 1)
            {
                row++;//列表一次显示的项数
            }
            ListboxItemCount =row;
            //拖动改变大小，会在这进行判断，避免创建的ListBox数量不对
            if (grid.Children.Count != col)
            {//界面大小发生变化，根据界面改变，构建n个SubPenExtendItem 在设置数据源
                // A change of height alone keeps the existing columns and only updates
                // ListboxItemCount, so existing SubPenExtendItem instances and their handlers
                // survive such a resize.
                SubPenExtendItem sub = null;
                grid.Children.Clear();
                // Column definitions are cleared together with the children so that the column
                // count in the grid always matches col after the rebuild.
                grid.ColumnDefinitions.Clear();
                for (int i = 0; i < col; i++)
                {                   
                    grid.ColumnDefinitions.Add(new ColumnDefinition());
                    sub = new SubPenExtendItem();
                    //有几个SubPenExtendItem就会绑定几次SelectionChanged,所以可以做容错处理
                    //第n个SubPenExtendItem产生一个SelectionChanged,则其他的SubPenExtendItem的SelectionChanged被触发，其他的list就会SelectedIndex=-1
                    ListBox lb = sub.lbx;
                    // Setting the other lists to -1 raises their own SelectionChanged, but -1
                    // fails the > -1 test, so the clearing does not cascade back.
                    lb.SelectionChanged += new SelectionChangedEventHandler((object o, SelectionChangedEventArgs s) =>
                    {
                        ListBox lbox = o as ListBox;
                        if (lbox.SelectedIndex > -1)
                        {
                            for (int x = 0; x < grid.Children.Count; x++)
                            {
                                // Equals on a ListBox compares references, so only the list that
                                // raised the event keeps its selection.
                                if (!o.Equals((grid.Children[x] as SubPenExtendItem).lbx))
                                {//把与当前lbox不同的list就会SelectedIndex=-1，设置为-1意味着要取消list中，被选中单个项的选中状态，用户看到lbx不再有选中状态，达到预期的效果
                                    (grid.Children[x] as SubPenExtendItem).lbx.SelectedIndex = -1;
                                }
                            }
                        }
                    });

                    // Each item is placed in the column whose index matches its loop index, so
                    // column i holds the i-th SubPenExtendItem.
                    Grid.SetColumn(sub, i);
                    grid.Children.Add(sub);
                    if (col>1)
                    {
                        // Every column except the last gets a 1-pixel right border as a separator;
                        // with col = 3, columns 0 and 1 get one, and a single column gets none.
                        if (i>=0&&i<col-1&&i!=col-1)
                        {                         
                            sub.BorderThickness = new Thickness(0, 0, 1, 0);
                        }
                    }
                }
            }

            // This runs after every size change that passes the early return, even when no rebuild
            // happened, because ListboxItemCount may still have changed.
            UpDate();
        }

        /// <summary>
        /// 隐形容错处理，使用户可以能交互到的东西都是一样的
        /// 有几个SubPenExtendItem就会绑定几次SelectionChanged,所以可以做容错处理
        /// 第n个SubPenExtendItem产生一个SelectionChanged,则其他的SubPenExtendItem的SelectionChanged被触发，其他的list就会SelectedIndex=-1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbx_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBox lbox = sender as ListBox;
            // This uses the same rule as the per-item lambda: a real selection in one list resets
            // SelectedIndex to -1 in every other column's list.
            if (lbox.SelectedIndex > -1)
            {
                for (int x = 0; x < grid.Children.Count; x++)
                {
                    if (!sender.Equals((grid.Children[x] as SubPenExtendItem).lbx))
                    {//把与当前lbox不同的list就会SelectedIndex=-1，设置为-1意味着要取消list中，被选中单个项的选中状态，用户看到lbx不再有选中状态，达到预期的效果
                        (grid.Children[x] as SubPenExtendItem).lbx.SelectedIndex = -1;
                    }
                }
            }
        }

        private void UpDate()
        {
            DataBing();
        }

        private void DataBing()
        {
        }

        private void SetPage(int page)
        {
        }
    }
}
