using System.Windows.Controls;
using Zalrilia.ClientTerminal.Data.Model;

namespace Zalrilia.ClientTerminal.Quote.Views
{
    /// <summary>
    /// 添加行情标题中的下拉列按钮
    /// </summary>
    public class QuoteDataGridTemplateColumn : DataGridTemplateColumn
    {
        /// <summary>
        /// 行情列头数据
        /// </summary>
        public QuoteListHeader QuoteListHeader { get; set; }
    }
}
