/*
 * Hosts the plate-fund quote grid as a module. The constructor builds the view, names the assigned
 * list, subscribes to quote-level and permission changes, forces the real-time grid template,
 * hooks the right-click menu to the grid's template being applied and queues the first list load.
 * Radio buttons reload the list with a sort setting parsed from their Tag. Selecting a row caches
 * the quote, raises StockChanged and updates OwnPlate, while double-clicking sends a detail
 * message to the Stare module. The grid template switches between RealTime and MultiFields from
 * the stockPlateZXGListRealtime toggle whenever the quote level or permissions change.
 */
using System;
using System.Collections.Generic;
using LANBENOR.Core;
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;

using LANBENOR.Model.ComponetModel;
using System.Windows;
using System.Windows.Controls;
using LANBENOR.Model.HttpModel;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// PlateCapital.xaml 的交互逻辑 板块资金
    /// </summary>
    public partial class PlateCapital : AIModuleBase, ITabItemStockNotification
    {
        #region constructors
        public PlateCapital() : this(ModuleIdEnum.Stare_PlateCapital, null)
        {

        }
        public PlateCapital(ModuleIdEnum moduleId, string windowId) : base(moduleId)
        {
            this.InitializeComponent();
            IsAssignList = true;
            AssignListName = "赛道资金";
            // Removing before adding leaves at most one copy of this instance's handler on the
            // event, even if the constructor path runs again for the same object.
            DataCenterContext.QuoteLevelChanged -= ZXGQuoteLevelChanged;
            DataCenterContext.QuoteLevelChanged += ZXGQuoteLevelChanged;
            // true makes SetTemplate ignore the toggle and pick RealTime during construction.
            SetTemplate(true);
            // The menu helper needs the grid's template parts, so it is built only when the grid
            // reports its template applied.
            quoteGrid.AppliedTemplate += new Action(MouseRightMenu);
            InitData();
            this.SetSingletonID(windowId);

            Singleton<PermissionManager>.Instance.PermissionUpdated += PermissionHelp_PermissionUpdated;
        }
        #endregion
        #region events

        public event GenericRoutedEventHandler<MQuote> StockChanged;

        private void ZXGQuoteLevelChanged(QuoteLevelEventArgs e)
        {
            SetTemplate(false);
        }
        #endregion
        public override void OnCrosslinkedMsg(IMessage msg)
        {
        }
        #region Methods

        #region private methods
        public void SetTemplate(bool isConstructor = false)
        {
            // Queued on the dispatcher rather than run inline, so the toggle is read and the
            // template set after current UI work finishes.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                // Choice trace: isConstructor true gives RealTime; otherwise IsChecked true gives
                // RealTime, and false or null gives MultiFields.
                AIQuoteGrid.Template temp = isConstructor ? AIQuoteGrid.Template.RealTime : stockPlateZXGListRealtime.IsChecked == true ? AIQuoteGrid.Template.RealTime : AIQuoteGrid.Template.MultiFields;
                quoteGrid.GridTemplate = temp;
            }));
        }
        private void Plateclick(object sender, RoutedEventArgs e)
        {
            var rBtn = sender as RadioButton;
            if (rBtn != null)
            {
                SEC_QUOTE_PCSORT_SET setting;
                // The button's Tag text must name or number a sort setting; if TryParse fails the
                // click does nothing.
                if (Enum.TryParse(rBtn.Tag.ToString(), out setting))
                {
                    Singleton<QuoteGridQueryDataViewModel>.Instance.GetPlateIndexList(setting, quoteGrid, 0, 0);
                }
            }
        }
        private void stockPlateZXGList_QuoteGridSelected(object sender, QuoteEventArgs e)
        {
            // Selection caches the snapshot and the grid's current items in mQuote and mQuotes
            // before notifying listeners.
            mQuote = e.QuoteSnapshot;
            mQuotes = quoteGrid.ItemSource;
            // With no subscribers StockChanged is null, so the event is raised only when someone
            // listens.
            if (StockChanged != null)
            {
                StockChanged(this, new GenericRoutedEventArgs<MQuote>(e.QuoteSnapshot));
            }
            OwnPlate.UpdateOwnPlate(e);
        }
        private void stockPlateZXGList_QuoteGridDoubleClicked(object sender, QuoteEventArgs e)
        {
            // The message carries the clicked snapshot plus the grid's stock list, and is tagged
            // with AssignListName so the receiver can tell which list it came from.
            var msg = new MMsgContent(e.QuoteSnapshot, SenderType.AIStockSuperDetailMsg, e.StockList, null);
            msg.Tag = AssignListName;
            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.Stare, msg);
        }
        private void mouseMove(object sender, GenericRoutedEventArgs<object> e)
        {
        }
        private void MouseRightMenu()
        {
            MouseRightMenuHelperEx<MQuote> setting = new MouseRightMenuHelperEx<MQuote>(quoteGrid, false);
        }

        #endregion
        #endregion

        #region publiic methods
        public void InitData()
        {
            // isFirstLoad is cleared right after queuing, before the queued load runs, so a second
            // InitData call queues nothing.
            if (isFirstLoad)
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // The first load uses a raw value cast to the sort enum, unlike the radio
                    // buttons, which parse their Tag.
                    Singleton<QuoteGridQueryDataViewModel>.Instance.GetPlateIndexList((SEC_QUOTE_PCSORT_SET)100, quoteGrid);
                }), System.Windows.Threading.DispatcherPriority.Render);
                isFirstLoad = false;
            }
        }

        private void PermissionHelp_PermissionUpdated(object sender, List<ProductPermission> e)
        {
            // Trace: null list skips the check and refreshes; a list whose entries none map to
            // IsSelfUser gives FindIndex -1 and returns; one matching entry lets the refresh run.
            if (!e.IsNull())
            {
                if (e.FindIndex(item => (DefaultProductPermission)AIUserRoleHelper.GetPermssionLevel(item.DefaultType) == DefaultProductPermission.IsSelfUser) < 0)
                {
                    return;
                }
            }
            // Background priority defers the refresh behind pending UI work, and SetTemplate then
            // queues its own dispatcher call.
            this.Dispatcher.InvokeAsync(() => SetTemplate(false), System.Windows.Threading.DispatcherPriority.Background);
        }
        #endregion
    }
}
