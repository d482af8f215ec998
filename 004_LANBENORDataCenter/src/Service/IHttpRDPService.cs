/*
 * Declares one lookup of user identity by account id through an optional callback.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    public interface IHttpRDPService
    {
        void GetUserIdentity(string accountId, Action<HttpResponseSingleData<UserIdentity>> callBack = null);
    }
}
