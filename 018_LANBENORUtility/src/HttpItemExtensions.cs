using System;
using System.Net;

namespace LANBENOR.Utility
{
    /// <summary>
    /// HttpItem 扩展
    /// </summary>
    public static class HttpItemExtensions
    {
        /// <summary>
        /// 写入租户、渠道、版本与终端标识请求头
        /// </summary>
        public static void UpdateHeader(this HttpItem item, string tenantId, string channel, Version version, HttpRequestCommentsTerminalFlag terminal = HttpRequestCommentsTerminalFlag.Base)
        {
            if (item.Header == null)
            {
                item.Header = new WebHeaderCollection();
            }
            item.Header["tenantId"] = tenantId ?? string.Empty;
            item.Header["channel"] = channel ?? string.Empty;
            item.Header["version"] = version?.ToString() ?? string.Empty;
            item.Header["terminal"] = ((int)terminal).ToString();
        }
    }
}
