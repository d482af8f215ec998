/*
 * Draws a plate's multi-day trend chart with a percent Y scale and clickable markers for plate
 * movement events. SetData(quote) creates the marker drawer on first use, initialising the shared
 * PlateMovementViewModel if needed, then hands the quote's code to the private overload. That
 * overload swaps chart data loaders: it detaches the old one, draws at once when the new loader
 * has finished or failed, otherwise waits for its async load, and then subscribes to its live
 * updates. A full list rebuilds multiDayDatas and the main collection; live items are moved onto
 * the UI thread and either appended or replace the latest item. Mouse moves forward the cursor to
 * the chart and leaving removes it.
 */
using System;
using System.Collections.Generic;
using LANBENOR.Core;
using LANBENOR.ChartControls;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using LANBENOR.Model.ComponetModel;

using LANBENOR.ControlsLibrary;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// 板块行情图表
    /// </summary>
    public partial class PlateChart : UserControl, IChartMouseMove
    {
        #region construction
        public PlateChart()
        {
            InitializeComponent();
            this.chart.IsScalesOptimized = false;
            // Values are shown with two decimals and a percent sign, for example 1.234 displays as
            // 1.23%.
            this.chart.YScaleFormat = "{0:N2}%";
            this.chart.YCursorFormat = "{0:N2}%";
            this.chart.XScaleFormat = "hh:mm;hh:mm;hh:mm;;;;";
            this.chart.YColumnCount = 2;
            this.chart.XColumnCount = 4;
            this.chart.XScaleDock = XScaleDock.Bottom;
            this.chart.XScaleLineThickness = 1.0;
            this.chart.YScaleLineThickness = 1.0;
            // The chart line type matches the MULTI_DAY loader requested in SetData, so loaded
            // items fit the chart's axis layout.
            this.chart.LineType = E_K_LINE_TYPE.MULTI_DAY;
            this.chart.IsMainChart = true;
            // PreviewMouseMove tunnels, so the control sees moves even when a child element of the
            // chart would handle them.
            this.PreviewMouseMove += ChartControl_PreviewMouseMove;
            this.MouseLeave += PlateChart_MouseLeave;
        }

        #endregion
        #region fields

        /// <summary>
        /// One drawer is made on the first SetData call and kept for every later quote, so its
        /// marker data and click handler are attached once.
        /// </summary>
        private ExtraDataPlateDraw _plateExtraDataDraw;
        private IChartDataLoader _stockDataLoader;
        private SecQuote mQuote;
        /// <summary>
        /// Working copy of the trend items, each with Value set to 1; it stays null until a full
        /// list has been drawn, and live updates are ignored until then.
        /// </summary>
        private List<StockItem> multiDayDatas;

        #endregion

        #region public methods

        public void SetData(SecQuote quote)
        {
            // Stored first because both update handlers compare incoming codes and status against
            // mQuote.
            mQuote = quote;
            if (_plateExtraDataDraw == null)
            {
                // Only the first user of the shared view model initialises it, with a fixed index
                // quote; later charts reuse its data.
                if (!Singleton<PlateMovementViewModel>.Instance.HasInited)
                {
                    Singleton<PlateMovementViewModel>.Instance.InitData(QuoteCore.GetQuote("HQA00029", QuoteLevel.Q0));
                }
                _plateExtraDataDraw = new ExtraDataPlateDraw();
                // Marker data is the shared view model's vMarketLive, assigned once, so every
                // plate shown later uses the same movement events.
                _plateExtraDataDraw.ExtraData = Singleton<PlateMovementViewModel>.Instance.vMarketLive;
                _plateExtraDataDraw.OnClick += new Action<MarketLiveEx>(extraData_OnClick);
                chart.AddExtraDataGraphic(_plateExtraDataDraw);
            }

            SetData(quote.sDtSecCode);
        }

        /// <summary>
        /// A click on a movement marker opens the moving plate in the stock page.
        /// </summary>
        private void extraData_OnClick(MarketLiveEx live)
        {
            // Any missing link in the chain yields a null code, and then no message is sent.
            string code = live?.stChangeMsg?.stSec?.sDtSecCode;
            if (!string.IsNullOrEmpty(code))
            {
                Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, new MMsgContent(new MQuote(code)));
            }
        }

        private void SetData(string secCode)
        {
            // An empty code returns before touching the loader, so the chart keeps the current
            // plate.
            if (string.IsNullOrEmpty(secCode))
            {
                return;
            }
            // Detaching a newly built delegate works because delegates compare by target and
            // method, so updates for the previous plate stop reaching this control.
            if (_stockDataLoader != null)
            {
                _stockDataLoader.QuoteUpdated -= new EventHandler<ChartDataLoadEventArgs>(DataLoader_QuoteUpdated);
            }
            _stockDataLoader = ChartDataHandler.GetDataLoader(secCode, E_K_LINE_TYPE.MULTI_DAY, E_RESTORATION_TYPE.None);
            // A finished or failed loader already has its Data, so the chart draws synchronously;
            // a failed load reaching the list handler as null shows the empty chart.
            if (_stockDataLoader.LoadStatus == LoadStatusEnum.FINISH || _stockDataLoader.LoadStatus == LoadStatusEnum.FAILED)
            {
                DataLoader_QuoteUpdated(_stockDataLoader.Data);
            }
            else
            {
                _stockDataLoader.LoadDataAsync((e) =>
                {
                    DataLoader_QuoteUpdated(e);
                });
            }
            // Subscribing after the initial draw lets live updates follow the full list for the
            // new code.
            _stockDataLoader.QuoteUpdated += new EventHandler<ChartDataLoadEventArgs>(DataLoader_QuoteUpdated);

        }
        private void DataLoader_QuoteUpdated(List<StockItem> list)
        {
            // Callbacks can arrive after the chart is disposed; they are dropped.
            if (chart.Disposed)
            {
                return;
            }
            if (list.IsNull())
            {
                chart.DrawEmptyChart(true);
                return;
            }
            // The incoming list only decides between empty and drawn; the points drawn come from
            // the loader's GetTrendAllData, whose last argument is true only for a listed
            // security.
            list = _stockDataLoader.GetTrendAllData(false, default(E_MULTI_DAY_TIME), mQuote.eSecStatus == (int)E_SEC_STATUS.SEC_STATUS_LISTING);
            multiDayDatas = new List<StockItem>();
            // Each item goes through CloneExp.Trans and gets Value 1 before joining multiDayDatas,
            // which the live handler later patches.
            list?.ForEach(item =>
            {
                var  temp = CloneExp<StockItem, StockItem>.Trans(item);
                temp.Value = 1;
                multiDayDatas.Add(temp);
             });
            var collec = new CollectionId(mQuote.sDtSecCode, (int)E_K_LINE_TYPE.MULTI_DAY, "板块指数1", null, null, mQuote.sDtSecCode);
            var transparentPen = DrawingObjectFactory.CreatePen(BaseIndexWrapper.TransparentBrush);
            if (mQuote!=null&&mQuote.eSecStatus==(int)E_SEC_STATUS.SEC_STATUS_LISTING)
            {
                transparentPen = DrawingObjectFactory.CreatePen(BaseIndexWrapper.TransparentBrush);
            }
            SymmetricSettingBase setting = SymmetricFactory.GetSymmetricSetting(mQuote.sDtSecCode);
            var chartItemCol = new SymmetricChartItemCollection(collec, multiDayDatas, transparentPen, BaseIndexWrapper.TransparentBrush, setting,  mQuote: mQuote)
            {
                StartDate = Singleton<QuoteTimeManager>.Instance.ServerTime,
                StartValue = 1.0
            };
            chartItemCol.NeedDrawCallAuctionLine = false;
            chartItemCol.IsMainChartCol = false;
            // The new collection replaces the chart's main one, then the chart is redrawn with the
            // flags given.
            chart.SetMainCollection(chartItemCol, false);
            chart.ForceDraw(false, true, false, true, false);
        }


        #endregion

        #region private methods
        private void DataLoader_QuoteUpdated(object sender, ChartDataLoadEventArgs e)
        {
            // Updates without args or quote are dropped here before any dispatcher work is queued.
            if (e != null&&e.Quote!=null)
            {
                if (e.UpdateType == KlineUpdataType.ALL)
                {
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // e is ChartDataLoadEventArgs, so overload resolution picks the
                        // one-argument args overload, which itself returns when StockItem is null.
                        DataLoader_QuoteUpdated(e);
                    }));
                }
                else
                {
                    // Non-full updates without an item carry nothing to draw, so no dispatcher
                    // call is queued.
                    if (e.StockItem == null)
                    {
                        return;
                    }
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        DataLoader_QuoteUpdated(e);
                    }));
                }
            }
        }
        private void DataLoader_QuoteUpdated(ChartDataLoadEventArgs e)
        {
            if (e == null || e.StockItem == null || e.Quote == null)
            {
                return;
            }
            // Updates for another code, or arriving before a full list built multiDayDatas, are
            // ignored.
            if (e.Quote.SecCode != mQuote.sDtSecCode || multiDayDatas == null)
            {
                return;
            }
            if (mQuote == null)
            {
                return;
            }
           var stockItem = CloneExp<StockItem, StockItem>.Trans(e.StockItem);
            stockItem.Value = 1; 
            var date = e.StockItem.Date;
            // Items timestamped 09:00 to 09:29 are skipped; for example 09:25 returns here while
            // 09:30 is kept.
            if (date.Hour == 9 && date.Minute < 30)
            {
                return;
            }
            if (e.UpdateType == KlineUpdataType.ADD)
            {
                // An ADD matches by calendar day: if an item for the same day exists it is removed
                // and the update is treated as REPLACE. Example: one stored item on day D plus an
                // ADD on D gives delIndex 1, so REPLACE.
                int delIndex = multiDayDatas.RemoveAll(item => item.Date.Date == stockItem.Date.Date);
                multiDayDatas.Add(stockItem);
                // e.UpdateType is rewritten on the shared args, so the branch below follows the
                // reclassified type.
                e.UpdateType = delIndex > 0 ? KlineUpdataType.REPLACE : KlineUpdataType.ADD;
            }
            else if (e.UpdateType == KlineUpdataType.REPLACE)
            {
                // REPLACE matches the exact timestamp, not just the day, before appending the new
                // item.
                multiDayDatas.RemoveAll(item => item.Date == stockItem.Date);
                multiDayDatas.Add(stockItem);
            }
            if (e.UpdateType == KlineUpdataType.ADD)
            {
                this.chart.MainCollection?.AddLatestChartItem(stockItem);
            }
            else if (e.UpdateType == KlineUpdataType.REPLACE)
            {
                this.chart.MainCollection?.UpdateLatestChartItem(stockItem);
            }

            // Only the latest item changed, so this redraw passes different flags than the
            // full-list draw.
            chart.ForceDraw(false, false, false, true, false);
        }
        #endregion

        private void ChartControl_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            System.Windows.Point cursor = e.GetPosition(this.chart);
            UpdateChartCursor(cursor, this.chart, sender, e);
        }

        public void UpdateChartCursor(System.Windows.Point cursor, ChartControl chartControl, object sender, MouseEventArgs e)
        {
            // Rows from 20 units above the chart top down to just above ActualHeight are
            // forwarded; for example Y = -10 is forwarded, Y = ActualHeight is not.
            if (cursor.Y >= -20 && cursor.Y < chartControl.ActualHeight)
            {
                chartControl.SetMouseMove(sender, e);
            }
        }

        private void PlateChart_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the control clears the cursor and releases any mouse capture the chart
            // holds, so no stale crosshair stays drawn.
            this.chart?.RemoveCursor();
            this.chart?.ReleaseMouseCapture();
        }
    }
}
