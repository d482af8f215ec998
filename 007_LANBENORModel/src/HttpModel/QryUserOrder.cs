/*
 * Carries one page of OrderRow rows together with total, pages, pageNo and pageSize counters.
 */
using System;
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    public class QryUserOrder
    {
        /// <summary>
        /// The counters are Nullable&lt;int&gt;, so an unset value reads as null rather than 0;
        /// code using them needs HasValue or ?? before doing arithmetic.
        /// </summary>
        private Nullable<int> _total;
        private List<OrderRow> _rows;
        private Nullable<int> _pages;
        private Nullable<int> _pageNo;
        private Nullable<int> _pageSize;
        public QryUserOrder() { }
        public Nullable<int> total { get { return _total; } set { _total = value; } }
        public List<OrderRow> rows { get { return _rows; } set { _rows = value; } }
        public Nullable<int> pages { get { return _pages; } set { _pages = value; } }
        public Nullable<int> pageNo { get { return _pageNo; } set { _pageNo = value; } }
        public Nullable<int> pageSize { get { return _pageSize; } set { _pageSize = value; } }
    }
}
