/*
 * Declares two queries. Each has an async form that passes a Response to an optional callback and
 * a sync form that returns the same Response type.
 */
using System;
using LANBENOR.Core;
using LANBENOR.Model;

namespace LANBENOR.DataCenter.Service
{
    public interface IDuoKongService
    {
        void GetDuoKongSecSignalAsync(DuoKongSigReq req, Action<Response<DuoKongSigRsp>> callback = null);

        Response<DuoKongSigRsp> GetDuoKongSecSignal(DuoKongSigReq req);


        void GetDuoKongBsPointAsync(DuoKongBSPointReq req, Action<Response<DuoKongBSPointRsp>> callback = null);

        Response<DuoKongBSPointRsp> GetDuoKongBsPoint(DuoKongBSPointReq req);
    }
}
