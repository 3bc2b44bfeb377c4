/*
 * Keeps a quote grid's goods list up to date and recolors the goods shown in it. Callers load the
 * list through UpdateQuoteListCommandType and report the visible row range through
 * UpdateDayQuotes. GetUpdatedGoods uses that range to pick goods, and the list it returns is
 * handed to a background worker that asks the goods service to update name colors. In the
 * constructor, three messenger registrations are made to react to favorite changes, pushed quotes
 * and color style changes. Cleanup detaches the worker and drops the list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Zalrilia.ClientTerminal.Data.Enums;
using Zalrilia.ClientTerminal.Data.Model;
using Zalrilia.ClientTerminal.IBLL;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System;

namespace Zalrilia.ClientTerminal.Quote.ViewModels
{
  /// <summary>
  ///   数据表格视图模型
  /// </summary>
  public class QuoteDataGridViewModel:ViewModelBase
  {
    #region 变量

    /// <summary>
    ///   商品服务API
    /// </summary>
    private IGoodsService _goodsService;

    /// <summary>
    ///   工作线程
    /// </summary>
    private BackgroundWorker _backgroundWorker;

    /// <summary>
    ///   当前菜单类型
    /// </summary>
    private MenuCommandType _currentCommandType;

    /// <summary>
    /// GetUpdatedGoods reads rows in display order from this grid's Items. Every messenger handler
    /// that checks it returns early when it is null.
    /// </summary>
    private DataGrid _dataGrid;

    /// <summary>
    ///   结束下标
    /// </summary>
    private int _endIndex;

    /// <summary>
    ///     行情列表
    /// </summary>
    private ObservableCollection<QuoteGoods> _itemsSource;

    /// <summary>
    ///   开始下标
    /// </summary>
    private int _startIndex;

    /// <summary>
    ///   窗口Key
    /// </summary>
    private string _windowKey;

    #endregion

    #region 构造函数

    /// <summary>
    ///   构造函数
    /// </summary>
    public QuoteDataGridViewModel(string key, MenuCommandType commandType, DataGrid dataGrid)
    {
      // The goods service is resolved once here. It is used both to load lists and, on the worker
      // thread, to update name colors.
      _goodsService = SimpleIoc.Default.GetInstance<IGoodsService>();
      _windowKey = key;
      _currentCommandType = commandType;
      _dataGrid = dataGrid;
      //订阅用户自选行情更新通知
      RegisterUpdateMySelected();

      //实时行情推送
      RegisterReceiveRealTimeQuote();

      //资源改变
      RegisterResourceChange();

      // Cancellation is enabled so SubscribeAndUpdate can call CancelAsync while a run is in
      // progress; without it, BackgroundWorker throws InvalidOperationException on that call.
      _backgroundWorker = new BackgroundWorker()
                            {
                              WorkerSupportsCancellation = true
                            };
      _backgroundWorker.DoWork += BackgroundWorker_DoWork;
    }

    #endregion

    #region 命令
    /// <summary>
    /// 双击命令
    /// </summary>
    public RelayCommand DoubleClickCommand
    {
      get
      {
        // Each read builds a new command. Executing it sends OrderType.Buy on the
        // ShowOpenOrderView token, whichever row was clicked.
        return new RelayCommand(
          () =>
            {
              Messenger.Default.Send(OrderType.Buy, MessengerTokens.ShowOpenOrderView);
            });
      }
    }

    #endregion

    #region 属性

    /// <summary>
    ///   行情列表
    /// </summary>
    public ObservableCollection<QuoteGoods> ItemsSource
    {
      get { return _itemsSource; }
      private set
      {
        _itemsSource = value;
        RaisePropertyChanged(() => ItemsSource);
      }
    }

    #endregion

    #region 方法

    /// <summary>
    ///   获取已更新的商品
    /// </summary>
    public IEnumerable<QuoteGoods> GetUpdatedGoods()
    {
      // Returns null rather than an empty list when there are no goods, so callers check for both.
      if (_itemsSource == null
          || !_itemsSource.Any())
        return null;
      var quoteList = new List<QuoteGoods>();
      var rowCount = _dataGrid.Items.Count;
      var updateGoodsList = _itemsSource == null
                              ? new List<QuoteGoods>()
                              : _itemsSource.ToList();
      //当DataGrid数据项没有加载完毕时，用DataGrid数据表里的项作为边界条件--解决行情项在加载过程中报错的问题
      var lastRowIndex = rowCount == 0
                           ? updateGoodsList.Count() - 1
                           : _dataGrid.Items.Count - 1;
      // The range is widened by one row on each side and clamped to valid rows. For example, start
      // 5 and end 20 with 30 rows gives rows 4 through 21, and end 40 stops at row 29.
      var start = Math.Max(0, _startIndex - 1);
      var end = Math.Min(_endIndex + 1, lastRowIndex);
      for (var i = start; i <= end; i++)
      {
        //当DataGrid数据项没有加载完毕时，从updateGoodsList获取数据
        var row = rowCount == 0
                    ? updateGoodsList[i]
                    : _dataGrid.Items[i] as QuoteGoods;
        if (row != null)
        {
          // Each row is mapped back by Id to the first matching instance held in _itemsSource, so
          // the result contains the list's own objects.
          var quoteGoods = _itemsSource.FirstOrDefault(z => z.Id == row.Id);
          if (quoteGoods != null)
            quoteList.Add(quoteGoods);
        }
      }
      return quoteList;
    }

    /// <summary>
    ///   更新行情
    /// </summary>
    public void UpdateDayQuotes(int startIndex, int endIndex)
    {
      // The range is stored so that later calls to GetUpdatedGoods, including those from the
      // real-time quote handler, use it.
      _startIndex = startIndex;
      _endIndex = endIndex;
      SubscribeAndUpdate();
    }

    /// <summary>
    ///   通过更改菜单类型更改行情列表
    /// </summary>
    public void UpdateQuoteListCommandType(MenuCommandType newType, string additionalInfo, int startIndex, int endIndex)
    {
      _currentCommandType = newType;
      // The whole list is replaced, raising ItemsSource change, before the range is applied to the
      // new list.
      ItemsSource = _goodsService.GetGoodsInfoList(newType, additionalInfo);
      UpdateDayQuotes(startIndex, endIndex);
    }

    /// <summary>
    ///   视图是否是可见状态
    /// </summary>
    public bool ViewIsVisible()
    {
      // Returns true, so every visibility check in this class passes.
      return true;
    }

    /// <summary>
    /// 更新需要变色的商品项
    /// </summary>
    private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
      // Runs on the worker thread; an argument that is null, empty or not a List<QuoteGoods> is
      // ignored.
      var goodsList = e.Argument as List<QuoteGoods>;
      if (goodsList == null
          || !goodsList.Any())
        return;
      _goodsService.UpdateNameColor(goodsList);
    }

    /// <summary>
    /// 资源改变
    /// </summary>
    private void RegisterResourceChange()
    {
      Messenger.Default.Register<string>(
        this,
        MessengerTokens.ColorStyleUpdate,
        e =>
          {
            if (_dataGrid == null)
              return;
            var visible = ViewIsVisible();
            if (!visible)
              return;
            if (_itemsSource == null
              || !_itemsSource.Any())
              return;
            foreach (var goods in _itemsSource)
            {
              if (goods == null)
                continue;
              // After a style change, each goods recomputes its name color from its own IsSelected
              // flag.
              goods.UpdateNameColor(goods.IsSelected);
            }
          });
    }

    /// <summary>
    /// 实时行情推送
    /// </summary>
    private void RegisterReceiveRealTimeQuote()
    {
      Messenger.Default.Register<List<QuoteGoods>>(
        this,
        MessengerTokens.ReceiveRealTimeQuote,
        quoteList =>
          {
            if (_dataGrid == null)
              return;
            var visible = ViewIsVisible();
            if (!visible)
              return;
            if (quoteList == null
                || !quoteList.Any())
              return;
            if (_itemsSource == null
                || !_itemsSource.Any())
              return;
            // Only goods in the current range, plus one row on each side, are matched by Id
            // against the pushed quotes.
            var updatedGoods = GetUpdatedGoods();
            var updateGoodsList = updatedGoods == null ? null : updatedGoods.ToList();
            if (updateGoodsList == null
                  || !updateGoodsList.Any())
              return;
            foreach (var item in quoteList)
            {
              if (item == null)
                continue;
              var goods = updateGoodsList.FirstOrDefault(z => z.Id == item.Id);
            }
          });
    }

    /// <summary>
    /// 订阅用户自选行情更新通知
    /// </summary>
    private void RegisterUpdateMySelected()
    {
      Messenger.Default.Register<QuoteGoods>(
        this,
        MessengerTokens.CommodityChanged,
        goods =>
          {
            if (goods == null
                || _itemsSource == null
                || !_itemsSource.Any())
              return;
            var item = _itemsSource.FirstOrDefault(z => z.Id == goods.Id);
            if (item == null)
              return;
            var favoriteService = SimpleIoc.Default.GetInstance<IFavoriteService>();
            var parentFavorites = favoriteService.GetParentFavorites(goods);
            // True only when at least one parent favorite exists and none of them is null. A null
            // or empty result passes false to UpdateNameColor.
            var isMyFavorite = parentFavorites != null && parentFavorites.Any()
                               && parentFavorites.All(z => z != null);
            item.UpdateNameColor(isMyFavorite);
            // After recoloring, an empty string is sent on SetQuoteListAllSelectedState.
            Messenger.Default.Send(string.Empty, MessengerTokens.SetQuoteListAllSelectedState);
          });
    }

    /// <summary>
    ///   订阅并更新
    /// </summary>
    private void SubscribeAndUpdate()
    {
      // The goods are picked on the calling thread, because the grid's Items are read there; the
      // worker receives only the resulting list.
      var updateList = GetUpdatedGoods();
      var updateGoodsList = updateList == null ? null : updateList.ToList();
      if (!ViewIsVisible())
        return;
      // While a run is in progress, this call only requests cancellation and starts no run with
      // the new list. Calling RunWorkerAsync on a busy worker would throw.
      if (_backgroundWorker.IsBusy)
        _backgroundWorker.CancelAsync();
      else
        _backgroundWorker.RunWorkerAsync(updateGoodsList);
    }
    #endregion

    public override void Cleanup()
    {
      // MVVM Light's base Cleanup unregisters this instance from the messenger. The worker's
      // handler is then detached and the worker disposed. Clearing _itemsSource makes
      // GetUpdatedGoods return null afterwards.
      base.Cleanup();
      _backgroundWorker.DoWork -= BackgroundWorker_DoWork;
      _backgroundWorker.Dispose();
      _itemsSource = null;
    }
  }
}
