/*
 * Posts message-center requests to DefaultHttpServer through BeginPost. The caller's param string
 * is sent unchanged, except that null becomes empty, so BeginPost always receives a string.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using System;
using System.Collections.Generic;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Message center calls on the HTTP server. The class list posts its param as JSON, the
    /// others as form text.
    /// </summary>
    internal sealed class HttpMessageCenterService : HttpPostServiceBase, IHttpMessageCenter
    {
        /// <summary>
        /// Passed as BeginPost's content-type argument by the detail-list and clear calls.
        /// GetMsgClassList leaves it out.
        /// </summary>
        private const string FormContentType = "application/x-www-form-urlencoded";

        public void GetMsgClassList(string param, Action<HttpResponseSingleData<List<MsgClassDataItem>>> callBack = null)
        {
            // The response is read as a list of MsgClassDataItem wrapped in
            // HttpResponseSingleData.
            BeginPost(ServerConfigHandler.Instance.DefaultHttpServer, HttpServantNameConst.MSG_CLASS_LIST, param ?? string.Empty, callBack);
        }

        public void GetMsgListByUserIdAndClassId(string param, Action<HttpResponseSingleData<MsgClassDetailData>> callBack = null)
        {
            BeginPost(ServerConfigHandler.Instance.DefaultHttpServer, HttpServantNameConst.MSG_LIST_BY_USERID_AND_CLASSID, param ?? string.Empty, callBack, FormContentType);
        }

        public void Clear(string param, Action<HttpResponseSingleData<MsgClassClear>> callBack = null)
        {
            BeginPost(ServerConfigHandler.Instance.DefaultHttpServer, HttpServantNameConst.MSG_CLEAR, param ?? string.Empty, callBack, FormContentType);
        }
    }
}
