using LANBENOR.Core.CustomSockets;
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Server-side common configuration over the appConfig servant. The blocking forms wait through
    /// Send; the others hand the answer to the callback.
    /// </summary>
    internal sealed class AppConfigService : IAppConfig
    {
        public void GetServerCommonConf(ServerCommonConfReq req, Action<Response<ServerCommonConfRsp>> callback = null)
        {
            new ServiceRequest<ServerCommonConfReq, ServerCommonConfRsp>(ProtocolServantNameConst.APPCONFIG, ProtocolFuncNameConst.GETSERVERCOMMONCONF).SendAsync(req, callback);
        }
    }
}
