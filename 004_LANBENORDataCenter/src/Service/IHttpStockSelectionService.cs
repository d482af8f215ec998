/*
 * Declares stock selection calls: one loads selection conditions and the other pages results for a
 * condition string. Both callbacks are required.
 */
using System;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;

namespace LANBENOR.DataCenter.Service
{
    public interface IHttpStockSelectionService
    {
        void GetStockSelectionconditionsAsync(Action<SelectionCondition> callBack);
        void GetStockSelectionsAsync(string condition, int pageNum, Action<SelectionSecInfo> callBack);
    }
}
