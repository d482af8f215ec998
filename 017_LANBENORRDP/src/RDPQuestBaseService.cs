/*
 * Sends one typed request over the RDP quest socket and returns the typed response. ServiceQuery
 * wraps the servant and function names in an RDPQuestRequest, and RDPQuestServiceDo sends it,
 * times the call through the logger and disposes the request before returning.
 */
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

namespace LANBENOR.RDP
{
    public class RDPQuestBaseService
    {
        public RDPQuestBaseService()
        {
        }
        public Response<Trsp> ServiceQuery<Treq, Trsp>(Treq req, string servantName, string funcName, int timeout = 5000, int requestId = 0)
            where Treq : ProtocolStruct, new()
            where Trsp : ProtocolStruct, new()
        {
            return RDPQuestServiceDo(new RDPQuestRequest<Treq, Trsp>(servantName, funcName), req, servantName, funcName, timeout, requestId);
        }
        private Response<Trsp> RDPQuestServiceDo<Treq, Trsp>(BaseServiceRequest<Treq, Trsp> serviceRequest, Treq req, string servantName, string funcName, int timeout, int requestId)
            where Treq : ProtocolStruct, new()
            where Trsp : ProtocolStruct, new()
        {
            Response<Trsp> rsp = null;
            using (BaseServiceRequest<Treq, Trsp> serviceReq = serviceRequest)
            {
                LoggerHelper.Logger.CalcTimeLogger(() =>
                {
                    // rsp is whatever RDPQuestSend returns, possibly null, and is returned as is,
                    // so callers must check it.
                    rsp = serviceReq.RDPQuestSend(req, timeout, requestId);
                }, $"{servantName}.{funcName}，应答码重要权重：{rsp?.ErrorCode}，" +
                         $"应答说明：{rsp?.ErrorMsg}.", false);

                // A warning is written for a null response, a nonzero ErrorCode, and every
                // heartbeat whatever its result.
                if (rsp == null || rsp.ErrorCode != 0 || Equals(funcName, RDPQuestFuncNameEnum.heartbeat.ToString()))
                    LoggerHelper.Logger.Warn($"发送的服务包：{servantName}.{funcName}，本地可忽略的应答码:" +
                                             $"{rsp?.ErrorCode}，应答说明：{rsp?.ErrorMsg}");
            }

            return rsp;
        }
    }
}
