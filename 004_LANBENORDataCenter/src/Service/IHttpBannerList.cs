/*
 * Declares one HTTP call that fetches banners for an account, filtered by a BannerTypeEnum.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    public interface IHttpBannerList
    {
        void GetBannerList(string accountId, BannerTypeEnum type, Action<HttpResponse<BannerModel>> callBack = null);
    }
}
