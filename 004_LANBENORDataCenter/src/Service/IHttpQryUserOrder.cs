/*
 * Declares one query of a user's orders by account id, answered through an optional callback.
 */
using LANBENOR.Core;
using LANBENOR.Model.HttpModel;
using System;

namespace LANBENOR.DataCenter.Service
{
    public interface IHttpQryUserOrder
    { 
        void QryUserOrder(string accountId, Action<HttpResponseSingleData<QryUserOrder>> callBack = null);
    }
}
