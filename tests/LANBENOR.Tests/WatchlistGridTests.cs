// Watchlist grid (014 StockGridPanel, menu 30000): its rows' quick menu, through the grid's view model, over the market stand-in.
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Modules;
using Xunit;

namespace LANBENOR.Tests
{
    /// <summary>
    /// xUnit does not run tests in the same collection in parallel, so this class and the other
    /// DataCenter tests take turns on the static DataCenterContext state.
    /// </summary>
    [Collection("DataCenter")]
    public class WatchlistGridTests
    {
        private const string Moutai = "0101600519";
        private const string Wuliangye = "0001000858";

        /// <summary>
        /// The fixtures are not used in this body. xUnit builds a new instance for each test, so
        /// LoadServiceAddresses runs before every test.
        /// </summary>
        public WatchlistGridTests(MarketServerFixture market, DataCenterFixture dataCenter, HttpStandInFixture http)
        {
            ServerConfigHandler.Instance.LoadServiceAddresses();
        }

        [Fact]
        public void QuickMenu_AddsMovesAndRemoves_OnTheAccountsMainList()
        {
            // LoginInfo is static and shared across the collection. It is saved here and put back
            // in finally, so later tests see the earlier login.
            var before = DataCenterContext.LoginInfo;
            try
            {
                DataCenterContext.LoginInfo = new LoginRsp { stAccountInfo = new AccountInfo { iAccountId = 7331 }, stAccountTicket = new AccountTicket { sTicket = "ticket-7331" } };
                DataCenterContext.Get<IBaseData>().LoadBaseData();
                var grid = new StockGridPanelViewModel();
                // Saved reads the list back through the portfolio service and skips entries
                // flagged isDel. Removed stocks that stay in the list marked as deleted therefore
                // do not count.
                List<ProSecInfo> Saved() => DataCenterContext.Get<IPortfolioService>().QueryPortfolio().Data.stProSecInfoList.vProSecInfo.Where(s => !s.isDel).ToList();

                Assert.True(grid.AddStocks(string.Empty, new List<string> { Moutai, Wuliangye }));
                // Passing true moves Wuliangye ahead of Moutai, which gives the saved order
                // Wuliangye, Moutai.
                grid.MoveStocks(string.Empty, new List<string> { Wuliangye }, true);
                Assert.Equal(new[] { Wuliangye, Moutai }, Saved().Select(s => s.sDtSecCode));

                grid.RemoveStocks(string.Empty, new List<string> { Wuliangye });
                Assert.Equal(new[] { Moutai }, Saved().Select(s => s.sDtSecCode));
                // The pool is read only after Refresh, which checks that the grid reloads the
                // removal from the service.
                grid.Refresh();
                Assert.Equal(new[] { Moutai }, grid.AllSelfSelectStockPool.Select(s => s.sDtSecCode));
            }
            finally
            {
                DataCenterContext.LoginInfo = before;
            }
        }
    }
}
