/*
 * Declares one synchronous query that turns a FinaFactorDataReq into a wrapped Response.
 */
using LANBENOR.Core;
using LANBENOR.Model;

namespace LANBENOR.DataCenter.Service
{
    public interface IFinaFactorHisCacheService
    {
        Response<FinaFactorDataRsp> GetFinaFactorData(FinaFactorDataReq req);
    }
}
