/*
 * Drives the connect-stock ranking view. LoadViewModel binds the grid, loads it once and starts a
 * one-minute reload timer. StartTimer and WaitTimer resume and pause that timer, and both do
 * nothing before LoadViewModel has run. SetHSState and the sort strategy decide what each reload
 * asks for, and StrategySub re-subscribes quotes for the rows now in the grid.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 陆股通排行视图模型：持有表格策略，定时刷新排行（界面隐藏时暂停）
    /// </summary>
    public class LgtRankViewModel : ViewModelBase
    {
        private TimerThread _timer;

        private AIQuoteStrategyGrid _grid;

        public LgtRankSortStrategy LgtRankGridStrategy { get; } = new LgtRankSortStrategy();

        /// <summary>
        /// 绑定表格并开始定时刷新（每分钟）
        /// </summary>
        public void LoadViewModel(AIQuoteStrategyGrid grid)
        {
            _grid = grid;
            grid.LoadData(true);
            // The timer callback goes through the dispatcher so the grid is only touched on the UI
            // thread; _grid?.LoadData() skips the reload while no grid is bound.
            _timer = new TimerThread(60000, () => Application.Current?.Dispatcher.BeginInvoke(new Action(() => _grid?.LoadData())));
            _timer.Start();
        }

        public void StartTimer()
        {
            _timer?.Start();
        }

        public void WaitTimer()
        {
            _timer?.Wait();
        }

        /// <summary>
        /// 切换沪/深/全部，按当前排序列重新加载
        /// </summary>
        public void SetHSState(AIQuoteStrategyGrid grid, SEC_HSHK_SORT_SET type, string sortPath, bool isDescending)
        {
            LgtRankGridStrategy.SortSet = type;
            // sortPath should be an enum member name; see how DefaultUpdate parses it.
            LgtRankGridStrategy.Sortcolumn = sortPath;
            // The flag is inverted here because the strategy stores ascending and the caller
            // passes descending.
            LgtRankGridStrategy.IsAscending = !isDescending;
            LgtRankGridStrategy.DefaultUpdate();
        }

        /// <summary>
        /// 重新请求排行（按当前筛选条件）
        /// </summary>
        public void FilterSecCode(AIQuoteStrategyGrid grid)
        {
            grid.LoadData();
        }

        /// <summary>
        /// 重新订阅表格中证券的行情，返回订阅的代码
        /// </summary>
        public List<string> StrategySub()
        {
            // The codes are taken from the rows currently in the grid, so this call should follow
            // a load.
            var codes = LgtRankGridStrategy.DataSource.Select(x => x.SecCode).ToList();
            LgtRankGridStrategy.SubscribeStock(codes);
            return codes;
        }
    }
}
