using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// Layout state of the stock page: full-screen K line and which side panels are collapsed. Save keeps the
    /// state and stores it as the global StockPageState / GFullScreen settings the page restores on open.
    /// </summary>
    public class StockPluginStateMgr
    {
        public bool IsFullScreen { get; set; }

        public bool IsLeftLayoutCollapsed { get; set; }

        public bool IsRightLayoutCollapsed { get; set; }

        public bool IsBottomLayoutCollapsed { get; set; }

        public void Save(bool isFullScreen, bool isLeftCollapsed, bool isRightCollapsed, bool isBottomCollapsed)
        {
            IsFullScreen = isFullScreen;
            IsLeftLayoutCollapsed = isLeftCollapsed;
            IsRightLayoutCollapsed = isRightCollapsed;
            IsBottomLayoutCollapsed = isBottomCollapsed;
            var state = new StockPageState
            {
                IsLeftLayoutCollapsed = isLeftCollapsed,
                IsRightLayoutCollapsed = isRightCollapsed,
                IsBottomLayoutCollapsed = isBottomCollapsed
            };
            Singleton<KLSettingsFactory>.Instance.SetGlobalPropertyValue(state, KLPropertyEnum.StockPageState);
            Singleton<KLSettingsFactory>.Instance.SetGlobalPropertyValue(isFullScreen, KLPropertyEnum.GFullScreen);
        }
    }
}
