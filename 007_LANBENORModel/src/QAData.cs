/*
 * A plain holder for one page of results: paging counters plus the QAItem rows for that page.
 * Unlike the protocol structs, it has no WriteTo or ReadFrom, so it is filled and read only
 * through its properties.
 */
using System.Collections.Generic;

namespace LANBENOR.Model
{
    public class QAData
    {
        /// <summary>
        /// All counters start at 0, and nothing checks that pageNo, pages and total agree with each
        /// other or with rows.
        /// </summary>
        private int _pageSize;
        private int _pageNo;
        private int _pages;
        /// <summary>
        /// Null until assigned; nothing here allocates the list.
        /// </summary>
        private List<QAItem> _rows;
        /// <summary>
        /// Stored on its own, so it is not derived from the length of rows.
        /// </summary>
        private int _total;

        /// <summary>
        /// 当前页中行数
        /// </summary>
        public int pageSize
        {
            get
            {
                return _pageSize;
            }
            set
            {
                _pageSize = value;
            }
        }

        /// <summary>
        /// 当前页码
        /// </summary>
        public int pageNo
        {
            get
            {
                return _pageNo;
            }
            set
            {
                _pageNo = value;
            }
        }
        /// <summary>
        /// 总页数
        /// </summary>
        public int pages
        {
            get
            {
                return _pages;
            }
            set
            {
                _pages = value;
            }
        }

        /// <summary>
        /// 当前页的数据项
        /// </summary>
        public List<QAItem> rows
        {
            get
            {
                return _rows;
            }
            set
            {
                _rows = value;
            }
        }

        /// <summary>
        /// 总数
        /// </summary>
        public int total
        {
            get
            {
                return _total;
            }
            set
            {
                _total = value;
            }
        }
    }
}
