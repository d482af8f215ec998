using LANBENOR.Core.CustomSockets;
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Magic-wave history and Hong Kong holding K-lines. The blocking forms wait through Send; the
    /// others hand the answer to the callback.
    /// </summary>
    internal sealed class LGTService : ILGTService
    {
        public void GetMagicWaveByCode(MagicWaveHisByCodeReq req, Action<Response<MagicWaveHisByCodeRsp>> callBack = null)
        {
            new ServiceRequest<MagicWaveHisByCodeReq, MagicWaveHisByCodeRsp>(ProtocolServantNameConst.MAGICWAVE, ProtocolFuncNameConst.GET_MAGICWAVEBYCODE).SendAsync(req, callBack);
        }

        public void GetHSHKPositionKline(HSHKPositionKlineReq req, Action<Response<HSHKPositionKlineRsp>> callBack = null)
        {
            new QuoteRequest<HSHKPositionKlineReq, HSHKPositionKlineRsp>(ProtocolServantNameConst.HSHKSORT, ProtocolFuncNameConst.GET_HSHKPOSITIONKLINE).SendAsync(req, callBack);
        }
    }
}
