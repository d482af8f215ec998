/*
 * Both calls go through BeginGetHttp to StockDiagnosisUrl passed through Host. The first fetches
 * the list of conditions; the second fetches one page of the stocks a chosen condition selects.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Screening conditions and the stocks a condition selects, one page at a time, from the
    /// stock-diagnosis server.
    /// </summary>
    internal sealed class HttpStockSelectionService : HttpPostServiceBase, IHttpStockSelectionService
    {
        public void GetStockSelectionconditionsAsync(Action<SelectionCondition> callBack)
        {
            BeginGetHttp<SelectionCondition>(HttpServantNameConst.STOCK_SELECTION_CONDITIONS, string.Empty, callBack,
                baseUrl: Host(ServerConfigHandler.Instance.StockDiagnosisUrl));
        }

        public void GetStockSelectionsAsync(string condition, int pageNum, Action<SelectionSecInfo> callBack)
        {
            // Condition c with pageNum 2 gives condition=c&pageNum=2. The page number is written
            // as a plain integer, and no page bounds are checked here.
            var param = string.Format("condition={0}&pageNum={1}", condition, pageNum);
            BeginGetHttp<SelectionSecInfo>(HttpServantNameConst.STOCK_SELECTIONS, param, callBack,
                baseUrl: Host(ServerConfigHandler.Instance.StockDiagnosisUrl));
        }
    }
}
