/*
 * Declares broker list queries, for recommended and for all brokers, each in a callback form and a
 * Sync form that returns the same HttpResponse.
 */
using System;
using LANBENOR.Core;
using LANBENOR.Model.HttpModel;

namespace LANBENOR.DataCenter.Service
{
    public interface IHttpTradingService
    {
        void GetRecommondBrokers(Action<HttpResponse<RecommendBrokersModel>> callBack);

        void GetAllBrokers(Action<HttpResponse<BrokersModel>> callBack);

        HttpResponse<RecommendBrokersModel> GetRecommondBrokersSync();

        HttpResponse<BrokersModel> GetAllBrokersSync();
    }
}
