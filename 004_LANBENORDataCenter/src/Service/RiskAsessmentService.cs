using LANBENOR.Core;
using LANBENOR.Model;
using System;
using System.Threading.Tasks;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// The user's risk profile over HTTP at the user-risk address.
    /// </summary>
    internal sealed class RiskAsessmentService : HttpServiceBase, IRiskAsessmentService
    {
        public void GetUserRiskCommonAttrNew(string accountId, Action<HttpResponseSingleData<UserRiskDto>> callBack = null)
        {
            string reqUrl = HttpServantNameConst.RISKASESSMENT_NEW + "?accountId=" + Uri.EscapeDataString(accountId ?? string.Empty);
            // A blank setting falls back to the default address.
            string baseUrl = ServerConfigHandler.Instance.DefaultHttpUserRisk;
            if (string.IsNullOrWhiteSpace(baseUrl))
            {
                baseUrl = HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            Task.Run(() => callBack?.Invoke(GetApiData<UserRiskDto>(nameof(GetUserRiskCommonAttrNew), reqUrl, WaitHandleTimeout, baseUrl, null)));
        }
    }
}
