/*
 * Contract through which a quote grid hands its data source, sorting, paging, quote subscription
 * and row loading to a pluggable strategy, so one grid type can serve different lists.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using LANBENOR.Model;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 行情表格的排序/刷新策略：表格把数据源、排序、分页、订阅和行的装载交给它
    /// </summary>
    public interface IQuoteGridSort<T>
    {
        IList<T> DataSource { get; set; }

        /// <summary>
        /// When a column is passed, the implementation may re-sort by it after loading.
        /// </summary>
        void LoadStockList(IList<T> list, DataGridColumn column = null);

        void Sort(DataGridColumn column, bool isTimeSort = false);

        void UpdateSortDataSource(List<T> list);

        void UpdatePageSetting(int startIdx, int pageSize);

        void DefaultUpdate();

        /// <summary>
        /// Receives the pushed quote snapshots for codes given to SubscribeStock.
        /// </summary>
        void UpdateData(SecQuote snapshop);

        void SubscribeStock(List<string> list);

        void UnSubscribeStock(List<string> list);

        void DgQuote_LoadingRow(DataGridRowEventArgs e);

        void DgQuote_UnloadingRow(DataGridRowEventArgs e, System.Action action);

        bool CanExecuteCheckedCommand(string code);

        void ExecuteCheckedCommand(string code);

        void ExecuteSetPlateNumCommand(object obj);

        void SetReasonSwitch(bool isSplitReason);
    }
}
