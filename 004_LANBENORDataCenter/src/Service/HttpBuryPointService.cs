using LANBENOR.Core;
using LANBENOR.Model.HttpModel;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Posts usage records to the bury-point server, as a model sent as JSON or as text already
    /// serialized. Blocking.
    /// </summary>
    internal sealed class HttpBuryPointService : HttpPostServiceBase, IHttpBuryPointService
    {
        public HttpResponse<string> PostBuryPointInfo(BuryPointInfo info)
        {
            return Post<HttpResponse<string>>(ServerConfigHandler.Instance.BuryPointUrl, HttpServantNameConst.BURYPOINT, info);
        }

        public HttpResponse<string> PostBuryPointInfo(string info)
        {
            return Post<HttpResponse<string>>(ServerConfigHandler.Instance.BuryPointUrl, HttpServantNameConst.BURYPOINT, info ?? string.Empty);
        }
    }
}
