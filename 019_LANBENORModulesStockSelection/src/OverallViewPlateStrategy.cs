/*
 * Fills a sortable grid with plate chance rows and keeps them quoted live. Init and a time-reset
 * sort request data from IMarketAnalysisService. The callback wraps each entry in an
 * OverallViewPlateModel, moves the quote subscriptions over to the new codes and hands the rows to
 * the sort source on the UI dispatcher. UpdateData then routes each SecQuote by its code through
 * _stockDic into the matching model.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    /// 综合全景板块策略.
    /// </summary>
    internal class OverallViewPlateStrategy : BaseAbstractStrategyGrid
    {
        private readonly ModuleIdEnum parentModule;
        /// <summary>
        /// Initializes a new instance of the <see cref="OverallViewPlateStrategy"/> class.
        /// </summary>
        /// <param name="moduleId">Module ID.</param>
        public OverallViewPlateStrategy(ModuleIdEnum moduleId)
        {
            parentModule = moduleId;
        }

        #region Implementation of BaseAbstractStrategyGrid

        /// <summary>
        /// 排序.
        /// </summary>
        /// <param name="column">DataGrid Column.</param>
        /// <param name="isTimeSort">Is trigger by time reset button or not.</param>
        public override void Sort(DataGridColumn column, bool isTimeSort = false)
        {
            // A time-reset request reloads the data instead of sorting; otherwise the grid is
            // sorted by the column's member path and direction, and a null column does neither.
            if (isTimeSort)
            {
                GetOverallViewPlateData();
            }
            else if (column != null)
            {
                ResetSort(column.SortMemberPath, column.SortDirection.GetValueOrDefault());
            }

            // Raised in every branch, including when nothing was sorted or reloaded.
            OnLoopCompleted?.Invoke();
        }

        /// <summary>
        /// Init overall view plate.
        /// </summary>
        public override void Init()
        {
            base.Init();

            GetOverallViewPlateData();
        }

        /// <summary>
        /// 更新行情数据.
        /// </summary>
        /// <param name="snapshop">SecQuote.</param>
        public override void UpdateData(SecQuote snapshop)
        {
            try
            {
                // Quotes for codes outside the current list are ignored, and entries that are not
                // OverallViewPlateModel are skipped by the cast.
                if (_stockDic.TryGetValue(snapshop.sDtSecCode, out IStock stock))
                {
                    var tempModel = stock as OverallViewPlateModel;
                    tempModel?.SyncQuote(snapshop);
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions are logged here and not passed on to the caller.
                LoggerHelper.Logger.Error(ex);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Get overall view plate data.
        /// </summary>
        private void GetOverallViewPlateData()
        {
            PlateChanceReq req = new PlateChanceReq() { iWantNum = 20 };
            // The reply is delivered to PlateChanceDataExCallBack.
            DataCenterContext.Get<IMarketAnalysisService>().GetPlateChanceDataEx(req, PlateChanceDataExCallBack);
        }

        private void OverallViewPlateDataCallBack(Core.Response<ProPlateChanceRsp> result)
        {
            ThreadPoolManager.GetThreadPoolWorkItemsGroup(GetHashCode().ToString(), 1).QueueWorkItem(
                () =>
                {
                    var tempPlateList = new List<OverallViewPlateModel>();

                    if (result != null && result.ErrorCode == 0)
                    {
                        // OverallView Plate List
                        result.Data?.vProPlateChance?.ForEach(x =>
                        {
                            var item = new OverallViewPlateModel(x);
                            tempPlateList.Add(item);
                        });
                    }

                    SetDataSource(tempPlateList);
                }, Amib.Threading.WorkItemPriority.Normal);
        }

        private void PlateChanceDataExCallBack(Core.Response<PlateChanceRsp> result)
        {
            var tempPlateList = new List<OverallViewPlateModel>();

            // A failed, null or empty reply gives an empty list, which still goes through
            // SetDataSource and so empties the grid and drops every subscription.
            if (result != null && result.ErrorCode == 0 && result.Data != null && result.Data.vtStPlateChance != null)
            {
                result.Data.vtStPlateChance.ForEach(x =>
                {
                    var item = new OverallViewPlateModel(x);
                    tempPlateList.Add(item);
                });
            }

            SetDataSource(tempPlateList);
        }

        private void SetDataSource(List<OverallViewPlateModel> list)
        {
            var tempSource = new List<IStock>();

            // Old codes are unsubscribed before the dictionaries are cleared, because their keys
            // are the only record of what is subscribed.
            UnSubscribeStock(_subscribeDic.Keys.ToList());

            _stockDic.Clear();
            _subscribeDic.Clear();

            list?.ForEach(x =>
            {
                // Rows without a usable code are still shown but are neither indexed for quote
                // updates nor subscribed. A duplicate code makes Dictionary.Add throw.
                if (!x.SecCode.IsNullOrNullDisplay())
                {
                    _stockDic.Add(x.SecCode, x);
                    _subscribeDic.Add(x.SecCode, x);
                }

                tempSource.Add(x);
            });

            SubscribeStock(_subscribeDic.Keys.ToList());

            // UpdateSortDataSource runs through the application dispatcher, so the grid's source
            // changes on the UI thread; the null-conditional call skips it when Dispatcher is
            // null.
            Application.Current.Dispatcher?.BeginInvoke(new System.Action(() =>
            {
                UpdateSortDataSource(tempSource);
            }));
        }

        #endregion
    }
}
