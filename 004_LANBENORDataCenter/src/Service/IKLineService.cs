/*
 * Declares K-line and intraday minute queries: sync methods return a Response, and async ones
 * report it through an optional callback.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    public interface IKLineService
    {
        /// <summary>
        /// Unlike its async overload, which takes an RtMinReq, this overload takes the code, day
        /// count, minute and date as loose arguments with defaults.
        /// </summary>
        Response<RtMinRsp> GetRtMinEx(string stockCode, int days, int iMinute = 0, string date = "");

        void GetRtMinEx(RtMinReq req, Action<Response<RtMinRsp>> callBack = null);
        Response<KLineDateRsp> GetKLineByDate(KLineDateReq req);
        void GetKLineByDateAsync(KLineDateReq req, Action<Response<KLineDateRsp>> callBack = null);
    }
}
