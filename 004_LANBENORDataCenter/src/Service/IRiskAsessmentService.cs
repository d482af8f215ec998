/*
 * Declares one asynchronous lookup of a user's risk attributes by account id, with the result
 * delivered as an HttpResponseSingleData of UserRiskDto to an optional callback.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    public interface IRiskAsessmentService
    {
        /// <summary>
        /// 获取用户的风险属性(异步)
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="callBack"></param>
        void GetUserRiskCommonAttrNew(string accountId, Action<HttpResponseSingleData<UserRiskDto>> callBack = null);
    }
}
