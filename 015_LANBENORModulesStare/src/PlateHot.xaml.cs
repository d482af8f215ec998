/*
 * Code-behind for a module view with two quote grids: MTKControl lists plates and ZXSKControl
 * lists the stocks of the selected plate, and each grid has its own K-line chart. The constructor
 * subscribes to quote-level changes, hooks right-click menus once each grid applies its template,
 * sets the assign-list name, loads the plate list once through InitData and registers the window
 * id. Selecting a plate row reloads ZXSKControl for that plate. A selection in either grid updates
 * the current quote and, while the view is loaded, raises StockChanged. A double click sends a
 * crosslink message to IndividualShare and raises StockChanged again later at idle priority.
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
    /// PlateHot.xaml 的交互逻辑
    /// </summary>
    public partial class PlateHot : AIModuleBase, ITabItemStockNotification
    {       
        /// <summary>
        /// Raised with the newly current quote after a grid selection or a double click.
        /// </summary>
        public event GenericRoutedEventHandler<MQuote> StockChanged;
        /// <summary>
        /// Delegates to the main constructor with the Stare_PlateHot module id and no window id.
        /// </summary>
        public PlateHot() : this(ModuleIdEnum.Stare_PlateHot, null)
        {
        }

        public PlateHot(ModuleIdEnum moduleId, string windowId) : base(moduleId)
        {
            InitializeComponent();
            // Removing the handler before adding it keeps this instance subscribed at most once.
            DataCenterContext.QuoteLevelChanged -= PlateHot_QuoteLevelChanged;
            DataCenterContext.QuoteLevelChanged += PlateHot_QuoteLevelChanged;
            SetTemplate(true);
            // Right-click menus are attached only after each grid has applied its template.
            MTKControl.AppliedTemplate += MTKControl_AppliedTemplate;
            ZXSKControl.AppliedTemplate += ZXSKControl_AppliedTemplate;
            base.AssignListName = "最新收盘";
            base.IsAssignList = true;
            // Must follow InitializeComponent, because InitData fills MTKControl.
            InitData();
            SetSingletonID(windowId);
        }

        private void PlateHot_QuoteLevelChanged(QuoteLevelEventArgs e)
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

        /// <summary>
        /// Each sort button carries a SEC_QUOTE_PCSORT_SET member name in its Tag; a Tag that does
        /// not parse is ignored, and one that parses reloads MTKControl with that sort.
        /// </summary>
        private void RadioButton_Click(object sender, RoutedEventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            if (radioButton != null)
            {
                SEC_QUOTE_PCSORT_SET sortType;
                if (Enum.TryParse(radioButton.Tag.ToString(), out sortType))
                {
                    Singleton<QuoteGridQueryDataViewModel>.Instance.GetPlateIndexList(sortType, MTKControl);
                }
            }
        }

        /// <summary>
        /// mQuote, mQuotes and StockChanged are touched only while loaded, but the chart, the
        /// ZXSKControl reload for the selected SecCode and OwnPlate are updated in every case.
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
        /// Same as a plate selection, except that no list is reloaded, so ZXSKControl keeps its
        /// items.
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
        private void Grid_QuoteGridDoubleClicked(object sender, QuoteEventArgs e)
        {
            // Defaults to the AssignListName set in the constructor; a double click in MTKControl
            // replaces it with the first selected row's StockName, or with null when that row is
            // not an MQuote.
            string assignListName = base.AssignListName;
            AIQuoteGrid aIQuoteGrid = sender as AIQuoteGrid;
            if (aIQuoteGrid != null && string.Equals("MTKControl", aIQuoteGrid.Name))
            {
                assignListName = (this.MTKControl.SelectedItems[0] as MQuote)?.StockName;
            }
            GenericRoutedEventArgs<MQuote> e2 = null;
            var msg = new LANBENOR.Model.MMsgContent(e.QuoteSnapshot, LANBENOR.Model.SenderType.PlateStock, e.StockList, null)
            {
                Tag = assignListName
            };
            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, msg);
            // ContextIdle priority lets UpdateStockReplay run only after the crosslink send and
            // pending higher-priority dispatcher work; the event args are built inside the
            // deferred action.
            base.Dispatcher?.BeginInvoke(new Action(delegate ()
            {
                if (e2 == null)
                {
                    e2 = new GenericRoutedEventArgs<MQuote>(e.QuoteSnapshot);
                }
                UpdateStockReplay(this, e2);
            }), System.Windows.Threading.DispatcherPriority.ContextIdle, new object[0]);

        }

        public void InitData()
        {
            // isFirstLoad is inherited state; clearing it makes later calls skip the load.
            if (this.isFirstLoad)
            {
                Singleton<QuoteGridQueryDataViewModel>.Instance.GetPlateIndexList(SEC_QUOTE_PCSORT_SET.SEC_QUOTE_PCSORT_1_MIN_UP, MTKControl);
                this.isFirstLoad = false;
            }
        }

        private void MTKControl_AppliedTemplate()
        {
            new MouseRightMenuHelperEx<MQuote>(MTKControl, false);
        }

        private void ZXSKControl_AppliedTemplate()
        {
            new MouseRightMenuHelperEx<MQuote>(ZXSKControl, false);
        }

        /// <summary>
        /// 双击后的证券成为当前证券，并通知所在页签
        /// </summary>
        private void UpdateStockReplay(object sender, GenericRoutedEventArgs<MQuote> e)
        {
            // mQuote is set first so it already holds the new quote when StockChanged handlers
            // run.
            mQuote = e.Value;
            StockChanged?.Invoke(sender, e);
        }
    }
}
