/*
 * Holds one page of NewsInfo rows with the total count and paging figures. The class stores these
 * numbers as given and never derives pages from total and pageSize.
 */
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    public class NewsInfoData
    {
        private int _total;
        private List<NewsInfo> _rows;
        private int _pages;
        private int _pageNo;
        private int _pageSize;
        public NewsInfoData()
        {
        }
        public int total { get => _total; set => _total = value; }
        public List<NewsInfo> rows { get => _rows; set => _rows = value; }
        public int pages { get => _pages; set => _pages = value; }
        public int pageNo { get => _pageNo; set => _pageNo = value; }
        public int pageSize { get => _pageSize; set => _pageSize = value; }

    }
}
