/*
 * Hosts the stock-selection module's document pane and opens, reuses or removes its tabbed
 * documents when navigation requests come through the shared StrategyViewModel singleton, filtered
 * by this window's SingletonID. The same id is pushed down to the category and strategy children
 * and to each pane document whose content is ISingleton. A permission-gated signal pool document
 * is added once at construction and is selected later when a crosslinked message asks for it.
 * Activating the module copies quote context from the view model into DataCenterContext, and
 * selecting a document clears it again.
 */
using LANBENOR.AvalonDock.Layout;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Windows;

namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    /// MainPanel.xaml 的交互逻辑
    /// </summary>
    public partial class MainPanel : AIModuleBase
    {
        /// <summary>
        /// Created lazily, at most once, by LoadUniverseSignal and kept for the panel's lifetime;
        /// it cannot be closed, so the null check there is enough to avoid adding a second copy.
        /// </summary>
        private LayoutDocument Ld_UniverseSignalPanel;
        public override void SetSingletonID(string singletonId)
        {
            // Repeating the current id does nothing, so children are not notified again.
            if (singletonId == SingletonID) { return; }
            // Pane documents are only updated when an id was already set; if SingletonID is still
            // null on the constructor's call, only the two named children below receive the id.
            if(SingletonID!=null)
            foreach (var item in layoutDocPane.Children)
            {
                    if (item.Content is ISingleton)
                    {
                        (item.Content as ISingleton).SetSingletonID(singletonId);
                    }
            }
            this.stockSelectionCategory.SetSingletonID(singletonId);
            this.myStrategy.SetSingletonID(singletonId);
            // Assigned last so that the null check above still sees the previous id.
            this.SingletonID = singletonId;
        }

        /// <summary>
        /// 构造函数
        /// </summary> 
        public MainPanel(ModuleIdEnum moduleId, string windowId) : base(moduleId)
        {
            InitializeComponent();
            // Both handlers sit on a process-wide singleton, so every MainPanel instance receives
            // every event; OpenModule filters by SingletonID, OnDelAllStrategy does not.
            Singleton<StrategyViewModel>.Instance.Navigation += OpenModule;
            Singleton<StrategyViewModel>.Instance.OnDelAllStrategy += OnDelAllStrategy;

            // Must run before LoadUniverseSignal, which passes SingletonID to the new panel.
            SetSingletonID(windowId);
            // The signal panel's tab is there from the start for users allowed it, not selected.
            LoadUniverseSignal(true);
        }
        protected override void OnModuleActived(RoutedEventArgs e)
        {
            base.OnModuleActived(e);
            // Restores the view model's quote selection into this panel and DataCenterContext and
            // drops any self-group context; LayoutDocument_IsSelectedChanged undoes this when a
            // document becomes selected.
            mQuote = Singleton<StrategyViewModel>.Instance.mQuote;
            mQuotes = Singleton<StrategyViewModel>.Instance.mQuotes;
            DataCenterContext.Quote = Singleton<StrategyViewModel>.Instance.mQuote;
            DataCenterContext.Quotes = Singleton<StrategyViewModel>.Instance.mQuotes;
            DataCenterContext.SelfGroupGuid = null;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }

        public override void OnCrosslinkedMsg(IMessage msg)
        {
            // Only MStockSelectionMsgParam content of type UniverseSignalGroup leads to any
            // action; null content, other content types and the other two selection types are
            // ignored.
            object msgCont = msg.MsgContent;
            if (msgCont != null)
            {
                MStockSelectionMsgParam stockSelectionMsgParam = msgCont as MStockSelectionMsgParam;
                if (stockSelectionMsgParam != null)
                {
                    switch (stockSelectionMsgParam.StockSelectionType)
                    {
                        case StockSelectionTypeEnum.StockSelectionPanel:
                            {
                                break;
                            }
                        case StockSelectionTypeEnum.StockSelectionStrategy:
                            {
                                break;
                            }
                        case StockSelectionTypeEnum.UniverseSignalGroup:
                            {
                                LoadUniverseSignal();
                                break;
                            }
                        default: break;
                    }
                }
            }
        }

        private void LoadUniverseSignal(bool isFirst = false)
        {
            // Without the UniverseSiganl permission nothing is created or selected, so the tab
            // never exists for such users.
            if (!DataCenterContext.IsAllowed(AuthorityEnum.UniverseSiganl)) { return; }
            if (Ld_UniverseSignalPanel == null)
            {
                 Ld_UniverseSignalPanel = new LayoutDocument()
                {
                    Title = "乾坤股池",
                    CanClose = false,
                    CanFloat = false,
                    Content = new UniverseSignalPanel(ModuleIdEnum.StockSelection_UniverseSignalPanel, SingletonID),
                };
                layoutDocPane.Children.Add(Ld_UniverseSignalPanel);
            }
            // On the first call the tab is only added; later calls bring it forward unless it is
            // already active.
            if (!isFirst&&Ld_UniverseSignalPanel != null && !Ld_UniverseSignalPanel.IsActive)
            {
                Ld_UniverseSignalPanel.IsSelected = true;
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Clears the current strategy, then requests navigation with this panel's own id;
            // OpenModule, subscribed to the view model's Navigation event, accepts only a matching
            // id.
            Singleton<StrategyViewModel>.Instance.CurrentMyStategyInfo = null;
            Singleton<StrategyViewModel>.Instance.NavigationModule(SingletonID, SelectionModule.StockSelectionPanel);
        }

        private void OpenModule(string singletonId, SelectionModule module)
        {
            // Requests carrying another window's id are ignored.
            if (SingletonID != singletonId) { return; }
            LayoutContent child = null;
            // Matches on ContentId equal to the enum name, which GetModule assigns, so a module
            // opened twice reuses its tab; the first match wins.
            foreach (var panel in layoutDocPane.Children)
            {
                if (panel.ContentId == module.ToString())
                {
                    child = panel;
                    break;
                }
            }
            if (child == null)
            {
                child = this.GetModule(singletonId, module);
                layoutDocPane.Children.Add(child);
            }
            // OnModuleOpened runs on every open, whether the document is new or reused, and only
            // when its content is a ModuleUserControl.
            if (!child.IsActive)
            {
                child.IsActive = true;
            }
            (child.Content as ModuleUserControl)?.OnModuleOpened();

        }

        /// <summary>
        /// For StockSelectionPanel the document holds the conditions panel. A module value not
        /// listed gets neither a title nor content, only its ContentId.
        /// </summary>
        private LayoutDocument GetModule(string singletonId, SelectionModule module)
        {
            LayoutDocument layoutDoc = new LayoutDocument();
            layoutDoc.CanFloat = false;
            // Each closed document triggers a full garbage collection.
            layoutDoc.Closed += delegate (object sender, System.EventArgs e)
            {
                sender = null;
                System.GC.Collect();
            };

            ModuleUserControl moduleUserControl = null;
            switch (module)
            {
                // Returns early, skipping the shared assignment at the end; it is the only case
                // that passes this panel's ModuleId to its content.
                case SelectionModule.StockSelectionPanel:
                    {
                        layoutDoc.Title = "云选股";
                        layoutDoc.Content = new StockSelectionPanel(this.ModuleId, singletonId);
                        layoutDoc.ContentId = module.ToString();
                        return layoutDoc;
                    }
                case SelectionModule.StockSelectionStrategy:
                    {
                        moduleUserControl = new StockSelectionStrategyPanel(singletonId);
                        layoutDoc.Title = "经典策略";
                        break;
                    }
                case SelectionModule.MyStrategy:
                    {
                        moduleUserControl = new MyStrategyPanel(singletonId);
                        layoutDoc.Title = "我的收藏";
                        break;
                    }
            }
            layoutDoc.Content = moduleUserControl;
            layoutDoc.ContentId = module.ToString();
            return layoutDoc;
        }

        private void LayoutDocument_IsSelectedChanged(object sender, System.EventArgs e)
        {
            LayoutDocument item = sender as LayoutDocument;
            if (item == null) { return; }
            // When any document becomes selected, the quote context is cleared in the view model,
            // in this panel and in DataCenterContext alike, so no earlier quote carries into the
            // newly shown document.
            if (item.IsSelected == true)
            {
                Singleton<StrategyViewModel>.Instance.mQuote = null;
                Singleton<StrategyViewModel>.Instance.mQuotes = null;
                this.mQuote = null;
                this.mQuotes = null;
                DataCenterContext.Quote = null;
                DataCenterContext.Quotes = null;
                DataCenterContext.SelfGroupGuid = null;
            }
        }

        #region 事件
        /// <summary>
        /// Not filtered by SingletonID: every MainPanel that has a MyStrategy tab removes it and
        /// navigates back to the conditions panel; panels without that tab do nothing.
        /// </summary>
        private void OnDelAllStrategy()
        {
            LayoutContent module = null;
            foreach (var panel in layoutDocPane.Children)
            {
                if (panel.ContentId == SelectionModule.MyStrategy.ToString())
                {
                    module = panel;
                    break;
                }
            }
            if (module != null)
            {
                layoutDocPane.Children.Remove(module);
                Singleton<StrategyViewModel>.Instance.CurrentMyStategyInfo = null;
                Singleton<StrategyViewModel>.Instance.NavigationModule(SingletonID, SelectionModule.StockSelectionPanel);
            }
        }
        #endregion
    }

}
