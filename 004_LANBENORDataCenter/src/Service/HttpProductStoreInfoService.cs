/*
 * Fetches one product's store information through BeginGetSingle against
 * DefaultProductStoreInfoServer, tagging the call ProductStoreInfo.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Store information of one product, from the product store server.
    /// </summary>
    internal sealed class HttpProductStoreInfoService : HttpPostServiceBase, IHttpProductStoreInfoService
    {
        public void GetProductStoreInfo(string productCode, Action<HttpResponseSingleData<ProductStoreInfoModel>> callBack = null)
        {
            // productCode is appended as given; code X gives the PRODUCT_STORE_INFO path followed
            // by ?productCode=X.
            var reqUrl = HttpServantNameConst.PRODUCT_STORE_INFO + "?productCode=" + productCode;
            BeginGetSingle("ProductStoreInfo", ServerConfigHandler.Instance.DefaultProductStoreInfoServer, reqUrl, callBack);
        }
    }
}
