/*
 * Declares one HTTP call that fetches advertisement lists for an account id and an integer type.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    public interface IHttpAdvertiseList
    {
        void GetAdvertiseList(string accountId, int type, Action<HttpResponse<AdvertiseModel>> callBack = null);
    }
}
