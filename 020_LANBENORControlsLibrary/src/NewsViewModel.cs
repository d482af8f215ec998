using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Threading;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 资讯列表的数据加载：按证券代码分页（每页 30 条）请求资讯，回到界面线程后填入 NewsList
    /// </summary>
    public class NewsViewModel : Singleton<NewsViewModel>
    {
        private const int PageSize = 30;

        /// <summary>
        /// 多只证券（自选股）的资讯
        /// </summary>
        public void InitSelfDataHttp(List<string> secCodes, NewsList newsList, Dispatcher dispatcher, int pageNo, News_Type newsType, NewsUpdateType updateType)
        {
            var req = new MultiSecNewsReq { vDtSecCode = secCodes, iPageNo = pageNo, iPageSize = PageSize, eNewsType = (int)newsType };
            DataCenterContext.Get<INewsService>().GetMultiSecNewsListAsync(req, rsp =>
            {
                var items = rsp?.Data?.vMultiSecNewsItem?.Where(it => it.stNewsDesc != null)
                    .Select(it => ToNews(it.stNewsDesc, pageNo)).ToList() ?? new List<MNews>();
                dispatcher.BeginInvoke(new Action(() => Fill(newsList, items, updateType)));
            });
        }

        /// <summary>
        /// 单只证券的资讯
        /// </summary>
        public void InitNewsDataHttp(string secCode, NewsList newsList, Dispatcher dispatcher, int pageNo, News_Type newsType, NewsUpdateType updateType)
        {
            newsList.StockCode = secCode;
            InitSelfDataHttp(new List<string> { secCode }, newsList, dispatcher, pageNo, newsType, updateType);
        }

        /// <summary>
        /// 单只证券的资讯，填入分页列表（如研报页）：首次和最新为整页替换，自动刷新放到最前，翻页接在后面
        /// </summary>
        public void InitNewsDataHttp(string secCode, IScrollPageable<MNews> target, Dispatcher dispatcher, int pageNo, News_Type newsType, NewsUpdateType updateType)
        {
            var req = new MultiSecNewsReq { vDtSecCode = new List<string> { secCode }, iPageNo = pageNo, iPageSize = PageSize, eNewsType = (int)newsType };
            DataCenterContext.Get<INewsService>().GetMultiSecNewsListAsync(req, rsp =>
            {
                var items = rsp?.Data?.vMultiSecNewsItem?.Where(it => it.stNewsDesc != null)
                    .Select(it => ToNews(it.stNewsDesc, pageNo)).ToList() ?? new List<MNews>();
                dispatcher.BeginInvoke(new Action(() =>
                {
                    if (updateType == NewsUpdateType.AutoRefresh)
                        target.RefreshNowSource = items;
                    else if (updateType == NewsUpdateType.LoadMore)
                        target.NextPageSource = items;
                    else
                        target.ItemSource = items;
                }));
            });
        }

        private static MNews ToNews(NewsDesc desc, int pageNo)
        {
            return new MNews
            {
                News = desc,
                NewsId = desc.sNewsID,
                Title = desc.sTitle,
                Time = desc.iTime.GetDateTime().ToString("yyyy-MM-dd HH:mm"),
                Author = desc.sFrom,
                Pages = pageNo
            };
        }

        private static void Fill(NewsList newsList, List<MNews> items, NewsUpdateType updateType)
        {
            var source = newsList.DataSource;
            if (source == null || updateType == NewsUpdateType.Init || updateType == NewsUpdateType.LastestNew)
            {
                newsList.DataSource = new ObservableCollection<MNews>(items);
            }
            else
            {
                var fresh = items.Where(n => source.All(o => o.NewsId != n.NewsId)).ToList();
                for (int i = 0; i < fresh.Count; i++)
                {
                    if (updateType == NewsUpdateType.AutoRefresh)
                        source.Insert(i, fresh[i]);
                    else
                        source.Add(fresh[i]);
                }
            }
            newsList.IsLoadingData = false;
        }
    }
}
