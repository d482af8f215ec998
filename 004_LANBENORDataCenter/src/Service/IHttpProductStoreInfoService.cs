/*
 * Declares one call that fetches store information for a product code through an optional
 * callback.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    public interface IHttpProductStoreInfoService
    {
        void GetProductStoreInfo(string productCode, Action<HttpResponseSingleData<ProductStoreInfoModel>> callBack = null);
    }
}
