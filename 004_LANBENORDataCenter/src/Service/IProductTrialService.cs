using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// AIQ产品试用
    /// </summary>
    public interface IProductTrialService
    {
        /// <summary>
        /// Lists trial products. Unlike the other services, results arrive as HttpResponse types
        /// rather than Response, so the shared Response handling does not apply here.
        /// </summary>
        void GetProductTrialList(Action<HttpResponse<ProductTrialDataItem>> callBack = null);
        /// <summary>
        /// 获取产品试用信息
        /// </summary>
        /// <param name="productCode"></param>
        /// <param name="callback"></param>
        void GetPorductTrialInfo(string productCode, Action<HttpResponseSingleData<ProductTrialInfo>> callback = null);

        /// <summary>
        /// 试用产品
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="productCode"></param>
        /// <param name="stock"></param>
        /// <param name="callback"></param>
        void TrialProduct(string accountId, string productCode, IStock stock, Action<HttpResponseSingleData<ProductTrialInfo>> callback = null);
    }
}
