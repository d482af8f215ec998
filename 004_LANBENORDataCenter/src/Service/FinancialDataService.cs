using LANBENOR.Core.CustomSockets;
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Financial items and dividends, per stock and for the whole market, over the DividendInfo
    /// servant. The blocking forms wait through Send; the others hand the answer to the callback.
    /// </summary>
    internal sealed class FinancialDataService : IFinancialDataService
    {
        public Response<CodeFinancialRsp> GetCodeFinancialItem(CodeFinancialReq req)
        {
            return new ServiceRequest<CodeFinancialReq, CodeFinancialRsp>(ProtocolServantNameConst.DividendInfo, ProtocolFuncNameConst.GET_CODE_FINANCIAL_ITEM).Send(req);
        }

        public Response<MarketFinancialRsp> GetMarketFinancial(MarketFinancialReq req)
        {
            return new ServiceRequest<MarketFinancialReq, MarketFinancialRsp>(ProtocolServantNameConst.DividendInfo, ProtocolFuncNameConst.GET_MARKET_FINANCIAL).Send(req);
        }

        public Response<CodeDividendInfoRsp> GetCodeDividendInfo(CodeDividendInfoReq req)
        {
            return new ServiceRequest<CodeDividendInfoReq, CodeDividendInfoRsp>(ProtocolServantNameConst.DividendInfo, ProtocolFuncNameConst.GET_CODE_DIVIDEND_INFO).Send(req);
        }

        public Response<MarketDividendInfoRsp> GetMarketDividendInfo(MarketDividendInfoReq req)
        {
            return new ServiceRequest<MarketDividendInfoReq, MarketDividendInfoRsp>(ProtocolServantNameConst.DividendInfo, ProtocolFuncNameConst.GET_MARKET_DIVIDEND_INFO).Send(req);
        }
    }
}
