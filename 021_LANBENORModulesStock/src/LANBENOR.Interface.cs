/*
 * Defines two contracts for the stock module: IStockInfo for a view bound to one security code
 * that can be initialized, cleared and carries a request identifier, and IFinancialData for a
 * financial table drawn into header and row grids that pages from a start index.
 */
using LANBENOR.Model;
using System.Collections.Generic;
using System.Windows.Controls;

namespace LANBENOR.Modules.Stock
{
    public interface IStockInfo
    {
        /// <summary>
        /// 证券信息
        /// </summary>
        string SecCode { get; set; }
        void Init(string secCode);
        string RequestGuid { get;  }
        void ClearData();
    }

    public interface IFinancialData
    {

        void Init(Grid Grid_ColumnHeader, Grid Grid_RowData);
        void InitHeader();
        void InitData();
        void MoveNext(int startIndex);
        int GetListCount();
        List<FinancialHeadModel> RowHeader { get; set; }
        FinancialHeadModel DefalutModel { get; }
        string SingletonID { get; set; }

    }
}
