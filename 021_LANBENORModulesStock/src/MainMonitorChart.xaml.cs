/*
 * Draws a single-day intraday price chart for one security and keeps it current. SetData stores
 * the quote and obtains a chart data loader. The loaded items are copied into a private list,
 * wrapped in a symmetric collection that starts from the previous close, and set as the chart's
 * main collection. Live updates arrive through the loader's QuoteUpdated event and are moved to
 * the dispatcher; they either rebuild the chart or add or replace its latest point. Volume and
 * signal overlays read a MainMonitorViewModel shared by SingletonID and are redrawn on its
 * OnDataUpdate.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using LANBENOR.Utility;
using LANBENOR.Model;
using LANBENOR.DataCenter;
using LANBENOR.ChartControls;
using LANBENOR.ChartControls.Drawing;

namespace LANBENOR.Modules.Stock
{
	/// <summary>
	/// MainMonitorChart.xaml 的交互逻辑
	/// </summary>
    public partial class MainMonitorChart : UserControl, IDisposable, ISingleton, IChartMouseMove
    {
        public string SingletonID { get; set; }
        public void SetSingletonID(string singletonId)
        {
            if (singletonId == SingletonID)
            {
                return;
            }

            // After the first load only the manager's Replace is called; _viewModel and the
            // overlays keep the instance fetched at load.
            if (!_isFirstLoad)
            {
                SingletonManager<MainMonitorViewModel>.Replace(SingletonID, singletonId);
            }

            SingletonID = singletonId;
        }

        // 停牌状态
        private const int HaltSecStatus = 1;

        IChartDataLoader _mainLoader;
        SecQuote _quote;
        /// <summary>
        /// Private copy of the day's items, rebuilt on each full redraw and patched by live
        /// updates. While it is null, live updates are ignored.
        /// </summary>
        List<StockItem> _tempStockItems;
        /// <summary>
        /// Kept in a field so SetData can push a new FormatDigit to the volume overlay later.
        /// </summary>
        ExtraDataLargeVolumnDraw _extra;
        private MainMonitorViewModel _viewModel;
        
        private bool _isFirstLoad = true;

        public MainMonitorChart()
        {
            InitializeComponent();

            this.PART_MainChart.IsScalesOptimized = true;
            this.PART_MainChart.YScaleFormat = "F2";
            this.PART_MainChart.YCursorFormat = "F2";
            this.PART_MainChart.XScaleFormat = "HH:mm";
            this.PART_MainChart.YColumnCount = 2;
            this.PART_MainChart.XColumnCount = 4; 
            this.PART_MainChart.XScaleDock = XScaleDock.Bottom;
            this.PART_MainChart.XScaleLineThickness = 1.0;
            this.PART_MainChart.YScaleLineThickness = 1.0;
            this.PART_MainChart.LineType = E_K_LINE_TYPE.TREND;
            this.PART_MainChart.IsMainChart = true;

            this.PreviewMouseMove += MainMonitorChart_PreviewMouseMove;
            this.MouseLeave += MainMonitorChart_MouseLeave;
            this.Loaded -= MainMonitorChart_Loaded;	//确保后续操作不会被重复加载
            this.Loaded += MainMonitorChart_Loaded;
        }

        private void MainMonitorChart_Loaded(object sender, RoutedEventArgs e)
        {
            if (_isFirstLoad)
            {
                _viewModel = SingletonManager<MainMonitorViewModel>.Instance(SingletonID);

                _extra = new ExtraDataLargeVolumnDraw();
                // The overlays hold the view model's data sources, so each OnDataUpdate redraw
                // shows whatever those sources hold at that moment.
                _extra.ExtraData = _viewModel.VolumnChartDataSource;
                _extra.FormatDigit = _viewModel.FormatDigit;
                this.PART_MainChart.AddExtraDataGraphic(_extra);
                
                var signaldraw = new ExtraDataMainMonitorSignalDraw();
                signaldraw.ExtraData = _viewModel.SignalDataSource;
                this.PART_MainChart.AddExtraDataGraphic(signaldraw);

                _viewModel.OnDataUpdate += RefreshChart;

                _isFirstLoad = false;
            }
        }

        // 绘制分时图
        public void SetData( SecQuote quote)
        {
            // _quote is stored first because the redraw triggered below reads it for the code,
            // halt status and previous close.
            _quote = quote;

            InitializeMainChartLoader(quote.sDtSecCode);
            
            //  更新买卖气势对象的小数点
            if (_extra != null && _viewModel != null)
            {
                // If SetData runs before Loaded, _extra is still null, and the digit is applied at
                // Loaded from the same view model property.
                _extra.FormatDigit = _viewModel.FormatDigit;
            }
        }

        public void RefreshChart()
        {
            if(PART_MainChart.Disposed)
            {
                return;
            }
            this.PART_MainChart?.ForceDraw(isRecalculate: false);
        }

        public void Dispose()
        {
            if (_mainLoader != null)
            {
                _mainLoader.QuoteUpdated -= OnQuoteUpdated;
            }

            this.PART_MainChart.Dispose();

            // _viewModel is only set in the Loaded handler, so it is null if the control never
            // loaded.
            if (_viewModel != null)
            {
                _viewModel.OnDataUpdate -= RefreshChart;
            }
        }

        #region Private Method

        /// <summary>
        /// 初始化主图表的数据对象
        /// </summary>
        /// <param name="stockCode"></param>
        private void InitializeMainChartLoader(string stockCode)
        {
            // An empty code leaves the current loader and its subscription in place.
            if (string.IsNullOrEmpty(stockCode))
            {
                return;
            }

            if (_mainLoader != null)
            {
                // The old loader is unhooked first; otherwise the previous security's updates
                // would keep reaching OnQuoteUpdated.
                _mainLoader.QuoteUpdated -= OnQuoteUpdated;
            }

            _mainLoader = ChartDataHandler.GetDataLoader(stockCode, E_K_LINE_TYPE.TREND, E_RESTORATION_TYPE.UNRESTORED, null);
            // Data that is already loaded, or a status of None, is drawn at once; any other status
            // loads asynchronously.
            if (_mainLoader.LoadStatus == LoadStatusEnum.Complete || _mainLoader.LoadStatus == LoadStatusEnum.None)
            {
                RefreshChart(_mainLoader.Data);
            }
            else
            {
                _mainLoader.LoadDataAsync(resultStockItems =>
                {
                    // If SetData switched security before this load finished, _mainLoader now has
                    // another code and the stale result is dropped.
                    if (_mainLoader.StockCode == stockCode)
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            RefreshChart(resultStockItems);
                        }));
                    }

                }, null);
            }

            _mainLoader.QuoteUpdated += OnQuoteUpdated;
        }

        private void RefreshChart(List<StockItem> data)
        {
            if (this.PART_MainChart.Disposed)
            {
                return;
            }

            // The argument is only tested for null here; the items actually drawn are fetched
            // again from _mainLoader below.
            if (data.IsNull())
            {
                this.PART_MainChart.DrawEmptyChart(true);
                return;
            }

            //  分时图只有一天的数据
            data = _mainLoader.GetTrendAllData(false, E_MULTI_DAY_TIME.SingleDayData, _quote.eSecStatus == HaltSecStatus);
            // The copy lets live updates remove and add items without changing the list returned
            // by the loader.
            _tempStockItems = new List<StockItem>(data);

            var col = new CollectionId(_quote.sDtSecCode, (int)E_K_LINE_TYPE.TREND, "主力监控", null, null, _quote.sDtSecCode);

            IPen pen = DrawingObjectFactory.CreatePen(BaseIndexWrapper.TrendPriceBrush);
            // A halted security is drawn with the equal-price brush instead of the trend brush.
            if (_quote != null && _quote.eSecStatus == HaltSecStatus)
            {
                pen = DrawingObjectFactory.CreatePen(BaseIndexWrapper.TrendEqualBrush);
            }

            // 设置对称
            var st = SymmetricFactory.GetSymmetricSetting(_quote.sDtSecCode, true, false, false);
            // StartValue is set from the quote's previous close; HandleQuoteForTrend overwrites it
            // with quotes stamped before 09:30.
            var symCol = new SymmetricChartItemCollection(col, _tempStockItems, pen, BaseIndexWrapper.FillBrush, st, E_MULTI_DAY_TIME.SingleDayData, _quote)
            {
                StartDate = Singleton<QuoteTimeManager>.Instance.ServerTime,
                StartValue = (double)_quote.fClose
            };
            symCol.NeedDrawCallAuctionLine = true;
            symCol.IsMainChartCol = true;
            
            this.PART_MainChart.SetMainCollection(symCol, false, false);

            this.PART_MainChart.ForceDraw(isRecalculate: true);
        }

        private void OnQuoteUpdated(object sender, ChartDataLoadEventArgs e)
        {
            if (e != null && e.Quote != null)
            {
                // A history replacement rebuilds the whole chart from the loader's data instead of
                // patching one point.
                if (e.UpdateType == KlineUpdataType.RepalceHistory)
                {
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        RefreshChart(_mainLoader.Data);
                    }));
                    return;
                }

                if (e.StockItem == null)
                {
                    return;
                }

                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    if (e.LineType == E_K_LINE_TYPE.TREND)
                    {
                        HandleQuoteForTrend(e);
                    }
                }));
            }
        }

        private void HandleQuoteForTrend(ChartDataLoadEventArgs trendData)
        {
            if (trendData == null || trendData.StockItem == null || trendData.Quote == null)
            {
                return;
            }

            // Updates for another security, or ones arriving before the first full draw created
            // _tempStockItems, are ignored.
            if (trendData.Quote.SecCode != _quote.sDtSecCode || _tempStockItems == null)
            {
                return;
            }

            if (_quote == null)
            {
                return;
            }

            var quoteTime = trendData.StockItem.Date;

            // Items stamped 09:00 to 09:29 only move the base value to the quote's fClose and add
            // no point.
            if (quoteTime.Hour == 9 && quoteTime.Minute < 30) // 分时基准价没有随着实时数据更新
            {
                if (PART_MainChart.MainCollection is SymmetricChartItemCollection trendSymmetricCollection)
                {
                    trendSymmetricCollection.StartValue = (double)trendData.Quote.fClose;
                }
                return;
            }

            if (trendData.UpdateType == KlineUpdataType.AddLatest)
            {
                // A point whose time is already listed becomes a replacement. A second AddLatest
                // for 10:01 removes the first 10:01 item, giving a count of 1, so the chart
                // updates its last point instead of adding one.
                int count = _tempStockItems.RemoveAll(s => s.Date == trendData.StockItem.Date);
                _tempStockItems.Add(trendData.StockItem);
                trendData.UpdateType = count > 0 ? KlineUpdataType.RepalceLatest : KlineUpdataType.AddLatest;
            }
            else if (trendData.UpdateType == KlineUpdataType.RepalceLatest)
            {
                // Removing by time before adding keeps at most one item per timestamp in the
                // private list.
                _tempStockItems.RemoveAll(s => s.Date == trendData.StockItem.Date);
                _tempStockItems.Add(trendData.StockItem);
            }

            if (trendData.UpdateType == KlineUpdataType.AddLatest)
            {
                PART_MainChart.MainCollection?.AddLatestChartItem(trendData.StockItem);
            }
            else if (trendData.UpdateType == KlineUpdataType.RepalceLatest)
            {
                PART_MainChart.MainCollection?.UpdateLatestChartItem(trendData.StockItem);
            }
            
            this.PART_MainChart.ForceDraw(isRecalculate: false);
            
            // When the cursor is on the last item, stepping it back one and forward one puts it on
            // the last position again after the point changed.
            if (PART_MainChart != null && PART_MainChart.MainCollection != null &&
                PART_MainChart.MainCollection.CursorIsXOnLastItem)
            {
                this.PART_MainChart.MoveCursorPosition(-1, true);
                this.PART_MainChart.MoveCursorPosition(1, true);
            }
        }

        private void MainMonitorChart_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            var p = e.GetPosition(this.PART_MainChart);
            UpdateChartCursor(p, this.PART_MainChart, sender, e);
        }

        public void UpdateChartCursor(Point cursor, ChartControl chartControl, object sender, MouseEventArgs e)
        {
            //  鼠标靠近边界一定区域就会全显示图表
            if (cursor.Y >= -20 && cursor.Y < chartControl.ActualHeight)
            {
                // Y from -20 up to, but not including, ActualHeight is forwarded, so a pointer 10
                // pixels above the chart still moves the cursor.
                chartControl.SetMouseMove(sender, e);
            }
        }

        private void MainMonitorChart_MouseLeave(object sender, MouseEventArgs e)
        {
            this.PART_MainChart?.RemoveCursor();
            this.PART_MainChart?.ReleaseMouseCapture();
        }

        #endregion
    }
}
