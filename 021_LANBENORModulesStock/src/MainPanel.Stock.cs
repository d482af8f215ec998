/*
 * Handles the parts of the stock page that depend on the current security. These are the signal
 * ranking area, the plate tab and constituent list, layout by security type, and routing of
 * first-page news requests to the right list. They also cover the bars that chip distribution uses
 * and the history trend window that follows security changes. A static constructor first merges
 * the page's resource dictionary into the application's resources. Most methods do nothing when
 * handed a null quote.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using LANBENOR.ControlsLibrary;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// 个股页：信号排名区、所属板块和成分股、按证券类型的布局、资讯请求、筹码的可见K线、历史分时窗
    /// </summary>
    public partial class MainPanel
    {
        /// <summary>
        /// Pack URI of the page's resource dictionary. Its Source also tells whether the dictionary
        /// has already been merged.
        /// </summary>
        private static readonly Uri StockResourcesUri = new Uri("/LANBENOR.Modules.Stock;component/src/Themes/StockResources.xaml", UriKind.Relative);

        /// <summary>
        /// The page's resources that its code finds by key in the application's resources (F10 colours and
        /// styles) join the application's resources once, before the first page is made.
        /// </summary>
        static MainPanel()
        {
            // Application.Current is null outside a running WPF application, and then nothing is
            // merged. The Source check keeps the dictionary from being added twice.
            var resources = Application.Current?.Resources;
            if (resources != null && !resources.MergedDictionaries.Any(d => d.Source == StockResourcesUri))
                resources.MergedDictionaries.Add(new ResourceDictionary { Source = StockResourcesUri });
        }

        /// <summary>有信号时显示排名区（个股战绩），并按当前信号取数据</summary>
        private void RankDisplay()
        {
            RankGridRoot.Visibility = Visibility.Visible;
            // The selected tab decides which data is fetched: this stock's record or the whole
            // market's.
            if (StockRankTab.IsSelected)
                InitStockAchieve();
            else
                InitAllMarketAchieve();
        }

        /// <summary>没有信号时收起排名区</summary>
        private void RestoreRankLayout()
        {
            RankGridRoot.Visibility = Visibility.Collapsed;
        }

        /// <summary>服务端信号开关变化后：有信号时重新打开图上的信号和排名区，没有时收起</summary>
        private void RankDisplayAndSignalShow()
        {
            // Both None and Null count as having no signal.
            if (portfolioType == PortfolioTypeEnum.None || portfolioType == PortfolioTypeEnum.Null)
            {
                RestoreRankLayout();
                return;
            }
            kLineChart.InitSignal(portfolioType, true);
            RankDisplay();
        }

        /// <summary>主图当前可见的K线（筹码分布按它计算）</summary>
        private List<StockItem> GetVisibleAreaItems(StockItem lastItem)
        {
            var main = kLineChart.price.MainCollection;
            // lastItem is only checked for null; the bars themselves come from the chart's main
            // collection.
            if (main?.Items == null || main.Items.Count == 0 || lastItem == null)
                return new List<StockItem>();
            // Clamps the window to the item list. With 100 items, StartPosition 90 and room for 20
            // bars, count is min(20, 10) = 10, so items 90 to 99 are returned. A negative count
            // becomes zero, and OfType drops any item that is not a StockItem.
            int start = Math.Max(0, main.StartPosition);
            int count = Math.Min(main.GetContainsCount(), main.Items.Count - start);
            return main.Items.Skip(start).Take(Math.Max(0, count)).OfType<StockItem>().ToList();
        }

        /// <summary>所属板块页：载入证券所属的板块（重连后也重载）</summary>
        private void InitPlateInfo(SecQuote quote, bool reconnected)
        {
            if (quote != null)
                plateInfo.LoadData(quote);
        }

        /// <summary>
        /// 指数和板块指数在盘口下方列出成分股（按表格排序），个股没有成分股时收起该表
        /// </summary>
        private void InitConstituentStock(SecQuote quote)
        {
            // A null quote counts as unknown type, so it takes the collapse branch.
            var type = quote == null ? E_SEC_TYPE.未知 : ComponetConvert.GetSecType(quote.sDtSecCode);
            if (type == E_SEC_TYPE.大盘指数 || type == E_SEC_TYPE.板块指数)
            {
                quoteSubStock.Visibility = Visibility.Visible;
                Singleton<QuoteGridQueryDataViewModel>.Instance.GetPlateStockList(quote.sDtSecCode, quoteSubStock);
            }
            else
            {
                quoteSubStock.Visibility = Visibility.Collapsed;
                // An empty list, rather than null, is what clears the table.
                quoteSubStock.ItemSource = new List<MQuote>();
            }
        }

        /// <summary>按证券类型和行情级别排下方页签（Level1/Level2 布局、默认选中页）</summary>
        private void ResetLayoutByType(SecQuote quote)
        {
            if (quote != null)
                QuoteLevelControl();
        }

        /// <summary>
        /// 一种资讯的第一页（NewsViewModel.InitNewsDataHttp）：研报进研报页，公告进公告或行业研报列表，
        /// 快讯进公告旁的列表，其余资讯进当前页签的资讯列表
        /// </summary>
        private void InitNewsDataHttp(string secCode, News_Type newsType, int pageNo)
        {
            if (string.IsNullOrEmpty(secCode))
                return;
            var news = NewsViewModel.Instance;
            switch (newsType)
            {
                case News_Type.News_Yanbao:
                    news.InitNewsDataHttp(secCode, StockReport, StockReport.Dispatcher, pageNo, newsType, NewsUpdateType.LastestNew);
                    break;
                case News_Type.News_GGxinxi:
                    // Announcements go to the industry report list when the industry tab is
                    // selected, and otherwise to the announcement list.
                    var target = tiIndustry.IsSelected ? IndustryReport : announcement;
                    news.InitNewsDataHttp(secCode, target, target.Dispatcher, pageNo, newsType, NewsUpdateType.LastestNew);
                    break;
                case News_Type.News_Kuaixun:
                    news.InitNewsDataHttp(secCode, announcement, announcement.Dispatcher, pageNo, newsType, NewsUpdateType.LastestNew);
                    break;
                default:
                    // this.news is the page's news list, while the local news is the NewsViewModel
                    // instance.
                    var list = tiIndustry.IsSelected ? IndustryNews : this.news;
                    news.InitNewsDataHttp(secCode, list, list.Dispatcher, pageNo, newsType, NewsUpdateType.LastestNew);
                    break;
            }
        }

        /// <summary>
        /// 联动消息换了证券：图上开着的历史分时窗是另一只证券的，换成新证券同一天的
        /// </summary>
        private void OpenHistoryTrendWindows(MQuote quote)
        {
            var date = kLineChart.HistoryTrendDate;
            // Nothing happens unless the chart has a history trend date open.
            if (quote == null || date == null)
                return;
            // The window reopens for the new security on the same day, with the date sent as
            // year-month-day text separated by dashes.
            kLineChart.OpenHistoryTrendWindow(new HistoryTrendModel
            {
                Date = date.Value.ToString("yyyy-MM-dd"),
                SecCode = quote.SecCode,
                StockName = quote.StockName,
                StockType = ComponetConvert.GetSecType(quote.SecCode),
            });
        }

        /// <summary>联动消息的证券列表里没有图中的证券时，关掉历史分时窗</summary>
        private void OpenHistoryTrendW(List<MQuote> quotes)
        {
            var code = kLineChart.BaseStockInfo?.sDtSecCode;
            // An empty list also closes the window, because All is true when there are no items. A
            // null list, or a chart without a security, keeps the window open.
            if (quotes != null && code != null && quotes.All(q => q.SecCode != code))
                kLineChart.CloseHistoryTrendWindow();
        }
    }
}
