/*
 * Declares message-center calls that list classes, list a class's messages and clear them. Each
 * takes one string param and answers through an optional callback.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    public interface IHttpMessageCenter
    {
        void GetMsgClassList(string param, Action<HttpResponseSingleData<System.Collections.Generic.List<MsgClassDataItem>>> callBack = null);

        void GetMsgListByUserIdAndClassId(string param, Action<HttpResponseSingleData<MsgClassDetailData>> callBack = null);

        void Clear(string param, Action<HttpResponseSingleData<MsgClassClear>> callBack = null);
    }
}
