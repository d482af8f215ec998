/*
 * Shows plates and their member stocks in two quote grids, and keeps the grid style in step with
 * the quote level. LoadData sets the header text. For A-type securities it then asks the quote
 * service for a page of plates to show in gridZt; for other types it asks for the security's plate
 * details and subscribes gridZt to those plate codes. Selecting a row in gridZt loads that plate's
 * stocks into gridZtStock. Selecting in either grid records the snapshot and that grid's list,
 * raises StockChanged while loaded, and updates OwnPlate; double-clicking sends the row with its
 * stock list to the IndividualShare module.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using System.ComponentModel;
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System.Windows.Controls.Primitives;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// ZT_OwnPlate.xaml 的交互逻辑
    /// </summary>
    public partial class ZT_OwnPlate : UserControl, ITabItemStockNotification
    {
        #region 属性
        /// <summary>
        /// Written by the selection handlers, and only while the control is loaded; exposed through
        /// mQuote.
        /// </summary>
        private MQuote _mQuote;
        /// <summary>
        /// Holds the ItemSource of whichever grid last raised a selection while the control was
        /// loaded.
        /// </summary>
        private List<MQuote> _mQuotes;
        #endregion
        /// <summary>
        /// Raised with the selected snapshot only when a selection happens while the control is
        /// loaded.
        /// </summary>
        public event GenericRoutedEventHandler<MQuote> StockChanged;

        public ZT_OwnPlate()
        {
            InitializeComponent();

            // gridZtStock uses the _All handlers, which do not trigger the plate-stock reload that
            // a gridZt selection does.
            gridZtStock.QuoteGridDoubleClicked += gridZt_QuoteGridDoubleClicked_All;
            gridZtStock.QuoteGridSelected += gridZt_QuoteGridSelected_All;

            gridZt.QuoteGridDoubleClicked += gridZt_QuoteGridDoubleClicked;
            gridZt.QuoteGridSelected += gridZt_QuoteGridSelected;

            // Each time a grid applies its template, a new right-click menu helper is attached to
            // it.
            gridZtStock.AppliedTemplate += gridZtStock_AppliedTemplate;
            gridZt.AppliedTemplate += gridZt_AppliedTemplate;

            // With isConstructor true only the style is picked; the template is not reapplied
            // before the control is shown.
            this.SetTemplate(gridZtStock, true);

            // Subscribed here and again in Loaded; Loaded removes the handler before adding it, so
            // it is never attached twice.
            DataCenterContext.QuoteLevelChanged += DataCenterContext_QuoteLevelChanged;
            // The handler is held only while the control is in the visual tree; on reload the
            // style is refreshed in case the level changed meanwhile.
            this.Loaded += (s, e) =>
            {
                DataCenterContext.QuoteLevelChanged -= DataCenterContext_QuoteLevelChanged;
                DataCenterContext.QuoteLevelChanged += DataCenterContext_QuoteLevelChanged;
                SetTemplate(gridZtStock);
            };
            this.Unloaded += (s, e) => DataCenterContext.QuoteLevelChanged -= DataCenterContext_QuoteLevelChanged;

        }

        public MQuote mQuote
        {
            get { return _mQuote; }
            set { _mQuote = value; }
        }

        public List<MQuote> mQuotes
        {
            get { return _mQuotes; }
            set { _mQuotes = value; }
        }

        private void gridZt_QuoteGridSelected(object sender, QuoteEventArgs e)
        {
            // Only the recording and StockChanged depend on IsLoaded; the plate-stock reload and
            // the OwnPlate update below run in every case.
            if (this.IsLoaded)
            {
                mQuote = e.QuoteSnapshot;
                mQuotes = gridZt.ItemSource;

                if (StockChanged != null)
                    StockChanged(this, new GenericRoutedEventArgs<MQuote>(e.QuoteSnapshot));
            }

            //主要逻辑
            GetPlateStockList(e.QuoteSnapshot.SecCode);
            OwnPlate.UpdateOwnPlate(e);
        }

        private void gridZt_QuoteGridDoubleClicked(object sender, QuoteEventArgs e)
        {
            // Hands the clicked snapshot and the grid's stock list to the IndividualShare module
            // through the crosslink manager.
            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare,
                    new MMsgContent(e.QuoteSnapshot, SenderType.CrossLingModuleID, e.StockList));
        }

        private void gridZt_QuoteGridDoubleClicked_All(object sender, QuoteEventArgs e)
        {
            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare,
                    new MMsgContent(e.QuoteSnapshot, SenderType.CrossLingModuleID, e.StockList));
        }

        /// <summary>
        /// 描述：等级切换
        /// </summary>
        private void DataCenterContext_QuoteLevelChanged(QuoteLevelEventArgs e)
        {
            // Queued on the control's dispatcher; because isConstructor is false, the template is
            // also reapplied when the control is visible.
            Dispatcher.BeginInvoke(new Action(() => SetTemplate(gridZtStock, false)));
        }


        /// <summary>
        /// 描述：涨停板定制列表样式
        /// </summary>
        public void SetTemplate(AIQuoteGrid grid, bool isConstructor = false)
        {
            // Level1 gets the base style; every other quote level gets the _Level2 style.
            if (DataCenterContext.QuoteLevel == QuoteLevel.Level1)
            {
                grid.Style = this.FindResource("AIQuoteGridStyle_OwePlate") as Style;
            }
            else
            {
                grid.Style = this.FindResource("AIQuoteGridStyle_OwePlate_Level2") as Style;
            }

            // Reapplying the template is skipped during construction and while hidden; the style
            // assignment above still stands.
            if ((!isConstructor) && (this.IsVisible == true))
            {
                grid.ApplyTemplateSetVisible(true);
            }
        }

        private void gridZt_QuoteGridSelected_All(object sender, QuoteEventArgs e)
        {
            if (this.IsLoaded)
            {
                mQuote = e.QuoteSnapshot;
                // Unlike the gridZt handler, this one does not reload gridZtStock, so picking a
                // stock keeps the current list.
                mQuotes = gridZtStock.ItemSource;

                if (StockChanged != null)
                    StockChanged(this, new GenericRoutedEventArgs<MQuote>(e.QuoteSnapshot));
            }

            OwnPlate.UpdateOwnPlate(e);
        }

        public void LoadData(SecQuote quote)
        {
            xzsj.Text = quote.sSecName + " 涨停板";

            if (quote.StockType == E_SEC_TYPE.s_SEC_TYPE_A)
            {
                // A-type securities request plates in the security's market, starting at index 0
                // and taking up to 300 rows.
                SetLevelQuote(quote, 0, 300, false);
                return;
            }

            // For other types, the callback subscribes gridZt to the codes of the plates the
            // security belongs to.
            DataCenterContext.Get<IBaseData>().GetStockPlateDetailAsync(quote.sDtSecCode, GetStockPlateDetailCallback);
        }

        /// <summary>
        /// 清除老数据
        /// </summary>
        public void ClearupDatasource()
        {
            gridZt.ItemSource = new List<MQuote>();
            gridZtStock.ItemSource = new List<MQuote>();

            xzsj.Text = string.Empty;
        }

        /// <summary>
        /// 请求并绑定板块行情
        /// </summary>
        /// <param name="secQuote"></param>
        /// <param name="currentIndex">开始位置</param>
        /// <param name="uCount">一次拿的数据</param>
        /// <param name="isSelectClip">是否由左侧列表滚动引起</param>
        private void SetLevelQuote(SecQuote secQuote, int currentIndex, int uCount, bool isSelectClip)
        {
            DataGridColumn sortedColumn = gridZt.SortedColumn;
            // Sort type is 2 when gridZt's sorted column is ascending, and 1 when it is descending
            // or no column is sorted; for example, no sorted column gives 1.
            int sortType = sortedColumn != null && sortedColumn.SortDirection == ListSortDirection.Ascending ? 2 : 1;

            PlateQuoteReq req = new PlateQuoteReq();
            // Requests plate-type quotes; iStartxh and iWantnum page the result, so 0 and 300 ask
            // for the first 300 rows.
            req.ePlateQuoteReqType = (int)E_PLATE_QUOTE_REQ_TYPE.E_PQT_PLATE;
            req.ePlateQuoteSortType = sortType;
            req.eMarketType = (int)secQuote.MarketNo;
            req.iStartxh = currentIndex;
            req.iWantnum = uCount;

            DataCenterContext.Get<IQuoteService>().GetPlateQuoteAsync(req, (result) =>
            {
                // A non-null Data and an ErrorCode of 0 are both needed; any other result clears
                // both grids.
                if (result.Data != null && result.ErrorCode == 0)
                {
                    // A null plate vector becomes an empty list, and each MQuote is built from
                    // only the plate's code and name.
                    List<MQuote> sourceMQuoteList = (result.Data.vPlateQuoteDesc ?? new List<PlateQuoteDesc>()).Select(p => new MQuote(p.sDtSecCode) { StockName = p.sSecName }).ToList();
                    // Grid updates are queued on the control's dispatcher instead of being made
                    // inside the service callback.
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        //数据绑定
                        gridZt.ItemSource = sourceMQuoteList;
                        gridZt.UpdateNoQuoteSnapData();
                        if (gridZt.ItemSource != null && gridZt.ItemSource.Count > 0)
                        {
                            gridZt.Focus();
                            // Selection events are cleared before a row is picked. The row whose
                            // code matches the requested security is selected; if no returned
                            // plate matches, row 0 is selected.
                            MQuote mq = gridZt.ItemSource.FirstOrDefault(t => t.SecCode == secQuote.SecCode);
                            gridZt.UnSelectedEvent();
                            if (mq != null)
                            {
                                gridZt.SelectedItem = mq;
                            }
                            else
                            {
                                gridZt.SelectedIndex = 0;
                            }
                        }
                        else
                            gridZt.UnSelectedEvent();
                    }));
                }
                else
                {
                    Dispatcher.BeginInvoke(new Action(() =>
                    {

                        //请求异常时将 gridZt 数据清空
                        gridZtStock.ItemSource = new List<MQuote>();
                        gridZt.ItemSource = new List<MQuote>();
                    }));
                }
            });

        }

        private void GetPlateStockList(string secCode)
        {
            // Delegates to the shared view model, which loads the stocks of the given plate code
            // into gridZtStock.
            Singleton<QuoteGridQueryDataViewModel>.Instance.GetPlateStockList(secCode, gridZtStock, string.Empty);
        }

        private void gridZtStock_AppliedTemplate()
        {
            new MouseRightMenuHelperEx<MQuote>(gridZtStock, false);
        }

        private void gridZt_AppliedTemplate()
        {
            new MouseRightMenuHelperEx<MQuote>(gridZt, false);
        }

        /// <summary>
        /// 获取个股所属板块
        /// </summary>
        /// <param name="response"></param>
        private void GetStockPlateDetailCallback(Response<StockPlateDetailRsp> response)
        {
            if (response.Data != null && response.ErrorCode == 0)
            {
                List<string> list = new List<string>();
                // Only the first plate-detail entry is read; a null vPlateDetail gives null here
                // and so an empty code list.
                StockPlateDetail stockPlateDetail = response.Data.vPlateDetail?.FirstOrDefault();
                if (stockPlateDetail != null && stockPlateDetail.vPlateData != null)
                {
                    if (stockPlateDetail.vPlateData != null)
                        stockPlateDetail.vPlateData.ForEach(m => list.Add(m.sDtCode));
                }
                // The code list is built in the callback and only the grid work is queued; an
                // empty list leaves gridZt as it was.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    //数据绑定
                    if (list != null)
                    {
                        if (list.Count() > 0)
                        {
                            // Here gridZt is subscribed by plate code instead of being bound from
                            // a plate-quote request.
                            gridZt.L2Subscribe(list);
                            gridZt.Focus();
                        }
                    }
                }));
                return;
            }

            // On failure both grids are emptied, the same as after a failed plate-quote request.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                //请求异常时将 gridZt 数据清空
                gridZt.ItemSource = new List<MQuote>();
                gridZtStock.ItemSource = new List<MQuote>();
            }));
        }

    }
}
