using System.Configuration;

namespace LANBENOR.Utility.Common
{
    /// <summary>
    /// 地址里的租户占位符 {tenantId} 换成程序配置 appSettings 的 TenantId
    /// </summary>
    public static class UrlReplaceHelper
    {
        public static string TenantDomain(string url)
        {
            return url?.Replace("{tenantId}", ConfigurationManager.AppSettings["TenantId"] ?? string.Empty);
        }
    }
}
