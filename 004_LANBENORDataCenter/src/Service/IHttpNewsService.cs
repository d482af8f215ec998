/*
 * Declares news queries: newsletters, information lists, optional-stock news, rolling news and
 * hotspot news. Each result arrives only through a callback, which, unlike in most services here,
 * is required.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using System;

namespace LANBENOR.DataCenter.Service
{
    public interface IHttpNewsService
    {
        void GetNewsLetter(int begin, int length, string publishDate, Action<HttpResponse<NewsletterData>> callBack);

        /// <summary>
        /// The callback comes first so the code, info type and paging parameters after it can keep
        /// defaults: page 1, size 30 and a null infoType.
        /// </summary>
        void GetInformationList(Action<HttpResponseSingleData<NewsInfoData>> callBack, string sedCode = "0105000001", string infoType = null, int pageNo = 1, int pageSize = 30);
        void GetOptionalNews(Action<HttpResponseSingleData<NewsInfoData>> callBack, string sedCode = "0105000001", string infoType = null, int pageNo = 1);

        void GetQryRollNews(int pageNo, int pageSize, string publishTime, string labelType, string sign, Action<QryRollNewsModelRoot> callBack);

        /// <summary>
        /// 热点资讯和游资热盘
        /// </summary>
        /// <param name="pageNo"></param>
        /// <param name="callBack"></param>
        void QryHotspotNews(int pageNo, Action<TopicListModel> callBack);
    }
}
