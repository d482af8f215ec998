/*
 * Fills news request structs and sends them on the NEWS servant through new ServiceRequest
 * objects. GetNews blocks until Send returns the Response, while the others hand the result to a
 * callback.
 */
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// News, multi-security news and flash news over the service connection.
    /// </summary>
    internal sealed class NewsService : INewsService
    {
        public Response<NewsRsp> GetNews(string stockCode, E_NEWS_TYPE newsType, E_NEWS_GET_SOURCE source, string startId = "", string endId = "")
        {
            // The enums are sent as their integer values. startId and endId default to empty and
            // go unchanged into sStartId and sEndId.
            var req = new NewsReq();
            req.sDtSecCode = stockCode;
            req.eNewsType = (int)newsType;
            req.eGetSource = (int)source;
            req.sStartId = startId;
            req.sEndId = endId;
            return new ServiceRequest<NewsReq, NewsRsp>(ProtocolServantNameConst.NEWS, ProtocolFuncNameConst.GET_NEWS).Send(req);
        }

        public void GetNewsAsync(string stockCode, E_NEWS_TYPE newsType, E_NEWS_GET_SOURCE source, string startId = "", string endId = "", Action<Response<NewsRsp>> callBack = null)
        {
            // Fills the same fields as GetNews but sends them through SendAsync.
            var req = new NewsReq();
            req.sDtSecCode = stockCode;
            req.eNewsType = (int)newsType;
            req.eGetSource = (int)source;
            req.sStartId = startId;
            req.sEndId = endId;
            new ServiceRequest<NewsReq, NewsRsp>(ProtocolServantNameConst.NEWS, ProtocolFuncNameConst.GET_NEWS).SendAsync(req, callBack);
        }

        public void GetMultiSecNewsListAsync(MultiSecNewsReq req ,Action<Response<MultiSecNewsRsp>> callBack = null)
        {
            // The caller builds the whole multi-security request.
            new ServiceRequest<MultiSecNewsReq, MultiSecNewsRsp>(ProtocolServantNameConst.NEWS, ProtocolFuncNameConst.GET_MULTISECNEWSLIST).SendAsync(req, callBack);
        }

        public void GetFlashNews(string startId = "", string endId = "", UserInfo userInfo= null, Action<Response<FlashNewsListRsp>> callBack = null)
        {
            // userInfo may be null and is set on stUserInfo as given. Unlike GetNews, there is no
            // blocking form of this call.
            var req = new FlashNewsListReq();
            req.sStartId = startId;
            req.sEndId = endId;
            req.stUserInfo = userInfo;
            new ServiceRequest<FlashNewsListReq, FlashNewsListRsp>(ProtocolServantNameConst.NEWS, ProtocolFuncNameConst.GET_FLASH_NEWS_LIST).SendAsync(req, callBack);
        }
    }
}
