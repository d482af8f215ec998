/*
 * Lists a security's announcements. Init resets to page 1 and asks NewsViewModel for the latest
 * announcements. Each scroll to the bottom then asks for the next page, which is added to the same
 * list.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Model;
using System;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// 公告新闻: the stock's announcements, one page more at each scroll to the bottom.
    /// </summary>
    public partial class AnnouncementNews : AIF10Content, IStockInfo
    {
        private int _pageNo = 1;

        public AnnouncementNews()
        {
            InitializeComponent();
        }

        public string SecCode { get; set; }

        public string RequestGuid { get; private set; }

        public void Init(string secCode)
        {
            SecCode = secCode;
            RequestGuid = Guid.NewGuid().ToString("N");
            // Page numbering restarts for each security, so the first scroll after Init asks for
            // page 2.
            _pageNo = 1;
            NewsViewModel.Instance.InitNewsDataHttp(secCode, PART_News, PART_News.Dispatcher, _pageNo, News_Type.Notice, NewsUpdateType.LastestNew);
        }

        public void ClearData()
        {
            SecCode = string.Empty;
            PART_News.ItemsSource = null;
        }

        private void PART_News_ScrollToBottom(object sender, GenericRoutedEventArgs<object> e)
        {
            // After ClearData the code is empty, so scrolling no longer requests pages.
            if (string.IsNullOrEmpty(SecCode))
                return;
            _pageNo++;
            NewsViewModel.Instance.InitNewsDataHttp(SecCode, PART_News, PART_News.Dispatcher, _pageNo, News_Type.Notice, NewsUpdateType.LoadMore);
        }
    }
}
