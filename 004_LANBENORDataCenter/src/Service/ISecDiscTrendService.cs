/*
 * Offers one SecDiscTrendReq lookup two ways: returning the response directly, or passing it to an
 * optional callback.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    public interface ISecDiscTrendService
    {
        Response<SecDiscTrendRsp> GetSecDiscTrend(SecDiscTrendReq req);

        void GetSecDiscTrendAsync(SecDiscTrendReq req, Action<Response<SecDiscTrendRsp>> callBack = null);
    }
}
