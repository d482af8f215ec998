/*
 * Asks the server for its common configuration; the response goes to an optional callback.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    public interface IAppConfig
    {
        /// <summary>
        /// 获取服务器的公共配置
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callback"></param>
        void GetServerCommonConf(ServerCommonConfReq req, Action<Response<ServerCommonConfRsp>> callback = null);
    }
}
