/*
 * Edits the column layout of a quote list. The constructor clones every header except the code and
 * name columns and splits the copies into hidden and shown lists by Visible. In and Out move a
 * header between the two lists and flip Visible, Up and Down reorder the shown list, and Align
 * changes CurrentHeader's alignment. OK and Cancel only set the dialog result on the window passed
 * as the command parameter.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.Resources;

namespace Zalrilia.ClientTerminal.Quote.ViewModels
{
  /// <summary>
  ///   表头编辑：代码、名称两列固定不参与编辑；其余列分为隐藏列与显示列，显示列可调顺序、对齐与宽度。
  ///   编辑的是表头的副本，确定后由表格按显示列表更新各列。
  /// </summary>
  public class EditQuoteListHeaderViewModel : ViewModelBase
  {
    private QuoteListHeader _currentHeader;

    public EditQuoteListHeaderViewModel(IEnumerable<QuoteListHeader> headers, QuoteListHeaderType quoteListHeaderType)
    {
      // A null input gives two empty lists. Headers whose title equals the code or name resource
      // string are dropped entirely, so no command can hide or move them.
      var list = headers == null
                   ? new List<QuoteListHeader>()
                   : headers.Where(z => z.Title != Zalrilia_Resource.Quote_Code && z.Title != Zalrilia_Resource.Quote_Name)
                            .Select(z => (QuoteListHeader)z.Clone()).ToList();
      AllHeaders = new ObservableCollection<QuoteListHeader>(list.Where(z => !z.Visible));
      SelectedHeaders = new ObservableCollection<QuoteListHeader>(list.Where(z => z.Visible));
    }

    /// <summary>
    ///   隐藏的列
    /// </summary>
    public ObservableCollection<QuoteListHeader> AllHeaders { get; private set; }

    /// <summary>
    ///   显示的列，按显示顺序
    /// </summary>
    public ObservableCollection<QuoteListHeader> SelectedHeaders { get; private set; }

    /// <summary>
    ///   显示列中选中的列，对齐与宽度作用于它
    /// </summary>
    public QuoteListHeader CurrentHeader
    {
      get { return _currentHeader; }
      set { Set(() => CurrentHeader, ref _currentHeader, value); }
    }

    /// <summary>
    /// Each get builds a new command instance. The commands keep no state of their own, so nothing
    /// carries over between instances.
    /// </summary>
    public RelayCommand<QuoteListHeader> InCommand
    {
      get
      {
        return new RelayCommand<QuoteListHeader>(header =>
          {
            if (header == null)
              return;
            AllHeaders.Remove(header);
            header.Visible = true;
            SelectedHeaders.Add(header);
            // The newly shown header becomes CurrentHeader, so an alignment chosen next applies to
            // it straight away.
            CurrentHeader = header;
          });
      }
    }

    public RelayCommand<QuoteListHeader> OutCommand
    {
      get
      {
        return new RelayCommand<QuoteListHeader>(header =>
          {
            if (header == null)
              return;
            SelectedHeaders.Remove(header);
            header.Visible = false;
            AllHeaders.Add(header);
          });
      }
    }

    public RelayCommand<QuoteListHeader> UpCommand
    {
      get
      {
        return new RelayCommand<QuoteListHeader>(header =>
          {
            var index = SelectedHeaders.IndexOf(header);
            // The test index > 0 rejects both the first entry and -1, which IndexOf returns for
            // null or for a header not in the shown list.
            if (index > 0)
              SelectedHeaders.Move(index, index - 1);
          });
      }
    }

    public RelayCommand<QuoteListHeader> DownCommand
    {
      get
      {
        return new RelayCommand<QuoteListHeader>(header =>
          {
            var index = SelectedHeaders.IndexOf(header);
            // Example: with 3 shown columns, index 2 is the last one and fails 2 < 2, so nothing
            // moves; -1 is rejected by the first test.
            if (index >= 0 && index < SelectedHeaders.Count - 1)
              SelectedHeaders.Move(index, index + 1);
          });
      }
    }

    public RelayCommand<TextAlignment> AlignCommand
    {
      get
      {
        return new RelayCommand<TextAlignment>(alignment =>
          {
            if (CurrentHeader != null)
              CurrentHeader.TextAlignment = alignment;
          });
      }
    }

    public RelayCommand<Window> OKCommand
    {
      get { return new RelayCommand<Window>(view => view.DialogResult = true); }
    }

    public RelayCommand<Window> CancelCommand
    {
      get { return new RelayCommand<Window>(view => view.DialogResult = false); }
    }
  }
}
