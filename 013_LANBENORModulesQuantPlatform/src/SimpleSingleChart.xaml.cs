/*
 * Shows a day K-line chart for one security and overlays buy and sell markers taken from a list of
 * trading records. The marker of the currently selected record is animated. SetData stores the
 * records and starts SetDataLoader, which uses loaded data at once or loads it asynchronously, and
 * then SetChart builds the main series, scrolls to the selected date and rebuilds the marker
 * layer. currentStock is the shared state everything checks: stale async loads are dropped against
 * it, markers are filtered to it, and only marker clicks for it are raised as ClickedSignal. When
 * the chart asks for re-initialisation, OnChartDataQueried reloads synchronously and redraws with
 * force set.
 */
using LANBENOR.ChartControls;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// SimpleSingleChart.xaml 的交互逻辑
    /// </summary>
    public partial class SimpleSingleChart : UserControl, IChartMouseMove
    {
        #region EventHandle
        /// <summary>
        /// KLine图响应了闪烁动画，则外部可以响应此事件.
        /// </summary>
        public event EventHandler<BuySellEventArgs> ClickedSignal;
        #endregion
        /// <summary>
        /// These two brushes become the 1-pixel main and slave pens of the stock series built in
        /// SetChart.
        /// </summary>
        private System.Windows.Media.Brush lineBrush = DefaultColor.GetBrush("ChartLine");
        private System.Windows.Media.Brush lineBrush2 = DefaultColor.GetBrush("IndexLine");


        #region 数据对象
        private IChartDataLoader loader;
        /// <summary>
        /// Set to day lines in the constructor. OnChartDataQueried ignores queries entirely when
        /// this is CURRENT.
        /// </summary>
        private E_K_LINE_TYPE kLineType;
        private int gapNum;
        private E_RESTORATION_TYPE restoration = LANBENOR.Model.E_RESTORATION_TYPE.HQ_ADJUST_RESTORING_NON;
        private E_RESTORATION_TYPE Restoration
        {
            get { return restoration; }
            set { restoration = value; }
        }
        /// <summary>
        /// The setter also pushes the value to the chart once the chart exists, which is why the
        /// constructor assigns it after InitializeComponent.
        /// </summary>
        private int GapNum
        {
            get { return gapNum; }
            set
            {
                gapNum = value;
                if (chart != null)
                    chart.GapNum = value;
            }
        }
        /// <summary>
        /// The code whose data should be on screen. Async load callbacks and marker clicks for any
        /// other code are ignored.
        /// </summary>
        private string currentStock;
        /// <summary>
        /// 当前K线位置
        /// </summary>
        private TradingInfo _currentTradingInfo;
        /// <summary>
        /// Keeps the last non-null list passed to SetData; markers are drawn from the entries whose
        /// sSecCode matches currentStock.
        /// </summary>
        private List<TradingInfo> allTradingInfos;
        /// <summary>
        /// Created once and reused: SetChart removes it from the chart before re-adding it, so it
        /// is never attached twice.
        /// </summary>
        private ExtraDataBuySellAnimation TradingLayer;
        #endregion

        private void Chart_ClickedSignal(object sender, BuySellEventArgs e)
        {
            // Clicks with no arguments or for a different security are swallowed, so subscribers
            // only see clicks for the displayed stock.
            if (e == null || e.SecCode != currentStock)
            {
                return;
            }
            if (ClickedSignal != null)
            {
                ClickedSignal(this, e);
            }
        }

        /// <summary>
        /// 初始化StockChart控件,尽量避免再new任何对象.
        /// </summary>
        public SimpleSingleChart()
        {
            // InitializeComponent must come first so that chart exists when GapNum's setter
            // forwards the value.
            InitializeComponent();
            kLineType = LANBENOR.Model.E_K_LINE_TYPE.HQ_K_LINE_DAY;
            Restoration = LANBENOR.Utility.Singleton<GlobalSettingsManager>.Instance.GetRestoration();
            GapNum = LANBENOR.Utility.Singleton<GlobalSettingsManager>.Instance.GetGapNum();

            TradingLayer = new ExtraDataBuySellAnimation();
            // When the blink animation ends, the layer is reset through
            // ExtraDataBuySellAnimation_AnimationEndAction.
            TradingLayer.AnimationEndAction = new Action(ExtraDataBuySellAnimation_AnimationEndAction);
            TradingLayer.ClickedSignal += Chart_ClickedSignal;
            this.PreviewMouseMove += SimpleSingleChart_MouseMove;
        }

        #region Cursor Event Handle

        public void UpdateChartCursor(System.Windows.Point cursor, LANBENOR.ChartControls.ChartControl chartControl, object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Moves are forwarded from 20 pixels above the chart down to just inside its bottom
            // edge. With ActualHeight 300, Y = -10 is forwarded but Y = 300 is not.
            if (cursor.Y >= -20 && cursor.Y < chartControl.ActualHeight)
            {
                chartControl.SetMouseMove(sender, e);
            }
        }
        #endregion

        /// <summary>
        /// 设置当前闪烁点
        /// </summary>
        public void SetData(TradingInfo tradingInfo, List<TradingInfo> allTradingInfos)
        {
            // Passing null keeps the previously stored record list instead of clearing it.
            if (allTradingInfos != null)
            {
                this.allTradingInfos = allTradingInfos;
            }

            // With no selected record the chart is blanked, but currentStock and loader keep their
            // old values.
            if (tradingInfo == null)
            {
                DrawEmpty();
                return;
            }
            // The old blink is stopped before a new security or date is loaded.
            TradingLayer.StopAnimation();

            _currentTradingInfo = tradingInfo;
            SetDataLoader(tradingInfo.sCode, ref loader);
        }

        private void DrawEmpty()
        {
            chart.DrawEmptyChart();
            chart.ClearAssistCollections();
        }

        /// <summary>
        /// 加载指定股票的K线数据
        /// </summary>
        /// <param name="stockCode"></param>
        /// <param name="loader"></param>
        private void SetDataLoader(string stockCode, ref IChartDataLoader loader)
        {
            // An empty code leaves currentStock and loader untouched, so nothing is redrawn.
            if (string.IsNullOrEmpty(stockCode))
            {
                return;
            }
            currentStock = stockCode;
            //Get the ChartDataLoader
            loader = ChartDataHandler.GetDataLoader(stockCode, kLineType, Restoration, null);
            // NOTRADE and SUCCESS both mean the loader's Data can be used immediately. Any other
            // status triggers a background load.
            if (loader.LoadStatus == LoadStatusEnum.NOTRADE || loader.LoadStatus == LoadStatusEnum.SUCCESS)
            {
                //同步载入数据
                SetChart(loader.Data, false, null);
            }
            else
            {
                //线程中加载数据,完成后进入回调函数进行设置
                loader.LoadDataAsync(list =>
                {
                    //显示图形
                    //检查是否此回调函数对应的数据刚是当前显示的股票代码.
                    if (stockCode != currentStock)
                    {//股票代码和当前显示的目标代码不一致表示在加载的过程中已有新的显示被调用
                        // If stock A is requested and stock B is requested before A's load
                        // returns, A's callback sees currentStock = B and exits without drawing.
                        return;
                    }
                    SetChart(list, false, null);
                });
            }
        }

        /// <summary>
        /// 设置图表显示.
        /// </summary>
        private void SetChart(List<LANBENOR.Model.StockItem> data, bool force, ChartControl control)
        {
            // Nothing is drawn without data or without a current stock. An empty list blanks the
            // chart instead.
            if (data == null || string.IsNullOrEmpty(currentStock))
            {
                return;
            }
            if (data.Count == 0)
            {
                DrawEmpty();
                return;
            }
            chart.UseTargetStartIndex = true;
            // The main series is rebuilt only when there is none or when it belongs to another
            // code. A repeat call for the same stock keeps the existing series and its view.
            if (chart.MainCollection == null || (chart.MainCollection.Id != null && chart.MainCollection.Id.StockCode != currentStock))
            {
                CollectionId id = new CollectionId(currentStock, -1, null, null, null, currentStock);
                var coll = CreateChartItemCollection(ChartItemType.Stock, data, id, DrawingObjectFactory.CreatePen(lineBrush, 1), DrawingObjectFactory.CreatePen(lineBrush2, 1));
                chart.SetMainCollection(coll, false, false);

                if (!force)
                {
                    // A normal switch resets zoom. A forced redraw from OnChartDataQueried keeps
                    // the current zoom.
                    chart.CurrentZoomCount = 1;
                }
            }

            // If the selected trade's date is off-screen, drawing starts seven days earlier so the
            // marker appears with some history before it. For a trade on day D, the view starts at
            // D minus 7 days.
            if (_currentTradingInfo != null && chart != null && !chart.CheckIsDateInVisbleItem(_currentTradingInfo.TradingDateTime))
            {
                chart.SetDrawingStartDate(_currentTradingInfo.TradingDateTime.AddDays(-7), loader.LoadStatus != LANBENOR.Model.LoadStatusEnum.NOTRADE, false);
            }

            chart.RemoveExtraDataGraphic(TradingLayer);
            TradingLayer.StopAnimation();
            // Only records for currentStock become markers. A null record list gives an empty
            // layer rather than an error.
            TradingLayer.ExtraData = allTradingInfos == null ? new List<TradingInfo>() : allTradingInfos.Where(o => o.sSecCode == currentStock).ToList();
            // The marker on this date is the one that blinks.
            // ExtraDataBuySellAnimation_AnimationEndAction later sets this back to MinValue.
            TradingLayer.AnimationDate = _currentTradingInfo.TradingDateTime;
            TradingLayer.SecCode = currentStock;
            chart.AddExtraDataGraphic(TradingLayer);

            //强制刷新界面
            chart.ForceDraw(false, true, force, true, false);
        }

        private void ExtraDataBuySellAnimation_AnimationEndAction()
        {
            // The end callback is marshalled to the UI thread before touching the layer and chart.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                TradingLayer.StopAnimation();
                // DateTime.MinValue makes the animation date match no marker, so no marker stays
                // highlighted after the refresh.
                TradingLayer.AnimationDate = DateTime.MinValue;
                TradingLayer.SecCode = currentStock;
                chart.ForceRefreshExtraData();
            }));
        }

        #region ChartControl更新频繁调用的函数集

        /// <summary>
        /// 当(Back) Query发生的时候，对行情数据进行分析区别查询原因然后
        /// 根据查询数据是否完整决定如何操作，本函数所处理的是BackQuery
        /// 查询的数据为补充数据没有获取全部数据的情况.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        public void OnChartDataQueried(Object sender, LANBENOR.ChartControls.QueryDataEventArgs e)
        {
            if (kLineType == E_K_LINE_TYPE.CURRENT) return;
            else
            {
                // Only INITIALIZE queries reload. Other actions on non-CURRENT line types are
                // ignored here.
                if (e.Query.Action == QueryActionType.INITIALIZE)
                {
                    //当原始的Query指定需要初始化的时候才清除行情数据完成新的数据生成

                    //无线程加载.
                    loader.LoadData();

                    //清除当前行情数据.
                    chart.SetMainCollection(null);

                    //设置图表数据.
                    SetChart(loader.Data, true, e.Source as LANBENOR.ChartControls.ChartControl);
                }
            }
        }

        /// <summary>
        /// 根据行情数据生成对应的集合类型,默认根据类型区分.
        /// </summary>
        private ChartItemCollection CreateChartItemCollection(ChartItemType type, IEnumerable<LANBENOR.Model.ChartItem> items, CollectionId id, IPen pen, IPen slavePen)
        {
            // Always builds a British-style StockItemCollection, keeping only the StockItem
            // elements of items.
            return new StockItemCollection(id, items.OfType<LANBENOR.Model.StockItem>(), pen, slavePen, null, true, StockItemStyle.British);
        }

        #endregion

        /// <summary>
        /// 通用鼠标移动方法.
        /// </summary>
        private void OnCommonChartMouseMove(object sender, LANBENOR.ChartControls.CursorMovedRoutedEventArgs e)
        {
            //这里什麽都不要写.
        }


        /// <summary>
        /// 鼠标移动离开事件.
        /// </summary>
        private void OnCommonChartMouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the chart removes both the crosshair cursor and any marker hover layer.
            chart.RemoveCursor();
            chart.RemoveExtraDataMouseOverLayer();
        }

        /// <summary>
        /// 选择事件.
        /// </summary>
        private void OnChartSelectItems(object sender, LANBENOR.ChartControls.SelectItemsEventArgs e)
        {
            //什麽都不要写.
        }

        private void OnVolumeIndexChartCustomCursorMoved(object sender, LANBENOR.ChartControls.CursorMovedRoutedEventArgs e)
        {
            //什麽都不要写.
        }


        #region 视图操作方法

        private void OnMainChartMouseEnter(object sender, MouseEventArgs e)
        {

        }

        private void OnMainChartMouseLeave(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        private void SimpleSingleChart_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The position is taken relative to chart so UpdateChartCursor's height range matches
            // the chart's own coordinates.
            this.UpdateChartCursor(e.GetPosition(chart), chart, sender, e);
        }

        #endregion

        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
        }
    }
}
