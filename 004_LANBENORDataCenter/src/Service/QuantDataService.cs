/*
 * Sends unusual-detail and plate-speed-detail queries to the QUANTDATA servant, either as a
 * blocking call that returns the Response or as an async call whose result goes to the optional
 * callback. The class has no fields; every call builds a new ServiceRequest from a servant and
 * function name and uses it once, so calls need no order.
 */
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Unusual-move and second-board data over the service connection.
    /// </summary>
    internal sealed class QuantDataService : IQuantDataService
    {
        public Response<UnusualDetailRsp> GetUnusualDetail(UnusualDetailReq req)
        {
            return new ServiceRequest<UnusualDetailReq, UnusualDetailRsp>(ProtocolServantNameConst.QUANTDATA, ProtocolFuncNameConst.GET_UNUSUAL_DETAIL).Send(req);
        }

        /// <summary>
        /// The async form returns nothing; the Response reaches the caller only through callBack,
        /// which is handed to SendAsync as given, null included.
        /// </summary>
        public void GetUnusualDetailAsync(UnusualDetailReq req, Action<Response<UnusualDetailRsp>> callBack = null)
        {
            new ServiceRequest<UnusualDetailReq, UnusualDetailRsp>(ProtocolServantNameConst.QUANTDATA, ProtocolFuncNameConst.GET_UNUSUAL_DETAIL).SendAsync(req, callBack);
        }

        public Response<PCPlateSpeedDetailRsp> GetPCPlateSpeedDetail(PCPlateSpeedDetailReq req)
        {
            return new ServiceRequest<PCPlateSpeedDetailReq, PCPlateSpeedDetailRsp>(ProtocolServantNameConst.QUANTDATA, ProtocolFuncNameConst.GET_PC_PLATE_SPEED_DETAIL).Send(req);
        }

        public void GetPCPlateSpeedDetailAsync(PCPlateSpeedDetailReq req, Action<Response<PCPlateSpeedDetailRsp>> callBack = null)
        {
            new ServiceRequest<PCPlateSpeedDetailReq, PCPlateSpeedDetailRsp>(ProtocolServantNameConst.QUANTDATA, ProtocolFuncNameConst.GET_PC_PLATE_SPEED_DETAIL).SendAsync(req, callBack);
        }
    }
}
