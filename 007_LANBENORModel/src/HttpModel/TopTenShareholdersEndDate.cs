using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    /// <summary>
    /// This has the same paging shape as TopTenShareholders, but its rows are EndDate entries.
    /// </summary>
    public class TopTenShareholdersEndDate
    {
        /// <summary>
        /// 股本数总计
        /// </summary>
        private int _total;
        /// <summary>
        /// 十大股东表格数据
        /// </summary>
        private System.Collections.Generic.List<EndDate> _rows;
        /// <summary>
        /// 总页数
        /// </summary>
        private int _pages;
        /// <summary>
        /// 当前是第几页
        /// </summary>
        private int _pageNo;
        /// <summary>
        /// 一页十条数据
        /// </summary>
        private int _pageSize;
        /// <summary>
        /// 股本数总计
        /// </summary>
        public int total
        {
            get { return _total; }
            set { _total = value; }
        }
        /// <summary>
        /// 十大股东表格数据
        /// </summary>
        public System.Collections.Generic.List<EndDate> rows {
            get { return _rows; }
            set { _rows = value; }
        }
        /// <summary>
        /// 总页数
        /// </summary>
        public int pages {
            get { return _pages; }
            set { _pages = value; }
        }
        /// <summary>
        /// 当前是第几页
        /// </summary>
        public int pageNo {
            // The page number is passed through as received.
            get { return _pageNo; }
            set { _pageNo = value; }
        }
        /// <summary>
        /// 一页十条数据
        /// </summary>
        public int pageSize {
            get { return _pageSize; }
            set { _pageSize = value; }
        }
    }
}
