/*
 * Each method builds a fresh ServiceRequest typed by its request and response models, with the
 * alert servant constant and one function constant, and then sends it. The class keeps no state,
 * so calls are independent and may come in any order. Only the read of the configuration has both
 * a callback form and a blocking form. The two updates and the batch removal have only the
 * callback form.
 */
using LANBENOR.Core.CustomSockets;
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// User alert settings over the alert servant. The blocking forms wait through Send; the others
    /// hand the answer to the callback.
    /// </summary>
    internal sealed class AlertService : IAlertService
    {
        public void GetUserAlertCfg(GetUserAlertCfgDataReq req, Action<Response<GetUserAlertCfgDataRsp>> callBack = null)
        {
            new ServiceRequest<GetUserAlertCfgDataReq, GetUserAlertCfgDataRsp>(ProtocolServantNameConst.ALERT, ProtocolFuncNameConst.GETUSERALERTCFG).SendAsync(req, callBack);
        }

        /// <summary>
        /// Uses the same servant, function and models as GetUserAlertCfg; only the way the answer
        /// comes back differs.
        /// </summary>
        public Response<GetUserAlertCfgDataRsp> GetUserAlertCfgSync(GetUserAlertCfgDataReq req)
        {
            return new ServiceRequest<GetUserAlertCfgDataReq, GetUserAlertCfgDataRsp>(ProtocolServantNameConst.ALERT, ProtocolFuncNameConst.GETUSERALERTCFG).Send(req);
        }

        /// <summary>
        /// Intel and custom settings go to separate functions, and each has its own request and
        /// response types.
        /// </summary>
        public void UptUserIntelAlertCfg(UptUserIntelAlertCfgReq req, Action<Response<UptUserIntelAlertCfgRsp>> callBack = null)
        {
            new ServiceRequest<UptUserIntelAlertCfgReq, UptUserIntelAlertCfgRsp>(ProtocolServantNameConst.ALERT, ProtocolFuncNameConst.UPTUSERINTELALERTCFG).SendAsync(req, callBack);
        }

        public void UptUserCustomAlertCfg(UptUserCustomAlertCfgReq req, Action<Response<UptUserCustomAlertCfgRsp>> callBack = null)
        {
            new ServiceRequest<UptUserCustomAlertCfgReq, UptUserCustomAlertCfgRsp>(ProtocolServantNameConst.ALERT, ProtocolFuncNameConst.UPTUSERCUSTOMALERTCFG).SendAsync(req, callBack);
        }

        public void BatchRemoveCustAlertCfg(BatchRemoveCustAlertCfgReq req, Action<Response<BatchRemoveCustAlertCfgRsp>> callBack = null)
        {
            new ServiceRequest<BatchRemoveCustAlertCfgReq, BatchRemoveCustAlertCfgRsp>(ProtocolServantNameConst.ALERT, ProtocolFuncNameConst.BATCHREMOVECUSTALERTCFG).SendAsync(req, callBack);
        }
    }
}
