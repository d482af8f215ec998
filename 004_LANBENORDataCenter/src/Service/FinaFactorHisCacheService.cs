using LANBENOR.Core.CustomSockets;
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Financial factor history over the FinaFactorServer servant. The blocking forms wait through
    /// Send; the others hand the answer to the callback.
    /// </summary>
    internal sealed class FinaFactorHisCacheService : IFinaFactorHisCacheService
    {
        public Response<FinaFactorDataRsp> GetFinaFactorData(FinaFactorDataReq req)
        {
            return new ServiceRequest<FinaFactorDataReq, FinaFactorDataRsp>(ProtocolServantNameConst.FINAFACTORHISCACHE, ProtocolFuncNameConst.GETFINAFACTORDATA).Send(req);
        }
    }
}
