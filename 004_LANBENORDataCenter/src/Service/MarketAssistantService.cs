/*
 * Builds a limit-summary request from the date and filter flags and posts it through the inherited
 * protobuf RPC client to QryMarketAssistant's GetLimitSummary. The asynchronous method gives the
 * response to an optional callback. The synchronous method returns it directly, passing 5000 as
 * its wait value.
 */
using scg = global::System.Collections.Generic;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{

    internal sealed class MarketAssistantService : ProtoBufRPCHttpClient, IMarketAssistantService
    {
        public void GetLimitSummaryAsync(string pSDate, int filterST = 1, int filterNewStock = 1, Action<LANBENOR.Core.Response<LimitSummaryRsp>> aCallback = null)
        {
            // Both methods build the same request, so a change to its fields must be made in both.
            LimitSummaryReq lReq = new LimitSummaryReq();
            lReq.sDate = pSDate;
            lReq.iFilterST = filterST;
            lReq.iFilterNewStock = filterNewStock;

            // aCallback defaults to null, so a caller may fire the request without taking the
            // result.
            PostCallbackReq<LimitSummaryReq, LimitSummaryRsp>(lReq, "QryMarketAssistant", "GetLimitSummary", aCallback);
        }

        public LANBENOR.Core.Response<LimitSummaryRsp> GetLimitSummary(string pSDate, int filterST = 1, int filterNewStock = 1)
        {
            LimitSummaryReq lReq = new LimitSummaryReq();
            lReq.sDate = pSDate;
            lReq.iFilterST = filterST;
            lReq.iFilterNewStock = filterNewStock;

            return PostReq<LimitSummaryReq, LimitSummaryRsp>(lReq, "QryMarketAssistant", "GetLimitSummary", 5000);
        }

    }
}
