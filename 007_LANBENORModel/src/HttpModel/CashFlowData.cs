/*
 * Wraps one page of cash flow results: a list of CashFlow rows plus total, pages, pageNo and
 * pageSize. All are plain pass-through properties with no logic linking them.
 */
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
   public class CashFlowData
    {
       public CashFlowData()
       { }
       #region Model
       private int _total;
       /// <summary>
       /// Null until assigned. Nothing here ties the list's count to pageSize or total.
       /// </summary>
       private List<CashFlow> _rows;
       private int _pages;
       private int _pageNo;
       private int _pageSize;
       public int total
       {
           set { _total = value; }
           get { return _total; }
       }
       public List<CashFlow> rows
       {
           set { _rows = value; }
           get { return _rows; }
       }
       public int pages
       {
           set { _pages = value; }
           get { return _pages; }
       }
       public int pageNo
       {
           set { _pageNo = value; }
           get { return _pageNo; }
       }
       public int pageSize
       {
           set { _pageSize = value; }
           get { return _pageSize; }
       }
       #endregion Model


    }
}
