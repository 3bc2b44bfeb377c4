/*
 * Code-behind that builds the header-editing view and binds it to a new view model made from the
 * given headers and header type.
 */
using System.Collections.Generic;
using System.Windows;
using Microsoft.Win32;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Quote.ViewModels;
using System.Windows.Controls;

namespace Zalrilia.ClientTerminal.Quote.Views
{
  /// <summary>
  ///   EditQuoteListHeaderView.xaml 的交互逻辑
  /// </summary>
  public partial class EditQuoteListHeaderView
  {
    /// <summary>
    ///     构造函数
    /// </summary>
    /// <param name="headers">编辑表头的数据列表</param>
    /// <param name="quoteListHeaderType">编辑的表头类型：行情表头或挂单表头</param>
    public EditQuoteListHeaderView(IEnumerable<QuoteListHeader> headers, QuoteListHeaderType quoteListHeaderType)
    {
      InitializeComponent();
      // The DataContext is set after InitializeComponent, so the bindings declared in XAML resolve
      // against this view model once it is assigned.
      DataContext = new EditQuoteListHeaderViewModel(headers, quoteListHeaderType);
    }    
  }
}
