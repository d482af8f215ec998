/*
 * Code-behind for a module view pairing a plate grid (MTKControl) with a stock grid (ZXSKControl),
 * each with its own K-line chart. The sort last chosen by a radio button is kept in
 * secQuotePcsortSet, and InitData uses that value for the one-time first load. Selecting a plate
 * reloads the stock grid for that plate. A selection in either grid updates the current quote and
 * raises StockChanged while loaded, and a double click only sends a crosslink message to
 * IndividualShare. Two predicates test an MQuote against the mtk_Single/mt_Single and
 * mtk_Single2/mt_Single2 field pairs.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.ControlsLibrary.Charts;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// PlateHot_MTK.xaml 的交互逻辑
    /// </summary>
    public partial class PlateHot_MTK : AIModuleBase, ITabItemStockNotification
    {       
        public event GenericRoutedEventHandler<MQuote> StockChanged;
        /// <summary>
        /// Starts at DEFAULT, so the load run by the constructor uses the default sort unless a
        /// radio button has already changed it.
        /// </summary>
        private SEC_QUOTE_PCSORT_SET secQuotePcsortSet = SEC_QUOTE_PCSORT_SET.SEC_QUOTE_PCSORT_DEFAULT;
        /// <summary>
        /// A zero int or an empty string in a pair switches that criterion off in the matching
        /// FilterSearch method.
        /// </summary>
        private int mtk_Single = 0;  // MTK板块
        private string mt_Single = string.Empty; //热点标签        
        private int mtk_Single2 = 0;  // MTK板块
        private string mt_Single2 = string.Empty; //产业标签  

        /// <summary>
        /// Runs none of the main constructor's setup: no component load, event subscriptions or
        /// data load.
        /// </summary>
        public PlateHot_MTK()
        {
        }

        public PlateHot_MTK(ModuleIdEnum moduleId, string windowId) : base(moduleId)
        {
            InitializeComponent();
            // Removing the handler before adding it keeps this instance subscribed at most once.
            DataCenterContext.QuoteLevelChanged -= PlateHot_MTK_QuoteLevelChanged;
            DataCenterContext.QuoteLevelChanged += PlateHot_MTK_QuoteLevelChanged;
            SetTemplate(true);
            MTKControl.AppliedTemplate += MTKControl_AppliedTemplate;
            ZXSKControl.AppliedTemplate += ZXSKControl_AppliedTemplate;
            InitData();
            SetSingletonID(windowId);
        }

        private void PlateHot_MTK_QuoteLevelChanged(QuoteLevelEventArgs e)
        {
            SetTemplate();
        }
        public override void OnCrosslinkedMsg(IMessage msg)
        {
        }

        public void SetTemplate(bool isConstructor = false)
        {
            base.Dispatcher.BeginInvoke(new Action(delegate ()
            {
               
            }));

        }

        private void RadioButton_Click(object sender, RoutedEventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            if (radioButton != null)
            {
                SEC_QUOTE_PCSORT_SET sortType;
                if (Enum.TryParse(radioButton.Tag.ToString(), out sortType))
                {
                    // Stored before the reload, so secQuotePcsortSet always holds the last
                    // successfully parsed sort.
                    secQuotePcsortSet = sortType;
                    Singleton<QuoteGridQueryDataViewModel>.Instance.GetPlateIndexList(sortType, MTKControl);
                }
            }
        }

        /// <summary>
        /// mQuote, mQuotes and StockChanged are touched only while loaded; the chart, the
        /// stock-list reload for the selected SecCode and OwnPlate are updated in every case.
        /// </summary>
        private void MTKControl_QuoteGridSelected(object sender, QuoteEventArgs e)
        {
            if (this.IsLoaded)
            {
                this.mQuote = e.QuoteSnapshot;
                this.mQuotes = this.MTKControl.ItemSource;
                this.StockChanged?.Invoke(this, new GenericRoutedEventArgs<MQuote>(e.QuoteSnapshot));
            }
            kLineChart.BaseStockInfo = e.QuoteSnapshot.Snapshot;
            Singleton<QuoteGridQueryDataViewModel>.Instance.GetPlateStockList(e.QuoteSnapshot.SecCode, ZXSKControl, string.Empty);
            OwnPlate.UpdateOwnPlate(e);
        }

        private void MTKControl_ScrollToBottom(object sender, GenericRoutedEventArgs<object> e)
        {

        }

        /// <summary>
        /// Same as a plate selection, except that no list is reloaded.
        /// </summary>
        private void ZXSKControl_QuoteGridSelected(object sender, QuoteEventArgs e)
        {
            if (this.IsLoaded)
            {
                this.mQuote = e.QuoteSnapshot;
                this.mQuotes = this.ZXSKControl.ItemSource;
                this.StockChanged?.Invoke(this, new GenericRoutedEventArgs<MQuote>(e.QuoteSnapshot));
            }
            kLineChart1.BaseStockInfo = e.QuoteSnapshot.Snapshot;

            OwnPlate.UpdateOwnPlate(e);
        }
        /// <summary>
        /// Sends only the snapshot, the PlateStock sender type and the stock list; it sets no Tag
        /// and does not raise StockChanged.
        /// </summary>
        private void Grid_QuoteGridDoubleClicked(object sender, QuoteEventArgs e)
        {
            //用于更新K线的数据
            var message = new LANBENOR.Model.MMsgContent(e.QuoteSnapshot, LANBENOR.Model.SenderType.PlateStock, e.StockList);//板块：线路图=2行情联K线  
            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, message);
        }

        public void InitData()
        {
            // isFirstLoad is inherited state; clearing it makes later calls skip the load even
            // after the sort changes.
            if (isFirstLoad)
            {
                Singleton<QuoteGridQueryDataViewModel>.Instance.GetPlateIndexList(secQuotePcsortSet, MTKControl);
                isFirstLoad = false;
            }
        }

        //热点，mtk板块的过滤
        bool FilterSearch(MQuote itemEquity)
        {
            // Each flag becomes true when its criterion is switched off or the item's value equals
            // it.
            bool mtkMatches = false;
            bool mtMatches = false;

            if (mtk_Single == 0)
            {
                mtkMatches = true;
            }
            else if (itemEquity.iMTKSingle == mtk_Single)
            {
                mtkMatches = true;
            }

            if (mt_Single == "")
            {
                mtMatches = true;
            }
            else if (itemEquity.MT_Single.Equals(mt_Single))
            {
                mtMatches = true;
            }

            // Returns true when the item fails at least one criterion; for example, with
            // mtk_Single 3 and mt_Single empty, an item with iMTKSingle 3 gives false and one with
            // iMTKSingle 5 gives true.
            return !(mtkMatches && mtMatches);
        }

        //产业关键字过滤
        bool FilterSearch2(MQuote itemEquity)
        {
            // Same test as FilterSearch, checked against mtk_Single2 and mt_Single2 instead.
            bool mtkMatches = false;
            bool mtMatches = false;

            if (mtk_Single2 == 0)
            {
                mtkMatches = true;
            }
            else if (itemEquity.iMTKSingle == mtk_Single2)
            {
                mtkMatches = true;
            }

            if (mt_Single2 == "")
            {
                mtMatches = true;
            }
            else if (itemEquity.MT_Single.Equals(mt_Single2))
            {
                mtMatches = true;
            }

            // True when either criterion fails, false when the item passes both.
            return !(mtkMatches && mtMatches);
        }

        private void MTKControl_AppliedTemplate()
        {
            new MouseRightMenuHelperEx<MQuote>(MTKControl, false);
        }

        private void ZXSKControl_AppliedTemplate()
        {
            new MouseRightMenuHelperEx<MQuote>(ZXSKControl, false);
        }
    }
}
