/*
 * Shows a ranked quote list in a grid: `SetData` fills the rank-type combo box, and `Init` asks
 * the quote service for the first ten rows sorted by a field and direction. `ServerCallBack` turns
 * the reply into `MQuote` rows and binds them to the grid on its dispatcher. Choosing a combo
 * entry maps its `RankGroupPath` to a sort field and grid style, then calls `Init` again.
 * `Refresh` repeats the last field and direction with a new sort set. Double-clicking a row sends
 * the quote to the individual-share module through `CrosslinkManager`.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter.Service;
using LANBENOR.Utility;
using LANBENOR.DataCenter;
using LANBENOR.Core;
using LANBENOR.Modules.Stare.Model;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// RankPanle.xaml 的交互逻辑
    /// </summary>
    public partial class RankPanle : UserControl, IRankPanle
    {
        /// <summary>
        /// Last requested sort field and direction, kept so `Refresh` and combo changes can reissue
        /// the same query.
        /// </summary>
        private SEC_QUOTE_PCSORT_FIELD _field = 0;
        private SEC_QUOTE_PCSORT_DIRECTION _sortDir = 0;
        private RankType _rankType;
        /// <summary>
        /// Last sort set passed to `Init`, reused when the combo selection changes.
        /// </summary>
        private SEC_QUOTE_PCSORT_SET _sortSet;

        /// <summary>
        /// 样式key
        /// </summary>
        private string _styleKey = "styleKey_RankQuoteGrid_Default";

        public RankPanle()
        {
            this.InitializeComponent();
            // The right-click menu is attached only after the grid's template is applied, because
            // it is built on the grid's inner `dgQuote`.
            grd.AppliedTemplate += OnMouseRight;
            
        }

        public void SetData(RankType rankType, List<RankGroupModel> ranks = null, String header = "", Boolean isDefaultSelected = false)
        {
            _rankType = rankType;
            // With no rank list, one disabled entry shows `header`, so the user cannot switch rank
            // types.
            if (ranks != null && ranks.Count > 0)
            {
                cbx.ItemsSource = ranks;
            }
            else
            {
                var rankNames = new List<RankGroupModel>() { new RankGroupModel() { RankGroupName = header } };
                cbx.ItemsSource = rankNames;
                cbx.IsEnabled = false;
            }
            // The handler is detached while index 0 is selected, so filling the combo does not
            // fire a sort request; only later user choices do.
            cbx.SelectionChanged -= Cbx_SelectionChanged;

            cbx.SelectedIndex = 0;
            cbx.SelectionChanged += Cbx_SelectionChanged;
            grd.IsDefaultSelected = isDefaultSelected;
        }

        /// <summary>
        /// The grid style follows `_rankType` as set by `SetData`. Null, ChangePct and unknown
        /// types keep the current key, which starts as the default style.
        /// </summary>
        public override void OnApplyTemplate()
        {
            switch (_rankType)
            {
                case RankType.ChangePctMin5:
                    _styleKey = "styleKey_RankQuoteGrid_UpMin5Title";
                    break;
                case RankType.ChangePctMin10:
                    _styleKey = "styleKey_RankQuoteGrid_UpMin10Title";
                    break;
                case RankType.ChangePctMin15:
                    _styleKey = "styleKey_RankQuoteGrid_UpMin15Title";
                    break;
                case RankType.Appointment:
                    _styleKey = "styleKey_RankQuoteGrid_TitleAppointment";
                    break;
                case RankType.Amplitude:
                    _styleKey = "styleKey_RankQuoteGrid_AmplitudeTitle";
                    break;
                case RankType.VolRatio:
                    _styleKey = "styleKey_RankQuoteGrid_VolRatioTitle";
                    break;
                case RankType.TotalAmount:
                    _styleKey = "styleKey_RankQuoteGrid_TotalAmount";
                    break;
                case RankType.Null:
                    break;
                case RankType.ChangePct:
                    break;
                default:
                    break;
            }
            // `FindResource` throws if the key is missing, and `as Style` gives null if the
            // resource is some other type.
            grd.Style = this.FindResource(_styleKey) as Style;
            base.OnApplyTemplate();
        }

        public void Init(SEC_QUOTE_PCSORT_FIELD field, SEC_QUOTE_PCSORT_DIRECTION sortDir = 0, SEC_QUOTE_PCSORT_SET sortSet = (SEC_QUOTE_PCSORT_SET)1)
        {
            _sortSet = sortSet;
            _field = field;
            _sortDir = sortDir;

            // The request always asks for rows 0 to 9, so at most ten quotes are shown.
            var req = new NFQuoteSortReq()
            {
                iSortSet = (int)sortSet,
                eSortField = (int)field,
                eSortDir = (int)sortDir,
                iStartIdx = 0,
                iWantNum = 10
            };
            Action<LANBENOR.Core.Response<NFQuoteSortRsp>> ac = delegate (Response<NFQuoteSortRsp> result)
                {
                    ServerCallBack(result, grd);
                };
            DataCenterContext.Get<IQuoteService>().GetPCQuoteSortAsync(req, QuoteLevel.LV1, ac);
        }

        
        /// <summary>
        /// Uses the stored field and direction, so `Init` or a combo choice must have set them
        /// first; otherwise the zero defaults are sent.
        /// </summary>
        public void Refresh(SEC_QUOTE_PCSORT_SET sortSet)
        {
            Init(_field, _sortDir,sortSet );
        }

        protected void ServerCallBack(Response<NFQuoteSortRsp> result, AISmallQuoteGrid grid)
        {
            // A null payload or any nonzero error code clears the grid. A successful reply with a
            // null list binds an empty list instead.
            if (result.Data != null && result.ErrorCode == 0)
            {
                var mQuote = new List<MQuote>();
                result.Data.vNFQuoteSortDesc?.ForEach(
                    delegate (NFQuoteSortDesc t)
                    {
                        mQuote.Add(MQuote.Bulid(t));
                    });
                // The reply callback may not run on the UI thread, so `DataContext` is set through
                // the grid's dispatcher.
                grid.Dispatcher.BeginInvoke(new Action(() =>
                {
                    grid.DataContext = mQuote;
                }));
            }
            else
            {
                grid.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grid.DataContext = null;
                    }));
            }
        }
        private void Cbx_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                var data = e.AddedItems[0] as RankGroupModel;
                if (data != null)
                {
                    // `RankGroupPath` is cast directly to `RankType`. Any value other than the
                    // three minute types and Null falls back to the 5-minute rise field and style.
                    _rankType = (RankType)data.RankGroupPath;
                    switch (_rankType)
                    {
                        case RankType.ChangePctMin5:
                            _styleKey = "styleKey_RankQuoteGrid_UpMin5Title";
                            _field = SEC_QUOTE_PCSORT_FIELD.SQS_CHG_PCT_MIN5;
                            break;
                        case RankType.ChangePctMin10:
                            _styleKey = "styleKey_RankQuoteGrid_UpMin10Title";
                            _field = SEC_QUOTE_PCSORT_FIELD.SQS_CHG_PCT_MIN10;
                            break;
                        case RankType.ChangePctMin15:
                            _styleKey = "styleKey_RankQuoteGrid_UpMin15Title";
                            _field = SEC_QUOTE_PCSORT_FIELD.SQS_CHG_PCT_MIN15;
                            break;
                        // For Null, the previous style and field are kept, and `Init` re-queries
                        // with them.
                        case RankType.Null:
                            break;
                        default:
                            _styleKey = "styleKey_RankQuoteGrid_UpMin5Title";
                            _field = SEC_QUOTE_PCSORT_FIELD.SQS_CHG_PCT_MIN5;
                            break;
                    }
                    grd.Style = this.FindResource(_styleKey) as Style;

                    Init(_field, _sortDir, _sortSet);
                }
            }
        }

        private void Grd_QuoteGridDoubleClicked(object sender, QuoteEventArgs e)
        {
            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, new MMsgContent(e.QuoteSnapshot, SenderType.DoubleClickIndex, e.StockList));
        }

        void OnMouseRight()
        {
            new MouseRightMenuHelperEx<MQuote>(grd.dgQuote);
        }
    }
}
