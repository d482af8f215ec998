/*
 * Shows a single-day minute trend chart for one security code. Setting StockCode calls
 * SetChartData, which gets a minute-line data loader and subscribes to its quote updates. If the
 * loader already has data, the chart is drawn at once; otherwise the loader is asked to load
 * asynchronously. The first draw builds a symmetric collection from a copy of the bars and the
 * stored quote. Later quote events are moved to the dispatcher and merged into both that copy and
 * the chart's main collection. m_objQuote must be set before any bars are drawn, because both the
 * first draw and the updates return early without it.
 */
using LANBENOR.ChartControls;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using LANBENOR.DataCenter;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// 分时图
    /// </summary>
    public partial class TipicTopTrendChart : UserControl, IDisposable
    {
        /// <summary>
        /// Current loader. Its QuoteUpdated handler is removed before the field is replaced, so
        /// events from a previously shown code stop reaching this control.
        /// </summary>
        private IChartDataLoader loader;
        /// <summary>
        /// Last non-null quote given to UpdateQuote. It supplies the code, name, status and fClose
        /// used to build the collection, and the code used to filter updates.
        /// </summary>
        private SecQuote m_objQuote;

        /// <summary>
        /// Private copy of the bars that UpdateChartData edits in place. It stays null until the
        /// first successful draw, so updates arriving before then are dropped.
        /// </summary>
        private List<StockItem> currentDataList;

        public TipicTopTrendChart()
        {
            this.InitializeComponent();
            SetChart();
            // Lets bindings in the XAML resolve against this control's own properties.
            this.DataContext = this;
        }

        #region 属性

        #region StockCode -- 代码  依赖属性
        /// <summary>
        /// 代码  依赖属性
        /// </summary>
        public static readonly DependencyProperty StockCodeProperty = DependencyProperty.Register("StockCode", typeof(string), typeof(TipicTopTrendChart), new PropertyMetadata(StockCodePropertyChanged));

        /// <summary>
        /// 代码
        /// </summary>
        public string StockCode
        {
            get
            {
                return (string) GetValue(StockCodeProperty);
            }
            set
            {
                SetValue(StockCodeProperty, value);
            }
        }
        #endregion

        #region StockCodePropertyChanged -- 代码改变
        /// <summary>
        /// 代码改变
        /// </summary>
        private static void StockCodePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as TipicTopTrendChart;
            // Clearing the code leaves the current chart as it is.
            if (control == null || e.NewValue == null)
            {
                return;
            }

            var newValue = e.NewValue as string;
            // A null old value is treated as empty, so the first non-empty code counts as a
            // change, while assigning the same code again does not reload.
            var oldValue = e.OldValue as string ?? string.Empty;

            if (newValue == null || newValue == oldValue)
            {
                return;
            }

            control.SetChartData(newValue);
        }
        #endregion

        #endregion

        #region SetChart() -- 设置图表格式
        /// <summary>
        /// 设置图表格式
        /// </summary>
        private void SetChart()
        {
            this.chart.IsScalesOptimized = true;            // 是否尽量优化Y轴标记数量
            this.chart.YScaleFormat = NumberFormat.Price;   // 右边Y轴数值格式
            this.chart.YCursorFormat = NumberFormat.Price;  // 右边十字线数值格式
            this.chart.XScaleFormat = NumberFormat.Time;    // X轴标签格式

            this.chart.YColumnCount = 1;//r右边Y轴数量
            this.chart.XColumnCount = 1;//上下X轴的数量

            this.chart.XScaleDock = XScaleDock.BOTH;//上下X轴的状态
            this.chart.YScaleDock = YScaleDock.RIGHT;
            this.chart.XScaleLineThickness = 0.0d;  // X轴线的宽度
            this.chart.YScaleLineThickness = 0.0d;  // Y轴线的宽度

            // Matches the KLINE_TYPE_MIN loader requested in GetChartData.
            this.chart.LineType = E_K_LINE_TYPE.KLINE_TYPE_MIN;
            this.chart.IsMainChart = true;
            this.chart.ShowAfterVolumeZone = false;
        }
        #endregion

        #region SetChartData() -- 设置数据
        /// <summary>
        /// 设置数据
        /// </summary>
        public void SetChartData(string code)
        {
            GetChartData(code);
        }
        #endregion

        #region GetChartData() -- 获取图表数据
        /// <summary>
        /// 获取图表数据
        /// </summary>
       void GetChartData(string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return;
            }

            // Without this step, both the old and new loaders would deliver updates to
            // L_QuoteUpdated.
            if (loader != null)
            {
                loader.QuoteUpdated -= L_QuoteUpdated;
            }

            loader = ChartDataHandler.GetDataLoader(code, E_K_LINE_TYPE.KLINE_TYPE_MIN,
                E_RESTORATION_TYPE.NO_RESTORATION);

            if (loader == null)
            {
                return;
            }

            // UpdateQuote must run before DoCachedDataReqCompleted, which draws nothing while
            // m_objQuote is null.
            if (loader.LoadStatus == LoadStatusEnum.SUCCESS ||
                loader.LoadStatus == LoadStatusEnum.SYSTEMTIME_INVALID)
            {
                // 已经加载成功或获取的是过期数据
                UpdateQuote(loader.CurrentQuote);
                DoCachedDataReqCompleted(loader.Data);
            }
            else
            {
                loader.LoadDataAsync(l_ReqCachedDataCompleted);
            }

            // Subscribing happens after the immediate draw or the load request, whichever path was
            // taken.
            loader.QuoteUpdated += L_QuoteUpdated;
        }

        private void l_ReqCachedDataCompleted(List<StockItem> StockItemList)
        {
            }

        // 报价更新
        void L_QuoteUpdated(object sender, ChartDataLoadEventArgs e)
        {
            // A TimeOut update blanks the chart. All chart work is queued with BeginInvoke because
            // WPF elements may only be touched on their dispatcher thread.
            if (e != null && e.Quote != null)
            {
                if (e.UpdateType == KlineUpdataType.TimeOut)
                {
                    this.Dispatcher.BeginInvoke(new Action(delegate()
                    {
                        chart.DrawEmptyChart(true);
                        GC.Collect();
                    }));

                }
                else
                {
                    // Non-timeout events without a bar carry nothing to merge.
                    if (e.StockItem == null)
                    {
                        return;
                    }
                    this.Dispatcher.BeginInvoke(new Action(delegate()
                    {
                        UpdateChartData(e);
                    }));
                }
            }
           
        }

        #endregion

        #region DoCachedDataReqCompleted(); -- 获取数据后绘图
        /// <summary>
        /// 获取数据后绘图
        /// </summary>
        private void DoCachedDataReqCompleted(List<StockItem> DataList)
        {
            // A disposed chart is left untouched.
            if (chart.Disposed)
            {
                return;
            }

            // When IsNull reports the list as null, an empty chart is drawn instead of a trend.
            if (DataList.IsNull())
            {
                chart.DrawEmptyChart(true);
                return;
            }

            if (m_objQuote == null)
            {
                return;
            }
            // The list is copied so that the RemoveAll/Add edits in UpdateChartData never change
            // the loader's own list.
            currentDataList = new List<StockItem>(DataList);
            CollectionId id = new CollectionId(m_objQuote.sDtSecCode, (int) E_K_LINE_TYPE.KLINE_TYPE_MIN,
                m_objQuote.sSecName, null, null, m_objQuote.sDtSecCode);
            // The line pen is white by default. A suspended security is drawn with TrendEqualBrush
            // instead.
            IPen upDownLinePen = DrawingObjectFactory.CreatePen(Brushes.White, 1);
            if (m_objQuote != null && m_objQuote.eSecStatus == (int)E_SEC_STATUS.E_SS_SUSPENDED)
            {
                // 涨跌颜色
                upDownLinePen = DrawingObjectFactory.CreatePen(BaseIndexWrapper.TrendEqualBrush, 1);
            }

            // StartDate is the server time and StartValue is the quote's fClose, so the collection
            // needs m_objQuote, which the earlier check guarantees.
            SymmetricChartItemCollection col = new SymmetricChartItemCollection(id, currentDataList, upDownLinePen,
              BaseIndexWrapper.FillBrush, SymmetricFactory.CNSetting, E_MULTI_DAY_TIME.SINGLE_DAY,
              m_objQuote)
            {
                StartDate = Singleton<QuoteTimeManager>.Instance.ServerTime,
                StartValue = (double) m_objQuote.fClose
            };

            (col).NeedDrawCallAuctionLine = false;
            (col).IsMainChartCol = false;
            var sCol = col;
            chart.SetMainCollection(sCol);
            chart.ForceDraw(false, true, false, true, false, null);

        }
        #endregion

        #region UpdateQuote();  -- 更新报价
        /// <summary>
        /// 更新报价
        /// </summary>
        /// <param name="Quote">报价</param>
        private void UpdateQuote(SecQuote Quote)
        {
            if (Quote == null)
            {
                return;
            }

            m_objQuote = Quote;
        }
        #endregion

        #region UpdateChartData() -- 更新数据
        void UpdateChartData(ChartDataLoadEventArgs e)
        {
           // Every field used below must be present, or the event is ignored.
           if (e == null || e.StockItem == null || e.Quote == null)
            {
                return;
            }

            if (m_objQuote == null)
            {
                return;
            }

            // Drops events whose code differs from the shown quote, such as late events for a
            // previous code.
            if (e.Quote.SecCode != m_objQuote.sDtSecCode)
            {
                return;
            }

            if (currentDataList == null)
            {
                return;
            }

            DateTime date = DateTimeUtil.GetDateTime(e.Quote.iTime);

            // Quote times from 9:00 through 9:29 are ignored. For example, 9:25 is dropped and
            // 9:30 is kept.
            if (date.Hour == 9 && date.Minute < 30)
            {
                return;
            }

            // 去掉同一时间的Kline， 并加上最新的数据
            if (e.UpdateType == KlineUpdataType.Includeds)
            {
                // Any existing bar with the same Date is replaced by the new one. If num is
                // greater than 0, the update is relabelled ReqKLine so the chart replaces its
                // latest item; with num = 0 it stays Includeds and a new item is appended.
                int num = currentDataList.RemoveAll(x => x.Date == e.StockItem.Date);
                currentDataList.Add(e.StockItem);
                e.UpdateType = (num > 0) ? KlineUpdataType.ReqKLine : KlineUpdataType.Includeds;
            }
            else if (e.UpdateType == KlineUpdataType.ReqKLine)
            {
                // ReqKLine always replaces the same-dated bar in the local copy.
                currentDataList.RemoveAll(x => x.Date == e.StockItem.Date);
                currentDataList.Add(e.StockItem);
            }

            if (e.UpdateType == KlineUpdataType.Includeds)
            {
                // Nothing is added to the chart when no main collection has been set yet.
                chart.MainCollection?.AddLatestChartItem(e.StockItem);
            }
            else if (e.UpdateType == KlineUpdataType.ReqKLine)
            {
                chart.MainCollection?.UpdateLatestChartItem(e.StockItem);
            }

            chart.ForceDraw(false, false, false, true, false, null);
            // When the cursor sits on the last item, stepping it left and right again gives a net
            // move of zero, but re-runs cursor positioning against the updated last bar.
            if (chart != null && chart.MainCollection != null && chart.MainCollection.CursorIsXOnLastItem)
            {
                chart.MoveCursorPosition(-1);
                chart.MoveCursorPosition(1);
            }


        }
        #endregion

        public void Dispose()
        {
        }
    }
}
