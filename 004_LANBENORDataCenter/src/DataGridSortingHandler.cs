using System.Collections.Generic;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Keeps per-class table sort settings in the user's local data store, one row per ClassName.
    /// </summary>
    public class DataGridSortingHandler : Singleton<DataGridSortingHandler>
    {
        public List<TDataGridParam> GetSorting()
        {
            var handler = DataCenterContext.Get<IAppUserLocalDataService>();
            return handler.QueryTable<TDataGridParam>();
        }

        public void InsertOrUpdate(TDataGridParam param)
        {
            // The write runs on the thread pool, so a read made right after this call may still
            // return the old row.
            ThreadPoolManager.QueueWorkItem(() =>
            {
                var handler = DataCenterContext.Get<IAppUserLocalDataService>();
                // The match is on the Guid key (module and function sign), so Update finds the row by
                // the param's own key.
                var info = handler.QueryTable<TDataGridParam>(a => a.Guid == param.Guid);
                if (info.Count != 0)
                {
                    handler.UpdateTable(param);
                }
                else
                {
                    handler.InsertTable(param);
                }
            });
        }
    }
}
