/*
 * Server keys in a pushed domain update. Each value equals its constant's name, so these constants
 * match the pushed key strings exactly.
 */
namespace LANBENOR.Core
{
    /// <summary>
    /// 推送的域名更新中的服务器键
    /// </summary>
    public static class GlobalConfigKeys
    {
        public const string QueryAdvisorServer = "QueryAdvisorServer";

        public const string QueryNewsServer = "QueryNewsServer";

        public const string QueryStockDiagnosisServer = "QueryStockDiagnosisServer";
    }
}
