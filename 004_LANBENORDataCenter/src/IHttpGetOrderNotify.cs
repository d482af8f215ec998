/*
 * Requests order notifications for an account, optionally narrowed by product code, through a
 * callback.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter
{
    public interface IHttpGetOrderNotify
    {
        void GetOrderNotify(string accountId, string productCode = null, Action<HttpResponseSingleData<OrderNotify>> callBack = null);
    }
}
