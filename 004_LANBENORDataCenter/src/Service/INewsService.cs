using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// News queries. startId and endId default to empty strings, and every method takes the same
    /// pair, so paging code can pass them the same way to each.
    /// </summary>
    public interface INewsService
    {
        /// <summary>
        /// 获取新闻(同步)
        /// </summary>
        /// <param name="stockCode">股票代码</param>
        /// <param name="newsType"></param>
        /// <param name="source"></param>
        /// <param name="startId"></param>
        /// <param name="endId"></param>
        /// <returns></returns>
        Response<NewsRsp> GetNews(string stockCode, E_NEWS_TYPE newsType, E_NEWS_GET_SOURCE source, string startId = "", string endId = "");
        /// <summary>
        /// 获取新闻(异步)
        /// </summary>
        /// <param name="stockCode"></param>
        /// <param name="newsType"></param>
        /// <param name="source"></param>
        /// <param name="startId"></param>
        /// <param name="endId"></param>
        /// <param name="callBack"></param>
        void GetNewsAsync(string stockCode, E_NEWS_TYPE newsType, E_NEWS_GET_SOURCE source, string startId = "", string endId = "", Action<Response<NewsRsp>> callBack = null);
        /// <summary>
        /// Queries news for several securities in one request rather than one call per stock code.
        /// </summary>
        void GetMultiSecNewsListAsync(MultiSecNewsReq req ,Action<Response<MultiSecNewsRsp>> callBack = null);
        /// <summary>
        /// 获取7*24快讯(异步)
        /// </summary>
        /// <param name="startId">起始ID</param>
        /// <param name="endId">终止ID</param>
        /// <param name="callBack">回调</param>
        void GetFlashNews(string startId = "", string endId = "", UserInfo userInfo= null, Action<Response<FlashNewsListRsp>> callBack = null);
    }
}
