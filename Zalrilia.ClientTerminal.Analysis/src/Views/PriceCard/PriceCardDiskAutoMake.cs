/*
 * Builds a four-column disk at runtime, row by row. A row can be a title spanning all columns
 * bound to Name, a one-pixel separator, or two label/value pairs whose values bind to named
 * properties of the DataContext. Callers choose the row indexes, and AddCell creates rows on
 * demand.
 */
using System.Windows;
using System.Windows.Controls;
using Zalrilia.ClientTerminal.Analysis.Utilities;
using Zalrilia.ClientTerminal.Infrastructure.Windows;

namespace Zalrilia.ClientTerminal.Analysis.Views.PriceCard
{
    /// <summary>
    /// 按行拼装的盘口：四列（名称、值、名称、值），值绑定到 DataContext（商品）的属性
    /// </summary>
    public class PriceCardDiskAutoMake : UnloadCleanWindow
    {
        private readonly Grid _grid = new Grid();

        public PriceCardDiskAutoMake()
        {
            // ColumnDefinition defaults to a star width, so the four columns share the width
            // equally.
            for (int i = 0; i < 4; i++)
            {
                _grid.ColumnDefinitions.Add(new ColumnDefinition());
            }
            Content = _grid;
        }

        /// <summary>
        /// 标题行：商品名称
        /// </summary>
        public void AddTitleRow(int row)
        {
            var title = new TextBlock { Foreground = PriceCardHelper.GoodsContractBrush };
            title.SetBinding(TextBlock.TextProperty, "Name");
            // Spanning all four columns lets a long name use the full card width.
            AddCell(title, row, 0, 4);
        }

        /// <summary>
        /// 分隔线
        /// </summary>
        public void AddBorder(int row)
        {
            AddCell(new Border { Height = 1, Background = PriceCardHelper.BorderBrush }, row, 0, 4);
        }

        /// <summary>
        /// 一行两组：名称 + 绑定的值
        /// </summary>
        public void AddRow(string title1, string binding1, string title2, string binding2, int row)
        {
            AddCell(new TextBlock { Text = title1 }, row, 0, 1);
            AddCell(CreateValue(binding1), row, 1, 1);
            AddCell(new TextBlock { Text = title2 }, row, 2, 1);
            AddCell(CreateValue(binding2), row, 3, 1);
        }

        private static TextBlock CreateValue(string path)
        {
            var value = new TextBlock { HorizontalAlignment = HorizontalAlignment.Right };
            // The path is resolved against the inherited DataContext. Nothing shows until one is
            // set, and a path the source lacks just leaves the text empty.
            value.SetBinding(TextBlock.TextProperty, path);
            return value;
        }

        private void AddCell(UIElement element, int row, int column, int columnSpan)
        {
            // Adds auto-height rows until the index exists. For example, AddRow at row 6 on a grid
            // with 2 rows adds rows 2 through 6. A row that gets no cells has auto height with
            // nothing in it.
            while (_grid.RowDefinitions.Count <= row)
            {
                _grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }
            Grid.SetRow(element, row);
            Grid.SetColumn(element, column);
            Grid.SetColumnSpan(element, columnSpan);
            _grid.Children.Add(element);
        }
    }
}
